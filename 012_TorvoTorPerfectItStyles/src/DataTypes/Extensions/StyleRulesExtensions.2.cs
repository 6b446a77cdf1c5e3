/*
 * Reads per-check settings from a map of check ids to style rules, and joins lists of search,
 * replace and except terms into single strings. Each per-check lookup goes through GetFineTuning,
 * which finds the rules for the id and then the fine-tuning entry whose key, read as a check
 * display name, resolves to that same id. GetCheckInclusion reads that entry's value as a number,
 * and the two text getters return None when the text is empty. A missing entry gives None, or
 * CheckResultsInclusion.No for inclusion.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleRulesExtensions
    {
        public static CheckResultsInclusion GetCheckInclusion(this Map<CheckId, StyleRules> rules, CheckId checkId)
        {
            var fso = GetFineTuning(rules, checkId);
            // parseInt yields None for text that is not an integer, so such a value ends as No.
            var qso = fso.Bind(value => parseInt(value.Value.Value));
            var rso = qso.Bind(x =>
            {
                // A number that parses but matches no defined member also becomes None, and then
                // No.
                if (Enum.IsDefined(typeof(CheckResultsInclusion), x))
                {
                    return (CheckResultsInclusion)x;
                }

                return Option<CheckResultsInclusion>.None;
            });

            return rso.IfNone(() => CheckResultsInclusion.No);
        }

        public static Option<DetailedExplanation> GetDefaultDetailedExplanation(this Map<CheckId, StyleRules> rules, CheckId checkId)
        {
            var rso = GetFineTuning(rules, checkId);
            return rso.Bind(x => string.IsNullOrEmpty(x.DetailedExplanation.Value) ? Option<DetailedExplanation>.None : x.DetailedExplanation);
        }

        public static Option<StyleInstructions> GetDefaultCheckInstructions(this Map<CheckId, StyleRules> rules, CheckId checkId)
        {
            var fineTuning = GetFineTuning(rules, checkId);
            return fineTuning.Bind(x => string.IsNullOrEmpty(x.Instructions.Value) ? Option<StyleInstructions>.None : x.Instructions);
        }

        static Option<StyleFineTuning> GetFineTuning(this Map<CheckId, StyleRules> x, CheckId y)
        {
            return x.Find(y).Bind(styleRules => styleRules.FineTuning.Find(fineTuning =>
            {
                // A key naming no known check type maps to None, which never equals the id, so it
                // is skipped. Find returns the first match.
                var checkType = CheckTypes.GetByDisplayName(fineTuning.Key.Value);
                var matchingCheckId = checkType.Map(check => check.Id);
                return matchingCheckId == y;
            }));
        }

        public static string Flatten(this Lst<SearchTerm> searchTerms) =>
            searchTerms.GetValues();

        public static string Flatten(this Lst<ReplaceTerm> replaceTerms) =>
            replaceTerms.GetValues();

        public static string Flatten(this Lst<ExceptTerm> exceptTerms) =>
            exceptTerms.Count switch
            {
                0 => string.Empty,
                1 => exceptTerms.Head().Value,
                _ => exceptTerms.Map(x =>
                {
                    // With two or more terms, a side of a term that is not already a double quote
                    // gets this decoded text. A single term is returned unchanged.
                    var fsol = x.Value.FirstOrDefault() == '"' ? string.Empty : ResourceStringDecoder.GetString(-570910008);
                    var fsor = x.Value.LastOrDefault() == '"' ? string.Empty : ResourceStringDecoder.GetString(-570910008);
                    return string.Format(ResourceStringDecoder.GetString(-570910000), fsol, x, fsor);
                })
                .Apply(x => string.Join(ResourceStringDecoder.GetString(-570910015), x))
            };

        /// <summary>
        /// Uses each term's string form, joined by the decoded separator. An empty list gives an
        /// empty string.
        /// </summary>
        static string GetValues<T>(this Lst<T> x) =>
            string.Join(ResourceStringDecoder.GetString(-570909984), x);
    }
}
