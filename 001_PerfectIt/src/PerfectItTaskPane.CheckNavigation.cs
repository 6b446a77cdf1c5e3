// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System.Linq;
using System.Threading.Tasks;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Models;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// Skipping follows the current direction of navigation: forward to the next check while
        /// this is true, back to the previous one otherwise.
        /// </summary>
        private bool NextCheck = true;

        /// <summary>
        /// The index of the result on screen, kept in the model.
        /// </summary>
        private int PointInFunctionOnScreen => Model.PointInFunctionOnScreen;

        /// <summary>
        /// Prepares the result controls before a result is shown: the match checkboxes are cleared
        /// and hidden and the extra lists emptied, so FillInExtraMainMatchesList and
        /// FillInExtraReverseMatchesList fill them for the row shown only. With the flash model on,
        /// the pane is redrawn at once.
        /// </summary>
        private void PrepareForDisplayingResults(bool flashModel)
        {
            TaskListContainer.MainShowExtraMatchesCheckbox.Checked = false;
            TaskListContainer.ReverseShowExtraMatchesCheckbox.Checked = false;
            TaskListContainer.MainShowExtraMatchesCheckbox.Hide();
            TaskListContainer.ReverseShowExtraMatchesCheckbox.Hide();

            TaskListContainer.ExtraMainMatchListbox.Items.Clear();
            TaskListContainer.ExtraReverseMatchListbox.Items.Clear();

            if (flashModel) Refresh();
        }

        /// <summary>
        /// The result on screen was filtered out: its count goes to zero, so the display loops
        /// pass over it, and its texts are cleared.
        /// </summary>
        private Task ResultRemoved()
        {
            Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0] = 0;

            ClearTextBoxes();
            return Task.CompletedTask;
        }

        /// <summary>
        /// "Show unused only": the list on top is shown when the option is off, or when it is on
        /// and the result on screen has no count.
        /// </summary>
        private void DisplayIfUnusedOnlyForResultsAndCounts()
        {
            var display = !Model.chkUnusedOnly ||
                          Model.GetCurrentCheckDataModel().arrResultsCount.ElementAtOrDefault(Model.PointInFunctionOnScreen, 0) == 0;

            var (listbox, _, _, _, _) = NameOfTopListbox();
            listbox.Visible = display;
        }

        /// <summary>
        /// Clears the texts that show a result, when there is none to show.
        /// </summary>
        private void ClearTextBoxes()
        {
            TaskListContainer.ext_ucMainError.Text = string.Empty;
            TaskListContainer.ucConsistent.ucAlternateExpressions.Found = string.Empty;
            TaskListContainer.ext_ucMainMatch.Text = string.Empty;
            TaskListContainer.ext_ucReverseMatch.Text = string.Empty;
        }

        /// <summary>
        /// Marks the first location of the result with the pane's bookmark, taking the range from
        /// the data kept for the check.
        /// </summary>
        private void BookmarkFromCache(CheckType checkType, int pointInFunctionOnScreen)
        {
            if (!Model.CheckData.TryGetValue(checkType.Id, out var checkData)) return;

            var range = checkData.arrMainMatches.ElementAtOrDefault(pointInFunctionOnScreen, 0);
            if (range != null)
            {
                Model.docTesting.Bookmarks.Add(AppConstants.BOOKMARK_NAME, range.VSTOObject);
            }
        }

        /// <summary>
        /// Only styles the style service can still supply are offered.
        /// </summary>
        private bool FilterDonationStyles(StyleId styleId) => StyleService.GetStyle(styleId).IsSome;

        /// <summary>
        /// Called when the additional tasks list box is clicked: the chosen task's description is
        /// shown.
        /// </summary>
        private void AdditionalTasksListboxClicked() => ShowDescription();

        /// <summary>
        /// Keyboard shortcuts act only while the focus is inside the task pane.
        /// </summary>
        private bool DisableKeyboardShortcutOutsideTaskPane() => !ContainsFocus;

        /// <summary>
        /// Hides the navigation buttons while a check runs again; ReExecuteCurrentCheck shows them
        /// again once it has run (MakeScreen, with a view of its own).
        /// </summary>
        private void HideNavigationButtons() => ErrorNavigation.Visible = false;

        /// <summary>
        /// Runs the current check again with fresh data. Returns whether it found anything to show.
        /// The task list's run state is cleared first, so a run that fails or is skipped is not
        /// read as the success of an earlier run.
        /// </summary>
        private async Task<bool> ReExecuteCurrentCheck()
        {
            TaskListContainer.Model.CheckExecuted = false;
            TaskListContainer.Model.Success = false;
            PrepareModelToRunCheck(Model.CurrentCheck);
            await SkipButton();
            ErrorNavigation.Visible = true;

            var arrResultsCount = Model.GetCurrentCheckDataModel().arrResultsCount;
            return arrResultsCount != null && arrResultsCount.GetLength(0) > 0;
        }

        /// <summary>
        /// Moves on to the next check of the style and runs it.
        /// </summary>
        private async Task NextCheckAsync()
        {
            SetNextCheck();
            await SkipButton();
        }

        /// <summary>
        /// Moves back to the check before the current one in the style and runs it. On the first
        /// check, the current check runs again.
        /// </summary>
        private async Task PreviousCheckAsync()
        {
            ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks)
                .OrderByDescending(check => check.Order)
                .Where(check => check.Order < Model.CurrentCheck.Order)
                .HeadOrNone()
                .IfSome(x => PrepareModelToRunCheck(x));
            await SkipButton();
        }

        /// <summary>
        /// Shows the extra panels of the check about to run, logging the application it runs for.
        /// </summary>
        private void ShowChecksExtraBasedOnAppType(AppModel<Document, Range> model, AppName appName)
        {
            Logger.LogDebug($"{appName}: extra panels for {model.CurrentCheck}");
            TaskListContainer.ShowCheckExtraPanelsBasedOnCheckType(model);
        }

        /// <summary>
        /// Starts a run of the checks. The flag tells RunCheck whether the run is for a report only;
        /// the Start button passes false.
        /// </summary>
        private Task Execute(bool reporting)
        {
            blnReporting = reporting;
            return RunCheck();
        }

        /// <summary>
        /// The Start/Skip button is enabled again once its click has been handled.
        /// </summary>
        private void EnableStartButton() => TaskListContainer.StartButton.Enabled = true;
    }
}
