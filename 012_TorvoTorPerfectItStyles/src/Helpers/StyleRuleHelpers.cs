/*
 * Combines pairs of style values. GetChanges walks a child list and, for each item that matches
 * some parent item, keeps the result of transforming the two, so unmatched child items drop out.
 * All four GetChosenRuleAndDetailedExplanation overloads test both detailed explanations with
 * HasDetailedExplanation and pass the two flags to Ternary. Ternary decides whether the first
 * value is returned as is or with the second's explanation copied in.
 */
using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleRuleHelpers
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleRuleHelpers));

        /// <summary>
        /// Kept items stay in child order because each one is added to the end of the accumulator,
        /// and an empty child gives an empty list. matchFunction receives the parent item first,
        /// while transform receives the child item first.
        /// </summary>
        public static Lst<T> GetChanges<T>([NotNull] Lst<T> parent,
            [NotNull] Lst<T> child,
            [NotNull] Func<T, T, bool> matchFunction,
            [NotNull] Func<T, T, T> transform)
        {
            // The fold starts from an empty list, and when Find yields no parent item the
            // accumulator passes through unchanged.
            return child.Fold(Lst<T>.Empty, (items, item) =>
                parent
                    .Find(parentItem => matchFunction(parentItem, item))
                    .Match(
                        parentItem => items.Add(transform(item, parentItem)),
                        () => items));
        }

        /// <summary>
        /// The first rule is the one chosen; it takes the second rule's detailed explanation only
        /// when it has none of its own and the second has one.
        /// </summary>
        public static StyleChoice GetChosenRuleAndDetailedExplanation(StyleChoice chosen, StyleChoice other) =>
            Ternary(HasDetailedExplanation(chosen.DetailedExplanation), HasDetailedExplanation(other.DetailedExplanation), chosen, other, (x, y) => x.With(DetailedExplanation: y.DetailedExplanation));

        public static StyleOption GetChosenRuleAndDetailedExplanation(StyleOption chosen, StyleOption other) =>
            Ternary(HasDetailedExplanation(chosen.DetailedExplanation), HasDetailedExplanation(other.DetailedExplanation), chosen, other, (x, y) => x.With(DetailedExplanation: y.DetailedExplanation));

        public static StyleCustomOption GetChosenRuleAndDetailedExplanation(StyleCustomOption chosen, StyleCustomOption other) =>
            Ternary(HasDetailedExplanation(chosen.DetailedExplanation), HasDetailedExplanation(other.DetailedExplanation), chosen, other, (x, y) => x.With(DetailedExplanation: y.DetailedExplanation));

        public static StyleFineTuning GetChosenRuleAndDetailedExplanation(StyleFineTuning chosen, StyleFineTuning other) =>
            Ternary(HasDetailedExplanation(chosen.DetailedExplanation), HasDetailedExplanation(other.DetailedExplanation), chosen, other, (x, y) => x.With(DetailedExplanation: y.DetailedExplanation));

        /// <summary>
        /// Present only when the value is neither null nor the shared Empty value.
        /// </summary>
        private static bool HasDetailedExplanation(DetailedExplanation x)
        {
            return x != DetailedExplanation.Empty && x != null;
        }

        /// <summary>
        /// Only x false with y true reaches transform. For example, chosen without an explanation
        /// and other with one gives transform(chosen, other).
        /// </summary>
        private static T Ternary<T>(bool x, bool y, T @true, T @false, Func<T, T, T> transform)
        {
            // x && y || x reduces to x, so y only matters on the later branches.
            if (x && y || x)
                return @true;
            if (!y)
                return @true;

            return transform(@true, @false);
        }
    }
}
