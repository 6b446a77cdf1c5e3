/*
 * Builds a combined style by visiting every check type and storing, under that check's id, either
 * the option list the two styles share or a key-based difference of their option lists. Two input
 * styles supply the options, and the third style is the starting point; the style returned for
 * each check type feeds the next. Entry and exit are traced with timings, and a thrown exception
 * is traced before being rethrown.
 */
using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// This class combines simple options together.
    /// </summary>
    public static class SimpleOptionsCombiner
    {
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(SimpleOptionsCombiner));

        /// <summary>
        /// Combines the specified root style, additional style, combined standard options and combined advanced options together.
        /// </summary>
        /// <param name="rootStyle">The root style.</param>
        /// <param name="additionalStyle">The additional style.</param>
        /// <param name="combinedStyle">Style combining the options together.</param>
        public static Either<Failure, StyleDefinition> Combine(
            StyleDefinition rootStyle,
            StyleDefinition additionalStyle,
            StyleDefinition combinedStyle)
        {

            Logger.TraceEnter(@"TorvoTor.PerfectIt.Styles.Combiners.SimpleOptionsCombiner.Combine", null, new[] { @"rootStyle", @"additionalStyle", @"combinedStyle" }, new object[] { rootStyle, additionalStyle, combinedStyle });
            // The raw timestamp taken here is passed to both TraceLeave calls, so the logged
            // duration covers the whole combine, including the failure path.
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;

            try
            {
                // Identical ids short-circuit to the failure case, so no check type is visited and
                // combinedStyle is not returned.
                if (rootStyle.Id == additionalStyle.Id)
                {
                    result = Failure.New(@"Style 1 and Style 2 are the same");
                }
                else
                {
                    // Fold threads the style through: the value Add returns for one check type is
                    // the style handed to the next, and the last one becomes the successful
                    // result.
                    result = CheckTypes
                    .All
                    .Fold(combinedStyle,
                          (style, checkType) =>
                        {
                            var rootOptions = PreferenceListExtensions.FindStyleRules(rootStyle, checkType.Id).Options;
                            var additionalOptions = PreferenceListExtensions.FindStyleRules(additionalStyle, checkType.Id).Options;

                            // When both lists compare equal, the additional list is stored as is
                            // and no key comparison is done.
                            if (rootOptions == additionalOptions)
                            {
                                // same  
                                return
                                    style.Add(checkType.Id,
                                           additionalOptions);
                            }
                            else
                            {
                                // The lambda keeps each option from options whose key matches no
                                // option in otherOptions; for example, keys A and B compared
                                // against B and C leave a list holding only A.
                                var mergedOptions = ListMergeExtensions.Except(
                                    rootOptions,
                                    additionalOptions,
                                    checkType,
                                    (check, options, otherOptions) =>
                                        options.Fold(
                                            Lst<StyleOption>.Empty,
                                            (merged, option) =>
                                            {
                                                var exists = otherOptions.Exists(
                                                    candidate =>
                                                        StyleRuleComparer
                                                            .MatchStyleOptionKeys(candidate, option));

                                                // Matched options are dropped and unmatched ones are
                                                // appended, so the kept options retain their
                                                // original order.
                                                return exists ? merged : merged.Add(option);
                                            }));
                                return
                                    style.Add(checkType.Id,
                                           mergedOptions);
                            }
                        });
                }
            }
            catch (Exception exception)
            {
                // Failures returned as values never reach this handler; only thrown exceptions do,
                // and the bare throw below rethrows with the original stack.
                Logger.TraceLeave(@"TorvoTor.PerfectIt.Styles.Combiners.SimpleOptionsCombiner.Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { @"exception" }, new object[] { exception });
                throw;
            }

            Logger.TraceLeave(@"TorvoTor.PerfectIt.Styles.Combiners.SimpleOptionsCombiner.Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
