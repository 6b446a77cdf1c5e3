/*
 * Resolves the brush for a named color resource, based on the running add-in's Office color scheme
 * and on whether Windows high contrast is on. Keys are grouped into lists by role. In high
 * contrast, a key's list picks a system brush through HighContrastMapper. Keys in no list, and all
 * keys outside high contrast, are read from the XAML theme dictionary that matches the scheme. The
 * converters call GetColorBrush with their parameter, and the CSS helpers turn solid brushes into
 * hex colors for HTML styling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using AddinExpress.MSO;

namespace PerfectIt.UI.WPF.Helpers
{
    public static class ColorThemeHelper
    {
        /// <summary>
        /// Returns every key from the thirteen lists as one list, in declaration order. A key
        /// present in two lists would appear twice.
        /// </summary>
        public static IEnumerable<string> GetAllKeys() => TransparentBrushKeys.Concat(TextBrushKeys).Concat(BackgroundBrushKeys).Concat(HyperlinkBrushKeys).Concat(SelectedTextBrushKeys).Concat(DisabledTextBrushKeys).Concat(SelectedTextBackgroundBrushKeys).Concat(RedBrushKeys).Concat(ButtonTextBrushKeys).Concat(ButtonBackgroundBrushKeys).Concat(MouseOverGradientBackgroundBrushKeys).Concat(CMOSBackgroundBrushKeys).Concat(CMOSForegroundBrushKeys).ToList();

        /// <summary>
        /// Each key list is a property that builds a new List on every access, so each Contains
        /// test below allocates a fresh list.
        /// </summary>
        public static IEnumerable<string> TransparentBrushKeys => new List<string> { "PerfectIt_TransparentBrush" };

        public static IEnumerable<string> TextBrushKeys => new List<string> { "MainWindow_SupportingTextColor", "PerfectIt_Checking_WordDisabledColor", "MainWindow_StageText", "MainWindow_Foreground", "MainWindow_InfoText", "PerfectIt_Ribbon_NotificationDescription", "PerfectIt_Ribbon_NotificationTitle", "MainWindow_MessageText", "MainWindow_StageForeground", "PerfectIt_Checking_WordHoverColor", "PerfectIt_Checking_WordHighlightColor", "PerfectIt_Checking_WordNormalColor", "PerfectIt_MenuFontColor", "PerfectIt_Shortcut_TrainShortcutColor", "PerfectIt_MainControl_Window_TitleColor" };
        
        public static IEnumerable<string> BackgroundBrushKeys => new List<string> { "PerfectIt_RibbonBackgroundColor", "MainWindow_MainBackground", "PerfectIt_MainBackgroundColor", "MainWindow_ButtonNormalBackground", "MainWindow_ButtonHighlightBackground", "PerfectIt_ButtonBackgroundColor" };

        public static IEnumerable<string> HyperlinkBrushKeys => new List<string> { "MainWindow_ActiveHyperlinkColor", "PerfectIt_MenuItemHighlightColor", "PerfectIt_MenuItemSelectedColor" };
        
        public static IEnumerable<string> SelectedTextBrushKeys => new List<string> { "MainWindow_SelectedListItemForeground", "MainWindow_UnselectedListItemForeground", "PerfectIt_SelectedListItemForeground", "PerfectIt_UnselectedListItemForeground", "PerfectIt_Ribbon_SelectedListItemForeground", "PerfectIt_Check_UnselectedListItemForeground", "PerfectIt_Checking_UnselectedListItemForeground", "PerfectIt_Checking_SelectedListItemForeground", "PerfectIt_UnselectedListItemColor", "PerfectIt_UnselectedListItemColorBrush", "PerfectIt_ButtonPressedForeground", "PerfectIt_RibbonButtonTextColor", "PerfectIt_RibbonSmallButtonTextColor", "PerfectIt_ButtonForeground", "PerfectIt_RibbonButtonTextBrushPressed", "PerfectIt_ButtonShadowBackgroundColor", "PerfectIt_RibbonButtonTextPressedColor", "PerfectIt_RibbonButtonTextHoverColor" };
        
        public static IEnumerable<string> DisabledTextBrushKeys => new List<string> { "PerfectIt_ButtonDisabledForeground", "PerfectIt_DisabledColor", "PerfectIt_DisabledColorBrush" };

        public static IEnumerable<string> SelectedTextBackgroundBrushKeys => new List<string> { "MainWindow_SelectedListItemBackground", "MainWindow_UnselectedListItemBackground", "PerfectIt_SelectedListItemBackground", "PerfectIt_UnselectedListItemBackground", "PerfectIt_SelectedListItemColor", "PerfectIt_Ribbon_SelectedListItemBackground", "PerfectIt_Check_UnselectedListItemBackground", "PerfectIt_Checking_UnselectedListItemBackground", "PerfectIt_Checking_SelectedListItemBackground", "PerfectIt_SelectedListItemColorBrush", "PerfectIt_MouseOverOuterBorderColor", "PerfectIt_SeverityProgressBackgroundColor", "PerfectIt_BannerBackgroundColor", "PerfectIt_IrrelevantSentenceBackgroundColor", "PerfectIt_MenuTitleBarColor", "PerfectIt_DisabledBackgroundColor", "PerfectIt_ButtonPressedBackground", "PerfectIt_ButtonHoverBackground" };
        
        public static IEnumerable<string> RedBrushKeys => new List<string> { "PerfectIt_ErrorRedColor", };

        public static IEnumerable<string> ButtonTextBrushKeys => new List<string> { "PerfectIt_RibbonButtonTextBrushHover", "PerfectIt_ButtonHighlightForeground", "PerfectIt_RibbonSmallButtonTextBrushHover", "PerfectIt_RibbonSmallButtonTextBrushPressed", "PerfectIt_RibbonButtonTextBrush", "PerfectIt_RibbonSmallButtonTextBrush", "PerfectIt_Ribbon_SeverityHighlightBorder", "PerfectIt_Ribbon_SeverityBorder", "PerfectIt_Ribbon_StageHighlight1", "PerfectIt_MouseOverOutlineBrush", "PerfectIt_Ribbon_StageHighlight2", "PerfectIt_Ribbon_StageNormal1", "PerfectIt_Ribbon_StageComplete1", "PerfectIt_Ribbon_StageNormal2", "PerfectIt_Ribbon_StageComplete2" };

        public static IEnumerable<string> ButtonBackgroundBrushKeys => new List<string> { "PerfectIt_RibbonSeverityHighlight", "PerfectIt_RibbonSeverityNormal", "PerfectIt_Ribbon_SeverityHighlightBackground", "PerfectIt_Ribbon_SeverityBackground", "PerfectIt_ToggleOffBackgroundColor", "PerfectIt_ToggleOffBorderColor", "PerfectIt_ButtonHighlightBackground", "PerfectIt_ButtonBackground", };

        public static IEnumerable<string> MouseOverGradientBackgroundBrushKeys => new List<string> { "PerfectIt_MouseOverInnerBorderColor" };

        public static IEnumerable<string> CMOSBackgroundBrushKeys => new List<string> { "CMOS_CampaignSummaryBanner_Background" };

        public static IEnumerable<string> CMOSForegroundBrushKeys => new List<string> { "CMOS_CampaignSummaryBanner_Border" };


        /// <summary>
        /// Reads the add-in module's current color scheme and the system high-contrast flag at call
        /// time, so each lookup reflects any scheme or contrast change made since the previous
        /// call.
        /// </summary>
        public static Brush GetColorBrush(string key) => GetColorBrush(key, ADXAddinModule.CurrentInstance.OfficeColorScheme, SystemParameters.HighContrast);

        public static Brush GetColorBrush(string key, OfficeColorScheme officeColorScheme, bool highContrast)
        {
            // High contrast is tested first, so system colors take the place of the Office theme
            // whenever Windows is in a high-contrast mode.
            if (highContrast)
            {
                return GetHighContrastBrush(key, officeColorScheme);
            }

            return GetThemeBrush(key, officeColorScheme);
        }

        /// <summary>
        /// Tests the lists in a fixed order and returns on the first one that contains the key, so
        /// a key listed twice takes the earlier role. For example, "PerfectIt_ErrorRedColor" is in
        /// none of the transparent, text, background, hyperlink, disabled, selected-text or
        /// selected-background lists, so it reaches RedBrushKeys and gets pure red.
        /// </summary>
        public static Brush GetHighContrastBrush(string key, OfficeColorScheme officeColorScheme)
        {
            if (TransparentBrushKeys.Contains(key))
            {
                // Transparent is a fixed brush rather than a system color, so it stays see-through
                // in high contrast.
                return HighContrastMapper.GetBrush(ColorSettingType.Transparent);
            }

            if (TextBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.Text);
            }

            if (BackgroundBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.Background);
            }

            if (HyperlinkBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.Hyperlink);
            }

            if (DisabledTextBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.DisabledText);
            }

            if (SelectedTextBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.SelectedText);
            }

            if (SelectedTextBackgroundBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.SelectedTextBackground);
            }

            if (RedBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.Red);
            }

            if (ButtonTextBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.ButtonText);
            }

            if (ButtonBackgroundBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.ButtonBackground);
            }

            if (CMOSBackgroundBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.CMOSBackground);
            }

            if (CMOSForegroundBrushKeys.Contains(key))
            {
                return HighContrastMapper.GetBrush(ColorSettingType.CMOSForeground);
            }

            // Only this key gets a gradient, running from the highlight color at the center to the
            // highlight text color at the rim. It is not a SolidColorBrush, so ToHex rejects it
            // and SolidColorBrushToColor returns null for it.
            if (MouseOverGradientBackgroundBrushKeys.Contains(key))
            {
                return new RadialGradientBrush
                {
                    GradientOrigin = new System.Windows.Point(0.5, 0.5),
                    Center = new System.Windows.Point(0.5, 0.5),
                    RadiusX = 0.5,
                    RadiusY = 0.5,
                    GradientStops = new GradientStopCollection
                                    {
                                        new GradientStop(HighContrastMapper.GetColor(ColorSettingType.SelectedTextBackground), 0),
                                        new GradientStop(HighContrastMapper.GetColor(ColorSettingType.SelectedText), 1)
                                    }
                };
            }

            // This is not an error, since we shouldn't need to define these in the high contrast theme.
            return GetThemeBrush(key, officeColorScheme);
        }

        /// <summary>
        /// Used directly for lookups outside high contrast, and as the fallback for keys that high
        /// contrast leaves to the theme.
        /// </summary>
        public static Brush GetThemeBrush(string key, OfficeColorScheme officeColorScheme)
        {
            try
            {
                // The dictionary is loaded anew on every call. The as cast gives null for a
                // resource that is not a Brush.
                return GetThemeDictionary(officeColorScheme)[key] as Brush;
            }
            catch (Exception ex)
            {
                // Any failure, including a failure to load the theme file, is rethrown as
                // KeyNotFoundException naming the key, with the original exception kept as the
                // inner exception.
                throw new KeyNotFoundException("Could not find the resource with key: " + key, ex);
            }
        }

        public static ResourceDictionary GetThemeDictionary(OfficeColorScheme officeColorScheme)
        {
            // Colorful and Gray have their own files, and every other scheme value falls back to
            // White.
            string themeFileName = officeColorScheme switch
            {
                OfficeColorScheme.Colorful => "Colorful",
                OfficeColorScheme.Gray => "Gray",
                _ => "White"
            };

            // If this uri is being implicitly created the resource will be relative to the running executable (e.g. Word.exe) and this will fail.
            return (ResourceDictionary)Application.LoadComponent(new Uri("/PerfectIt.UI.WPF;component/Themes/" + themeFileName + ".xaml", UriKind.RelativeOrAbsolute));
        }

        public static string UpdateCssForTheme(string cssStyle, Brush backgroundBrush, Brush foregroundBrush)
        {
            // Appends one rule that forces background and text color on spans inside
            // .inheritedHighlights. For background #FFFF00 and foreground #000000 it adds
            // ".inheritedHighlights span { background-color: #FFFF00 !important;color: #000000
            // !important;}". Both brushes must be solid, or ToHex throws.
            return cssStyle + ".inheritedHighlights span { background-color: " + ToHex(backgroundBrush) + " !important;color: " + ToHex(foregroundBrush) + " !important;}";
        }

        public static string ToHex(this Brush brush)
        {
            if (brush is SolidColorBrush solidBrush)
            {
                var color = solidBrush.Color;
                // Alpha is dropped: a color with A 0x80, R 0xFF, G 0x00 and B 0x10 gives
                // "#FF0010".
                return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
            }

            throw new ArgumentException("Brush must be a SolidColorBrush to convert to hex", nameof(brush));
        }
    }
}
