/*
 * Works out which checks a style leaves on, and narrows check lists to that result.
 * GetChecksToIncludeFromStyle collects the fine-tunings from the style's rules and keeps those
 * that name an available check. It drops the ones set to that check's turn-off preference and adds
 * back available checks the style never mentions, except AutoFix and Cleanup. If the style is not
 * found, all available checks are used, and either way the result is sorted by each check's Order.
 * Both public methods trace their arguments, their result or exception, and their timing through
 * one shared logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class ChecksToIncludeHelper
    {
        /// <summary>
        /// One logger shared by both public methods for their enter and leave traces.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ChecksToIncludeHelper));

        public static List<CheckType> GetChecksToIncludeFromStyle(this IStyleReaderService styleService, StyleId currentStyle, IEnumerable<CheckType> availableChecks)
        {
            var _logParam = new[] { "styleService", "currentStyle", "availableChecks" };
            var _logParamValue = new object[] { styleService, currentStyle, availableChecks };
            Logger.TraceEnter(nameof(GetChecksToIncludeFromStyle), null, _logParam, _logParamValue);
            // This timestamp is passed to both leave calls, so the traced span covers the work
            // whether it succeeds or throws.
            var startTimestamp = Stopwatch.GetTimestamp();
            List<CheckType> result;
            try
            {
                // Bind flattens the fine-tunings of every rule into one list. When GetStyle yields
                // nothing, availableChecks pass through unfiltered but are still sorted by Order.
                result = styleService.GetStyle(currentStyle).Match(
                    x => GetChecksToMatchStyleRules(availableChecks, x.Rules.Bind(rule => rule.Item2.FineTuning).ToList()),
                    () => availableChecks
                ).OrderBy(x => x.Order).ToList();
            }
            catch (System.Exception _e)
            {
                var _logResult = _e;
                // The exception is traced as the result, and the bare throw rethrows it with its
                // original stack.
                Logger.TraceLeave(nameof(GetChecksToIncludeFromStyle), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "_e" }, new object[] { _logResult });
                throw;
            }
            Logger.TraceLeave(nameof(GetChecksToIncludeFromStyle), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        private static IEnumerable<CheckType> GetChecksToMatchStyleRules(IEnumerable<CheckType> availableChecks,
            List<StyleFineTuning> styleFineTunings)
        {
            // This is a lazy query, so each use below evaluates it again over the fine-tunings.
            var includeByRulesChecks = FindChecksToIncludeByFineTuning(styleFineTunings, availableChecks);
            // Example: available checks A, B, C and AutoFix with fine-tunings A=off, B=on and
            // D=on. The included fine-tunings are A and B, since D is not available. Except then
            // yields C and AutoFix, and the filter leaves only C.
            var excludeByRulesAndStylePreferenceChecks = FindChecksToExcludeByFineTuning(includeByRulesChecks, availableChecks)
                .Where(FilterStylesPreferenceException())
                .ToList();

            // Continuing the example, A is dropped as turned off and B is kept, giving B then C
            // before the caller sorts them. Two fine-tunings for the same check would each add it.
            return 
                includeByRulesChecks
                    .Where(ShouldIEnableCheck())
                    .Select(x => CheckTypes.GetByDisplayName(x.Key.Value))
                    .Somes()
                    .Concat(excludeByRulesAndStylePreferenceChecks);
        }

        /// <summary>
        /// This stops AutoFix and Cleanup being included with the checks that have no fine tuning.
        /// </summary>
        private static Func<CheckType, bool> FilterStylesPreferenceException()
        {
            return x => x != CheckTypes.AutoFix && x != CheckTypes.Cleanup;
        }

        private static IEnumerable<CheckType> FindChecksToExcludeByFineTuning(IEnumerable<StyleFineTuning> styles,
            IEnumerable<CheckType> checks)
        {
            var stylesOptions = styles
                .Select(x => CheckTypes.GetByDisplayName(x.Key.Value)).Somes();

            // Except returns distinct items, so a check listed twice in checks appears here once.
            return checks.Except(stylesOptions).ToList();
        }

        private static IEnumerable<StyleFineTuning> FindChecksToIncludeByFineTuning(List<StyleFineTuning> fineTunings,
            IEnumerable<CheckType> checks)
        {
            // A key whose display name matches no check type is left out instead of causing a
            // failure.
            return fineTunings.Where(
                x => CheckTypes.GetByDisplayName(x.Key.Value)
                    .Match(checkType => checks.Contains(checkType), () => false));
        }

        private static Func<StyleFineTuning, bool> ShouldIEnableCheck()
        {
            return x =>
            {
                var optionalCheckType = CheckTypes.GetByDisplayName(x.Key.Value);
                return optionalCheckType.Match(
                    checkType =>
                    {
                        var value = x.Value.Value;
                        // The turn-off preference is resolved from this check's own
                        // IncludeCheckPreferences, so its key can differ from one check to
                        // another.
                        var includePref = CheckPreferenceTypeExtensions.FromValue(checkType.IncludeCheckPreferences, TorvoTor.PerfectIt.Core.Checks.CheckResource.OnOffStylePreferencesSelector_TurnOffThisCheck).Value;
                        // A fine-tuning whose value equals the key of the check's turn-off
                        // preference (what the editor's checks-to-include tab stores) leaves the
                        // check out; any other value keeps it.
                        return value != includePref.Key.ToString();
                    },
                    () => true
                );
            };
        }

        public static List<CheckType> RemoveExcludedChecksFrom(List<CheckType> checksToInclude,
            List<CheckType> listOfChecks)
        {
            var _logParam = new[] { "checksToInclude", "listOfChecks" };
            var _logParamValue = new object[] { checksToInclude, listOfChecks };
            Logger.TraceEnter(nameof(RemoveExcludedChecksFrom), null, _logParam, _logParamValue);
            var startTimestamp = Stopwatch.GetTimestamp();
            List<CheckType> result;
            try
            {
                // The order and any duplicates of listOfChecks are kept. checksToInclude only
                // serves as a membership test, scanned once for each item.
                result = listOfChecks.Where(x => checksToInclude.Contains(x)).ToList();
            }
            catch (System.Exception _e)
            {
                var _logResult = _e;
                Logger.TraceLeave(nameof(RemoveExcludedChecksFrom), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "_e" }, new object[] { _logResult });
                throw;
            }
            Logger.TraceLeave(nameof(RemoveExcludedChecksFrom), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
