/*
 * Fills in missing fine-tuning values across every rule of a style. Each fine-tuning entry whose
 * value is null or empty gets a value built from its own instructions text, and entries that
 * already have a value pass through unchanged. Entry and exit are traced with timing.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    public static class FineTuningMissingValueTransforms
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(FineTuningMissingValueTransforms));

        /// <summary>
        /// Ensure that the value for fine tuning is set, using the instructions where the value is missing.
        /// </summary>
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            logger.TraceEnter(nameof(Transform), style);
            var startTimestamp = Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> result;
            try
            {
                // Rebuilds the rules map key by key: keys stay the same, and only each rule's
                // fine-tuning list changes. The rebuilt style becomes a Right through implicit
                // conversion.
                result = (style.With(
                    Rules: style.Rules
                        .Map((x, y) =>
                        {
                            return y.With(
                                FineTuning: y.FineTuning.Map(x =>
                                {
                                    // Entries that already hold text are returned unchanged, so a
                                    // second run produces the same result.
                                    if (!string.IsNullOrEmpty(x.Value.Value))
                                    {
                                        return x;
                                    }

                                    return x.With(Value: StyleFineTuningValue.New(x.Instructions.Value));
                                })
                            );
                        })
                        .ToMap()
                ));
            }
            catch (Exception e)
            {
                // Exceptions are traced and then rethrown, so this method never returns a Left.
                logger.TraceLeave(nameof(Transform), startTimestamp, e);
                throw;
            }

            logger.TraceLeave(nameof(Transform), startTimestamp, result);
            return result;
        }
    }
}
