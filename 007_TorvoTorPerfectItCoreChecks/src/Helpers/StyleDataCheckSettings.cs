using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class StyleDataCheckSettings
    {
        private static readonly LoggerAdapter Log = Tracer.GetLogger(typeof(StyleDataCheckSettings));

        /// <summary>Gets the HelpTip or Spelling description text for the Check when a bespoke style has been learned on a check with settings.</summary>
        public static string GetStyleTip(this StyleResults styleData, string checkName)
        {
            // A missing style or one without a learned bespoke style yields an empty string, as
            // does a check name not found in column 0.
            if (styleData == null || styleData.BespokeExists is false)
                return string.Empty;
            var attributes = GetMultiAttributes(styleData, checkName);
            return attributes.Match(i => styleData.Settings.ElementAtOrDefault(i, 2), () => string.Empty);
        }

        /// <summary>Gets the Detailed explanation for the user to eview text for the Check when a bespoke style has been learned on a check with settings.</summary>
        public static string GetDetailedExplanation(this StyleResults styleData, string checkName)
        {
            var s = styleData;
            if (s == null || s.BespokeExists is false)
                return string.Empty;
            var attributes = GetMultiAttributes(s, checkName);
            // Column 6 of the check's settings row holds the detailed explanation.
            return attributes.Match(i => s.Settings.ElementAtOrDefault(i, 6), () => string.Empty);
        }

        /// <summary>Gets the first style preference as a string value, when a bespoke style has been learned on a check with settings.</summary>
        public static string GetPreferenceString(this StyleResults styleData, string checkName)
        {
            if (styleData == null || styleData.BespokeExists is false)
                return string.Empty;
            var attributes = GetMultiAttributes(styleData, checkName);
            // Column 3 of the check's row holds the preference string.
            return attributes.Match(i => styleData.Settings.ElementAtOrDefault(i, 3), () => string.Empty);
        }

        /// <summary>Gets the first style preference as an int value, when a bespoke style has been learned on a check with settings.</summary>
        public static int GetPreferenceInt(this StyleResults styleData, string checkName)
        {
            // -1 means no learned preference or no row for the check; it is kept separate from a
            // parsed value.
            if (styleData == null || styleData.BespokeExists is false)
                return -1;
            var attributes = GetMultiAttributes(styleData, checkName);
            return attributes.Match(i => GetPreferenceAsInt(i, styleData), () => -1);
        }

        /// <summary>
        /// Finds the settings row whose column 0 equals the check name; a null style or null
        /// settings gives None.
        /// </summary>
        private static Option<int> GetMultiAttributes(this StyleResults i, string s)
        {
            if (i is null || i.Settings is null)
                return Option<int>.None;
            return i.Settings.GetRowIndexOfValue(0, s);
        }

        private static int GetPreferenceAsInt(int i, StyleResults s)
        {
            // If column 1 is not a valid integer, TryParse leaves num at 0, so 0 is returned
            // rather than -1.
            int.TryParse(s.Settings.ElementAtOrDefault(i, 1), out var num);
            return num;
        }

        /// <summary>
        /// Unlike the property, this extension treats a null style as having no bespoke style.
        /// </summary>
        private static bool BespokeExists(this StyleResults i)
        {
            return i != null && i.BespokeExists;
        }
    }
}
