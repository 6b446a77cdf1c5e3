namespace TorvoTor.PerfectIt.Core.Styles
{
    using System;
    using System.Collections.Generic;
    using DataTypes.Legacy.Extensions;
    using global::TorvoTor.DataTypes;
    using global::TorvoTor.Logging;
    using global::TorvoTor.Logging.NLog.Tracer.Adapters;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using Failure = global::TorvoTor.DataTypes.Failure;
    using LegacyStyle = global::TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;
    using StyleDefinition = global::TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;

    /// <summary>Upgrades styles from earlier versions of PerfectIt to understand the newer parameters.</summary>
    public static class StyleUpgrader
    {
        /// <summary>The logger for this class..</summary>
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleUpgrader));

        /// <summary>Upgrades the given styles, applying all the legacy and other transformations, and returning the new style.</summary>
        ///
        /// <param name="getStyles">The styles to transform.</param>
        /// <param name="legacyTransforms">The transforms to apply to the legacy style.</param>
        /// <param name="transforms">The transforms to apply to the new style.</param>
        ///
        /// <returns>The transformed styles.</returns>
        public static Either<Failure, IEnumerable<StyleDefinition>> Upgrade(
            Func<Either<Failure, IEnumerable<LegacyStyle>>> getStyles,
            IEnumerable<Func<LegacyStyle, Either<Failure, LegacyStyle>>> legacyTransforms,
            IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms)
        {
            // Parameters are supplied as a lambda, so the anonymous object is only built if
            // tracing needs it.
            using (logger.TraceIn(
                parameters: () => new
                {
                    getStyles,
                    legacyTransforms,
                    transforms
                }))
            {
                // If loading the styles fails, that Failure is returned as is and no transform
                // runs; otherwise the per-style results are sequenced, so the first Left among
                // converted or modern-transformed styles fails the whole result.
                return getStyles()
                    .Bind(styles => MergeTransforms(legacyTransforms, transforms, styles));
            }
        }

        ///<summary>Runs the given transforms against the given styles and merges the results.</summary>
        ///
        /// <param name="transforms">The transforms.</param>
        /// <param name="family">The transforms to apply to the new style.</param>
        /// <param name="styles">The styles to transform.</param>
        ///
        /// <returns>The merged styles.</returns>
        static Either<Failure, IEnumerable<StyleDefinition>> MergeTransforms(
            IEnumerable<Func<LegacyStyle, Either<Failure, LegacyStyle>>> transforms,
            IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> family,
            IEnumerable<LegacyStyle> styles) =>
            styles
            .Map(style => RunLegacyTransforms(transforms, style))
            .Map(x => ConvertToStyleDefinition(
                x.Match(
                    Right: y => y,
                    Left: y =>
                    {
                        // A failed legacy chain does not fail the upgrade: the error is logged and
                        // the style continues as an empty LegacyStyle, so the output keeps one
                        // entry per input style.
                        logger.Error(y.Message);
                        // The empty style still goes through conversion and the modern transforms,
                        // so it can still produce a Left there.
                        return new LegacyStyle();
                    })))
            .Map(x => x.Bind(y => RunTransforms(family, y)))
            .Sequence();

        /// <summary>
        /// Runs the given list of transformations against the given style.
        /// </summary>
        ///
        /// <param name="legacyTransforms">The transformations to run against the style.</param>
        /// <param name="style">    The style to be transformed.</param>
        ///
        /// <returns>The transformed style.</returns>
        public static Either<Failure, LegacyStyle> RunLegacyTransforms(IEnumerable<Func<LegacyStyle, Either<Failure, LegacyStyle>>> legacyTransforms, LegacyStyle style)
        {
            using (logger.TraceIn(parameters: () => new { legacyTransforms, style }))
            {
                // Transforms run in sequence order, each on the previous output; after the first
                // Left the rest are skipped and that Failure is returned. An empty sequence
                // returns the style unchanged as Right.
                return legacyTransforms.Fold(Right<Failure, LegacyStyle>(style), (x, y) => x.Bind(y));
            }
        }

        /// <summary>
        /// Runs the given list of transformations against the given style.
        /// </summary>
        ///
        /// <param name="transforms">The transformations to run against the style.</param>
        /// <param name="style">    The style to be transformed.</param>
        ///
        /// <returns>The transformed style.</returns>
        public static Either<Failure, StyleDefinition> RunTransforms(IEnumerable<Func<StyleDefinition, Either<Failure, StyleDefinition>>> transforms, StyleDefinition style)
        {
            using (logger.TraceIn(parameters: () => new { transforms, style }))
            {
                // Same short-circuit folding as the legacy chain: ordered, stopping at the first
                // Left, identity when there are no transforms.
                return transforms.Fold(Right<Failure, StyleDefinition>(style), (x, y) => x.Bind(y));
            }
        }

        /// <summary>
        /// Converts a legacy style to a modern style.
        /// </summary>
        ///
        /// <param name="style">The legacy style.</param>
        ///
        /// <returns>The modern style.</returns>
        public static Either<Failure, StyleDefinition> ConvertToStyleDefinition(LegacyStyle style)
        {
            using (logger.TraceIn(parameters: () => new { style }))
            {
                // When the converter gives no value, the result is a Left holding a
                // Mutated<StyleDefinition> failure rather than an exception.
                return StyleConverter.ToStyleDefinition(style)
                    .Match(Right<Failure, StyleDefinition>, () => new Mutated<StyleDefinition>());
            }
        }
    }
}
