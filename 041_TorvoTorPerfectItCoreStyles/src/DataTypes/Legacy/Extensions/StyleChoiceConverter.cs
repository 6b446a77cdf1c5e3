/*
 * Converts between legacy StyleItem records and StyleChoice values. Reading drops null items and
 * items with neither search nor replace text. Each remaining item becomes a choice whose search
 * and replacement texts are split on "|" into term lists. Writing maps a choice back to an item
 * stamped with its check's number.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleChoiceConverter
    {
        public static Lst<StyleChoice> ToStyleChoices(this IEnumerable<StyleItem> styleItems, CheckId checkId)
        {
            // Filter removes null and blank items first, so ToStyleChoice's None branch is not
            // reached from here. Bind unwraps each Option and adds only Some results.
            return new Lst<StyleChoice>(
                styleItems
                    .Filter(IsStyleChoice)
                    .Bind(styleItem => ToStyleChoice(styleItem, checkId))
            );
        }

        public static bool IsStyleChoice(StyleItem styleItem)
        {
            // Whitespace-only text counts as blank. An item with only replacement text still
            // qualifies.
            return styleItem != null && (!string.IsNullOrWhiteSpace(styleItem.SearchFor) ||
                                         !string.IsNullOrWhiteSpace(styleItem.ReplaceWith));
        }

        public static Option<StyleChoice> ToStyleChoice(StyleItem styleItem, CheckId checkId)
        {
            // SearchFor "colour|color" becomes two search terms, and ReplaceWith is split the same
            // way. UniqueId is wrapped as a StyleUniqueId.
            if (styleItem != null)
                return new StyleChoice(
                    styleItem.SearchFor.SplitTerms('|').Map(SearchTerm.New),
                    styleItem.ReplaceWith.SplitTerms('|').Map(ReplaceTerm.New),
                    new StyleComment(styleItem.WordComment),
                    styleItem.CaseSensitive,
                    styleItem.CaseSensitive,
                    styleItem.IgnoreWord,
                    new StyleNotes(styleItem.ReportDescription),
                    styleItem.Hidden,
                    StyleUniqueId.New(styleItem.UniqueId));
            return None;
        }

    
        /// <summary>
        /// Fields map back one to one: FindString to SearchFor, ReplaceString to ReplaceWith,
        /// Comment to WordComment and Notes to ReportDescription.
        /// </summary>
        public static Option<StyleItem> ToStyleItem(StyleChoice choice, CheckId checkId)
        {
            // Gives None when checkId is not a known check type; the looked-up type's id is the
            // item's test number, by which the reading side files it under its check.
            return CheckTypes.GetById(checkId)
                .Map(legacyCheckType => new StyleItem
                    {
                        TestNumber = (int) legacyCheckType.CheckId,
                        SearchFor = choice.FindString,
                        ReplaceWith = choice.ReplaceString,
                        WordComment = choice.Comment,
                        CaseSensitive = choice.CaseSensitive,
                        IgnoreWord = choice.IgnoreWord,
                        ReportDescription = choice.Notes,
                        Hidden = choice.Hidden,
                        UniqueId = choice.UniqueId.Value
                    }
                );
        }
    }
}
