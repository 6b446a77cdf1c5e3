// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Controls.Forms;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using PerfectIt.TaskPaneUI.Pages;
using Failure = TorvoTor.DataTypes.Failure;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The temporary group name of the common typo being never-found.
        /// </summary>
        private string TemporaryGroupName { get; set; }

        /// <summary>
        /// The contraction being never-found.
        /// </summary>
        private string CurrentContraction { get; set; }

        /// <summary>
        /// Reports an exception caught while dispatching to the UI thread.
        /// </summary>
        private void CatchUnhandledException(Exception exception) =>
            ShowErrorFormAndContinue(exception, this, false, () => { });

        private void SetLabelFromException(Exception exception) =>
            ShowErrorFormAndContinue(exception, this, false, () => { });

        private void SetLabelFromException<T>(Exception exception) => SetLabelFromException(exception);

        /// <summary>
        /// The run started from the start page: the checks run through startButton, as the Start
        /// button's, until one finds something, whose rows are shown; a run that finds nothing ends
        /// in the finalization tasks, and with no check chosen the run is finished. The model calls
        /// this through its RunFirstTest.
        /// </summary>
        private async Task<ResultPage> RunFirstCheck()
        {
            if (Model.SelectedChecks.Count == 0)
                return new ResultPage.Finish(new ResultPage.FinishResults(false, Enumerable.Empty<ErrorItem>()));

            // The run checks the active document, the whole of it, as Cleanup's run does.
            Model.docTesting = WordApp.Application.ActiveDocument;
            Model.docRange = Model.docTesting.Range();
            Model.CurrentCheck = TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty;
            Model.cycleAllTests = false;
            await startButton();

            if (currentView == CurrentViews.Start)
                return new ResultPage.Error(issueInfoViewModel.DescriptionOfIssue);
            if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks)
                return new ResultPage.Finish(new ResultPage.FinishResults(true, Enumerable.Empty<ErrorItem>()));
            var rows = TaskListContainer.MainMatchListbox.Items.OfType<ErrorItem>().ToList();
            return new ResultPage.Valid(new ResultPage.CheckResults(new ResultPage.Matches(rows)));
        }

        /// <summary>
        /// Runs the test chosen: the clicked node's text in the test tree, otherwise the chosen
        /// item's text.
        /// </summary>
        private Task TestSelectedEventHandler(object sender, EventArgs e) =>
            RunTest((e as TreeNodeMouseClickEventArgs)?.Node.Text ?? sender.ToString());

        /// <summary>
        /// Runs the multi-document check over the test files of the settings.
        /// </summary>
        private Task StartMultiCheck() => CycleTestsButton_Click(this, EventArgs.Empty);

        /// <summary>
        /// In future the main word is always preferred with this style.
        /// </summary>
        private void AlwaysPreferMenuItemClick(object sender, EventArgs e) => DispatchAndCatch(() =>
        {
            styleState = null;
            GetReversePrefWord();
            ShowStyleReturnStateBalloonDialog(styleState);
            customizationMenuDialogNotification?.Invoke();
        });

        /// <summary>
        /// In future the reverse word is always preferred with this style.
        /// </summary>
        private void AlwaysPreferReverseMenuItemClick(object sender, EventArgs e) => DispatchAndCatch(() =>
        {
            styleState = null;
            GetReversePrefWordUsage();
            ShowStyleReturnStateBalloonDialog(styleState);
            customizationMenuDialogNotification?.Invoke();
        });

        /// <summary>
        /// Tells the user when adapting the style created a custom style or changed an existing one,
        /// and goes on with that style (ChooseStyleFromList, as the older pane's ApplyStyleSelection
        /// did); nothing is shown when the style did not change.
        /// </summary>
        private void ShowStyleReturnStateBalloonDialog(CustomStyleReturnState styleState)
        {
            if (styleState is NewCustomStyle || styleState is ExistingCustomStyle)
            {
                ChooseStyleFromList(styleState.GetStyle().Id);
                UpdateCurrentStyle(Model.CurrentStyle);
            }

            if (styleState is NewCustomStyle)
                TorvoTor.Controls.Helpers.DialogHelper.ShowBalloon(TopMenuPanel,
                    TextResourceExtensions.Format(TextResource.CustomStyleCreatedText, new[] { styleState.GetStyle().Id.Name }),
                    TextResource.NewCustomStyleTitle);
            else if (styleState is ExistingCustomStyle)
                TorvoTor.Controls.Helpers.DialogHelper.ShowBalloon(TopMenuPanel,
                    TextResourceExtensions.Format(TextResource.ExistingCustomStyleText, new[] { styleState.GetStyle().Id.Name }),
                    TextResource.ExistingCustomStyleTitle);
        }

        private void DisableTestRunControls() => SetTestRunControlsEnabled(false);

        private void EnableTestRunControls() => SetTestRunControlsEnabled(true);

        /// <summary>
        /// The controls that start or step through a run are off while a test runs.
        /// </summary>
        private void SetTestRunControlsEnabled(bool enabled)
        {
            TopMenuPanel.startMenuItem.Enabled = enabled;
            TaskListContainer.StartButton.Enabled = enabled;
            ErrorNavigation.Enabled = enabled;
        }

        /// <summary>
        /// Runs the current check alone and shows its results: the check's results screen first, as
        /// RunCheck makes it before a run (also when chosen on the reports or tasks screen), and the
        /// run controls RunTest turned off are on again once the check has run.
        /// </summary>
        private Task<Either<Failure, Unit>> RunSingleCheck() =>
            DispatchAndCatch(async () =>
            {
                MakeScreen(CurrentViews.CheckResults);
                await ReExecuteCurrentCheck();
                EnableTestRunControls();
            });

        /// <summary>
        /// Runs the check type held in PftCheckType and shows its issues.
        /// </summary>
        private async Task IssueAndDisplay()
        {
            Model.CurrentCheck = Model.PftCheckType;
            await ReExecuteCurrentCheck();
        }

        /// <summary>
        /// Fixes every suggestion of the current check, as the Fix All button does.
        /// </summary>
        private Task FixAll()
        {
            FixButton_Click(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Selects the result at the given row of the main list, or of the reverse or extra lists,
        /// and moves the document to it; the list gets the focus when asked.
        /// </summary>
        private async Task SelectNextErrorWithOptions(int index, bool reverse, bool extra, bool focusList)
        {
            ListBox list = reverse
                ? (extra ? TaskListContainer.ExtraReverseMatchListbox : TaskListContainer.ReverseMatchListbox)
                : (extra ? TaskListContainer.ExtraMainMatchListbox : TaskListContainer.MainMatchListbox);
            if (index < list.Items.Count)
                list.SelectedIndex = index;
            if (focusList)
                list.Focus();
            await MoveToSelectedFoundtem();
        }
    }
}
