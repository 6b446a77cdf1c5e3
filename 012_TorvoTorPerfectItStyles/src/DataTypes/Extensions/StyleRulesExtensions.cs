using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    /// <summary>
    /// Every lookup here falls back instead of throwing. GetCheckInclusion returns
    /// default(CheckResultsInclusion) when there is no fine tuning, when the value is not an
    /// integer, or when the integer is not a defined member. Without the IsDefined check, any
    /// parsed integer would be cast to the enum. Null or empty explanations and instructions count
    /// as absent.
    /// </summary>
    public static class StyleRulesExtensions
    {
        /// <summary>
        /// Given a <see cref="StyleRules"/> for a style, if there is a fine tuning for the given <see cref="CheckId"/>,
        /// parse its value as a <see cref="CheckResultsInclusion"/> and return that value if valid
        /// </summary>
        public static CheckResultsInclusion GetCheckInclusion(
            this Map<CheckId, StyleRules> rules,
            CheckId checkId) =>
            GetFineTuningValue(rules, checkId)
                .Bind(x => Prelude.parseInt(x.Value.Value))
                .Bind(x => Enum.IsDefined(typeof(CheckResultsInclusion), x) ? Option<CheckResultsInclusion>.Some((CheckResultsInclusion)x) : Option<CheckResultsInclusion>.None)
                .IfNone(() => default);

        /// <summary>
        /// Given a style's set of rules, if there is a fine tuning for the given <see cref="CheckId"/>,
        /// get its detailed explanation if it is not empty.
        /// </summary>
        public static Option<DetailedExplanation> GetDefaultDetailedExplanation(
            this Map<CheckId, StyleRules> rules,
            CheckId checkId) =>
            GetFineTuningValue(rules, checkId)
                .Bind(x => !string.IsNullOrEmpty(x.DetailedExplanation.Value) ? Option<DetailedExplanation>.Some(x.DetailedExplanation) : Option<DetailedExplanation>.None);

        /// <summary>
        /// Given a style's set of rules, if there is a fine tuning for the given <see cref="CheckId"/>,
        /// get its instructions if they are not empty.
        /// </summary>
        public static Option<StyleInstructions> GetDefaultCheckInstructions(
            this Map<CheckId, StyleRules> rules,
            CheckId checkId) =>
            GetFineTuningValue(rules, checkId)
                .Bind(x => !string.IsNullOrEmpty(x.Instructions.Value) ? Option<StyleInstructions>.Some(x.Instructions) : Option<StyleInstructions>.None);

        /// <summary>
        /// Fine tuning keys are display names. Each key is resolved through CheckTypes and its Id
        /// is compared with checkId. A name that CheckTypes doesn't know gives None, which never
        /// equals checkId.
        /// </summary>
        private static Option<StyleFineTuning> GetFineTuningValue(
            Map<CheckId, StyleRules> rules,
            CheckId checkId)
            => rules.Find(checkId).Bind(styleRules => styleRules.FineTuning.Find(fineTuning => 
                CheckTypes
                    .GetByDisplayName(fineTuning.Key.Value)
                    .Map(checkType => checkType.Id) == checkId));

        /// <summary>
        /// Flatten a set of search terms as a string
        /// </summary>
        public static string Flatten(this Lst<SearchTerm> searchTerms) => searchTerms.Flatten<SearchTerm>();

        /// <summary>
        /// Flatten a set of replace terms as a string
        /// </summary>
        public static string Flatten(this Lst<ReplaceTerm> replaceTerms) => replaceTerms.Flatten<ReplaceTerm>();

        /// <summary>
        /// Flatten a set of except terms as a string
        /// </summary>
        public static string Flatten(this Lst<ExceptTerm> exceptTerms) => exceptTerms.Count switch
        {
            0 => string.Empty,
            1 => exceptTerms.Head().Value, // No quotes
            _ => exceptTerms.Map(x => $"{(x.Value.FirstOrDefault() == '"' ? string.Empty : "\"")}{x}{(x.Value.LastOrDefault() == '"' ? string.Empty : "\"")}").Apply(x => string.Join(" ", x))
        };

        /// <summary>
        /// Search and replace terms are joined with commas and no spaces, and an empty list gives
        /// an empty string. Except terms use their own overload with space separators and quoting.
        /// </summary>
        private static string Flatten<T>(this Lst<T> x) => string.Join(",", x);
    }
}
