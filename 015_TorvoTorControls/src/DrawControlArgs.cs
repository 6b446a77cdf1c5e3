using System.Windows.Forms;

namespace TorvoTor.Controls
{
    /// <summary>Represents the <see cref="CustomControl.Draw"/> event data for a control.</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public class DrawControlArgs
    {
        /// <summary>
        /// Copied from the control when painting starts; changing it here does not change the
        /// control's State.
        /// </summary>
        private ControlState state;
        private bool cancel = false;
        private bool drawFocus = false;
        /// <summary>
        /// Colors stay Color.Empty, Glyph and TextFont null and GlyphRect empty until a handler
        /// assigns them.
        /// </summary>
        private System.Drawing.Color borderColor;
        private System.Drawing.Color textColor;
        private System.Drawing.Color backColor;
        private System.Drawing.Image image;
        private System.Drawing.Rectangle loc;
        private System.Drawing.Font font;

        /// <summary>
        /// The constructor turns DrawFocus on, overriding the field initializer. Being internal,
        /// only the library creates these, one per paint, so values set by a handler never carry
        /// over to the next paint.
        /// </summary>
        internal DrawControlArgs()
        {
            DrawFocus = true;
        }

        /// <summary>Gets or sets the state in which the control is drawn.</summary>
        public ControlState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>Gets or sets a value indicating whether to draw the control in its default state.</summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>Gets or sets a value indicating whether to draw the control with a focus rectangle.</summary>
        public bool DrawFocus
        {
            get { return drawFocus; }
            set { drawFocus = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom border color for the control.</summary>
        public System.Drawing.Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom text foreground color for the control.</summary>
        public System.Drawing.Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom background color for the control.</summary>
        public System.Drawing.Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom icon for the control.</summary>
        public System.Drawing.Image Glyph
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom icon rectangle for the control.</summary>
        public System.Drawing.Rectangle GlyphRect
        {
            get { return loc; }
            set { loc = value; }
        }

        /// <summary>Gets or sets a value that indicates the custom font for the control.</summary>
        public System.Drawing.Font TextFont
        {
            get { return font; }
            set { font = value; }
        }
    }
}
