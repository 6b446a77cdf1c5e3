namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions
{
    using System.Collections.Generic;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;

    /// <summary>
    /// Methods to convert Styles
    /// </summary>
    public static class StyleConverter
    {
        /// <summary>
        /// Converts the StyleSheet StyleRule LanguageExt.Map to an enumerable of StyleItem.
        /// </summary>
        /// <param name="rules">The StyleSheet rules.</param>
        /// <returns>The rules as an enumerable of StyleItem.</returns>
        public static IEnumerable<StyleItemViewModel> ToStyleItems(this Map<CheckId, StyleRules> rules)
        {
            // Folds every check's rules into one list, so rows keep the map's key order and,
            // within a check, the per-check order below. An empty map gives an empty list.
            return ListExtensions.Fold(
                rules,
                Lst<StyleItemViewModel>.Empty,
                (m, s) => m.AddRange(ToStyleItems(s.Item2, s.Item1)));
        }

        /// <summary>
        /// Converts the StyleSheet StyleRule LanguageExt.Map to an enumerable of StyleItem.
        /// </summary>
        /// <param name="rules">The StyleSheet rules.</param>
        /// <param name="checkId">The CheckId for which to Convert.</param>
        /// <returns>The rules as an enumerable of StyleItemViewModel.</returns>
        public static IEnumerable<StyleItemViewModel> ToStyleItems(this Map<CheckId, StyleRules> rules, CheckId checkId)
        {
            // An absent check id gives an empty list rather than None, so callers never have to
            // test for a missing check.
            return ListExtensions.Find(rules, m => m.Item1 == checkId).Match(
                m => ToStyleItems(m.Item2, checkId),
                () => LanguageExt.Lst<StyleItemViewModel>.Empty);
        }

        /// <summary>
        /// Converts the StyleSheet StyleRules to an enumerable of StyleItemViewModel.
        /// </summary>
        /// <param name="rules">The StyleSheet rules.</param>
        /// <param name="checkId">The CheckId for which to Convert.</param>
        /// <returns>The rules as an enumerable of StyleItemViewModel.</returns>
        public static IEnumerable<StyleItemViewModel> ToStyleItems(this StyleRules rules, CheckId checkId)
        {
            // Rows are gathered as Options so any converter can drop a row; Somes at the end
            // removes them.
            var items = Lst<Option<StyleItemViewModel>>.Empty;

            // The order of these four steps fixes the row order: choices, then options, then
            // custom options, then fine-tuning. Reordering them changes how rows are listed.
            items = items.AddRange(rules.Choices.FlattenValues().Map(m => StyleChoiceConverter.ToStyleItem(m, checkId)));
            items = items.AddRange(rules.Options.Map(m => StyleOptionConverter.ToStyleItem(m, checkId)));
            items = items.AddRange(rules.CustomOptions.Map(m => StyleCustomOptionConverter.ToStyleItem(m, checkId)));
            // Only converted rows survive; a rule whose converter returns None leaves no row and
            // no error.
            return items.AddRange(rules.FineTuning.Map(m => StyleFineTuningConverter.ToStyleItem(m, checkId))).Somes();
        }
    }
}
