/*
 * A drop-down button that works with its owning MainStripEx. It records its own open state in
 * IsOpened, copies that state into the owner's dropDownOpened flag, and reports itself as the
 * owner's active button when it opens or the mouse enters it.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  [ComVisible(false)]
  [ToolboxItem(false)]
  public class MainStripDropDownButtonEx : ToolStripDropDownButton
  {
    public MainStripDropDownButtonEx()
    {
    }

    public bool IsOpened { get; private set; }

    public override bool CanSelect
    {
      get
      {
        MainStripEx mainStripEx = base.Owner as MainStripEx;
        // While any drop-down on the owning strip is open, no button reports itself as selectable.
        if (mainStripEx != null) return !mainStripEx.dropDownOpened;
        else return base.CanSelect;
      }
    }

    protected override void OnDropDownOpened(System.EventArgs e)
    {
      base.OnDropDownOpened(e);
      this.IsOpened = true;
      MainStripEx mainStripEx = base.Owner as MainStripEx;
      if (mainStripEx != null)
      {
        mainStripEx.dropDownOpened = true;
        // When this button opens, it becomes the strip's active button, so hovering a different
        // button afterwards can roll its menu open.
        mainStripEx.SetActiveButton(this);
      }
    }

    protected override void OnDropDownClosed(System.EventArgs e)
    {
      // The flags are cleared before the base call, so DropDownClosed handlers already see the
      // closed state.
      this.IsOpened = false;
      MainStripEx mainStripEx = base.Owner as MainStripEx;
      if (mainStripEx != null) mainStripEx.dropDownOpened = false;
      base.OnDropDownClosed(e);
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
      base.OnMouseEnter(e);
      MainStripEx mainStripEx = base.Owner as MainStripEx;
      if (mainStripEx != null) mainStripEx.SetActiveButton(this);
    }
  }
}
