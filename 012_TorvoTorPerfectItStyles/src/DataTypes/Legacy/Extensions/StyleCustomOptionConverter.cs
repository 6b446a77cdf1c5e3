/*
 * Converts between legacy StyleItem records and StyleCustomOption values. The conversion uses the
 * check type found by CheckId and its preference list to link a stored preference id to a
 * preference key. IsStyleCustomOption selects the items, ToStyleCustomOption builds each one, and
 * ToStyleCustomOptions runs both over a list. ToStyleItem converts back, with GetSectionToDisplay
 * choosing a section that IsStyleCustomOption accepts again.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleCustomOptionConverter
    {
        /// <summary>
        /// Items that fail the filter are left out, and so are items whose conversion returns None,
        /// so the result can be shorter than the input.
        /// </summary>
        public static Lst<StyleCustomOption> ToStyleCustomOptions(this IEnumerable<StyleItem> styleItems, CheckId checkId) =>
            toList(styleItems.Filter(IsStyleCustomOption)
                .Bind(styleItem => ToStyleCustomOption(styleItem, checkId)));

        public static bool IsStyleCustomOption(this StyleItem styleItem)
        {
            if (styleItem == null)
            {
                return false;
            }
            
            // Lowercasing with the invariant culture makes the comparison case-insensitive; a null
            // section stays null and is accepted by the test below.
            var sectionToLower = styleItem.SectionToDisplay?.ToLowerInvariant();
            // The section must match or be missing, and the preference name or the description
            // must hold non-whitespace text; for example, section "Check In Style" with both blank
            // gives false.
            return (sectionToLower == "format as required" || sectionToLower == "use my preferred spelling" || sectionToLower == "check in style" || sectionToLower == null)
                   && (!string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName)
                       || !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription));
        }

        /// <summary>
        /// Returns None for a null item, an unknown check id, or no preference of that check whose
        /// key equals StyleRulePreferenceId; the preference name plays no part in matching.
        /// </summary>
        public static Option<StyleCustomOption> ToStyleCustomOption(StyleItem styleItem, CheckId checkId) =>
            styleItem is null
                ? Option<StyleCustomOption>.None
                : CheckTypes.GetById(checkId)
                    .Bind(x =>
                        StyleCustomOptionHelpers.GetCheckPreferences(x)
                            .Find(y => y.Value.Key == CheckPreferenceTypeKey.New(styleItem.StyleRulePreferenceId)))
                    .Map(x => StyleCustomOption.Empty
                        .With(StyleCustomOptionKey.New(styleItem.StyleRuleDescription), x.Value.Key,
                            null,
                            StyleInstructions.New(styleItem.WordComment),
                            StyleAnnotations.New(styleItem.ReportDescription),
                            styleItem.Hidden,
                            null,
                            StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId))));

        /// <summary>
        /// The option's Value is matched against the check's preference keys, and no match or an
        /// unknown check gives None; a unique id with no legacy value becomes 0.
        /// </summary>
        public static Option<StyleItem> ToStyleItem(this StyleCustomOption option, CheckId checkId) =>
            CheckTypes.GetById(checkId)
                .Bind(x => StyleCustomOptionHelpers.GetCheckPreferences(x)
                    .Find(y => y.Value.Key == CheckPreferenceTypeKey.New(option.Value.Value))
                    .Map(y => (Type: x, Preference: y)))
                .Map(x => new StyleItem
                {
                    UniqueId = GuidHelper.ToLegacyValue(option.UniqueId.Value).IfNone(0),
                    TestName = x.Type.DisplayName.Value,
                    TestNumber = (int) x.Type.Id,
                    StyleRuleDescription = option.Key.Value,
                    StyleRulePreferenceId = x.Preference.Value.Key.Value,
                    StyleRulePreferenceName = x.Preference.Value.Value,
                    SectionToDisplay = GetSectionToDisplay(x.Type),
                    WordComment = option.Instructions.Value,
                    ReportDescription = option.Annotations.Value,
                    Hidden = option.Hidden
                });

        /// <summary>
        /// Each string returned here lowercases to one that IsStyleCustomOption accepts.
        /// </summary>
        public static string GetSectionToDisplay(CheckType checkType)
        {
            if (checkType == CheckTypes.CompoundWords)
            {
                return "Format as required";
            }

            if (checkType == CheckTypes.Italics)
            {
                return "Check in style";
            }
            
            if (checkType == CheckTypes.Superscript)
            {
                return "Check in style";
            }
            
            // Any check type other than the three above gets this section.
            return "Use my preferred spelling";
        }
    }
}
