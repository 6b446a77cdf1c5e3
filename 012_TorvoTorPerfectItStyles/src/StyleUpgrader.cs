/*
 * Upgrades stored styles by running chains of fallible transforms, where each step returns
 * Either<Failure, T>, and gathers the results into one list. The legacy overload applies the
 * legacy Style transforms in order, converts each style to a StyleDefinition, then applies the
 * definition transforms; the other overload runs only the definition transforms. Steps are chained
 * with Bind, so a Left stops every later step for that style. Sequence then turns the per-style
 * results into a single Either for the whole list.
 */
using System;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
    /// <summary>
    /// This class is used to upgrade existing styles to the latest version
    /// </summary>
    public static class StyleUpgrader
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleUpgrader));

        public static Either<Failure, IEnumerable<StyleDefinition>> Upgrade(
            Func<Either<Failure, IEnumerable<Style>>> getStyles,
            IEnumerable<Func<Style, Either<Failure, Style>>> legacyTransforms,
            IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            using (Logger.TraceEnterAndLeave(
                nameof(Upgrade),
                null,
                new[] { nameof(getStyles), nameof(legacyTransforms), nameof(transforms) },
                getStyles,
                legacyTransforms,
                transforms))
            {
                // getStyles is called once, inside the trace scope; if it returns a Left, that
                // Left is returned as is and no transform runs.
                var styles = getStyles();
                // Each style goes through its own pipeline, and Sequence gives a Left if any style
                // failed, otherwise a Right of all definitions in order; for example, if the
                // second of three styles fails conversion, the whole upgrade returns that Failure.
                return styles
                    .Bind(
                        x =>
                            x.Map(style => RunLegacyTransforms(legacyTransforms, style))
                                .Map(style => style.Bind(ConvertToStyleDefinition))
                                .Map(
                                    definition => definition.Bind(
                                        y => RunTransforms(transforms, y)))
                                .Sequence());
            }
        }

        public static Either<Failure, IEnumerable<StyleDefinition>> Upgrade(
            Func<Either<Failure, IEnumerable<StyleDefinition>>> getStyles,
            IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            using (Logger.TraceEnterAndLeave(
                nameof(Upgrade),
                null,
                new[] { nameof(getStyles), nameof(transforms) },
                getStyles,
                transforms))
            {
                var styles = getStyles();
                // The input here is already StyleDefinition, so there is no legacy pass or
                // conversion before the transforms.
                return styles
                    .Bind(
                        x => x.Map(y => RunTransforms(transforms, y))
                            .Sequence());
            }
        }

        public static Either<Failure, Style> RunLegacyTransforms(
            IEnumerable<Func<Style, Either<Failure, Style>>> legacyTransforms,
            Style style)
        {
            using (Logger.TraceEnterAndLeave(
                nameof(RunLegacyTransforms),
                null,
                new[] { nameof(legacyTransforms), nameof(style) },
                legacyTransforms,
                style))
            {
                // The fold starts from Right(style) and binds each transform in enumeration order,
                // so an empty list returns the style unchanged; with transforms A then B, a Left
                // from A passes through Bind untouched and B is never called.
                return legacyTransforms.Fold<Either<Failure, Style>, Func<Style, Either<Failure, Style>>>(
                    Right<Failure, Style>(style), (x, y) => x.Bind(y));
            }
        }

        public static Either<Failure, StyleDefinition> RunTransforms(
            IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms,
            StyleDefinition style)
        {
            using (Logger.TraceEnterAndLeave(
                nameof(RunTransforms),
                null,
                new[] { nameof(transforms), nameof(style) },
                transforms,
                style))
            {
                // Works like the legacy fold: an empty list gives Right(style), and the first Left
                // ends the chain.
                return transforms.Fold(Right<Failure, StyleDefinition>(style), (x, y) => x.Bind(y));
            }
        }

        public static Either<Failure, StyleDefinition> ConvertToStyleDefinition(Style style)
        {
            using (Logger.TraceEnterAndLeave(nameof(ConvertToStyleDefinition), null, nameof(style), style))
            {
                // When the conversion yields no value, the result becomes a Left naming the style,
                // so callers can tell which style could not be upgraded.
                var definition = style.ToStyleDefinition();
                return definition.Match<Either<Failure, StyleDefinition>>(
                    Right<Failure, StyleDefinition>,
                    () => Failure.New($"Failed to upgrade style {style.Name}"));
            }
        }
    }
}
