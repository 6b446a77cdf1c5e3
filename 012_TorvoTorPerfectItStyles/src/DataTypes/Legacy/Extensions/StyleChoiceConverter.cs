/*
 * Converts between legacy style items and style choices in both directions. Going in, items pass a
 * usefulness filter, each becomes a choice, and all choices are gathered under the empty group.
 * Coming back out, one choice becomes one item, stamped with the display name and number of its
 * check type.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleChoiceConverter
    {
        /// <summary>
        /// Yields an empty map when no item qualifies; otherwise exactly one entry, keyed by
        /// StyleChoiceGroup.Empty.
        /// </summary>
        public static Map<StyleChoiceGroup, Lst<StyleChoice>> ToStyleChoices(this IEnumerable<StyleItem> styleItems, CheckId checkId)
        {
            return styleItems.Filter(IsStyleChoice).Bind(x => ToStyleChoice(x, checkId)).Match(() => Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, x =>
                Prelude.Map((StyleChoiceGroup.Empty, x.Freeze())));
        }

        /// <summary>
        /// An item qualifies when it is non-null and has a non-blank search or replace text.
        /// </summary>
        public static bool IsStyleChoice(this StyleItem styleItem)
        {
            return styleItem != null && (!String.IsNullOrWhiteSpace(styleItem.SearchFor) || !String.IsNullOrWhiteSpace(styleItem.ReplaceWith));
        }

        /// <summary>
        /// Alternatives are separated by '|', so a SearchFor of "a|b" is meant to give two search
        /// terms. The single legacy CaseSensitive flag sets both the find and replace flags.
        /// </summary>
        public static Option<StyleChoice> ToStyleChoice(StyleItem styleItem, CheckId checkId)
        {
            if (styleItem != null)
            {
                return StyleChoice.Empty.With(
                    styleItem.SearchFor.SplitTerms('|').Map(SearchTerm.New),
                    styleItem.ReplaceWith.SplitTerms('|').Map(ReplaceTerm.New),
                    StyleInstructions.New(styleItem.WordComment),
                    styleItem.CaseSensitive,
                    styleItem.CaseSensitive,
                    null,
                    styleItem.IgnoreWord,
                    StyleAnnotations.New(styleItem.ReportDescription),
                    styleItem.Hidden,
                    null,
                    StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId))
                    );
            }

            return Option<StyleChoice>.None;
        }

        /// <summary>
        /// Gives None when the check id matches no check type. A missing legacy id becomes 0. The
        /// two case flags are OR-ed, so either one being true yields CaseSensitive true.
        /// </summary>
        public static Option<StyleItem> ToStyleItem(this StyleChoice choice, CheckId checkId)
        {
            return CheckTypes.GetById(checkId).Map(x => new StyleItem
            {
                UniqueId = GuidHelper.ToLegacyValue(choice.UniqueId.Value).IfNone(0),
                TestName = x.DisplayName.Value,
                TestNumber = (int)x.Id,
                SearchFor = String.Join("|", choice.SearchTerms),
                ReplaceWith = String.Join("|", choice.ReplaceTerms),
                WordComment = choice.Instructions.Value,
                CaseSensitive = choice.CaseSensitiveFind || choice.CaseSensitiveReplace,
                IgnoreWord = choice.Ignore,
                ReportDescription = choice.Annotations.Value,
                Hidden = choice.Hidden
            });
        }        
    }
}
