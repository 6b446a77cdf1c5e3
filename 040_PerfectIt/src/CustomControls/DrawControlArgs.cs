/*
 * Carries per-paint drawing settings that a control's OnDraw reads: a state, a cancel flag,
 * colors, a glyph with its rectangle, and a font. Fields left at their defaults (Color.Empty, null
 * image or font, false) act as "no override". DropDownButton, for instance, falls back to its own
 * BackColor, ForeColor, Font and arrow glyph when these are unset.
 */
using System.Drawing;

namespace PerfectIt.CustomControls
{
  [System.Runtime.InteropServices.ComVisible(false)]
  public class DrawControlArgs
  {
    /// <summary>
    /// Only code in the same assembly can create instances. DrawFocus starts true, while every
    /// other field keeps its type default.
    /// </summary>
    internal DrawControlArgs ()
    {
      DrawFocus = true;
    }

    // PROPERTIES
    public ControlState State
    {
      get { return this.state; }
      set { this.state = value; }
    }

    /// <summary>
    /// When this is true after base.OnDraw, DropDownButton.OnDraw returns without painting
    /// anything.
    /// </summary>
    public bool Cancel
    {
      get { return this.cancel; }
      set { this.cancel = value; }
    }

    public bool DrawFocus
    {
      get { return this.drawFocus; }
      set { this.drawFocus = value; }
    }

    public Color BorderColor
    {
      get { return this.borderColor; }
      set { this.borderColor = value; }
    }

    /// <summary>
    /// Color.Empty means unset. DropDownButton.OnDraw then uses ForeColor, darkened when the
    /// control is not focused.
    /// </summary>
    public Color TextColor
    {
      get { return this.textColor; }
      set { this.textColor = value; }
    }

    public Color BackColor
    {
      get { return this.backColor; }
      set { this.backColor = value; }
    }

    public Image Glyph
    {
      get { return this.glyph; }
      set { this.glyph = value; }
    }

    public Rectangle GlyphRect
    {
      get { return this.glyphRect; }
      set { this.glyphRect = value; }
    }

    public Font TextFont
    {
      get { return this.textFont; }
      set { this.textFont = value; }
    }

    // VARS
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ControlState state;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool cancel;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool drawFocus;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Color borderColor;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Color textColor;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Color backColor;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Image glyph;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Rectangle glyphRect;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Font textFont;
  }
}
