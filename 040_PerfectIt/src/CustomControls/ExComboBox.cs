using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
  /// <summary>
  /// Represents a Windows combo box control.
  /// </summary>
  [ComVisible (false)]
  public class ExComboBox : ComboBox
  {
    #region Constructors and destructors...

    /// <summary>
    /// Constructs a new combo box control.
    /// </summary>
    public ExComboBox ()
    {
      // Fixed to the non-editable list style.
      this.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    #endregion

    #region Event handlers and Re-implemented...

    /// <summary>
    /// Gets or sets the height of the drop-down item in the combo box.
    /// </summary>
    [DefaultValue (true)]
    public new int ItemHeight
    {
      get
      {
        return this.itemHeight;
      }
      set
      {
        if (itemHeight != value)
        {
          itemHeight = value;
          UpdateItemHeight (itemHeight);
        }
      }
    }

    /// <summary>
    /// Called when the handle for the control has been created.
    /// </summary>
    protected override void OnHandleCreated (EventArgs e)
    {
      base.OnHandleCreated (e);
      this.handle = this.Handle;
      UpdateItemHeight (itemHeight);
    }

    /// <summary>
    /// Called when the control is moved.
    /// </summary>
    protected override void OnMove (EventArgs e)
    {
      base.OnMove (e);
      UpdateItemHeight (itemHeight);
    }

    /// <summary>
    /// Called when the control is resized.
    /// </summary>
    protected override void OnResize (EventArgs e)
    {
      base.OnResize (e);
      UpdateItemHeight (itemHeight);
    }

    private void UpdateItemHeight (int height)
    {
      // Guards against re-entry: changing the height raises OnResize, which calls back here.
      if (this.isUpdating) return;
      this.isUpdating = true;
      // The minimum is 1.4 times the item height, scaled by DPI. An item height of 13 gives 18.2
      // before scaling, and the (int) cast below truncates it.
      float minHeight = Utils.ScaleToDPI (this.itemHeight * 1.4f);
      if (this.handle != IntPtr.Zero)
      {
        // Each pass sets the selection field (wParam -1) one pixel taller until the control
        // reaches the minimum. Before the handle exists, nothing is sent.
        while (this.Height < (int)minHeight)
        {
          WinAPI.SendMessage (this.handle, WinAPI.CB_SETITEMHEIGHT, new IntPtr (-1), new IntPtr (height));
          height += 1;
        }
      }
      this.isUpdating = false;
    }
    #endregion

    // VARS
    private IntPtr handle = IntPtr.Zero;
    private int itemHeight = 13;
    private bool isUpdating = false;

    private int dpi = Utils.DPI;
  }
}
