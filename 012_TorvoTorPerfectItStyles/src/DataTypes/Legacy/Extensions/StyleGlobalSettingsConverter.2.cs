/*
 * Converts between legacy StyleItem records and StyleGlobalSetting values, in both directions.
 * Reading a list filters items with IsStyleGlobalSetting, then maps each survivor with
 * ToStyleGlobalSetting. Both directions look up CheckOptionTypes.GlobalSettingsStyleOptions: by
 * description text when reading and by key when writing. ToStyleItem writes back the fixed test
 * name and section that IsStyleGlobalSetting accepts.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleGlobalSettingsConverter
    {
        /// <summary>
        /// Bind flattens the Option results, so items whose description matches no known option are
        /// dropped without error.
        /// </summary>
        public static Lst<StyleGlobalSetting> ToStyleGlobalSettings(this IEnumerable<StyleItem> styleItems) =>
            new Lst<StyleGlobalSetting>(styleItems.Filter(IsStyleGlobalSetting).Bind(x => ToStyleGlobalSetting(x)));

        public static bool IsStyleGlobalSetting(StyleItem styleItem)
        {
            if (styleItem == null)
            {
                return false;
            }

            // Lowercasing makes the section and test-name checks case-insensitive, and a null
            // section still counts as global.
            var sectionToDisplay = styleItem.SectionToDisplay?.ToLowerInvariant();
            var testName = styleItem.TestName?.ToLowerInvariant();

            if ((sectionToDisplay == "globalrules" || sectionToDisplay == null)
                && (testName == "global style settings" || testName == "global settings"))
            {
                // An item with a matching test name is still rejected when both the preference
                // name and the description are blank.
                return !string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName) ||
                    !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription);
            }

            return false;
        }

        public static Option<StyleGlobalSetting> ToStyleGlobalSetting(StyleItem styleItem)
        {
            if (styleItem == null)
            {
                return Option<StyleGlobalSetting>.None;
            }

            // The description must equal an option's Value exactly, with case and spacing
            // included.
            var preference = CheckOptionTypes.GlobalSettingsStyleOptions.Find(x => x.Value == styleItem.StyleRuleDescription);
            if (preference.IsNone)
            {
                return Option<StyleGlobalSetting>.None;
            }

            return StyleGlobalSetting.New(
                preference.Match(
                    x => x.Key,
                    () => new CheckOptionTypeKey(0)),
                new StyleGlobalSettingValue(styleItem.StyleRulePreferenceName),
                new StyleInstructions(styleItem.WordComment),
                new StyleAnnotations(styleItem.ReportDescription),
                styleItem.Hidden,
                StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId)));
        }

        public static Option<StyleItem> ToStyleItem(StyleGlobalSetting option)
        {
            var styleOption = CheckOptionTypes.GlobalSettingsStyleOptions.Find(x => x.Key == option.Key);
            // If no preference matches the stored value, the item gets preference id 0 and keeps
            // the raw value as its name.
            var preference = styleOption.Bind(x => x.Preferences.Find(p => p.Value.Value == option.Value.Value));

            if (styleOption.IsNone)
            {
                return Option<StyleItem>.None;
            }

            return new StyleItem
            {
                UniqueId = GuidHelper.ToLegacyValue(option.UniqueId.Value).IfNone(0),
                TestName = "Global Style Settings",
                TestNumber = 57,
                StyleRuleDescription = styleOption.Match(
                    x => x.Value,
                    () => string.Empty),
                StyleRulePreferenceId = preference.Match(
                    x => x.Value.Key.Value,
                    () => 0),
                StyleRulePreferenceName = preference.Match(
                    x => x.Value.Value,
                    () => option.Value.Value),
                WordComment = option.Instructions.Value,
                ReportDescription = option.Annotations.Value,
                SectionToDisplay = "GlobalRules",
                Hidden = option.Hidden
            };
        }
    }
}
