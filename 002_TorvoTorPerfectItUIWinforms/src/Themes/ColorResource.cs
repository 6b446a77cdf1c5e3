/*
 * Holds the fixed, fully opaque RGB colours the WinForms panes use, each created once and shared
 * read-only.
 */
using System.Drawing;

namespace PerfectIt.UI.Winforms.Themes
{
    /// <summary>
    /// Fixed colours of the WinForms panes.
    /// </summary>
    public static class ColorResource
    {
        public static readonly Color DarkGray = Color.FromArgb(68, 68, 68);
        public static readonly Color Grey = Color.FromArgb(128, 128, 128);
        /// <summary>
        /// ColorHelper.ToHex formats this as "2B579A".
        /// </summary>
        public static readonly Color DeepBlue = Color.FromArgb(43, 87, 154);
        public static readonly Color LightBlue = Color.FromArgb(213, 225, 242);
        public static readonly Color PaleGray = Color.FromArgb(243, 243, 243);
        public static readonly Color DarkPaleGray = Color.FromArgb(225, 225, 225);
        public static readonly Color PaleMidGray = Color.FromArgb(235, 235, 235);
    }
}
