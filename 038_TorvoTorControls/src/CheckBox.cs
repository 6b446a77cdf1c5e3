/*
 * A Button subclass that paints itself as a themed check box. OnPaint draws the parent background,
 * then a glyph from DpiImages chosen by the hover/press state and the dpi, then the text to its
 * right. Mouse and focus handlers move m_State among isUp, isFocused and isPressed, and each real
 * change triggers a repaint. Clicking toggles CheckState between Checked and Unchecked. The dpi
 * starts at the system value and is re-read from the window once the handle exists and on two
 * window messages; on those messages the shared cached images are also reset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
    public class CheckBox : Button
    {
        private bool mouseDown = false;
        CheckState m_CheckState = CheckState.Unchecked;
        private ControlState m_State = ControlState.isUp;
        /// <summary>
        /// A system-wide starting value; OnHandleCreated replaces it with the dpi of this control's
        /// own window.
        /// </summary>
        protected int dpi = TorvoTor.Controls.Utilities.WinAPI.GetSystemDpi();

        public CheckBox()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        public override Color ForeColor
        {
            get
            {
                // A non-empty theme text color always wins, so a value set through the setter
                // shows only while the theme's Normal color is empty.
                Color c = ThemeStyle.CheckBox.TextColor.Normal;
                if (!c.IsEmpty) return c;
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool Checked
        {
            get { return m_CheckState == CheckState.Checked; }
            set
            {
                // Acts only on a real change. Setting false while Indeterminate does nothing:
                // check is false, so value equals check and the state stays Indeterminate.
                bool check = (m_CheckState == CheckState.Checked);
                if (value != check)
                {
                    if (value) m_CheckState = CheckState.Checked;
                    else m_CheckState = CheckState.Unchecked;
                    // Only OnCheckedChanged runs here, while the CheckState setter runs only
                    // OnCheckStateChanged.
                    OnCheckedChanged(new EventArgs());
                    this.Invalidate();
                }
            }
        }
        [DefaultValue(CheckState.Unchecked)]
        [Browsable(true)]
        public CheckState CheckState
        {
            get { return m_CheckState; }
            set
            {
                if (m_CheckState != value)
                {
                    m_CheckState = value;
                    OnCheckStateChanged(new EventArgs());
                    this.Invalidate();
                }
            }
        }
        internal ControlState GetControlState()
        {
            return m_State;
        }

        internal void SetControlState(ControlState state)
        {
            // Skipping equal states avoids repainting on every mouse move while the state stays
            // the same.
            if (m_State != state)
            {
                m_State = state;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Paints the parent first so that areas outside the glyph and text show what lies
            // behind the control.
            CheckBoxRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);
            bool isRightToLeft = false;

            Rectangle imageRect = Rectangle.Empty;
            Rectangle textRect = Rectangle.Empty;

            Image glyphImage = GetImage();
            if (glyphImage != null)
            {
                int imageSize = glyphImage.Width;

                // The destination is a square of the image's width, because the strip is taller
                // than one frame.
                imageRect = new Rectangle(0, 0, imageSize, imageSize);
                if (isRightToLeft)
                    imageRect = new Rectangle(this.Width - this.Padding.Right - imageRect.Width - Utilities.Utils.GetDPISize(1, dpi),
                        (this.Height - imageRect.Height) / 2, imageRect.Width, imageRect.Height);
                else
                    imageRect = new Rectangle(this.Padding.Left,
                        (this.Height - imageRect.Height) / 2, imageRect.Width, imageRect.Height);

                DrawGlyph(pevent.Graphics, imageRect, glyphImage, isRightToLeft);
            }

            if (!string.IsNullOrEmpty(this.Text))
            {
                if (isRightToLeft)
                {
                    textRect = Rectangle.FromLTRB(this.Padding.Left - Utilities.Utils.GetDPISize(1, dpi), this.Padding.Top,
                        this.Width - this.Padding.Right - imageRect.Width, this.Height - this.Padding.Bottom);
                }
                else
                {
                    // The text starts after the left padding, the glyph width and GetDPISize(1,
                    // dpi). When there is no image, imageRect stays Empty with width 0, so the
                    // text starts at the padding.
                    textRect = Rectangle.FromLTRB(this.Padding.Left + imageRect.Width + Utilities.Utils.GetDPISize(1, dpi), this.Padding.Top,
                     this.Width - this.Padding.Right, this.Height - this.Padding.Bottom);
                }
                TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.LeftAndRightPadding;
                if (this.AutoEllipsis)
                    flags |= TextFormatFlags.EndEllipsis;

                // A disabled control draws its text as a lighter shade of ForeColor.
                Color foreColor = this.Enabled ? this.ForeColor : ControlPaint.Light(this.ForeColor, 0.4f);

                TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, textRect, foreColor, this.BackColor, flags);

                if (this.Focused && this.ShowFocusCues)
                {
                    Size size = TextRenderer.MeasureText(pevent.Graphics, this.Text, this.Font, new Size(textRect.Width, textRect.Height), flags);
                    // The focus box is placed around the measured text, centred vertically in
                    // textRect, rather than around the whole text area.
                    textRect = new Rectangle(textRect.Left, textRect.Top + (textRect.Height - size.Height) / 2, size.Width, size.Height);

                    // A negative inflate shrinks both the left and right sides by GetDPISize(2,
                    // dpi).
                    textRect.Inflate(-Utilities.Utils.GetDPISize(2, dpi), 0);
                    ControlPaint.DrawFocusRectangle(pevent.Graphics, textRect);
                }
            }
        }
        protected virtual Image GetImage()
        {

            // The frame depends on both the hover/press state and the current dpi, so a dpi change
            // yields a different image.
            return DpiImages.CheckBox.GetImage(GetControlState(), dpi);
        }

        protected virtual void DrawGlyph(Graphics dc, Rectangle destRect, Image image, bool isRight)
        {
            if (image != null)
            {
                // The image is a vertical strip of square frames, each one image.Width tall. The
                // frame at y = 0 is always drawn as the box.
                int imageSize = image.Width;
                Rectangle srcRect = new Rectangle(0, 0, imageSize, imageSize);

                dc.DrawImage(image, destRect, srcRect.Left, srcRect.Top, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel);

                srcRect = Rectangle.Empty;
                switch (this.CheckState)
                {
                    // The check frames are drawn over the box. With imageSize 16, Checked uses the
                    // source (0,16,16,16) and Indeterminate uses (0,32,16,16). Unchecked leaves
                    // srcRect empty, so nothing more is drawn.
                    case CheckState.Checked: srcRect = new Rectangle(0, imageSize, imageSize, imageSize); break;
                    case CheckState.Indeterminate: srcRect = new Rectangle(0, 2 * imageSize, imageSize, imageSize); break;
                    default: break;
                }

                if (!srcRect.IsEmpty)
                {
                    dc.DrawImage(image, destRect, srcRect.Left, srcRect.Top, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel);
                }
            }
        }


        protected virtual void OnCheckStateChanged(EventArgs e)
        {
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Now that a window exists, its own dpi replaces the system value used until now.
            dpi = Utilities.DPIAwareAPI.GetDpiForWindow(this.Handle);
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            SetControlState(ControlState.isUp);
        }
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            SetControlState(ControlState.isUp);
        }
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            // Only movement with no button held counts as hover, so a drag keeps the pressed
            // state.
            if (mevent.Button == 0)
                SetControlState(ControlState.isFocused);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            mouseDown = true;
            SetControlState(ControlState.isPressed);

        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking never leads to Indeterminate. Both Checked and Indeterminate go to
            // Unchecked, and Unchecked goes to Checked, all through the CheckState setter.
            switch (this.CheckState)
            {
                case CheckState.Indeterminate: this.CheckState = CheckState.Unchecked; break;
                case CheckState.Checked: this.CheckState = CheckState.Unchecked; break;
                case CheckState.Unchecked: this.CheckState = CheckState.Checked; break;
                default: break;
            }
            mouseDown = true;
        }

        protected override void Select(bool directed, bool forward)
        {
            base.Select(directed, forward);
            mouseDown = false;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // A release inside the control returns it to the hover state, and a release outside
            // returns it to isUp.
            if (this.ClientRectangle.Contains(mevent.Location))
            {
                SetControlState(ControlState.isFocused);
            }
            else
            {
                SetControlState(ControlState.isUp);
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // On either message, the dpi is re-read and the shared CheckBox images are reset, so
            // the next paint uses images for the new dpi.
            if (m.Msg == 739 || m.Msg == 1248)
            {
                dpi = Utilities.DPIAwareAPI.GetDpiForWindow(this.Handle);
                DpiImages.CheckBox.Reset();
            }
        }

    }
}
