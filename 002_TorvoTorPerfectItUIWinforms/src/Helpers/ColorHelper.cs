/*
 * Chooses the colour the panes paint with. ChooseColor returns the caller's designed colour unless
 * Windows high contrast is on, in which case the colour's role (its ColorSettingType) picks a
 * system or fixed colour instead. ToHex turns a colour into six hex digits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.PerfectIt.UI.Winforms.Enums;

namespace PerfectIt.UI.Winforms.Helpers
{
    /// <summary>
    /// Colours of the WinForms panes: the designed colour, or under Windows high contrast the
    /// system colour for what the colour is used for.
    /// </summary>
    public static class ColorHelper
    {
        public static Color ChooseColor(Color color, ColorSettingType type)
        {
            // High contrast is read on every call, so turning it on or off takes effect the next
            // time a colour is chosen. While it is on, the colour passed in is ignored.
            return SystemInformation.HighContrast ? GetHighContrastColor(type) : color;
        }

        /// <summary>
        /// RRGGBB, upper case, without '#'; alpha is dropped.
        /// </summary>
        public static string ToHex(Color color)
        {
            // Example: Color.FromArgb(43, 87, 154) gives "2B579A", since 43 = 0x2B, 87 = 0x57 and
            // 154 = 0x9A.
            return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Several roles share one colour, and Red and the CMOS roles map to fixed colours rather
        /// than system ones.
        /// </summary>
        private static Color GetHighContrastColor(ColorSettingType type)
        {
            switch (type)
            {
                case ColorSettingType.Transparent:
                    return Color.Transparent;
                case ColorSettingType.Text:
                case ColorSettingType.ForeColor:
                case ColorSettingType.MouseOutBackColor:
                    return SystemColors.WindowText;
                case ColorSettingType.Background:
                case ColorSettingType.BackColor:
                    return SystemColors.Window;
                case ColorSettingType.Hyperlink:
                    return SystemColors.HotTrack;
                case ColorSettingType.DisabledText:
                    return SystemColors.GrayText;
                case ColorSettingType.SelectedText:
                    return SystemColors.HighlightText;
                case ColorSettingType.SelectedTextBackground:
                case ColorSettingType.FocusedColor:
                case ColorSettingType.MouseMoveBackColor:
                    return SystemColors.Highlight;
                case ColorSettingType.Red:
                    return Color.Red;
                case ColorSettingType.ButtonText:
                case ColorSettingType.ButtonFrontColor:
                    return SystemColors.ControlText;
                case ColorSettingType.ButtonBackground:
                    return SystemColors.Control;
                case ColorSettingType.CMOSBackground:
                    return Color.White;
                case ColorSettingType.CMOSForeground:
                    return Color.Black;
                // Any role without a case here throws ArgumentException. A new ColorSettingType
                // value therefore needs a case, or ChooseColor will throw for it, but only when
                // high contrast is on.
                default:
                    throw new ArgumentException("Unsupported color type.", $"Color Type: {type}");
            }
        }
    }
}
