/*
 * Converts between legacy style items and StyleOption values in both directions, using the check
 * type looked up by check id to match options and preferences. Legacy items are first screened by
 * IsStyleOption, so entries claimed by the global setting, fine tuning, custom option and custom
 * check converters are left to those converters. The remaining items are mapped one at a time, and
 * any that don't match the check type's options and preferences are dropped. The reverse direction
 * rebuilds a legacy item from the check type's names and ids.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using Legacy = TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleOptionConverter
    {
        /// <summary>
        /// Each item that passes IsStyleOption is mapped through ToStyleOption, and Bind flattens
        /// the Option results. Items with no matching option or preference are therefore left out
        /// silently rather than raising an error. An empty input gives an empty list.
        /// </summary>
        public static Lst<StyleOption> ToStyleOptions(this IEnumerable<Legacy::StyleItem> styleItems, CheckId checkId)
            => new Lst<StyleOption>(styleItems
                .Filter(IsStyleOption)
                .Bind(x => ToStyleOption(x, checkId)));

        /// <summary>
        /// A null item is rejected before any other converter sees it. An item also needs a
        /// non-blank preference name or rule description. An item with only a name passes here but
        /// can still be dropped by ToStyleOption, which matches on description and preference id.
        /// </summary>
        public static bool IsStyleOption(this Legacy::StyleItem styleItem)
            => styleItem != null
               && !StyleGlobalSettingsConverter.IsStyleGlobalSetting(styleItem)
               && !StyleFineTuningConverter.IsStyleFineTuning(styleItem)
               && !StyleCustomOptionConverter.IsStyleCustomOption(styleItem)
               && !StyleCustomCheckConverter.IsStyleCustomCheck(styleItem)
               && (!string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName)
                   || !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription));

        public static Option<StyleOption> ToStyleOption(Legacy::StyleItem styleItem, CheckId checkId)
        {
            if (styleItem != null)
            {
                // The option is matched by its Value against the legacy description text, and the
                // preference by a key built from the legacy preference id. A miss at the check,
                // option or preference step yields None. The anonymous objects carry the earlier
                // matches forward to the final Map.
                return GetById(checkId)
                    .Bind(
                        checkType => checkType.Options
                            .Find(type => type.Value == styleItem.StyleRuleDescription)
                            .Map(optionType => new {checkType, optionType}))
                    .Bind(
                        optionType => optionType.optionType.Preferences
                            .Find(preferenceType => preferenceType.Value.Key == CheckPreferenceTypeKey.New(styleItem.StyleRulePreferenceId))
                            .Map(preferenceType => new {optionType.checkType, optionType.optionType, preferenceType}))
                    .Map(
                        preference =>
                            StyleOption.Empty
                                .With(
                                    preference.optionType.Key,
                                    preference.preferenceType.Value.Key,
                                     null,
                                    StyleInstructions.New(styleItem.WordComment),
                                    StyleAnnotations.New(styleItem.ReportDescription),
                                    styleItem.Hidden,
                                     null,
                                    StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId))));
            }

            // A null item gives None instead of throwing.
            return Option<StyleOption>.None;
        }

        /// <summary>
        /// This mirrors ToStyleOption, except that the option is found by Key rather than by
        /// description text. The preference is found by a key built from the option's stored value,
        /// and a miss at any lookup gives None.
        /// </summary>
        public static Option<Legacy::StyleItem> ToStyleItem(this StyleOption option, CheckId checkId)
            => GetById(checkId)
                .Bind(
                    checkType => checkType.Options
                        .Find(type => type.Key == option.Key)
                        .Map(optionType => new {checkType, optionType}))
                .Bind(
                    optionType => optionType.optionType.Preferences
                        .Find(preferenceType => preferenceType.Value.Key == CheckPreferenceTypeKey.New(option.Value.Value))
                        .Map(preferenceType => new {optionType.checkType, optionType.optionType, preferenceType}))
                .Map(
                    preference =>
                        new Legacy::StyleItem
                        {
                            // When the unique id has no legacy numeric form, 0 is written.
                            UniqueId = TorvoTor.PerfectIt.DataTypes.Helpers.GuidHelper.ToLegacyValue(option.UniqueId.Value).IfNone(0),
                            TestName = preference.checkType.DisplayName.Value,
                            TestNumber = (int) preference.checkType.Id,
                            StyleRulePreferenceId = preference.preferenceType.Value.Key.Value,
                            StyleRulePreferenceName = preference.preferenceType.Value.Value,
                            StyleRuleDescription = preference.optionType.Value,
                            SectionToDisplay = GetSectionToDisplay(preference.checkType),
                            WordComment = option.Instructions.Value,
                            ReportDescription = option.Annotations.Value,
                            Hidden = option.Hidden
                        });

        /// <summary>
        /// Only the Cleanup check gets an empty section; every other check type is shown under
        /// Dialect.
        /// </summary>
        public static string GetSectionToDisplay(CheckType checkType)
        {
            if (checkType == Cleanup)
            {
                return string.Empty;
            }

            return "Dialect";
        }
    }
}
