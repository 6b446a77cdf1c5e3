#region Using Directives

using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;

#endregion

namespace PerfectIt.CustomControls
{
    /// <summary>
    /// Extends <see cref="System.Windows.Forms.Label" />.
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Label()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// <para>Gets or sets the foreground color of the control, which is the color used to draw</para>
        /// <para>text. This Windows theme aware property overrides the</para>
        /// <para>base <see cref="System.Windows.Forms.Control.ForeColor" />.</para>
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                // Takes the text colour from the current Office theme on every read, so a theme
                // change shows without resetting the property.
                Color color = Office2007ColorTable.LabelTheme.TextColor.Normal;

                // An empty theme colour falls back to the colour set on the control.
                if (color.IsEmpty)
                    return base.ForeColor;
                return color;
            }
            set { base.ForeColor = value; }
        }

        #endregion
    }
}
