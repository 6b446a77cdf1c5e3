/*
 * Rewrites a style definition so that each choice, option and custom option carrying except terms
 * has those terms appended to its instruction text. MergeExceptTermsToStyleInstructions folds over
 * every rule and, for each one, runs three private folds, one per item kind; each fold writes the
 * rewritten item back into the accumulated definition through an AddOrUpdate call. Items whose
 * ExceptTerms is Empty are left as they were. The text is built by InsertTermInstructions, which
 * adds the for, before and after clauses in that fixed order.
 */
#region using

using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;

#endregion

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class ExceptTermsHelpers
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ExceptTermsHelpers));

        /// <summary>
        ///     For a given user style definition, return a new style definition
        ///     where the except terms are mapped into instructions on each rule.
        /// </summary>
        public static StyleDefinition MergeExceptTermsToStyleInstructions(this StyleDefinition style)
        {
            if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceEnter(x => x(style));

            // The timestamp is taken before the try block so that both the normal path and the
            // exception path can report elapsed time to TraceLeave.
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The fold is seeded with the input style and threads the updated definition
                // through each rule. Item1 is the rule's CheckId and Item2 its body, read from the
                // original style, so each item is rewritten from its own unmodified instructions.
                var returnValue = style.Rules.Fold(style, (s, y) =>
                {
                    s = s.AddOrUpdateChoiceWithExceptTerms(y.Item1, y.Item2.Choices);
                    s = s.AddOrUpdateOptionWithExceptTerms(y.Item1, y.Item2.Options);
                    s = s.AddOrUpdateCustomOptionWithExceptTerms(y.Item1, y.Item2.CustomOptions);
                    return s;
                });

                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(returnValue), start);

                return returnValue;
            }
            catch (Exception ex)
            {
                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(ex), start);
                // A bare throw rethrows the exception with its stack trace intact once the failure
                // has been traced.
                throw;
            }
        }

        private static StyleDefinition AddOrUpdateChoiceWithExceptTerms(this StyleDefinition x, CheckId y,
            Map<StyleChoiceGroup, Lst<StyleChoice>> z)
        {
            // Flatten turns the map of groups to choice lists into (group, choice) pairs, so each
            // choice is written back under the group it came from.
            var result = z.Flatten().Fold(x, (a, b) =>
            {
                // Skipping empty terms avoids a needless AddOrUpdate call, since the merge would
                // return the same instructions anyway.
                if (b.Item2.ExceptTerms == ExceptTerms.Empty) return a;
                return a.AddOrUpdateChoice(y, b.Item1, b.Item2.With(
                    Instructions: b.Item2.Instructions.MergeExceptTermsIntoInstructions(b.Item2.ExceptTerms)));
            });
            return result;
        }

        private static StyleDefinition AddOrUpdateOptionWithExceptTerms(this StyleDefinition x, CheckId y,
            Lst<StyleOption> z)
        {
            var result = z.Fold(x, (a, b) =>
            {
                if (b.ExceptTerms == ExceptTerms.Empty) return a;
                return a.AddOrUpdateOption(y, b.With(
                    Instructions: b.Instructions.MergeExceptTermsIntoInstructions(b.ExceptTerms)));
            });
            return result;
        }

        private static StyleDefinition AddOrUpdateCustomOptionWithExceptTerms(this StyleDefinition x, CheckId y,
            Lst<StyleCustomOption> z)
        {
            var result = z.Fold(x, (a, b) =>
            {
                if (b.ExceptTerms == ExceptTerms.Empty) return a;
                return a.AddOrUpdateCustomOption(y, b.With(
                    Instructions: b.Instructions.MergeExceptTermsIntoInstructions(b.ExceptTerms)));
            });
            return result;
        }

        public static StyleInstructions MergeExceptTermsIntoInstructions(this StyleInstructions instructions,
            ExceptTerms terms)
        {
            if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceEnter(x => x(instructions, terms));

            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Empty terms return the instructions object itself, so callers outside this class
                // can call this without checking for terms first.
                var result = terms == ExceptTerms.Empty ? instructions : instructions.InsertTermInstructions(terms);

                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(result), start);
                return result;
            }
            catch (Exception ex)
            {
                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(ex), start);
                throw;
            }
        }

        /// <summary>
        /// Each clause interpolates the current x, so clauses chain. With ExceptFor and ExceptAfter
        /// filled and ExceptBefore empty, the result is "&lt;instructions&gt; -except for &lt;for
        /// terms&gt; -except after &lt;after terms&gt;". Empty lists add nothing, and the text
        /// depends on the string forms of the instructions and of Flatten.
        /// </summary>
        private static StyleInstructions InsertTermInstructions(this StyleInstructions x, ExceptTerms y)
        {
            x = y.ExceptFor == Lst<ExceptTerm>.Empty
                ? x
                : StyleInstructions.New($"{x} -except for {y.ExceptFor.Flatten()}");

            x = y.ExceptBefore == Lst<ExceptTerm>.Empty
                ? x
                : StyleInstructions.New($"{x} -except before {y.ExceptBefore.Flatten()}");

            x = y.ExceptAfter == Lst<ExceptTerm>.Empty
                ? x
                : StyleInstructions.New($"{x} -except after {y.ExceptAfter.Flatten()}");

            return x;
        }
    }
}
