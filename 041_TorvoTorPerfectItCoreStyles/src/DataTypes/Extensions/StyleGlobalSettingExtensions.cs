/*
 * Reads typed values out of a style's list of global settings. A lookup finds a setting whose Name
 * matches a key and reads it either as a flag or as text. A flag is true only when the value
 * equals the legacy On string. When the key is absent, the caller's default is used. The named
 * getters fix the key and default for each option, and several negate the flag so that a "check X"
 * setting answers an "ignore X" question.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Unit = LanguageExt.Unit;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    public static class StyleGlobalSettingExtensions
    {

        public static bool ConvertSettingToBoolean(this Lst<StyleGlobalSetting> globalSettings,
            CheckOptionTypeKey settingId, bool defaultValue = false)
        {
            // A setting that is present but holds anything other than the On string gives false,
            // even when defaultValue is true; the default applies only when no setting matches.
            var setting = globalSettings.Find(s => s.Name == settingId);

            return setting.Match(s => s.ToBoolean(), () => defaultValue);
        }

        public static string ConvertSettingToString(this Lst<StyleGlobalSetting> globalSettings, CheckOptionTypeKey settingId, string defaultValue = "")
        {
            var setting = globalSettings.Find(s => s.Name == settingId);
            // A missing setting and an empty value are treated alike: both fall through to
            // defaultValue.
            var result = setting.Match(s => s.Value.Value, () => string.Empty);

            return result == string.Empty ? defaultValue : result;
        }

        public static bool IsNullEmptyOrNone(this StyleGlobalSetting setting)
        {
            // True for a null or empty value, or for one equal to the legacy None string.
            return string.IsNullOrEmpty(setting.Value.Value) ||
                (setting.Value.Value == CheckOptionState.None.ToLegacyString());

        }

        public static bool ToBoolean(this StyleGlobalSetting setting)
        {
            // An exact string comparison, so None, Off, empty or any unexpected text all read as
            // false.
            return setting.Value.Value == CheckOptionState.On.ToLegacyString();
        }

        public static bool GetIgnoreReferences(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreReferences);
        }

        public static bool GetIgnoreItalics(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.IgnoreItalics);
        }

        public static bool GetIgnoreFootnotes(this Lst<StyleGlobalSetting> globalSettings)
        {
            // CheckFootnotes defaults to false, so a style without it ignores footnotes.
            return !globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.CheckFootnotes);
        }

        public static bool GetIgnoreSectionsWithDoNotCheckSpelling(this Lst<StyleGlobalSetting> globalSettings)
        {
            // The default of true means a missing setting gives false here: such sections are not
            // ignored.
            return !globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.CheckSectionsWithNoProofing, true);
        }

        public static bool GetIgnoreStraightDouble(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.StraightDoubleQuotes);
        }

        public static bool GetIgnoreStraightSingle(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.StraightSingleQuotes);
        }

        public static bool GetIgnoreGuillemet(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.Guillemet);
        }

        public static bool GetIgnoreSmartDouble(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.SmartDoubleQuotes);
        }

        public static bool GetIgnoreSmartSingle(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.SmartSingleQuotes);
        }

        public static bool GetIgnoreQuotesOff(this Lst<StyleGlobalSetting> globalSettings)
        {
            // True only when none of the five quote settings reads as On.
            return !globalSettings.GetIgnoreStraightDouble() &&
                   !globalSettings.GetIgnoreStraightSingle() &&
                   !globalSettings.GetIgnoreGuillemet() &&
                   !globalSettings.GetIgnoreSmartDouble() &&
                   !globalSettings.GetIgnoreSmartSingle();
        }

        public static string GetStyleToIgnore(this Lst<StyleGlobalSetting> globalSettings)
        {
            // Passing null as the default makes a missing or empty SectionToExclude come back as
            // null rather than an empty string.
            return globalSettings.ConvertSettingToString(GlobalSettingsKeys.SectionToExclude, null);
        }

        public static bool GetReadOnly(this Lst<StyleGlobalSetting> globalSettings)
        {
            // AllowStyleEditing defaults to true, so a style without the setting is not read-only.
            return !globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.AllowStyleEditing, true);
        }

        public static bool GetHiddenStyle(this Lst<StyleGlobalSetting> globalSettings)
        {
            return globalSettings.ConvertSettingToBoolean(GlobalSettingsKeys.HiddenStyle);
        }

        public static Option<StyleGlobalSetting> GetHiddenStyleSetting(this Lst<StyleGlobalSetting> globalSettings)
        {
            // Same lookup as the flag getters, but it returns the setting itself so callers can
            // inspect it rather than only its boolean reading.
            var result = globalSettings.Find(x => x.Name == GlobalSettingsKeys.HiddenStyle);
            return result.Match<Option<StyleGlobalSetting>>(s => s, () => null);
        }
    }
}
