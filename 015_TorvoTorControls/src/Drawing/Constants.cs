// Written new: the Office theme colours the add-in's task pane recolours its controls between (PerfectItTaskPane.Component.cs:
// ThemeColorChanged); the first commit does not hold them. They are the back and text colours ThemeStyle gives the
// light and dark themes.
using System.Drawing;

namespace TorvoTor.Controls.Drawing
{
    public static class Constants
    {
        public static readonly Color OfficeLightThemeColor = Color.White;
        public static readonly Color OfficeDarkThemeColor = Color.FromArgb(68, 68, 68);
        public static readonly Color OfficeLightThemeForeColor = Color.FromArgb(68, 68, 68);
        public static readonly Color OfficeDarkThemeForeColor = Color.FromArgb(240, 240, 240);
    }
}
