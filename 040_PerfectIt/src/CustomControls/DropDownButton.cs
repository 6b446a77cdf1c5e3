/*
 * Paints a button whose arrow flips between up and down each time the user clicks it or releases
 * Space or Return; the open/closed flag is kept in isDroppedDown. SetDroppedDown repaints only
 * when the flag actually changes, and OnDraw reads the flag to choose the arrow image. Painting
 * clears the background, places the arrow at the right edge, then lays the text out to its left
 * with the arrow's width subtracted. UpdateDPI resets both arrow glyphs whenever the device DPI
 * changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
  /// <summary>
  /// Represents a button, with a drop-down list of options, for the user interface.
  /// </summary>
  public class DropDownButton : CustomControl
  {
    #region Constructors and destructors...

    /// <summary>
    /// Constructs a new button control.
    /// </summary>
    public DropDownButton ()
    {
    }

    #endregion

    #region Methods...

    internal bool IsDroppedDown ()
    {
      return this.isDroppedDown;
    }

    internal void SetDroppedDown (bool droppedDown)
    {
      // Skips Invalidate when the value is unchanged. Invalidate(false) repaints this control
      // without its children.
      if (this.isDroppedDown != droppedDown)
      {
        this.isDroppedDown = droppedDown;
        Invalidate (false);
      }
    }

    #endregion

    #region Event Handlers...

    /// <summary>Called when the control is to draw itself.</summary>
    protected override void OnDraw (PaintEventArgs e, DrawControlArgs ca)
    {
      base.OnDraw (e, ca);
      if (ca.Cancel) return;

      // BACKGROUND
      Color backColor = ca.BackColor;
      if (backColor.IsEmpty) backColor = this.BackColor;
      e.Graphics.Clear (backColor);

      // ARROW
      var glyphRect = Rectangle.Empty;
      int spacing = Utils.GetDPISize (3, this.dpi);
      Image arrow = ca.Glyph;
      // A glyph supplied in the args wins. Otherwise the arrow points up while dropped down and
      // down while closed.
      if (arrow == null) arrow = this.IsDroppedDown () ? Glyphs.ArrowUp.GetImage (this.dpi) : Glyphs.ArrowDown.GetImage (this.dpi);
      if (arrow != null)
      {
        int sz = arrow.Width;
        // The rectangle is square, sized from the image width. With Width 100, Padding.Right 0, sz
        // 16 and spacing 3: x = 100-0-16-3 = 81; with Height 24: y = (24-16)/2 = 4.
        glyphRect = new Rectangle (this.Width - this.Padding.Right - sz - spacing, (this.Height - sz) / 2, sz, sz);

        var cm = new ColorMatrix ();
        // Matrix33 scales alpha, so the arrow is fully opaque when focused and 60% opaque
        // otherwise.
        cm.Matrix33 = this.State == ControlState.isFocused ? 1.0f : 0.6f;
        var imAttriutes = new ImageAttributes ();
        imAttriutes.SetColorMatrix (cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

        e.Graphics.DrawImage (arrow, glyphRect,
          0, 0, arrow.Width, arrow.Height, GraphicsUnit.Pixel, imAttriutes);
        imAttriutes.Dispose ();
      }

      if (!string.IsNullOrEmpty (this.Text))
      {
        // TEXT
        float offset = Utils.GetDescent (this.Font, this.dpi);
        var textFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
          TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
        var textSize = TextRenderer.MeasureText (e.Graphics, this.Text, this.Font,
          new Size (this.Width, this.Height), textFlags);
        // The rounded value is divided by 2 as an integer. The width reserves padding, three
        // spacings and the arrow. For example, Width 100, padding 0, spacing 3 and arrow 16 give
        // 100-9-16 = 75. With no arrow, glyphRect stays Empty and subtracts 0.
        Rectangle textRect = new Rectangle (
          this.Padding.Left + spacing,
          (int)Math.Round ((this.Height - textSize.Height - offset)) / 2,
          this.Width - this.Padding.Horizontal - (spacing * 3) - glyphRect.Width,
          textSize.Height);
        Color textColor = ca.TextColor;
        if (textColor.IsEmpty) textColor = this.State == ControlState.isFocused ?
          this.ForeColor : ControlPaint.Dark (this.ForeColor, 0.4f);
        Font textFont = this.Font;
        if (ca.TextFont != null) textFont = ca.TextFont;
        TextRenderer.DrawText (e.Graphics, this.Text, textFont, textRect, textColor, backColor, textFlags);

        // FOCUS RECTANGLE
        if (this.Focused && !this.IsMouseFocus)
        {
          // The focus rectangle is drawn only when text exists, the control is focused and
          // IsMouseFocus is false. It is inset by the DPI-scaled 2 on each side.
          var focusRect = this.ClientRectangle;
          focusRect.Inflate (-Utils.GetDPISize (2, this.dpi), -Utils.GetDPISize (2, dpi));
          ControlPaint.DrawFocusRectangle (e.Graphics, focusRect);
        }
      }
    }

    /// <summary>Called when the left mouse button is clicked on the control.</summary>
    protected override void OnMouseClick (MouseEventArgs e)
    {
      base.OnMouseClick (e);
      // Each click toggles the state, so a second click closes what the first opened.
      this.SetDroppedDown (!this.IsDroppedDown ());
    }

    /// <summary>Called when a key is released inside the control.</summary>
    protected override void OnKeyUp (KeyEventArgs e)
    {
      base.OnKeyUp (e);
      if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
        this.SetDroppedDown (!this.IsDroppedDown ());
    }

    /// <summary>Called when the control is to create device dependent resources.</summary>
    protected override void UpdateDPI ()
    {
      base.UpdateDPI ();
      Glyphs.ArrowDown.Reset ();
      Glyphs.ArrowUp.Reset ();
    }

    #endregion

    // VARS
    private bool isDroppedDown = false;
  }
}
