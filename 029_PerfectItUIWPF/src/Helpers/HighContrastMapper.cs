/*
 * Maps each color role to a fixed brush or color, mostly WPF SystemColors entries, which follow
 * the active Windows color scheme and therefore the user's high-contrast colors. ColorThemeHelper
 * uses GetBrush for listed keys in high contrast, and GetColor to build the mouse-over gradient.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace PerfectIt.UI.WPF.Helpers
{
    public static class HighContrastMapper
    {
        /// <summary>
        /// Covers twelve roles, and any other ColorSettingType value throws ArgumentException.
        /// </summary>
        public static Brush GetBrush(ColorSettingType brushType)
        {
            switch (brushType)
            {
                case ColorSettingType.Transparent:
                    // Transparent, Red and the two CMOS roles are fixed colors that do not follow
                    // the system scheme. The CMOS roles stay white background and black foreground
                    // whatever the high-contrast theme is.
                    return Brushes.Transparent;

                case ColorSettingType.Text:
                    return SystemColors.WindowTextBrush;

                case ColorSettingType.Background:
                    return SystemColors.WindowBrush;

                case ColorSettingType.Hyperlink:
                    return SystemColors.HotTrackBrush;

                case ColorSettingType.DisabledText:
                    return SystemColors.GrayTextBrush;

                case ColorSettingType.SelectedText:
                    return SystemColors.HighlightTextBrush;

                case ColorSettingType.SelectedTextBackground:
                    return SystemColors.HighlightBrush;

                case ColorSettingType.Red:
                    return Brushes.Red;

                case ColorSettingType.ButtonText:
                    return SystemColors.ControlTextBrush;

                case ColorSettingType.ButtonBackground:
                    return SystemColors.ControlBrush;

                case ColorSettingType.CMOSBackground:
                    return Brushes.White;

                case ColorSettingType.CMOSForeground:
                    return Brushes.Black;

                default:
                    throw new ArgumentException("Unsupported brush type. Not supported by GetBrush.", $"Brush Type: {brushType}");
            }
        }

        /// <summary>
        /// Covers ten roles, the same as GetBrush minus the two CMOS roles. Those two, like any
        /// unlisted value, throw ArgumentException.
        /// </summary>
        public static Color GetColor(ColorSettingType brushType)
        {
            switch (brushType)
            {
                case ColorSettingType.Transparent:
                    return Colors.Transparent;

                case ColorSettingType.Text:
                    // Each case returns the Color that matches the brush GetBrush gives for the
                    // same role; for example, Text pairs WindowTextColor with WindowTextBrush.
                    return SystemColors.WindowTextColor;

                case ColorSettingType.Background:
                    return SystemColors.WindowColor;

                case ColorSettingType.Hyperlink:
                    return SystemColors.HotTrackColor;

                case ColorSettingType.DisabledText:
                    return SystemColors.GrayTextColor;

                case ColorSettingType.SelectedText:
                    return SystemColors.HighlightTextColor;

                case ColorSettingType.SelectedTextBackground:
                    return SystemColors.HighlightColor;

                case ColorSettingType.Red:
                    return Colors.Red;

                case ColorSettingType.ButtonText:
                    return SystemColors.ControlTextColor;

                case ColorSettingType.ButtonBackground:
                    return SystemColors.ControlColor;

                default:
                    throw new ArgumentException("Unsupported brush type. Not supported by GetColor.", $"Brush Type: {brushType}");
            }
        }
    }
}
