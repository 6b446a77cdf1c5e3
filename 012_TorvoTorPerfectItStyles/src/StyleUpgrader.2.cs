namespace TorvoTor.PerfectIt.Styles
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using TorvoTor.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

    using LanguageExt;

    /// <summary>
    /// A utility class for applying legacy <see cref="Style"/>s, <see cref="StyleDefinition"/>s and transforms.
    /// </summary>
    public static class StyleUpgrader
    {
        /// <summary>
        /// One shared logger for all the static methods. Every public entry point traces entry,
        /// exit and exceptions through it.
        /// </summary>
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleUpgrader));

        /// <summary>
        /// Applies a set of legacy transform functions to a set of legacy <see cref="Style"/>s then upgrades the result to a set of modern<see cref="StyleDefinition"/>s,
        /// applying modern transform functions afterwards.
        /// </summary>
        /// <param name="getStyles"> A function for returning the set of legacy <see cref="Style"/>s to transform. </param>
        /// <param name="legacyTransforms"> A collection of functions that operate over <see cref="Style"/>s. </param>
        /// <param name="transforms"> A collection of functions that operate over <see cref="StyleDefinition"/>s. </param>
        /// <returns> An <see cref="Either{L, R}"/> value containing a collection of fully updated <see cref="StyleDefinition"/>s if successful. </returns>
        public static Either<Failure, IEnumerable<StyleDefinition>> Upgrade(Func<Either<Failure, IEnumerable<Style>>> getStyles, IEnumerable<Func<Style, Either<Failure, Style>>> legacyTransforms, IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            Log.TraceEnter(nameof(Upgrade), null, new[] { nameof(getStyles), nameof(legacyTransforms), nameof(transforms) }, new object[] { getStyles, legacyTransforms, transforms });
            // Raw timestamp ticks, not a Stopwatch instance. The tracer takes the start and end
            // ticks to compute the duration.
            var stopwatch = Stopwatch.GetTimestamp();
            Either<Failure, IEnumerable<StyleDefinition>> r;
            try
            {
                // Bind only runs processing when getStyles succeeds. A Failure from loading is
                // returned untouched and no transforms run.
                r = getStyles().Bind(x => StyleUpgrader.ProcessStyleDefinitions(legacyTransforms, transforms, x));
            }
            catch (Exception ex)
            {
                // Exceptions are not turned into Failures. They are traced with the elapsed time
                // and rethrown with their original stack.
                Log.TraceLeave(nameof(Upgrade), null, stopwatch, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            // A null parameter name marks the traced value as the return value. Left and Right
            // results are both traced as normal completion.
            Log.TraceLeave(nameof(Upgrade), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { r });
            return r;
        }

        /// <summary>
        /// Applies a set of transform functions to a set of modern <see cref="StyleDefinition"/>s.
        /// </summary>
        /// <param name="getStyles"> A function for returning the set of <see cref="StyleDefinition"/>s to transform. </param>
        /// <param name="transforms"> A collection of functions that operate over <see cref="StyleDefinition"/>s. </param>
        /// <returns> An <see cref="Either{L, R}"/> value containing a collection of fully updated <see cref="StyleDefinition"/>s if successful. </returns>
        public static Either<Failure, IEnumerable<StyleDefinition>> Upgrade(Func<Either<Failure, IEnumerable<StyleDefinition>>> getStyles, IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            Log.TraceEnter(nameof(Upgrade), null, new[] { nameof(getStyles), nameof(transforms) }, new object[] { getStyles, transforms });
            var stopwatch = Stopwatch.GetTimestamp();
            Either<Failure, IEnumerable<StyleDefinition>> r;
            try
            {
                // A Failure from getStyles is passed through without running any transforms.
                r = getStyles().Bind(x => StyleUpgrader.RunTransforms(transforms, x));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(Upgrade), null, stopwatch, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(Upgrade), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { r });
            return r;
        }

        /// <summary>
        /// Applies the <paramref name="legacyTransforms"/> to a legacy <see cref="Style"/>.
        /// </summary>
        /// <param name="legacyTransforms"> A collection of functions that operate over <see cref="Style"/>s. </param>
        /// <param name="style"> The <see cref="Style"/> to transform. </param>
        /// <returns> An <see cref="Either{L, R}"/> value containing a <see cref="Style"/> if successful. </returns>
        public static Either<Failure, Style> RunLegacyTransforms(IEnumerable<Func<Style, Either<Failure, Style>>> legacyTransforms, Style style)
        {
            Log.TraceEnter(nameof(RunLegacyTransforms), null, new[] { nameof(legacyTransforms), nameof(style) }, new object[] { legacyTransforms, style });
            var stopwatch = Stopwatch.GetTimestamp();
            Either<Failure, Style> r;
            try
            {
                // Folds left to right, so transforms run in collection order. Each one receives
                // the previous result. Once a transform returns a Failure, Bind skips every later
                // transform and that Failure is the result. An empty collection returns the input
                // style unchanged as Right.
                r = legacyTransforms.Fold(Prelude.Right<Failure, Style>(style), (acc, t) => acc.Bind(t));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(RunLegacyTransforms), null, stopwatch, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(RunLegacyTransforms), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { r });
            return r;
        }

        private static Either<Failure, IEnumerable<StyleDefinition>> ProcessStyleDefinitions(IEnumerable<Func<Style, Either<Failure, Style>>> legacyTransforms, IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms, IEnumerable<Style> styles)
        {
            // Per style, the order is legacy transforms, then conversion, then modern transforms.
            // A Failure at any stage skips the later stages for that style only. Sequence then
            // turns the per-style results into one Either: the first Failure found, or every
            // StyleDefinition in input order. An empty style set yields Right with an empty
            // collection.
            return styles.Map(x => StyleUpgrader.RunLegacyTransforms(legacyTransforms, x))
                .Map(
                    x => x.Bind(StyleUpgrader.ConvertToStyleDefinition)
                        .Bind(s => StyleUpgrader.RunTransforms(transforms, s)))
                .Sequence();
        }

        private static Either<Failure, IEnumerable<StyleDefinition>> RunTransforms(IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms, IEnumerable<StyleDefinition> styles)
        {
            // Sequence returns the first Failure among the per-style results, or all updated
            // definitions in input order.
            return styles.Map(x => StyleUpgrader.RunTransforms(transforms, x)).Sequence();
        }

        /// <summary>
        /// Applies the <paramref name="transforms"/> to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="transforms"> A collection of functions that operate over <see cref="StyleDefinition"/>s. </param>
        /// <param name="style"> The <see cref="StyleDefinition"/> to transform. </param>
        /// <returns> An <see cref="Either{L, R}"/> value containing a <see cref="StyleDefinition"/> if successful. </returns>
        public static Either<Failure, StyleDefinition> RunTransforms(IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms, StyleDefinition style)
        {
            Log.TraceEnter(nameof(RunTransforms), null, new[] { nameof(transforms), nameof(style) }, new object[] { transforms, style });
            var stopwatch = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> r;
            try
            {
                // Same left-to-right fold as the legacy version. The first Failure short-circuits
                // the remaining transforms, and an empty collection yields Right(style).
                r = transforms.Fold(Prelude.Right<Failure, StyleDefinition>(style), (acc, t) => acc.Bind(t));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(RunTransforms), null, stopwatch, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(RunTransforms), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { r });
            return r;
        }

        /// <summary>
        /// Converts a legacy <see cref="Style"/> to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="style"> The legacy <see cref="Style"/> to convert. </param>
        /// <returns> An <see cref="Either{L, R}"/> containing a successful <see cref="StyleDefinition"/>. </returns>
        public static Either<Failure, StyleDefinition> ConvertToStyleDefinition(Style style)
        {
            Log.TraceEnter(nameof(ConvertToStyleDefinition), null, new[] { nameof(style) }, new object[] { style });
            var stopwatch = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> r;
            try
            {
                var x = style;
                // ToStyleDefinition yields none when a legacy style cannot be converted. That case
                // becomes a Failure naming the style, so the caller gets a reason rather than a
                // silently dropped style.
                r = x.ToStyleDefinition()
                    .Match<Either<Failure, StyleDefinition>>(
                        s => Prelude.Right<Failure, StyleDefinition>(s),
                        () => Failure.New("Unable to convert the legacy style, \"" + x.Name + "\" to a style definition."));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(ConvertToStyleDefinition), null, stopwatch, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Log.TraceLeave(nameof(ConvertToStyleDefinition), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { r });
            return r;
        }
    }
}
