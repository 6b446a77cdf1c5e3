/*
 * Works out which checks a style enables. Fine-tuning entries from the style's rules decide the
 * checks they name. Available checks that no entry names are kept, except AutoFix and Cleanup. The
 * result is sorted by Order, and a style that cannot be found leaves every available check
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

namespace PerfectIt.Helpers
{
    public static class ChecksToIncludeHelper
    {
        public static List<CheckType> GetChecksToIncludeFromStyle(
            IStyleService styleService,
            StyleId currentStyle,
            List<CheckType> availableChecks)
        {
            // Rules are flattened into one list of fine-tunings; a missing style falls back to
            // availableChecks unchanged, still sorted by Order.
            return styleService
                .GetStyle(currentStyle)
                .Match<IEnumerable<CheckType>>(
                    style =>
                        ChecksToInclude(
                            availableChecks,
                            new List<StyleFineTuning>(style.Rules.Bind(r => r.Item2.FineTuning))),
                    () => availableChecks)
                .OrderBy(e => e.Order)
                .ToList();
        }

        static IEnumerable<CheckType> ChecksToInclude(
            List<CheckType> availableChecks,
            List<StyleFineTuning> fineTuning)
        {
            // Returns the fine-tunings whose display name resolves to one of the available checks,
            // so entries for unknown or unavailable checks are ignored.
            var availableFineTuning = ChecksToRemove(fineTuning, availableChecks);

            var checksNotInFineTuning = ChecksNotInIt(availableFineTuning, availableChecks)
                .Where(IsNotAutoFixOrCleanup())
                .ToList();

            // A named check stays only if its fine-tuning value differs from the key chosen for
            // its include preferences; the unnamed checks are appended after it.
            return availableFineTuning
                .Where(IsFineTuningNotExcluded())
                .Select(e => CheckTypes.GetByDisplayName(e.Key.Value))
                .Somes()
                .Concat(checksNotInFineTuning);
        }

        static Func<CheckType, bool> IsNotAutoFixOrCleanup()
        {
            return e => e != CheckTypes.AutoFix && e != CheckTypes.Cleanup;
        }

        static IEnumerable<CheckType> ChecksNotInIt(IEnumerable<StyleFineTuning> fineTunings, IEnumerable<CheckType> currentChecks)
        {
            var checksInFineTuning = fineTunings
                .Select(e => CheckTypes.GetByDisplayName(e.Key.Value))
                .Somes();
            // Except compares check instances, so a fine-tuning whose name does not resolve
            // removes nothing.
            return currentChecks.Except(checksInFineTuning).ToList();
        }

        static IEnumerable<StyleFineTuning> ChecksToRemove(
            List<StyleFineTuning> fineTunings,
            List<CheckType> makeSureToInclude)
        {
            var checksToExclude = fineTunings
                .Where(e => CheckTypes.GetByDisplayName(e.Key.Value).IsSome)
                .Where(e => CheckTypes.GetByDisplayName(e.Key.Value).Match(t => makeSureToInclude.Contains(t), () => false));
            return checksToExclude;
        }

        /// <summary>
        /// Unresolvable keys count as not excluded; the comparison is between the stored value
        /// string and the preference key's text.
        /// </summary>
        static Func<StyleFineTuning, bool> IsFineTuningNotExcluded() =>
            e => CheckTypes.GetByDisplayName(e.Key.Value)
                .Match(
                    t => e.Value.Value != CheckPreferenceTypeExtensions
                        .FromValue(t.IncludeCheckPreferences, ResourceStrings.GetString(384363969))
                        .Value.Key.ToString(),
                    () => true);

        public static List<CheckType>
            RemoveExcludedChecksFrom(List<CheckType> checksToInclude, List<CheckType> listOfChecks)
        {
            // Keeps the order and duplicates of listOfChecks, dropping any item not in
            // checksToInclude.
            return listOfChecks.Where(e => checksToInclude.Contains(e)).ToList();
        }
    }
}
