using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
  /// <summary>
  /// Represents a drop-down list for the user interface.
  /// </summary>
  public class DropDownList : CustomControl
  {
    #region Constructors and destructors...

    /// <summary>
    /// Constructs a new list control.
    /// </summary>
    public DropDownList ()
    {
      // All painting happens in OnDraw, and double buffering avoids flicker from clearing the
      // background on every paint.
      SetStyle (ControlStyles.AllPaintingInWmPaint, true);
      SetStyle (ControlStyles.OptimizedDoubleBuffer, true);

      this.popup = new PopupListBox ();
      this.popup.SelectedIndexChanged += this.OnPopupSelectedIndexChanged;
      // The text is captured on open so that any close other than an item click can restore it.
      // Focus moves into the list for keyboard navigation.
      this.popup.GetDropDown ().Opened += delegate { this.previousText = this.Text; this.popup.Focus (); };
      this.popup.GetDropDown ().Closed += this.OnPopupClosed;
    }

    #endregion

    #region Properties...

    /// <summary>Occurs when the selected index of the control changes.</summary>
    public event EventHandler SelectedIndexChanged;

    /// <summary>Gets the control's list of items.</summary>
    public ListBox.ObjectCollection Items
    {
      // Items are stored by the popup list, so this control holds no item state of its own.
      get { return this.popup.Items; }
    }

    /// <summary>Gets the selected item.</summary>
    public object SelectedItem
    {
      get { return this.popup.SelectedItem; }
    }

    /// <summary>Gets or sets the selected item text.</summary>
    public new string Text
    {
      // Both accessors tolerate a null popup: the getter yields null and the setter does nothing.
      get { return this.popup?.Text; }
      set
      {
        if (this.popup != null && value != this.popup.Text)
        {
          this.popup.Text = value;
          // The event is raised only when the text actually changed and the popup ends up with a
          // selection.
          if (this.popup.SelectedIndex >= 0)
            SelectedIndexChanged?.Invoke (this, new EventArgs ());
        }
      }
    }

    #endregion

    #region Event handlers...

    /// <summary>Called when the selected index has changed.</summary>
    private void OnPopupSelectedIndexChanged (object sender, EventArgs e)
    {
      Invalidate (false);
    }

    /// <summary>Called when the control is to create window resources.</summary>
    protected override void OnCreateControl ()
    {
      base.OnCreateControl ();
      // The popup gets its own Font instance, built from this control's font and style.
      this.popup.Font = new Font (this.Font, this.Font.Style);
    }

    /// <summary>Called when the pop-up is closed.</summary>
    private void OnPopupClosed (object sender, ToolStripDropDownClosedEventArgs e)
    {
      // The dropped-down flag is cleared through a posted message, so it stays set until the queue
      // reaches it. OnMouseDown checks that flag before reopening. WndProc looks for WParam 1.
      WinAPI.PostMessage (this.handle, this.closeMessage, new IntPtr (1), IntPtr.Zero);
      // Only an item click counts as a choice. Any other close reason assigns the saved text back
      // through Text, which raises SelectedIndexChanged if that text differs and selects an item.
      if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
        SelectedIndexChanged?.Invoke (this, new EventArgs ());
      else
        this.Text = this.previousText;
      Focus ();
    }

    /// <summary>
    /// Frees the resources held the control.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      Items.Clear ();
      base.Dispose (disposing);
    }

    #endregion

    #region Methods...

    internal bool IsDroppedDown ()
    {
      return this.isDroppedDown;
    }

    internal void SetDroppedDown (bool droppedDown)
    {
      if (this.isDroppedDown != droppedDown)
      {
        this.isDroppedDown = droppedDown;
        Invalidate (false);
      }
    }

    #endregion

    #region Event Handlers...

    /// <summary>The current state of the control, or sets the current state of the control.</summary>
    public override ControlState State
    {
      get
      {
        // While dropped down, the control reports isPressed whatever its base state, so scheme
        // colors, text color and arrow opacity follow the pressed look.
        return this.IsDroppedDown () ? ControlState.isPressed : base.State;
      }
      set
      {
        base.State = value;
      }
    }

    /// <summary>
    /// Shows the pop-up control.
    /// </summary>
    private void ShowPopup ()
    {
      // An empty list shows nothing and leaves the control not dropped down.
      if (this.Items != null && this.Items.Count > 0)
      {
        this.popup.Show (this);
        this.SetDroppedDown (true);
      }
    }

    /// <summary>Called when the handle for the control has been created.</summary>
    protected override void OnHandleCreated (EventArgs e)
    {
      base.OnHandleCreated (e);
      // The handle is cached for PostMessage in OnPopupClosed. Until it exists, the field stays
      // IntPtr.Zero.
      this.handle = this.Handle;
    }

    /// <summary>
    /// Called when a message is to be processed by the window procedure.
    /// </summary>
    protected override void WndProc (ref Message m)
    {
      base.WndProc (ref m);

      // pop-up closed
      if (m.Msg == this.closeMessage)
      {
        // Only the value posted by OnPopupClosed clears the flag; other WParam values are ignored.
        if (m.WParam.ToInt32 () == 1)
          this.SetDroppedDown (false);
      }
    }

    /// <summary>Called when the control is to draw itself.</summary>
    protected override void OnDraw (PaintEventArgs e, DrawControlArgs ca)
    {
      base.OnDraw (e, ca);
      if (ca.Cancel) return;

      // DRAW BACKGROUND
      Color backColor = ColorSchemes.DropDownListScheme.BackColor.Get (this.State);
      if (backColor.IsEmpty) backColor = this.BackColor;
      e.Graphics.Clear (backColor);

      // DRAW ARROW
      var glyphRect = Rectangle.Empty;
      int spacing = Utils.GetDPISize (4, this.dpi);
      Image arrow = ca.Glyph;
      if (arrow == null) arrow = Glyphs.ComboArrow.GetImage (this.dpi);
      if (arrow != null)
      {
        int size = arrow.Width;
        glyphRect = new Rectangle (this.Width - this.Padding.Right - size - spacing, (this.Height - size) / 2, size, size);

        var cm = new ColorMatrix ();
        // Alpha is 1.0 only in the focused state, so the isPressed state reported while dropped
        // down gets 0.65.
        cm.Matrix33 = this.State == ControlState.isFocused ? 1.0f : 0.65f;
        var ia = new ImageAttributes ();
        ia.SetColorMatrix (cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

        e.Graphics.DrawImage (arrow, glyphRect,
          0, 0, arrow.Width, arrow.Height, GraphicsUnit.Pixel, ia);
        ia.Dispose ();
      }

      // DRAW TEXT
      if (!string.IsNullOrEmpty (this.Text))
      {
        float offset = Utils.GetDescent (this.Font, this.dpi);
        TextFormatFlags textFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
          TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;
        // The text area spans the padded client area minus the glyph width. Vertical placement is
        // always centered, whatever TextAlign says.
        Rectangle textRect = new Rectangle (this.Padding.Left, this.Padding.Top,
          this.Width - this.Padding.Horizontal - glyphRect.Width, this.Height - this.Padding.Vertical);
        // Only the horizontal part of TextAlign is used. Left-aligned values fall to default,
        // which adds no flag.
        switch (this.TextAlign)
        {
          // horizontal alignment
          case ContentAlignment.TopCenter:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.BottomCenter:
            textFlags |= TextFormatFlags.HorizontalCenter;
            break;
          case ContentAlignment.TopRight:
          case ContentAlignment.MiddleRight:
          case ContentAlignment.BottomRight:
            textFlags |= TextFormatFlags.Right;
            break;
          default:
            textFlags |= TextFormatFlags.Default;
            break;
        };
        Color textColor = ca.TextColor;
        // The pressed state lightens the fore color by 0.3.
        if (textColor.IsEmpty) textColor = this.State == ControlState.isPressed ? 
          ControlPaint.Light (this.ForeColor, 0.3f) : this.ForeColor;
        Font font = ca.TextFont ?? this.Font;
        TextRenderer.DrawText (e.Graphics, this.Text, font, textRect, textColor, backColor, textFlags);

        // DRAW FOCUS RECT
        if (this.Focused && !this.IsMouseFocus)
        {
          var focusRect = this.ClientRectangle;
          focusRect.Inflate (-Utils.GetDPISize (2, this.dpi), -Utils.GetDPISize (2, this.dpi));
          ControlPaint.DrawFocusRectangle (e.Graphics, focusRect);
        }
      }

      // DRAW BORDER
      Rectangle borderRect = this.ClientRectangle;
      if (this.Border == BorderStyle.FixedSingle)
      { 
        Color borderColor = ca.BorderColor;
        if (borderColor.IsEmpty)
        {
          borderColor = ColorSchemes.DropDownListScheme.BorderColor.Get (this.State);
        }
        int borderThickness = Utils.GetDPISize (1, this.dpi);
        var borderPen = new Pen (borderColor);
        // Draws one 1-pixel ring per DPI-scaled pixel of thickness, stepping inward each pass.
        // Width and Height are reduced by 1 because DrawRectangle also covers the right and
        // bottom edges.
        for (int q = 0; q < borderThickness; q++)
        {
          e.Graphics.DrawRectangle (borderPen, new Rectangle (borderRect.Left, borderRect.Top, borderRect.Width - 1, borderRect.Height - 1));
          borderRect.Inflate (-1, -1);
        }
        borderPen.Dispose ();
      }
    }

    /// <summary>Called when the left mouse button is clicked on the control.</summary>
    protected override void OnMouseClick (MouseEventArgs e)
    {
      base.OnMouseClick (e);
    }

    /// <summary>Called when a mouse button is pressed.</summary>
    protected override void OnMouseDown (MouseEventArgs mevent)
    {
      base.OnMouseDown (mevent);
      // A mouse down while the flag is still set does not reopen the popup.
      if (!this.IsDroppedDown ()) this.ShowPopup ();
    }

    /// <summary>
    /// Called when a key has been released while the control has focus.
    /// </summary>
    protected override void OnKeyUp (KeyEventArgs e)
    {
      base.OnKeyUp (e);
      if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
        this.ShowPopup ();
    }

    /// <summary>
    /// Called when a device independent pixels per inch resolution of the device containing
    /// the application has changed.
    /// </summary>
    protected override void UpdateDPI ()
    {
      base.UpdateDPI ();
      // Resets the arrow after the base has updated its DPI state.
      Glyphs.ComboArrow.Reset ();
    }

    #endregion

    // VARS
    private PopupListBox popup = null;
    private IntPtr handle = IntPtr.Zero;
    private string previousText = null;
    private uint closeMessage = 1221;
    private bool isDroppedDown = false;
  }
}
