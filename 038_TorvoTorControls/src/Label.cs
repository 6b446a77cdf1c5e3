/*
 * A label whose text color follows the theme: the getter returns
 * ThemeStyle.Static.TextColor.Normal, and returns the value set through ForeColor only when that
 * theme color is Color.Empty.
 */
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
    public class Label : System.Windows.Forms.Label
    {
        public Label()
        {
        }

        public override Color ForeColor
        {
            get
            {
                var color = ThemeStyle.Static.TextColor.Normal;
                if (color == Color.Empty)
                    return base.ForeColor;
                return color;
            }
            set { base.ForeColor = value; }
        }
    }
}
