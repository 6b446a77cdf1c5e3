using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.Linq;

namespace PerfectIt.PowerPoint.Helpers.UI
{
    /// <summary>
    ///  Helpers for the Processing Step Through service
    /// </summary>
    public static class ProcessingStepperServiceHelper
    {
        /// <summary>
        ///  Gets the first and next check when the processing starts.
        /// </summary>
        /// <param name="availableChecks">The available checks.</param>
        /// <param name="selectedChecks">The selected checks.</param>
        /// <param name="styleId">The style identifier.</param>
        public static (CheckType firstCheck, CheckType nextCheck) GetFirstAndNextCheckForStart(
            Lst<CheckType> availableChecks,
            Lst<CheckType> selectedChecks,
            Option<StyleId> styleId) =>
                GetCurrentAndNextCheck(
                    availableChecks,
                    selectedChecks,
                        // first check in list
                    list => list.FirstOrDefault(),
                    styleId);

        /// <summary>
        /// Jumps to next processed check with criteria of next in list list can not be null, UI handles this. 
        /// </summary>
        /// <param name="availableChecks">The available checks.</param>
        /// <param name="selectedChecks">The selected checks.</param>
        /// <param name="currentCheck">The current check.</param>
        /// <param name="styleId">The style identifier.</param>
        /// <returns>A <see cref="CheckType"/> tuple.</returns>
        public static (CheckType currentCheck, CheckType nextCheck) GetNextCurrentAndNextCheckForJumpToNext(
            Lst<CheckType> availableChecks,
            Lst<CheckType> selectedChecks,
            CheckType currentCheck,
            Option<StyleId> styleId) =>
                GetCurrentAndNextCheck(
                    availableChecks,
                    selectedChecks,
                        // next check in list as we just processed current check
                    list => NextCheck(list, currentCheck),
                    styleId);

        /// <summary>
        ///  Gets the next check for repeat, when processing selection is repeated.
        /// </summary>
        /// <param name="availableChecks">The available checks.</param>
        /// <param name="selectedChecks">The selected checks.</param>
        /// <param name="currentCheck">The current check.</param>
        /// <param name="styleId">The style identifier.</param>
        public static (CheckType firstCheck, CheckType nextCheck) GetNextCheckForRepeat(
            Lst<CheckType> availableChecks,
            Lst<CheckType> selectedChecks,
            CheckType currentCheck,
            Option<StyleId> styleId) =>
                GetCurrentAndNextCheck(
                    availableChecks,
                    selectedChecks,
                        // current check in list as we are repeating current check
                    list => currentCheck,
                    styleId);

        /// <summary>
        ///  Gets the current check with the given function and the check after it from the user selected checks.
        ///  For consistency styles, unsuitable checks are left out.
        /// </summary>
        /// <param name="availableChecks">The available checks.</param>
        /// <param name="selectedChecks">The selected checks.</param>
        /// <param name="currentCheckFunc">Picks the current check from the list.</param>
        /// <param name="styleId">The style identifier.</param>
        /// <returns>A check type tuple.</returns>
        public static (CheckType currentCheck, CheckType nextCheck) GetCurrentAndNextCheck(
            Lst<CheckType> availableChecks,
            Lst<CheckType> selectedChecks,
            Func<Lst<CheckType>, CheckType> currentCheckFunc,
            Option<StyleId> styleId)
        {
            // A style counts as consistency-only when its name contains the phrase, with
            // case-sensitive ordinal matching. A None style, or any other name, keeps every check.
            return styleId.Case switch
            {
                StyleId styleIdCase when styleIdCase.Name.Contains("Check Consistency") =>
                    GetCurrentAndNextCheckImpl(availableChecks.Filter(RemoveUnsuitableChecks),
                        selectedChecks.Filter(RemoveUnsuitableChecks),
                        currentCheckFunc),
                _ => GetCurrentAndNextCheckImpl(availableChecks, selectedChecks, currentCheckFunc)
            };
        }

        /// <summary>
        /// Used as a filter predicate, so true keeps a check. These four are dropped from both
        /// available and selected lists before intersecting.
        /// </summary>
        private static bool RemoveUnsuitableChecks(CheckType arg) =>
            arg != CheckTypes.WarningWords
            && arg != CheckTypes.PreferredSpelling
            && arg != CheckTypes.Wildcards
            && arg != CheckTypes.ConfusedWords;

        /// <summary>
        /// Every entry point goes through here, so current and next always come from the same
        /// filtered intersection in the user's selection order.
        /// </summary>
        private static (CheckType currentCheck, CheckType nextCheck) GetCurrentAndNextCheckImpl(
            Lst<CheckType> availableChecks,
            Lst<CheckType> selectedChecks,
            Func<Lst<CheckType>, CheckType> currentCheckFunc)
        {
            // Built before currentCheckFunc runs, so the picker only sees checks that are both
            // selected and available.
            Lst<CheckType> userSelectedChecksList = GetUserSelectedChecksFromAvailableChecks(availableChecks, selectedChecks);
            // The repeat picker ignores the list, so a current check missing from the filtered
            // list still comes back. Its next check is then Empty.
            CheckType currentCheck = currentCheckFunc(userSelectedChecksList);
            // Example: with selection [A, B, C] and C unavailable, the list is [A, B]; current A
            // gives next B, and current B gives Empty.
            CheckType nextCheck = userSelectedChecksList.NextCheck(currentCheck);
            return (currentCheck, nextCheck);
        }

        /// <summary>
        /// Gets the checks subset you are allowed to process from the available checks based on what is actually selected by the user.
        /// </summary>
        /// <param name="availableChecksList">The available checks list.</param>
        /// <param name="userSelectedChecksList">The user selected checks list.</param>
        /// <returns>A intersection subset i.e. if not available or not in selected list it is not in the returned selection</returns>
        public static Lst<CheckType> GetUserSelectedChecksFromAvailableChecks(
            Lst<CheckType> availableChecksList,
            Lst<CheckType> userSelectedChecksList)
        {
            // Keeps the user's selection order and any duplicates, and ignores the available
            // list's order. Contains scans the whole list, so the cost grows with the product of
            // the two lengths.
            return userSelectedChecksList
                .Where(x => availableChecksList.Contains(x))
                .Freeze();
        }

        /// <summary>
        /// Gets the next check in the processing selection list.
        /// Returns <see cref="CheckType.Empty"/> if there is no check after the current check.
        /// </summary>
        /// <param name="checks">The checks.</param>
        /// <param name="currentCheck">The current check.</param>
        /// <returns>
        ///   The check that follows the current check in <c>Processing Selection</c>.
        /// </returns>
        public static CheckType NextCheck(this Lst<CheckType> checks, CheckType currentCheck)
        {
            // Example: [A, B, C] with B gives C; with C, or a check not in the list, it gives
            // Empty. A duplicate current check resolves against its first occurrence.
            return checks
                .SkipWhile(z => z != currentCheck)
                .Skip(1)
                .DefaultIfEmpty(CheckType.Empty)
                .FirstOrDefault();
        }

        /// <summary>
        /// Gets the previous check in the processing selection list. 
        /// Returns <see cref="CheckType.Empty"/> if there is no check before the current check.
        /// </summary>
        /// <param name="checks">The checks.</param>
        /// <param name="currentCheck">The current check.</param>
        /// <returns>
        ///   The check that precedes the current check in <c>Processing Selection</c>.
        /// </returns>
        public static CheckType PreviousCheck(this Lst<CheckType> checks, CheckType currentCheck)
        {
            // Example: [A, B, C] with B gives A; with A it gives Empty. A check not in the list
            // gives the last item, since TakeWhile keeps everything.
            return checks
                .TakeWhile(z => z != currentCheck)
                .DefaultIfEmpty(CheckType.Empty)
                .LastOrDefault();
        }
    }
}
