using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// Provides the ability to combine two style definitions and produce an output style definition that should be a superset of both.
    /// </summary>
    public static class StyleCustomOptionsCombiner
    {
        #region Private members

        //var instance of the tracer (logger) for this assembly
        private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(StyleCustomOptionsCombiner));
        #endregion
        
        #region Public methods
        /// <summary>
        /// Combines a root <see cref="StyleDefinition"/> with an additional <see cref="StyleDefinition"/> and returns a combined style.
        /// </summary>
        /// <param name="rootStyle"><see cref="StyleDefinition"/> that should provide the root definition for both styles</param>
        /// <param name="additionalStyle"><see cref="StyleDefinition"/> that should combine with the root style, providing any explicit values when in conflict with the root</param>
        /// <param name="combinedStyle"><see cref="StyleDefinition"/> that defines a contextual combined style, with any conflicting values already being combined</param>
        /// <returns>Either a <see cref="StyleDefinition"/> or a possible <see cref="Failure"/></returns>
        public static Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle,
            StyleDefinition additionalStyle, StyleDefinition combinedStyle)
        {
            // Parameter names and values are passed as parallel arrays, so both must list the
            // arguments in the same order.
            _logger.TraceEnter(null, null,
                new[]
                {
                    nameof(rootStyle), nameof(additionalStyle), nameof(combinedStyle),
                },
                new object[]
                {
                    rootStyle, additionalStyle, combinedStyle
                });
            // The timestamp is taken after the entry trace, so the elapsed time traced on leaving
            // excludes the cost of that entry logging.
            var startTime = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                //Don't allow match styles to continue
                if (rootStyle.Id == additionalStyle.Id)
                {
                    // Identical Ids are reported as a Failure value instead of an exception, so
                    // callers handle it through the Either result.
                    result = Failure.New("StyleCustomOptionsCombinerError:\tError combining custom options rules \r\n'" + rootStyle.Id + "' and '" + additionalStyle.Id + "'. " +
                                         "\r\nCan't compare a style to itself.");
                }
                else
                {
                    // effect the combination of the custom options for each check
                    result = CheckTypes.All.Fold(combinedStyle,
                                (style, check) => style.Combine(rootStyle, additionalStyle, check));
                }
            }
            catch (Exception e)
            {
                // The exception is traced with the elapsed time before being rethrown; "throw;"
                // keeps the original stack trace.
                _logger.TraceLeave(null, null, startTime, Stopwatch.GetTimestamp(),
                    new[] { "{@exception}" }, new object[] { e });
                throw;
            }

            // A null name is paired with the result, whether it is the Failure or the combined
            // style.
            _logger.TraceLeave(null, null, startTime, Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Effect the combination of the custom options for a given check type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="a"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private static StyleDefinition Combine(this StyleDefinition x, StyleDefinition y, StyleDefinition a,
            CheckType checkType)
        {
            //do the check once in case of multiple checks added to the same rule
            var rootOptions = PreferenceListExtensions.FindStyleRules(y, checkType.Id).CustomOptions;
            // Through the extension call in the public Combine, x is the style being built, y the
            // root style and a the additional style.
            var addOptions = PreferenceListExtensions.FindStyleRules(a, checkType.Id).CustomOptions;

            // if the custom options for this check type are the same, just add them to the output style definition
            if (rootOptions == addOptions)
            {
                // When both sets are equal there is nothing to reconcile, so the additional set is
                // added to the output as it is.
                return x.Add(checkType.Id, addOptions);
            }

            // otherwise, we need to go through them
            // by custom rule and combine options
            var combinedCustomOptions = CombinerHelpers.CombineRules(rootOptions, addOptions, checkType, CombineByRule);
            // Unequal sets are merged option by option through CombineByRule, and the result is
            // stored under this check's Id.
            return x.Add(checkType.Id, combinedCustomOptions);
        }

        /// <summary>
        /// Combine two custom option sets together by custom rule
        /// </summary>
        /// <param name="checkType"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static Lst<StyleCustomOption> CombineByRule(CheckType checkType, Lst<StyleCustomOption> x,
            Lst<StyleCustomOption> y)
        {
            // The fold starts from an empty list and visits only the options of x, so an empty x
            // yields an empty list whatever y holds. Each option is matched against y by key, and
            // its value is converted with FromKey for the check.
            return x.Fold(Lst<StyleCustomOption>.Empty, (rules, item) =>
                PreferenceListExtensions.AddChosenCustomOption(rules, checkType, item, y,
                    // full stop
                    List("DoNot Monitor/Max Characters", "DoNot Monitor/Max Digits", "DoNot Monitor/Negation"),
                    // match styles
                    a => StyleRuleComparer.MatchStyleCustomOptionsKeys(a, item),
                    ( ct, so) => CheckPreferenceTypeExtensions.FromKey(PreferenceListExtensions.GetPreferencesForCheckType(ct), so.Value)));
        }
        #endregion
    }
}
