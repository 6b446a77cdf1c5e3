/*
 * Adds an option under EnableCheckOptionKey to the style's rule for the two-forms abbreviation
 * check, but only when that rule has no option with that key yet. A missing rule is treated as an
 * empty one, so it also gets the option. The option's value is the key of the first entry in the
 * figure-titles preference list, and each added option gets a fresh id from StyleUniqueId.New().
 * The logger traces entry and exit with elapsed timestamps, and on an exception it traces that
 * exception before rethrowing.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Transforms
{
    public static class IncludeSkipAbbreviationsInTwoFormsInTableBoxFigureTitlesTransform
    {
        /// <summary>
        /// Resolved once when the class loads: the option whose preferences this step sets.
        /// </summary>
        private static readonly CheckOptionTypeKey EnableCheckOptionKey = CheckOptionTypes.AbbrevInTwoFormsStyleOptions
            .FirstOrDefault(m => m.Value == "AbbrevWithoutDefinitionsInFigureTitles")
            .Key;

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(IncludeSkipAbbreviationsInTwoFormsInTableBoxFigureTitlesTransform));

        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            logger.TraceEnter(nameof(Transform), null, new[] { nameof(style) }, new object[] { style });
            var enterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                var checkType = CheckTypes.AbbrevInTwoForms.Id;

                // The rule is looked up by the two-forms check id, which is also the id that
                // AddOrUpdateOption receives below, so the check and the write go to the same
                // rule.
                var existingStyleRules = style.Rules.Find(checkType);
                //Do not overwrite existing style rule if the style has relevant check options.
                if (existingStyleRules.IfNone(StyleRules.Empty).Options.HasKey())
                {
                    result = style;
                }
                else
                {
                    // An empty preference list makes First() throw, and that exception leaves
                    // through the catch below.
                    var tableCheckSkipAbbrevsTag = CheckPreferenceTypes.AbbrevInTwoFormsFigureTitlesStylePreferences.First().Value.Key;
                    result = style.AddOrUpdateOption(checkType,
                            StyleOption.Empty.With(Key: EnableCheckOptionKey,
                                                   Value: tableCheckSkipAbbrevsTag,
                                                   UniqueId: StyleUniqueId.New()));
                }
            }
            catch (System.Exception e)
            {
                // The exit trace records the exception in place of a result, and the bare throw
                // keeps the original stack trace.
                logger.TraceLeave(nameof(Transform), null, enterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
                throw;
            }
            logger.TraceLeave(nameof(Transform), null, enterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// This is true if any option in the list has the option key, so duplicates do not change
        /// the outcome.
        /// </summary>
        private static bool HasKey(this Lst<StyleOption> m)
            => m.Any(s => s.Key == EnableCheckOptionKey);
    }
}
