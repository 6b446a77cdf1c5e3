/*
 * Builds a new style from a root style and an additional style by running a list of combiners in
 * order, each taking the style built so far. It then passes the result through two unique-id
 * transforms. A failure from any step skips every later step. Entry, exit and elapsed ticks are
 * traced.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Styles.Combiners;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles
{
    public static class StyleCombiner
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleCombiner));

        /// <summary>
        /// Each combiner gets both source styles plus the accumulated result, and returns the next
        /// accumulated style or a failure.
        /// </summary>
        public delegate Either<TorvoTor.DataTypes.Failure, StyleDefinition> Combiner(StyleDefinition root, StyleDefinition additional,
            StyleDefinition combined);

        public static Either<TorvoTor.DataTypes.Failure, StyleDefinition> Combine(
            Lst<Combiner> combiners,
            StyleDefinition rootStyle, StyleDefinition additionalStyle,
            StyleId combineStyleId)
        {
            Logger.TraceEnter(nameof(Combine), null,
                new[] { nameof(combiners), nameof(rootStyle), nameof(additionalStyle), nameof(combineStyleId) },
                new object[] { combiners, rootStyle, additionalStyle, combineStyleId });
            var startTicks = Stopwatch.GetTimestamp();

            Either<TorvoTor.DataTypes.Failure, StyleDefinition> returnValue;
            try
            {
                // The seed is an empty style carrying combineStyleId, so an empty combiner list
                // yields just that style.
                var foldResult = combiners.Fold(
                    Right<TorvoTor.DataTypes.Failure, StyleDefinition>(StyleDefinition.Empty.With(combineStyleId)),
                    (combined, combiner) => combined.Bind(current => combiner(rootStyle, additionalStyle, current))
                );

                // The zero-id transform runs before the duplicate-id transform.
                returnValue = foldResult
                    .Bind(ZeroUniqueIdTransform.Transform)
                    .Bind(Transforms.DuplicateUniqueIdTransform.Transform);
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(Combine), null, startTicks, Stopwatch.GetTimestamp(),
                    new[] { "exception" }, new object[] { e });
                // Rethrowing with a bare throw keeps the original stack trace after logging.
                throw;
            }

            Logger.TraceLeave(nameof(Combine), null, startTicks, Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { returnValue });
            return returnValue;
        }
    }
}
