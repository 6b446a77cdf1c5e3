/*
 * Draws a toggle button with its text at the left and an arrow glyph at the right, and flips a
 * drop-down flag on each mouse click or on release of Space or Enter. setDropDown stores the flag
 * and repaints only when it changes, so the next OnDraw picks the drop or expand arrow from it.
 * UpdateDPI clears both cached arrow images so the next paint fetches them again for the new DPI.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
    /// <summary>
    /// Drop-down button control.
    /// </summary>
    public class DropDownButton : CustomControl
    {
        /// <summary>
        /// Toggle state that OnDraw reads to choose the arrow; it changes only through setDropDown.
        /// </summary>
        bool isDropDown = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownButton"/> class.
        /// </summary>
        public DropDownButton()
        {

        }

        internal bool getDropDown()
        {
            return isDropDown;
        }

        /// <summary>
        /// Setting the same value again does nothing, so repeated calls cause no extra repaint.
        /// </summary>
        internal void setDropDown(bool v)
        {
            if (this.isDropDown != v)
            {
                this.isDropDown = v;
                Invalidate(false);
            }
        }

        protected override void OnDraw(PaintEventArgs e, DrawControlArgs ca)
        {
            base.OnDraw(e, ca);

            // When Cancel is set after the base call, none of the drawing below runs.
            if (ca.Cancel)
                return;

            Color BackColor = ca.BackColor;
            if (BackColor.IsEmpty)
                BackColor = this.BackColor;


            e.Graphics.Clear(BackColor);

            // Stays empty when there is no glyph, so the text rectangle below takes the full inner
            // width.
            Rectangle IImageBounds = Rectangle.Empty;

            int imageMargin = Utils.GetDPISize(3, dpi);

            Image glyph = ca.Glyph;
            if (glyph == null)
                glyph = isDropDown ? DpiImages.ArrowDrop.GetImage(dpi) : DpiImages.ArrowExpand.GetImage(dpi);

            if (glyph != null)
            {
                int glyphSize = glyph.Width;

                // The glyph sits against the right padding with one margin gap and is centred
                // vertically; a 16-pixel glyph in a 24-pixel height gets top (24 - 16) / 2 = 4.
                IImageBounds = new Rectangle(
                    Width - Padding.Right - glyphSize - imageMargin,
                    (Height - glyphSize) / 2,
                    glyphSize, glyphSize);

                ColorMatrix cm = new ColorMatrix();
                // Alpha scale: the glyph is fully opaque only when focused, otherwise drawn at 60
                // percent.
                cm.Matrix33 = State == ControlState.isFocused ? 1f : 0.6f;

                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                e.Graphics.DrawImage(glyph,
                                     IImageBounds, 0, 0, glyph.Width, glyph.Height,
                                     GraphicsUnit.Pixel, attributes);

                attributes.Dispose();
            }


            // --------------------------- рисуем текст -------------------------

            if (!string.IsNullOrEmpty(Text))
            {
                float descent = Utils.GetDescent(Font, dpi);

                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

                Size tsize = TextRenderer.MeasureText(e.Graphics, Text, Font, new Size(Width, Height), flags);

                // The top is the rounded value halved by integer division: height 24, text height
                // 15 and descent 3 give 6 / 2 = 3. The width leaves room for three margins and the
                // glyph.
                Rectangle textRectangle = new Rectangle(
                    Padding.Left + imageMargin,
                    (int)Math.Round(Height - tsize.Height - descent) / 2,
                    Width - Padding.Horizontal - imageMargin * 3 - IImageBounds.Width,
                    tsize.Height);

                Color foreColor = ca.TextColor;
                if (foreColor.IsEmpty)
                    foreColor = (State != ControlState.isNormal) ? ControlPaint.Dark(ForeColor, 0.4f) : ForeColor;


                System.Drawing.Font TextFont = this.Font;
                if (ca.TextFont != null)
                    TextFont = ca.TextFont;

                TextRenderer.DrawText(e.Graphics, Text, TextFont, textRectangle, foreColor, BackColor, flags);

                // Drawn only for keyboard focus and only when there is text, inset by two scaled
                // pixels.
                if (Focused && !IsMouseFocus) 
                {
                    Rectangle rect = ClientRectangle;
                    rect.Inflate(-Utils.GetDPISize(2, dpi), -Utils.GetDPISize(2, dpi));
                    ControlPaint.DrawFocusRectangle(e.Graphics, rect);
                }
            }
        }


        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            setDropDown(!getDropDown());
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                setDropDown(!getDropDown());
            }
        }

        protected override void UpdateDPI()
        {
            base.UpdateDPI();

            DpiImages.ArrowExpand.Reset();
            DpiImages.ArrowDrop.Reset();
        }
    }
}
