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

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// Provides the ability to combine two style definitions and produce an output style definition that should be a superset of both.
    /// </summary>
    public static class StyleFineTuningsCombiner
    {
        #region Private members

        //var instance of the tracer (logger) for this assembly
        private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(StyleFineTuningsCombiner));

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
            StyleDefinition additionalStyle,
            StyleDefinition combinedStyle)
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
                }
            );
            // The timestamp is taken after the entry trace, so entry logging is not counted in the
            // traced elapsed time.
            var startTime = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                //Don't allow match styles to continue
                if (rootStyle.Id == additionalStyle.Id)
                {
                    // Identical Ids yield a Failure value rather than an exception; the fold over
                    // the checks never runs.
                    result = Failure.New("StyleFineTuningsCombinerError:\tError combining fine tuning rules \r\n'" + rootStyle.Id + "' and '" + additionalStyle.Id + "'. " +
                                         "\r\nCan't compare a style to itself.");
                }
                else
                {
                    // effect the combination of the fine tuning rules for each check
                    result = CheckTypes.All.Fold(combinedStyle,
                            (style, check) => style.Combine(rootStyle, additionalStyle, check));
                }
            }
            catch (Exception e)
            {
                // The exception is traced with its elapsed time and then rethrown unchanged,
                // keeping the stack trace.
                _logger.TraceLeave(null, null, startTime, Stopwatch.GetTimestamp(),
                    new[] { "{@exception}" }, new object[] { e });
                throw;
            }

            // The traced result is either the Failure or the style folded over every check in
            // CheckTypes.All.
            _logger.TraceLeave(null, null, startTime, Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Combine fine tuning rules from each additional style defintion into the combined style.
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
            var rootOptions = PreferenceListExtensions.FindStyleRules(y, checkType.Id).FineTuning;
            // As called from the public Combine, x is the output style being built, y the root
            // style and a the additional style.
            var addOptions = PreferenceListExtensions.FindStyleRules(a, checkType.Id).FineTuning;

            // if the fine tuning for this check type is the same, just add them to the output style definition
            if (rootOptions == addOptions)
            {
                // Equal fine tuning sets need no merging, so the additional set is added to the
                // output directly.
                return x.Add(checkType.Id, addOptions);
            }

            // otherwise, we need to go through them
            // by each fine tuning rule and combine rules         
            var combinedFineTuningRules = CombinerHelpers.CombineRules(rootOptions, addOptions, checkType, CombineByRule);
            // Unequal sets are merged rule by rule through CombineByRule, and the result is stored
            // under this check's Id.
            return x.Add(checkType.Id, combinedFineTuningRules);
        }

        /// <summary>
        /// Combine two fine tuning rule sets together by fine tuning rule
        /// </summary>
        /// <param name="checkType"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static Lst<StyleFineTuning> CombineByRule(CheckType checkType, Lst<StyleFineTuning> x,
            Lst<StyleFineTuning> y)
        {
            // Only the rules of x drive the fold, each matched against y by fine tuning key, so an
            // empty x gives an empty list.
            return x.Fold(List.empty<StyleFineTuning>(), (rules, item) =>
                PreferenceListExtensions.AddChosenRuleIfFound(rules, item, y,
                    a => StyleRuleComparer.MatchStyleFineTuning(a, item)));
        }
        #endregion
    }
}
