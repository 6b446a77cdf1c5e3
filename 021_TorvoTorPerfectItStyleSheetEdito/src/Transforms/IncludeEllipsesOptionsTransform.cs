/*
 * Makes sure a style's ellipses rules include the option keyed to the "EllipsesInUse" option type.
 * A static constructor resolves that key, and Transform adds the option when it is missing, using
 * the first ellipses preference as its value. The work is wrapped in enter and leave tracing, and
 * exceptions are traced and rethrown.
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
    /// Adds the Include Ellipses final text option to the specified style. If one exists
    /// then nothing will happen.
    /// </summary>
    public static class IncludeEllipsesOptionsTransform
    {
        private static readonly CheckOptionTypeKey _ellipsesKey;
        private static LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(IncludeEllipsesOptionsTransform));

        static IncludeEllipsesOptionsTransform()
        {
            // Resolved once per app domain: the option whose preferences this step sets.
            _ellipsesKey = CheckOptionTypes.EllipsesStyleOptions.FirstOrDefault(m => m.Value == "EllipsesInUse").Key;
        }

        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            _logger.TraceEnter(nameof(Transform), null, new[] { "style" }, new object[] { style });
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                var checkType = TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id;
                var styleRules = style.Rules.Find(checkType);

                // A style with no ellipses rules is checked against StyleRules.Empty, so it counts
                // as lacking the option and gets one added.
                var found = styleRules.IfNone(StyleRules.Empty).Options.IncludesEllipses();

                if (found)
                {
                    result = style;
                }
                else
                {
                    style = style.RemoveOption(checkType, StyleOption.Empty);
                    // The first entry of EllipsesPreferences becomes the default preference for
                    // the new option.
                    var ellipsesPreference = CheckPreferenceTypes.EllipsesPreferences.First().Value;
                    var key = ellipsesPreference.Key;

                    result = style.AddOrUpdateOption(checkType,
                        StyleOption.Empty.With(_ellipsesKey, key, null, null, null, null, null, StyleUniqueId.New()));
                }
            }
            catch (System.Exception ex)
            {
                // The exception is traced, then rethrown with a bare throw, which keeps its
                // original stack trace.
                _logger.TraceLeave(nameof(Transform), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[]
                                              { "ex" }, new object[] { ex });
                throw;
            }

            _logger.TraceLeave(nameof(Transform), null, start, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Matches on key alone, so an existing option with any preference value counts as present
        /// and is left as it is.
        /// </summary>
        private static bool IncludesEllipses(this Lst<StyleOption> modelOptions)
        {
            return modelOptions.Any(s => s.Key == _ellipsesKey);
        }
    }
}
