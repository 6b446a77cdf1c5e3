/*
 * Makes sure a style's abbreviations-without-definitions check carries the figure-title option. If
 * an option with that key already exists, the style is left as it is; otherwise one is added, set
 * to the first figure-title preference. The whole step is wrapped in enter and leave tracing, with
 * the timing taken from Stopwatch timestamps. An exception is traced together with the exception
 * object and then rethrown.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Transforms
{
    /// <summary>
    /// Adds the Include Abbreviations in Table Box Figure Titles final text option to the specified style. If one exists
    /// then nothing will happen.
    /// </summary>
    public static class IncludeSkipAbbreviationsInTableBoxFigureTitlesTransform
    {
        private static readonly CheckOptionTypeKey _abbreviationsWithoutDefinitionsKey;
        private static LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(IncludeSkipAbbreviationsInTableBoxFigureTitlesTransform));

        /// <summary>
        /// Runs once, before the type is first used, so every call shares the same resolved key.
        /// </summary>
        static IncludeSkipAbbreviationsInTableBoxFigureTitlesTransform()
        {
            // The option whose preferences this step sets; both the lookup and the added option use its key.
            _abbreviationsWithoutDefinitionsKey = CheckOptionTypes.AbbrevWithoutDefinitionsStyleOptions
                .FirstOrDefault(m => m.Value == "AbbrevWithoutDefinitionsInFigureTitles").Key;
        }

        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            _logger.TraceEnter(nameof(Transform), null, new[] { "style" }, new object[] { style });
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                var checkType = CheckTypes.AbbrevWithoutDefinitions.Id;
                var styleRules = style.Rules.Find(checkType);

                // Missing rules for the check count as an empty option list, so a style without
                // that check goes to the adding branch.
                var found = styleRules.IfNone(StyleRules.Empty).Options.IncludesAbbreviationsWithoutDefinitions();

                if (found)
                {
                    result = style;
                }
                else
                {
                    // Only the first entry of the preference collection is used. First throws if
                    // the collection is empty, and that exception reaches the catch below.
                    var abbreviationsWithoutDefinitionPreferenceKey = CheckPreferenceTypes
                        .AbbrevWithoutDefinitionsInFigureTitlesStylePreferences.First().Value.Key;

                    result = style.AddOrUpdateOption(checkType,
                        StyleOption
                            .Empty
                            .With(_abbreviationsWithoutDefinitionsKey,
                             abbreviationsWithoutDefinitionPreferenceKey, null, null, null, null, null, StyleUniqueId.New()));
                }
            }
            catch (System.Exception ex)
            {
                // Tracing here, before rethrowing, means a failed call still records its leave
                // entry and timing; a bare throw keeps the original stack trace.
                _logger.TraceLeave(nameof(Transform), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[]
                                              { "ex" }, new object[] { ex });
                throw;
            }

            // The success trace passes a single null name alongside the result.
            _logger.TraceLeave(nameof(Transform), null, start, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        private static bool IncludesAbbreviationsWithoutDefinitions(this Lst<StyleOption> modelOptions)
        {
            return modelOptions.Any(s=>s.Key == _abbreviationsWithoutDefinitionsKey);
        }
    }
}
