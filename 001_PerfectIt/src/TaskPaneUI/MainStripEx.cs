/*
 * A tool strip drawn by MainStripRenderer. It holds the border and highlight colours the renderer
 * reads, and tracks the active drop-down button and whether a drop-down is open.
 * MainStripDropDownButtonEx writes both of these as it opens, closes and is hovered.
 */
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Controls;


namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  [ComVisible(false)]
  [ToolboxItem(false)]
  public class MainStripEx : ToolStripEx
  {
    private System.Drawing.Color borderColor;
    private System.Drawing.Color itemSelectedColor;

    private MainStripDropDownButtonEx activeButton;
    /// <summary>
    /// This is set and cleared by MainStripDropDownButtonEx and read by its CanSelect.
    /// </summary>
    internal bool dropDownOpened;

    public MainStripEx()
    {
      this.borderColor = Color.FromArgb(206, 206, 206);
      this.itemSelectedColor = Color.FromArgb(74, 120, 176);
      this.activeButton = null;
      this.dropDownOpened = false;
      base.Renderer = new MainStripRenderer();
    }
    public Color BorderColor
    {
      get
      {
        return this.borderColor;
      }
      set
      {
        // An empty colour falls back to the default grey instead of being stored.
        if (value.IsEmpty) this.borderColor = Color.FromArgb(206, 206, 206);
        else this.borderColor = value;
        base.Invalidate();
      }
    }

    public Color ItemSelectedColor
    {
      get
      {
        return this.itemSelectedColor;
      }
      set
      {
        this.itemSelectedColor = value;
        base.Invalidate();
      }
    }

    internal MainStripDropDownButtonEx GetActiveButton()
    {
      return this.activeButton;
    }

    /// <summary>
    /// Nothing happens if the button is already active. If the previous active button's menu is
    /// open, the new button's menu is shown, so moving the mouse from an open menu to another
    /// button opens that button's menu.
    /// </summary>
    internal void SetActiveButton(MainStripDropDownButtonEx button)
    {
      if (this.activeButton != button)
      {
        if (button != null && this.activeButton != null && this.activeButton.IsOpened)button.ShowDropDown();
        this.activeButton = button;
      }
    }

    protected override void OnHandleCreated(System.EventArgs e)
    {
      base.OnHandleCreated(e);
      // The window's DPI is read only here, because GetDpiForWindow needs an existing handle.
      dpi = DPIAwareAPI.GetDpiForWindow(Handle);
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
      base.OnMouseEnter(e);
      this.Cursor = Cursors.Default;
    }

    protected override void OnLeave(System.EventArgs e)
    {
      base.OnLeave(e);
      // Clearing the active button on focus loss means the next hover cannot roll a menu open.
      this.activeButton = null;
    }

    protected override void OnVisibleChanged(System.EventArgs e)
    {
      base.OnVisibleChanged(e);
    }
  }
}
