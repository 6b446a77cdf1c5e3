/*
 * Defines one built-in colour theme and a writable static CurrentTheme field that starts out
 * pointing at it.
 */
using System.Windows;
using PerfectIt.Shared;

namespace PerfectIt.Shared.Theme
{
    using Themes = TorvoTor.PerfectIt.DataTypes.Themes;

    internal static class ThemeManager
    {
        /// <summary>
        /// Built once, on first use of the class. The colours are passed by position (nineteen
        /// opaque ones, then one with alpha 220), so their order must match the parameter order of
        /// Theme.New.
        /// </summary>
        internal static readonly Themes.Theme LightTheme = Themes.Theme.New(
            Themes.Color.FromRgb(250, 250, 250),
            Themes.Color.FromRgb(255, 255, 255),
            Themes.Color.FromRgb(0, 7, 58),
            Themes.Color.FromRgb(128, 128, 128),
            Themes.Color.FromRgb(0, 140, 255),
            Themes.Color.FromRgb(102, 186, 255),
            Themes.Color.FromRgb(0, 84, 153),
            Themes.Color.FromRgb(255, 255, 255),
            Themes.Color.FromRgb(36, 54, 123),
            Themes.Color.FromRgb(62, 90, 198),
            Themes.Color.FromRgb(19, 27, 63),
            Themes.Color.FromRgb(255, 255, 255),
            Themes.Color.FromRgb(255, 62, 62),
            Themes.Color.FromRgb(255, 112, 112),
            Themes.Color.FromRgb(214, 0, 0),
            Themes.Color.FromRgb(255, 255, 255),
            Themes.Color.FromRgb(58, 216, 126),
            Themes.Color.FromRgb(144, 233, 183),
            Themes.Color.FromRgb(29, 145, 79),
            Themes.Color.FromArgb(220, 0, 0, 0)
        );

        /// <summary>
        /// Static fields initialize in textual order, so this must stay below LightTheme or it
        /// would start out null. It is not readonly, so the active theme can be swapped at runtime.
        /// </summary>
        public static Themes.Theme CurrentTheme = LightTheme;
    }
}
