using System.Drawing;

namespace TorvoTor.Controls
{
	/// <summary>
	/// DrawControlArgs class
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DrawControlArgs
	{
		/// <summary>
		/// Plain holder filled by the control and optionally changed by Draw handlers before the
		/// subclass paints.
		/// </summary>
		private ControlState state;
		private bool cancel;
		private bool drawFocus;
		private Color borderColor;
		private Color textColor;
		private Color backgroundColor;
		private Image glyph;
		private Rectangle glyphRect;
		private Font font;

		/// <summary>
		/// Internal, so only this library creates instances; focus drawing is on by default.
		/// </summary>
		internal DrawControlArgs()
		{
			DrawFocus = true;
		}

		/// <summary>
		/// ControlState
		/// </summary>
		public ControlState State
		{
			get { return state; }
			set { state = value; }
		}

		/// <summary>
		/// Cancel handling
		/// </summary>
		public bool Cancel
		{
			// When set by a Draw handler, DropDownButton skips all of its own painting.
			get { return cancel; }
			set { cancel = value; }
		}

		/// <summary>
		/// Enable DrawFocus
		/// </summary>
		public bool DrawFocus
		{
			get { return drawFocus; }
			set { drawFocus = value; }
		}

		/// <summary>
		/// Border color
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; }
		}

		/// <summary>
		/// Text color
		/// </summary>
		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}

		/// <summary>
		/// Background color
		/// </summary>
		public Color BackColor
		{
			// Left empty means the control's own BackColor is used.
			get { return backgroundColor; }
			set { backgroundColor = value; }
		}

		/// <summary>
		/// Render image
		/// </summary>
		public Image Glyph
		{
			// Left null means the drop-down picks the arrow image for its open state.
			get { return glyph; }
			set { glyph = value; }
		}

		/// <summary>
		/// Rectangle of image
		/// </summary>
		public Rectangle GlyphRect
		{
			get { return glyphRect; }
			set { glyphRect = value; }
		}

		/// <summary>
		/// Font
		/// </summary>
		public Font TextFont
		{
			// Left null means the control's Font is used.
			get { return font; }
			set { font = value; }
		}
	}
}
