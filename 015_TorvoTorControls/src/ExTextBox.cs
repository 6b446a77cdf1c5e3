using System;
using System.Windows.Forms;
using System.Drawing;
using TorvoTor.Controls.Utilities;
using TorvoTor.Controls.Helpers;


namespace TorvoTor.Controls
{
    /// <summary>
    /// Text box control.
    /// </summary>
    /// 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExTextBox : ScrollableControl
    {
        private System.Windows.Forms.TextBox _textbox;
        Color _borderColor = Color.DarkGray;

        bool _error = false;
        Color _errorBorderColor = Color.DarkGray;

        bool _multiline = false;
        EventHandler _textChanged;

        KeyEventHandler _keyDown;
        KeyPressEventHandler _keyPress;
        KeyEventHandler _keyUp;
        EventHandler _click;




        /// <summary>
        /// Initializes a new instance of the <see cref="ExTextBox"/> class.
        /// </summary>
        public ExTextBox()
        {
            // The outer control paints only the border. The inner borderless TextBox fills the
            // padded area, so the 4-pixel padding keeps the drawn border visible around it.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            SuspendLayout();

            _textbox = new TextBox();
            _textbox.Dock = DockStyle.Fill;
            _textbox.BorderStyle = BorderStyle.None;
            
            _textbox.TextChanged += OnTextChanged;
            _textbox.KeyDown += _textbox_KeyDown;
            // The KeyPress, KeyDown, KeyUp and Click events are re-raised with the inner TextBox
            // as sender, not this control.
            _textbox.KeyPress += (object sender, KeyPressEventArgs e) => 
            {
                if (_keyPress != null)
                    _keyPress(sender, e);
            };
            _textbox.KeyUp += _textbox_KeyUp;
            _textbox.Click += _textbox_Click;

            Controls.Add(_textbox);

            Padding = new Padding(4, 4, 4, 4);
            BackColor = SystemColors.Window;

            ResumeLayout();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ExTextBoxAccessibleObject(this);
        }

        /// <summary>
        /// Gets or sets border color.
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether control border is red.
        /// </summary>
        public bool ErrorBorder
        {
            get { return _error; }
            // Entering the error state saves the current border colour and leaving it restores
            // that colour. BorderColor changed while in error is overwritten on exit.
            set
            {
                if (_error != value)
                {
                    _error = value;

                    if (_error)
                    {
                        _errorBorderColor = BorderColor;
                        BorderColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        BorderColor = _errorBorderColor;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether control is multiline.
        /// </summary>
        public bool MultiLine
        {
            get { return _multiline; }
            set
            {
                if (_multiline != value)
                {
                    _multiline = value;
                    _textbox.Multiline = _multiline;
                    // Single-line mode undocks the inner box, so it keeps its natural height
                    // instead of filling the padded area.
                    _textbox.Dock = _multiline ? DockStyle.Fill : DockStyle.None;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current text in the TextBox.
        /// </summary>
        public new string Text
        {
            get
            {
                return _textbox.Text;
            }
            set
            {
                _textbox.Text = value;
            }
        }

        /// <summary>
        /// Implicit conversion to System.Windows.Forms.TextBox.
        /// </summary>
        /// <param name="tb">ExTextBox instance.</param>
        /// <returns>System.Windows.Forms.TextBox instance.</returns>
        public static implicit operator System.Windows.Forms.TextBox(ExTextBox tb)
        {
            // Returns the inner TextBox itself, so changes made through it bypass this wrapper's
            // events and properties.
            return tb._textbox;
        }

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                // Kept in step with the inner box so no second background shows between the
                // padding and the text.
                _textbox.BackColor = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the text in the text box control has been modified by the user since the control was created or its contents were last set.
        /// </summary>
        public bool Modified
        {
            get
            {
                return _textbox.Modified;
            }
        }




        /// <summary>
        /// Occurs when the <see cref="Text"/> property value changes.
        /// </summary>
        public new event EventHandler TextChanged
        {
            add { _textChanged += value; }
            remove { _textChanged -= value; }
        }

        /// <summary>
        /// Occurs when a key is pressed while the control has focus.
        /// </summary>
        public new event KeyEventHandler KeyDown
        {
            add { _keyDown += value; }
            remove { _keyDown -= value; }
        }
        /// <summary>
        /// Occurs when a key is pressed while the control has focus.
        /// </summary>
        public new event KeyPressEventHandler KeyPress
        {
            add { _keyPress += value; }
            remove { _keyPress -= value; }
        }

        /// <summary>
        /// Occurs when a key is released while the control has focus.
        /// </summary>
        public new event KeyEventHandler KeyUp
        {
            add { _keyUp += value; }
            remove { _keyUp -= value; }
        }
        /// <summary>
        /// Occurs when the control is clicked.
        /// </summary>
        public new event EventHandler Click
        {
            add { _click += value; }
            remove { _click -= value; }
        }

        private void _textbox_Click(object sender, EventArgs e)
        {
            _click?.Invoke(sender, e);
        }

        private void _textbox_KeyUp(object sender, KeyEventArgs e)
        {
            if (_keyUp != null)
                _keyUp(sender, e);
        }

        private void _textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (_keyDown != null)
                _keyDown(sender, e);
        }

        /// <summary>
        /// Raises the TextChanged event.
        /// </summary>
        /// <param name="sender">Instance firing the event.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnTextChanged(object sender, EventArgs e)
        {
            _textChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// </summary>
        /// <param name="e"> A System.Windows.Forms.PaintEventArgs that contains the event
        /// data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Size size = this.ClientSize;
            // A disabled control always gets a light grey border, whatever the current border or
            // error colour.
            System.Drawing.Pen pen = new System.Drawing.Pen(Enabled ? _borderColor : System.Drawing.Color.LightGray);
            Rectangle rect = Rectangle.FromLTRB(0, 0, size.Width - 1, size.Height - 1);
            e.Graphics.DrawRectangle(pen, rect);
            pen.Dispose();
        }

        /// <summary>
        /// Clicks on the padding, and focus given to the wrapper, are both passed on to the inner
        /// TextBox, which is where typing happens.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _textbox?.Focus();
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.GotFocus event.
        /// </summary>
        /// <param name="e"> A System.EventArgs that contains the event data.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _textbox?.Focus();
        }
    }

    public class ExTextBoxAccessibleObject : Control.ControlAccessibleObject
    {
        private readonly ExTextBox _textBox;

        public ExTextBoxAccessibleObject(ExTextBox textBox) : base(textBox)
        {
            _textBox = textBox;
        }

        public override string Name
        {
            get
            {
                var text = _textBox?.Text;
                // Only empty text gives no name here, so whitespace-only text is announced, unlike
                // in the list and combo box.
                return string.IsNullOrEmpty(text) ? null : text;
            }
        }
    }
}
