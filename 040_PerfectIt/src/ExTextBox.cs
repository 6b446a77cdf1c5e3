/*
 * A bordered text entry made from a borderless TextBox docked inside a ScrollableControl with
 * 4-pixel padding, so the outer control paints its own one-pixel border around it. The inner box's
 * TextChanged, KeyDown, KeyPress, KeyUp and Click events are relayed to the outer control's
 * events, with the inner box as sender. Text, BackColor and Multiline are passed on to the inner
 * box. ErrorBorder swaps the border to red and restores the earlier colour when it is cleared.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExTextBox : ScrollableControl
    {
        public ExTextBox()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            SuspendLayout();
            _text = new TextBox();
            _text.Dock = DockStyle.Fill;
            _text.BorderStyle = BorderStyle.None;
            _text.TextChanged += delegate (object sender, EventArgs e) {
                _textChanged?.Invoke(sender, e);
            };

            _text.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                _keyDown?.Invoke(sender, e);
            };

            _text.KeyPress += delegate (object sender, KeyPressEventArgs e) {
                _keyPress?.Invoke(sender, e);
            };

            _text.KeyUp += delegate (object sender, KeyEventArgs e) {
                _keyUp?.Invoke(sender, e);
            };

            _text.Click += delegate (object sender, EventArgs e) {
                _click?.Invoke(sender, e);
            };
            Controls.Add(_text);

            
            // This padding is the gap between the border drawn in OnPaint and the docked inner
            // box.
            Padding = new Padding(4, 4, 4, 4);
            BackColor = SystemColors.Window;
            ResumeLayout();
        }

        #region Properties

        public Color BorderColor
        {
            get { return _boarderColor; }
            set { _boarderColor = value; Invalidate(); }
        }

        public bool ErrorBorder
        {
            get { return _errorBorder; }
            set
            {
                if (_errorBorder != value)
                {
                    _errorBorder = value;
                    if (_errorBorder)
                    {
                        // The current colour is saved before the property setter invalidates.
                        // Clearing ErrorBorder restores this saved colour even if BorderColor was
                        // changed while it was set.
                        _oldBorderColor = _boarderColor;
                        BorderColor = Color.Red;
                    }
                    else
                        BorderColor = _oldBorderColor;
                }
            }
        }

        public bool MultiLine
        {
            get { return _multiline; }
            set
            {
                if (_multiline != value)
                {
                    _multiline = value;
                    _text.Multiline = _multiline;
                    // When single-line, the inner box is no longer docked, so it stops filling the
                    // padded area.
                    _text.Dock = _multiline ? DockStyle.Fill : DockStyle.None;
                }
            }
        }

        /// <summary>
        /// Reads and writes the inner box's text, not the container's own Control.Text.
        /// </summary>
        public string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }
        #endregion

        /// <summary>
        /// Returns the inner TextBox itself, so changes made through it bypass this wrapper's
        /// properties.
        /// </summary>
        public static implicit operator TextBox(ExTextBox tb)
        {
            return tb._text;
        }

        /// <summary>
        /// Both backgrounds are set together so the padding band around the inner box matches it.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                _text.BackColor = value;
            }
        }
        
        /// <summary>
        /// These handlers live in private delegates rather than the base events. Subscribers
        /// therefore hear only the relayed inner-box events.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler _textChanged = null;
        public event EventHandler TextChanged
        {
            add { _textChanged += value; }
            remove { _textChanged -= value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        KeyEventHandler _keyDown = null;
        public event KeyEventHandler KeyDown
        {
            add { _keyDown += value; }
            remove { _keyDown -= value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        KeyPressEventHandler _keyPress = null;
        public event KeyPressEventHandler KeyPress
        {
            add { _keyPress += value; }
            remove { _keyPress -= value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        KeyEventHandler _keyUp = null;
        public event KeyEventHandler KeyUp 
        {
            add { _keyUp += value; }
            remove { _keyUp -= value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler _click = null;
        public new event EventHandler Click
        {
            add { _click += value; }
            remove { _click -= value; }
        }


        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size s = ClientSize;
            // A disabled control draws a light grey border, whatever BorderColor holds.
            Pen p = new Pen(Enabled ? _boarderColor : Color.LightGray);
            // Subtracting one keeps the right and bottom edges inside the client area. For
            // example, a 100 by 24 client area gives corners (0,0) and (99,23).
            Rectangle r = Rectangle.FromLTRB(0, 0, s.Width - 1, s.Height - 1);
            e.Graphics.DrawRectangle(p, r);
            p.Dispose();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click on the padding area moves focus into the inner box, where typing actually
            // goes.
            if (_text != null)
                _text.Focus();
        }
        #endregion

        #region Varibles

        TextBox _text = null;
        Color _boarderColor = Color.DarkGray;
        bool _errorBorder = false;
        Color _oldBorderColor = Color.DarkGray;
        bool _multiline = false;
        #endregion
    }
}
