namespace PerfectIt
{   using System;
    using System.Collections.Generic;
    using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypeExtensions;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using AddinExpress.WD;
    using global::System.Windows.Forms;
    using global::TorvoTor.Controls.Helpers;
    using global::PerfectIt.Models;
    using global::PerfectIt.MultiDoc;
    using global::PerfectIt.Shared.Hosts;
    using global::PerfectIt.UI;
    using global::PerfectIt.Word;
    using global::PerfectIt.Word.Services;
    using TracerAttributes;
    using TorvoTor.DataTypes;
    using TorvoTor.Logging.NLog.Tracer;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Interop.Word;
    using PerfectIt.Word.Services;
    using static LanguageExt.Prelude;
    using LanguageExt;
    using TorvoTor.PerfectIt.Styles;

    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        // Repeat of ReverseMatchListbox_SelectedIndexChanged: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
        /// <summary>
        /// The empty continuation means a failure while showing reverse matches has no follow-up
        /// step.
        /// </summary>
        private async void ReverseMatchListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            await this.DispatchAndCatchWithContinue(async () => await ShowReverseMatches(), () => { });
        }
#endif

        // Repeat of RunAllTests: the fuller copy in PerfectItTaskPane.RunAllTestsAndFixArrays.cs is built; this one stays out.
#if PIT_REPEAT
        [Trace]
        private async Task RunAllTests()
        {

            if (AllowStart() == false) return;

            // The confirmation is only asked for on documents of more than 9000 words. Screen
            // updating is switched on again on Cancel because the run may already have turned it
            // off.
            if (this.Model.docTesting.ComputeStatistics(WdStatistic.wdStatisticWords) > 9000)
            {
                DialogResult result = DialogHelper.ShowBox(
                                                            this,
                                                            "On long documents, the summary can take a long time to complete. Do you want to continue anyway?",
                                                            "Generate Summary?",
                                                            MessageBoxButtons.OKCancel,
                                                            MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    this.WordApp.SetScreenUpdating(true);
                    return;
                }
            }

            // The user's selection is saved here because the checks move it. It is put back after
            // the loop, before screen updating is switched on again.
            Range documentRange = this.Model.docTesting.Range();
            documentRange.SetRange(WordApp.Application.Selection.Start, WordApp.Application.Selection.End);

            var report = new StringBuilder();

            Model.cycleAllTests = true;
            Model.CurrentCheck = CheckType.Empty;

            await startButton();
            // startButton is expected to set the first check. SetNextCheck moves on each time
            // round until CheckType.Empty ends the loop, so a check that never leads back to Empty
            // would keep the loop running.
            while (Model.CurrentCheck != CheckType.Empty)
            {
                // This is set again on every pass because DoWeNeedToRunCheck reads it to decide
                // whether the current check applies.
                Model.cycleAllTests = true;

                var shouldRun =
                    Model.SelectedChecks.Contains(Model.CurrentCheck)
                    && Model.CurrentCheck.DoWeNeedToRunCheck(Model.CurrentGatherData, Model.cycleAllTests);

                if (shouldRun)
                {
                    // Each check is given the latest document text before it runs.
                    Model.CurrentGatherData.DocumentText = this.strDocText;

                    var currentStyle = ((IStyleReaderService)StyleService).GetStyle(Model.CurrentStyle).IfNone(StyleDefinition.Empty);

                    var runResult = await CheckRunnerService
                        .RunCheck(
                            ErrorInfo,
                            UpdateWaitInstruction,
                            ProgressUpdateService.TrackProgress,
                            Logger,
                            SpellingService,
                            oDocInfo,
                            Model.CurrentGatherData,
                            Model.Sections,
                            Model.CommonCheckData.ToTestData(docTextForRegex, Model.CurrentCheck),
                            currentStyle,
                            Model.docTesting,
                            Model.docRange,
                            gbLngWordVer,
                            Properties.Settings.Default.MultiDoc,
                            MultiDocSettings,
                            results => Model.CurrentGatherData.Matches.AddRange(results),
                            LicenseModel
                            );

                    var result = runResult.Map(_ => unit);

                    if (result.IsLeft)
                    {
                        // This is reached only when the result is Left, so the placeholder passed
                        // to IfRight is never the value read; it only gives IfRight a Failure to
                        // return.
                        var failureType = result.IfRight(Failure.New("The operation completed successfully.")).FailureType;
                        // A locked style stops the whole summary run at once, with no further
                        // checks and no report. Screen updating is not switched back on and the
                        // selection is not restored on this path.
                        if (failureType == FailureType.StyleLocked)
                        {
                            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, ShowLockedStyleMessageBox);
                            return;
                        }

                        // Any other failure shows the error form, and the loop carries on with the
                        // next selected check.
                        ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
                    }
                }
                SetNextCheck();
            }

            string documentName = Model.docTesting.Name.ToUpper();
            // Each extension is stripped wherever it appears in the upper-cased name, not only at
            // the end. ".DOCX" and ".DOCM" are removed before ".DOC" so that no trailing "X" or
            // "M" is left behind; "REPORT.DOCX" becomes "REPORT".
            documentName = documentName.Replace(".DOCX", string.Empty).Replace(".DOCM", string.Empty).Replace(".DOC", string.Empty).Replace(".ODT", string.Empty).Replace(".PDF", string.Empty).Replace(".RTF", string.Empty);

            WordApp.Application.Selection.SetRange(documentRange.Start, documentRange.End);

            this.WordApp.SetScreenUpdating(true);

            if (report.Length > 0)
            {
                // The report is only shown when it has content. Bare "\n" line breaks become
                // "\r\n" after the heading is inserted, so the heading's own "\r\n" pairs become
                // "\r\r\n".
                report = report.Replace("Us@ge tip", "Usage tip").Insert(0, "SUMMARY OF POSSIBLE ERRORS IN '" + documentName + "'" + "\r\n\r\n\r\n").Replace("\n", "\r\n");
                PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => PerfectItReportWindow.Show(new PerfectItReportWindow.Args(string.Empty, report.ToString())));
            }
        }
#endif

        [Trace]
        private async Task<Either<Failure, Unit>> RunTest(string testName)
        {
            return await DispatchAndCatchWithContinue(async () =>
            {
                logger.Trace("Running Tests - test type: {0}", testName);

                DisableTestRunControls();

                // set the check type
                Model.CurrentCheck = this.Model.GetCheckTypeForName(testName);
                // A single chosen check replaces whatever checks were selected before, so a later
                // summary run will also see only this check.
                Model.SelectedChecks.Clear();
                Model.SelectedChecks.Add(Model.CurrentCheck);

                var res = await this.RunSingleCheck();

                if (res.IsLeft)
                {
                    var failureType = res.IfRight(Failure.New("The operation completed successfully.")).FailureType;
                    if (failureType == FailureType.StyleLocked)
                    {
                        PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, ShowLockedStyleMessageBox);
                        return;
                    }

                    // The run controls are turned back on after a general error. On the
                    // locked-style path they are left disabled.
                    ShowErrorFormAndContinue(Logger.ToText(), true, () => EnableTestRunControls());
                }
                else
                {
                    await ShowMainMatches();
                }
            });
        }

        [Trace]
        private async void SelectTestItem_Click(object sender, EventArgs e)
        {
            await RunTest(sender.ToString());
        }

        // Repeat of ShowMainMatches: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
        [Trace]
        private async Task ShowMainMatches()
        {
            MainMatchListboxVisible();
            // Setting SelectedIndex on a list with nothing selected starts selection handling, so
            // MainListBoxClicked is called directly only when the list is empty or already has a
            // selection.
            if (!TaskListContainer.MainMatchListbox.IsEmpty() && TaskListContainer.MainMatchListbox.SelectedIndex == -1)
            {
                TaskListContainer.MainMatchListbox.SelectedIndex = 0;
            }
            else
            {
                await MainListBoxClicked();
            }
        }
#endif

        // Repeat of ShowReverseMatches: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
        [Trace]
        private async Task ShowReverseMatches()
        {
            ReverseMatchListboxVisible();
            if (!TaskListContainer.ReverseMatchListbox.IsEmpty() && TaskListContainer.ReverseMatchListbox.SelectedIndex == -1)
            {
                TaskListContainer.ReverseMatchListbox.SelectedIndex = 0;
            }

            // Unlike the main list, the click handler always runs here, even after the first item
            // has been selected.
            await ReverseListBoxClicked();
        }
#endif
    }
}
