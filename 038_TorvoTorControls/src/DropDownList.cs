/*
 * Provides a button-like drop-down selector that draws its own face and shows its items in a
 * PopupListBox. Items, SelectedItem and Text are all read from the popup, so the popup holds the
 * actual selection state. Pressing the mouse or releasing Space or Return opens the popup and sets
 * a pressed flag. When the popup closes, it posts a private message back to this control's own
 * handle, and WndProc clears the flag when that message arrives. If the popup closed without an
 * item click, the text saved when it opened is put back.
 */
using TorvoTor.Controls.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace TorvoTor.Controls
{
    /// <summary>
    /// The isPressed flag is what keeps OnMouseDown from opening a second popup while one is
    /// already showing.
    /// </summary>
    public class DropDownList : CustomControl {
        PopupListBox PopupBox;
        IntPtr lastCtrl = IntPtr.Zero;
        /// <summary>
        /// A private message number above WM_USER; only PopupWindow_Closed posts it and only
        /// WndProc handles it.
        /// </summary>
        uint WM_WINDOWCLOSE = (uint)(WinAPI.WM_USER + 197);
        /// <summary>
        /// Holds the Text value saved when the popup opens, so that a cancelled popup can put it
        /// back.
        /// </summary>
        string prefs;
        EventHandler _SelectedIndexChanged;
        bool isPressed = false;

        /// <summary>
        /// Repainting whenever the popup's selection changes keeps the drawn text in step with
        /// PopupBox.Text.
        /// </summary>
        public DropDownList() {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            PopupBox = new PopupListBox();
            PopupBox.SelectedIndexChanged += (e, m) => {
                Invalidate();
            };

            PopupBox.PopupWindow.Opened += PopupBox_Opened;
            PopupBox.PopupWindow.Closed += PopupWindow_Closed;
        }

        public event EventHandler SelectedIndexChanged {
            // Adds the handler without a lock: it combines the handler with a snapshot of the
            // field and swaps the result in only if the field still equals that snapshot, and
            // otherwise retries with the newer value. This way a subscription made at the same
            // moment on another thread is not lost.
            add {
                EventHandler handler = this._SelectedIndexChanged;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._SelectedIndexChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
            // Uses the same compare-and-swap retry as add, with Delegate.Remove in place of
            // Combine.
            remove {
                EventHandler handler = this._SelectedIndexChanged;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._SelectedIndexChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        public ListBox.ObjectCollection Items {
            get {
                return PopupBox.Items;
            }
        }

        public object SelectedItem {
            get {
                return PopupBox.SelectedItem;
            }
        }

        /// <summary>
        /// Hides the base Text property and passes through to the popup. The null checks cover any
        /// read or write made before the constructor has created PopupBox.
        /// </summary>
        public string Text {
            get {
                return PopupBox?.Text;
            }
            set {
                if (PopupBox != null) {
                    // Assigning the same string again changes nothing and raises no event. After a
                    // change, the event fires only when the new text matched an item, that is,
                    // when SelectedIndex is 0 or more.
                    if (value != PopupBox.Text) {
                        PopupBox.Text = value;
                        if (PopupBox.SelectedIndex >= 0) {
                            _SelectedIndexChanged?.Invoke(this, new EventArgs());
                        }
                    }                    
                }
            }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Gives the popup a copy of this control's font once the control is created, so the
            // list matches the face.
            PopupBox.Font = new Font(this.Font, this.Font.Style);
        }

        /// <summary>
        /// Runs for every kind of close, including clicks outside the popup and Escape.
        /// </summary>
        private void PopupWindow_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            // Posting queues the pressed-flag reset instead of doing it here, so the flag stays
            // true until WndProc handles the message.
            WinAPI.PostMessage(lastCtrl, WM_WINDOWCLOSE, new IntPtr(1), IntPtr.Zero);
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) {
                _SelectedIndexChanged?.Invoke(this, new EventArgs());
            } else {
                // Going through the Text setter means the restore raises SelectedIndexChanged only
                // if the text really changed and matches an item.
                Text = prefs;
            }

            this.Focus();
        }

        /// <summary>
        /// Saves the text as it was before any browsing in the list, for the restore in
        /// PopupWindow_Closed.
        /// </summary>
        private void PopupBox_Opened(object sender, EventArgs e) {
            prefs = Text;
            PopupBox.Focus();
        }

        protected override void Dispose(bool disposing) {
            // Empties the popup's item collection before the base class disposes this control.
            Items.Clear();
            base.Dispose(disposing);
        }

        internal bool _isPressed() {
            return isPressed;
        }

        /// <summary>
        /// Invalidates only on a real change, because State, and so the face colors, depend on this
        /// flag.
        /// </summary>
        internal void _isPressed(bool state) {
            if (isPressed != state) {
                isPressed = state;
                Invalidate();
            }
        }

        /// <summary>
        /// While the popup is open, the pressed state overrides whatever state the base class
        /// reports.
        /// </summary>
        public override ControlState State {
            get {
                if (_isPressed() == true) {
                    return ControlState.isPressed;
                }
                return base.State;
            }
            set {
                base.State = value;
            }
        }

        /// <summary>
        /// An empty list opens nothing and leaves the pressed flag false.
        /// </summary>
        void doPopup() {
            if (Items != null && Items.Count > 0) {
                PopupBox.Show(this);
                _isPressed(true);
            }
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            // Records the window handle that PopupWindow_Closed posts its message to. The value is
            // refreshed each time the handle is created.
            lastCtrl = Handle;
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            // Only a wParam of 1, which is what PopupWindow_Closed sends, clears the pressed flag.
            if (m.Msg == WM_WINDOWCLOSE) {
                if (m.WParam.ToInt32() == 1) {
                    _isPressed(false);
                }
            }            
        }

        protected override void OnDraw(PaintEventArgs e, DrawControlArgs ca) {
            base.OnDraw(e, ca);
            if (ca.Cancel) {
                return;
            }

            // The theme color depends on State and falls back to BackColor when the theme gives no
            // color.
            Color back = TorvoTor.Controls.ThemeStyle.SimpleButton.BackColor.Get(State);
            if (back.IsEmpty) {
                back = this.BackColor;
            }
            e.Graphics.Clear(back);

            Rectangle iconRect = Rectangle.Empty;
            int spacing = Utils.GetDPISize(4, dpi);

            // A glyph supplied through DrawControlArgs takes precedence over the default combo
            // arrow at the current DPI.
            Image img = ca.Glyph;
            if (img == null) {
                img = DpiImages.ArrowCombo.GetImage(dpi);
            }

            if (img != null) {
                int Diameter = img.Width;
                // The icon is square, with its side equal to the image width, and it is
                // right-aligned inside the padding. For example, with Width 120, Padding.Right 2,
                // an image 16 wide and a spacing that comes out as 4, the left edge is 120 - 2 -
                // 16 - 4 = 98. With Height 24, the top is (24 - 16) / 2 = 4.
                iconRect = new Rectangle(this.Width - this.Padding.Right - Diameter - spacing, (this.Height - Diameter) / 2, Diameter, Diameter);

                ColorMatrix cm = new ColorMatrix();
                // Matrix33 scales the alpha channel, so the arrow is drawn fully opaque only when
                // focused and at 65% opacity in every other state.
                cm.Matrix33 = (float)((State == ControlState.isFocused) ? 1 : 0.65);
                ImageAttributes imgatt = new ImageAttributes();
                imgatt.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                e.Graphics.DrawImage(img, iconRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgatt);
                imgatt.Dispose();
            }

            if (!string.IsNullOrEmpty(Text)) {
                int Descent = Utils.GetDescent(this.Font, dpi);
                TextFormatFlags textFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;

                // The label area excludes the icon width, which stays 0 when there is no image, so
                // the text ellipsis happens before the arrow.
                Rectangle recLabel = new Rectangle(Padding.Left, Padding.Top, this.Width - Padding.Horizontal - iconRect.Width, this.Height - Padding.Vertical);

                switch (this.TextAlign) {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        textFormat |= TextFormatFlags.HorizontalCenter;
                        break;

                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        textFormat |= TextFormatFlags.Right;
                        break;

                    default: // TopLeft | MiddleLeft | BottomLeft
                        textFormat |= TextFormatFlags.Default;
                        break;
                }

                Color textcolor = ca.TextColor;
                if (textcolor.IsEmpty) {
                    // Without an override color, the text is drawn 30% lighter while the popup is
                    // open.
                    textcolor = (State == ControlState.isPressed ? ControlPaint.Light(this.ForeColor, 0.3f) : this.ForeColor);
                }
                Font font = ca.TextFont;
                if (font == null) {
                    font = this.Font;
                }
                TextRenderer.DrawText(e.Graphics, Text, font, recLabel, textcolor, back, textFormat);
                // The focus rectangle is drawn only for keyboard focus, never after focus came
                // from the mouse. Because it sits inside the text branch, it is also never drawn
                // when Text is empty.
                if (this.Focused && !IsMouseFocus) {
                    Rectangle rec = this.ClientRectangle;
                    rec.Inflate(-Utils.GetDPISize(2, dpi), -Utils.GetDPISize(2, dpi));
                    ControlPaint.DrawFocusRectangle(e.Graphics, rec);
                }
            }

            Rectangle controlRec = this.ClientRectangle;
            if (Border == BorderStyle.FixedSingle) {
                Color border = ca.BorderColor;
                if (border.IsEmpty) {
                    border = TorvoTor.Controls.ThemeStyle.SimpleButton.BorderColor.Get(State);
                }

                // The border is drawn as this many nested 1-pixel rectangles, each one moved
                // inward by one pixel. The width and height are reduced by 1 because DrawRectangle
                // covers width+1 by height+1 pixels.
                int BorderAll = Utils.GetDPISize(1, dpi);
                Pen pen1 = new Pen(border);
                for (int t = 0; t < BorderAll; t++) {
                    e.Graphics.DrawRectangle(pen1, new Rectangle(controlRec.Left, controlRec.Top, controlRec.Width - 1, controlRec.Height - 1));
                    controlRec.Inflate(-1, -1);
                }
                pen1.Dispose();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            // A mouse press while the popup is open does not reopen it; the press that closes the
            // popup lands while the flag is still true.
            if (_isPressed() == false) {
                doPopup();
            }            
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);
            // Unlike the mouse path, the keyboard path calls doPopup without checking the pressed
            // flag.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) {
                doPopup();
            }
        }

        protected override void UpdateDPI() {
            base.UpdateDPI();
            // After a DPI change, the shared arrow image that OnDraw falls back to is reset.
            DpiImages.ArrowCombo.Reset();
        }
    }
}
