/*
 * Converts legacy style items to and from style options for one check. Items are filtered down to
 * plain options, then each is matched by option name and preference name against the check type's
 * allowed option and preference types. Items that fail any match are dropped, and the reverse
 * conversion is allowed only when the same match succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleOptionConverter
    {
        /// <summary>
        /// A failing item is skipped rather than failing the whole list, so empty or wholly
        /// unmatched input gives an empty list.
        /// </summary>
        public static Lst<StyleOption> ToStyleOptions(this IEnumerable<StyleItem> styleItems, CheckId checkId)
            => new Lst<StyleOption>(filter(styleItems, IsStyleOption).Bind(s => ToStyleOption(s, checkId).AsEnumerable()));

        public static bool IsStyleOption(StyleItem styleItem)
        {
            // Qualifies only if non-null, belongs to none of the four other item kinds, and has a
            // non-blank preference name or description.
            return styleItem != null &&
                   !StyleGlobalSettingsConverter.IsStyleGlobalSetting(styleItem) &&
                   !StyleFineTuningConverter.IsStyleFineTuning(styleItem) &&
                   !StyleCustomOptionConverter.IsStyleCustomOption(styleItem) &&
                   !StyleCustomCheckConverter.IsStyleCustomCheck(styleItem) &&
                   (!string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName) || !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription));
        }

        public static Option<StyleOption> ToStyleOption(StyleItem styleItem, CheckId checkId)
        {
            if (styleItem == null)
            {
                return Option<StyleOption>.None;
            }

            // Any stage yields None: unknown check id, no option type with that name, or no
            // preference type with that name under it.
            return CheckTypes.GetById(checkId)
                .Bind(ct => find(ct.PossibleOptionTypes, co => co.Name == styleItem.StyleRuleOptionName)
                    .Map(co => (CheckType: ct, OptionType: co)))
                .Bind(t => find(t.OptionType.PossiblePreferenceTypes, cp => cp.Name == styleItem.StyleRulePreferenceName)
                    .Map(cp => (CheckType: t.CheckType, OptionType: t.OptionType, PreferenceType: cp)))
                .Map(t => new StyleOption(styleItem, t.CheckType, t.PreferenceType));
        }

        public static Option<StyleItem> ToStyleItem(StyleOption option, CheckId checkId)
        {
            // The lookup chain only validates; its found types are discarded and the option
            // converts itself.
            return CheckTypes.GetById(checkId)
                .Bind(ct => find(ct.PossibleOptionTypes, co => co.Name == option.OptionName)
                    .Map(co => (CheckType: ct, OptionType: co)))
                .Bind(t => find(t.OptionType.PossiblePreferenceTypes, cp => cp.Name == option.PreferenceName)
                    .Map(cp => (CheckType: t.CheckType, OptionType: t.OptionType, PreferenceType: cp)))
                .Map(_ => option.ToStyleItem());
        }

        public static string GetSectionToDisplay(CheckType checkType)
        {
            // Cleanup gets one section value; every other check type gets the other.
            if (checkType == CheckTypes.Cleanup)
            {
                return z.nq(-505986185);
            }

            return z.nq(-505986092);
        }
    }
}
