using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
  /// <summary>
  /// Provides an enhanced <see cref="TextBox" />.
  /// </summary>
  [ComVisible (false)]
  public class ExTextBox : ScrollableControl
  {
    #region Constructors and destructors...

    /// <summary>
    /// Constructs a new extended text box control.
    /// </summary>
    public ExTextBox ()
    {
      // The inner TextBox is borderless and sits inside 4-pixel padding, so the border drawn in
      // OnPaint shows around it. Its events are forwarded through this control's own events.
      this.SetStyle (ControlStyles.UserPaint, true);
      this.SetStyle (ControlStyles.AllPaintingInWmPaint, true);
      SuspendLayout ();
      this.txt = new TextBox ();
      this.txt.Dock = DockStyle.Fill;
      this.txt.BorderStyle = BorderStyle.None;
      this.txt.TextChanged += this.OnTextChanged;
      this.txt.KeyDown += this.OnInnerKeyDown;
      this.txt.KeyPress += this.OnInnerKeyPress;
      this.txt.KeyUp += this.OnInnerKeyUp;
      this.txt.Click += this.OnInnerClick;
      this.Controls.Add (this.txt);
      this.Padding = new Padding (4, 4, 4, 4);
      this.BackColor = SystemColors.Window;
      ResumeLayout ();
    }

    #endregion

    #region Properties...

    /// <summary>
    /// Gets or sets a value indicating which color the control paints its border with.
    /// </summary>
    /// <returns>
    /// A Color, that represents the border color of the control.
    /// </returns>
    public Color BorderColor
    {
      get
      {
        return this.borderColor;
      }
      set
      {
        this.borderColor = value;
        Invalidate ();
      }
    }

    /// <summary>
    /// Indicates whether the control has an error message.
    /// </summary>
    public bool ErrorBorder
    {
      get
      {
        return this.errorBorder;
      }
      set
      {
        // Only a real change acts, so setting true twice keeps the first saved color. Any
        // BorderColor set while in the error state is replaced by the saved color on exit.
        if (this.errorBorder != value)
        {
          this.errorBorder = value;
          if (this.errorBorder)
          {
            this.savedBorderColor = this.borderColor;
            BorderColor = Color.Red;
          }
          else
          {
            BorderColor = savedBorderColor;
          }
        }
      }
    }

    /// <summary>Gets or sets a value indicating whether control is multi-line.</summary>
    /// <returns>true if the control is multi-line; otherwise, false. The default value is
    /// false.</returns>
    public bool MultiLine
    {
      get
      {
        return this.multiLine;
      }
      set
      {
        if (this.multiLine != value)
        {
          this.multiLine = value;
          this.txt.Multiline = this.multiLine;
          // Single-line mode undocks the inner box so that it keeps its own height.
          this.txt.Dock = this.multiLine ? DockStyle.Fill : DockStyle.None;
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating the current text in the control.
    /// </summary>
    public new string Text
    {
      get
      {
        // The text lives only in the inner box, and TextChanged is raised from there.
        return this.txt.Text;
      }
      set
      {
        this.txt.Text = value;
      }
    }

    #endregion

    #region Event handlers and Re-implemented...

    /// <summary>
    /// Supports a cast to <see cref="TextBox" />, returning the wrapped control.
    /// </summary>
    public static implicit operator TextBox (ExTextBox tb)
    {
      // A null tb throws NullReferenceException.
      return tb.txt;
    }

    /// <summary>
    /// Gets or sets the background color for the control.
    /// </summary>
    /// <returns>
    /// A <see cref="Color"/> that represents the background color of the control. The
    /// default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultBackColor" /> property.
    /// </returns>
    public override System.Drawing.Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
        // Propagated so the padding strip and the text area match.
        this.txt.BackColor = value;
      }
    }

    /// <summary>
    /// Occurs when the value of the Text property is changed.
    /// </summary>
    public new event EventHandler TextChanged;

    /// <summary>
    /// Occurs when a key is pressed while the control has focus.
    /// </summary>
    public new event KeyEventHandler KeyDown;

    /// <summary>
    /// Occurs when a character, space or backspace key is pressed while the control has focus.
    /// </summary>
    public new event KeyPressEventHandler KeyPress;

    /// <summary>
    /// Occurs when a key is released while the control has focus.
    /// </summary>
    public new event KeyEventHandler KeyUp;

    /// <summary>
    /// Occurs when the text box is clicked.
    /// </summary>
    public new event EventHandler Click;

    /// <summary>
    /// Forwarded events carry the inner TextBox as sender, not this control.
    /// </summary>
    private void OnInnerClick (object sender, EventArgs e)
    {
      if (this.Click != null)
        this.Click (sender, e);
    }

    private void OnInnerKeyUp (object sender, KeyEventArgs e)
    {
      if (this.KeyUp != null)
        this.KeyUp (sender, e);
    }

    private void OnInnerKeyPress (object sender, KeyPressEventArgs e)
    {
      if (this.KeyPress != null)
        this.KeyPress (sender, e);
    }

    private void OnInnerKeyDown (object sender, KeyEventArgs e)
    {
      if (this.KeyDown != null)
        this.KeyDown (sender, e);
    }

    /// <summary>
    /// Raises the <see cref="ExTextBox.TextChanged" /> event.
    /// </summary>
    /// <param name="sender">The object on which which raised the event.</param>
    /// <param name="e">Additional information supplied with the event.</param>
    protected virtual void OnTextChanged (object sender, EventArgs e)
    {
      if (this.TextChanged != null)
        this.TextChanged (sender, e);
    }

    /// <summary>
    /// Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.
    /// </summary>
    protected override void OnPaint (PaintEventArgs e)
    {
      base.OnPaint (e);
      Size sz = this.ClientSize;
      // One-pixel border. A disabled control always uses LightGray, overriding BorderColor and the
      // error red. The -1 keeps the right and bottom edges inside the client area.
      Pen pen = new Pen (this.Enabled ? this.BorderColor : Color.LightGray);
      Rectangle r = Rectangle.FromLTRB (0, 0, sz.Width - 1, sz.Height - 1);
      e.Graphics.DrawRectangle (pen, r);
      pen.Dispose ();
    }

    /// <summary>
    /// Called when the control is clicked.
    /// </summary>
    protected override void OnClick (EventArgs e)
    {
      base.OnClick (e);
      // Clicks on the padding strip reach this control rather than the inner box, so focus is
      // handed to the inner box.
      if (this.txt != null)
        this.txt.Focus ();
    }
    #endregion

    #region Variables...
    private TextBox txt = null;
    private Color borderColor = Color.DarkGray;
    private bool errorBorder = false;
    private Color savedBorderColor = Color.DarkGray;
    private bool multiLine = false;
    #endregion
  }
}
