/*
 * Wraps a borderless TextBox inside a padded ScrollableControl that paints its own one-pixel
 * border, which can be recolored or switched to red as an error marker. The inner box fills the
 * padded area, so the padding is the gap between text and border. The Text, TextChanged, KeyDown,
 * KeyPress, KeyUp and Click members hide the base ones. Each event keeps its own delegate field,
 * which is filled by lock-free add and remove accessors and invoked from a handler attached to the
 * inner box. Clicks and focus on the outer control are passed on to the inner box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TorvoTor.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExTextBox : ScrollableControl
    {
        private TextBox txtbox;
        /// <summary>
        /// Defaults to DarkGray; the InputBox designer sets it to LightGray.
        /// </summary>
        private Color _borderColor = Color.DarkGray;
        private bool _errborder;
        private bool _multiline;
        /// <summary>
        /// Holds the border color to restore when ErrorBorder is turned off.
        /// </summary>
        private Color lastColor = Color.DarkGray;
        private EventHandler _TextChanged;
        private KeyEventHandler _KeyDown;
        private KeyPressEventHandler _KeyPress;
        private KeyEventHandler _KeyUp;
        private EventHandler _Click;

        public ExTextBox() {
            // UserPaint with AllPaintingInWmPaint lets OnPaint draw the border without a separate
            // background-erase pass.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Layout is suspended while the child, the padding and the colors are set up, then
            // resumed once at the end.
            SuspendLayout();

            txtbox = new TextBox();
            txtbox.Dock = DockStyle.Fill;
            txtbox.BorderStyle = BorderStyle.None;
            txtbox.TextChanged += new EventHandler(OnTextChanged);
            txtbox.KeyDown += new KeyEventHandler(Htbox_KeyDown);
            txtbox.KeyPress += new KeyPressEventHandler(Htbox_KeyPress);
            txtbox.KeyUp += new KeyEventHandler(Htbox_KeyUp);
            txtbox.Click += new EventHandler(htbox_Click);
            Controls.Add(txtbox);

            // A padding of 4 on each side keeps the docked inner box clear of the painted border.
            Padding = new Padding(4, 4, 4, 4);
            BackColor = System.Drawing.SystemColors.Window;

            ResumeLayout();
        }

        /// <summary>
        /// Any assignment invalidates, even one that sets the same color.
        /// </summary>
        public Color BorderColor {
            get {
                return _borderColor;
            }
            set {
                _borderColor = value;
                Invalidate();
            }
        }

        public bool ErrorBorder {
            get {
                return _errborder;
            }
            set {
                // Red is applied and the earlier color saved only when the flag actually changes.
                // Setting true twice therefore does not overwrite the saved color with red.
                if (_errborder != value) {
                    _errborder = value;
                    if (_errborder) {
                        lastColor = BorderColor;
                        BorderColor = System.Drawing.Color.Red;
                    } else {
                        BorderColor = lastColor;
                    }
                }
            }
        }

        public bool MultiLine {
            get {
                return _multiline;
            }
            set {
                if (_multiline != value) {
                    _multiline = value;
                    txtbox.Multiline = _multiline;
                    // In single-line mode the inner box is undocked, so its position and size are
                    // whatever the inner TextBox has. In multi-line mode it fills the padded area.
                    txtbox.Dock = _multiline ? DockStyle.Fill : DockStyle.None;
                }
            }
        }

        public override Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                // The background is copied to the inner box so the padding area and the text area
                // match.
                base.BackColor = value;
                txtbox.BackColor = value;
            }
        }

        /// <summary>
        /// Because this hides Control.Text with new, code that reads Text through a Control
        /// reference gets the base text and not the inner box's.
        /// </summary>
        public new string Text {
            get {
                return txtbox.Text;
            }
            set {
                txtbox.Text = value;
            }
        }

        public bool Modified {
            get {
                return txtbox.Modified;
            }
        }
        /// <summary>
        /// Gives code that needs a plain TextBox direct access to the inner one.
        /// </summary>
        public static implicit operator TextBox(ExTextBox tb) {
            return tb.txtbox;
        }

        /// <summary>
        /// Subscribes without a lock: a snapshot of the field is combined with the handler and
        /// swapped in only if the field is still unchanged, and otherwise the loop retries. The
        /// four events below use the same pattern.
        /// </summary>
        public new event EventHandler TextChanged {
            add {
                EventHandler handler = this._TextChanged;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._TextChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove {
                EventHandler handler = this._TextChanged;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._TextChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Hides Control.KeyDown. Handlers added here are called from the inner box's KeyDown, not
        /// from keys sent to the outer control.
        /// </summary>
        public new event KeyEventHandler KeyDown {
            add {
                KeyEventHandler handler = this._KeyDown;
                KeyEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyEventHandler handler3 = (KeyEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref this._KeyDown, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove {
                KeyEventHandler handler = this._KeyDown;
                KeyEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyEventHandler handler3 = (KeyEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref this._KeyDown, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Hides Control.KeyPress and is fed from the inner box, so setting Handled on the args
        /// affects the inner TextBox.
        /// </summary>
        public new event KeyPressEventHandler KeyPress {
            add {
                KeyPressEventHandler handler = this._KeyPress;
                KeyPressEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyPressEventHandler handler3 = (KeyPressEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyPressEventHandler>(ref this._KeyPress, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove {
                KeyPressEventHandler handler = this._KeyPress;
                KeyPressEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyPressEventHandler handler3 = (KeyPressEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyPressEventHandler>(ref this._KeyPress, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Hides Control.KeyUp and is fed from the inner box's KeyUp.
        /// </summary>
        public new event KeyEventHandler KeyUp {
            add {
                KeyEventHandler handler = this._KeyUp;
                KeyEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyEventHandler handler3 = (KeyEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref this._KeyUp, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove {
                KeyEventHandler handler = this._KeyUp;
                KeyEventHandler handler2;
                do {
                    handler2 = handler;
                    KeyEventHandler handler3 = (KeyEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref this._KeyUp, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Hides Control.Click and is raised only by clicks on the inner box. Clicks on the outer
        /// padding go to OnClick instead.
        /// </summary>
        public new event EventHandler Click {
            add {
                EventHandler handler = this._Click;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._Click, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove {
                EventHandler handler = this._Click;
                EventHandler handler2;
                do {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._Click, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// The sender passed on is the inner TextBox, not this wrapper.
        /// </summary>
        private void htbox_Click(object sender, EventArgs e) {
            if (_Click != null) _Click(sender, e);
        }

        private void Htbox_KeyUp(object sender, KeyEventArgs e) {
            if (_KeyUp != null) _KeyUp(sender, e);
        }

        private void Htbox_KeyPress(object sender, KeyPressEventArgs e) {
            if (_KeyPress != null) _KeyPress(sender, e);
        }

        private void Htbox_KeyDown(object sender, KeyEventArgs e) {
            if (_KeyDown != null) _KeyDown(sender, e);
        }

        /// <summary>
        /// The name matches Control.OnTextChanged, but this is a separate two-argument method. It
        /// handles the inner box's TextChanged and passes the inner box's sender through.
        /// </summary>
        protected virtual void OnTextChanged(object sender, EventArgs e) {
            if (_TextChanged != null) _TextChanged(sender, e);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            Size size = this.ClientSize;
            // A disabled control always gets a LightGray border, whatever BorderColor is.
            Pen pen = new Pen(this.Enabled ? _borderColor : Color.LightGray);
            // Subtracting 1 keeps the rectangle inside the client area, because DrawRectangle
            // covers width+1 by height+1 pixels.
            Rectangle bounds = Rectangle.FromLTRB(0, 0, size.Width - 1, size.Height - 1);
            e.Graphics.DrawRectangle(pen, bounds);
            pen.Dispose();
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            // A click on the padding moves the caret focus into the inner box.
            txtbox?.Focus();
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            // When focus reaches the wrapper, for example by tabbing, it is passed on to the inner
            // box.
            txtbox?.Focus();
        }
    }
    
}
