/*
 * Reports errors from the task pane and records per-check results as a run moves from check to
 * check. Both error-form overloads collect the current document name, style, check and
 * selection-search flag. They pass callbacks that run on the dispatcher to continue, re-enable the
 * pane or hide it. LogTests adds to the summary log and stores per-check location totals in
 * Model.CountTotalLocations and Model.CountFixedLocations, keyed by check Id. SetNextCheck logs
 * the finished check before advancing, and ShowFinalizationTasks logs the last one before
 * switching the pane to the cleanup-task list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ardalis.GuardClauses;
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using PerfectIt.Models;
using LanguageExt;
using LanguageExt.Common;
using PerfectIt.DataTypes;
using PerfectIt.Gather;
using PerfectIt.Pack.FormattingChecks;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Hosts;
using PerfectIt.UI.WPF;
using PerfectIt.Word.Constants;
using PerfectIt.Word.ExceptionHandling;
using PerfectIt.Word.Gather;
using PerfectIt.Word.Hosts;
using PerfectIt.Word.Services;
using PerfectIt.Word.Services.FindAndMarkers;
using PerfectIt.Word.TaskPaneUI;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        private GatherInfo oDocInfo { get; set; }

        /// <summary>
        /// Shows the error form for a plain log text, handing over three Unit-returning callbacks:
        /// continue with continueAction, re-enable the pane, or close it.
        /// </summary>
        public void ShowErrorFormAndContinue(string logText, bool showContinue, Action continueAction)
        {
            try
            {
                AdxTaskPaneErrorFormHelper.ShowErrorFormAndContinue(
                    Logger, 
                    WordApp, 
                    EnableTaskpane,
                    () => ContinueAfterException(continueAction),
                    CloseTaskpane,
                    LanguageExt.Prelude.Try(Model.docTesting?.Name).IfFail("Failed to get document name"),
                    Model.CurrentStyle,
                    Model.CurrentCheck,
                    Model.blnSelectionSearch,
                    logText,
                    showContinue,
                    MultiDocWriter);
            }
            catch (Exception e)
            {
                // If the form itself cannot be shown, the failure is logged as critical and
                // rethrown, so the caller still sees the exception.
                Logger.LogCritical(String.Format("{0} faied: Error form failed to show - {1}", nameof(ShowErrorFormAndContinue), e));
                throw;
            }
        }

        /// <summary>
        /// Same as the public overload, but reports an exception and the sender that raised it
        /// instead of ready-made log text.
        /// </summary>
        private void ShowErrorFormAndContinue(Exception err, object sender, bool blnShowContinue, Action continueAction)
        {
            try
            {
                AdxTaskPaneErrorFormHelper.ShowErrorFormAndContinue(
                    Logger,
                    WordApp, 
                    EnableTaskpane,
                    () => ContinueAfterException(continueAction),
                    CloseTaskpane,
                    LanguageExt.Prelude.Try(Model.docTesting?.Name).IfFail("Failed to get document name"),
                    Model.CurrentStyle,
                    Model.CurrentCheck,
                    Model.blnSelectionSearch,
                    err,
                    sender, 
                    blnShowContinue,
                    MultiDocWriter);
            }
            catch (Exception e)
            {
                Logger.LogCritical(String.Format("{0} faied: Error form failed to show - {1}", nameof(ShowErrorFormAndContinue), e));
                throw;
            }
        }

        /// <summary>
        /// Returns Unit so the method fits the callback shape the error-form helper expects; the
        /// action itself runs through the dispatcher.
        /// </summary>
        private Unit ContinueAfterException(Action continueAction)
        {
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, continueAction);
            return Unit.Default;
        }

        private Unit CloseTaskpane()
        {
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
            {
                Hide();
            });

            return Unit.Default;
        }
        
        /// <summary>
        /// Undoes the disabled state that UpdateWaitInstruction sets, and hides the wait form if
        /// one exists.
        /// </summary>
        private Unit EnableTaskpane()
        {
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
            {
                Enabled = true;

                oWait?.Hide();
            });

            return Unit.Default;
        }
        
        /// <summary>
        /// Builds the same context text the error form uses; senderString labels the origin, and
        /// the final detail argument is left empty.
        /// </summary>
        public string ErrorInfo(string senderString)
        {
            return ExceptionHelpers.BuildErrorInfo(
                Logger,
                WordApp, 
                LanguageExt.Prelude.Try(Model.docTesting?.Name).IfFail("Failed to get document name"),
                Model.CurrentStyle,
                Model.CurrentCheck,
                Model.blnSelectionSearch,
                senderString,
                string.Empty);
        }

        #region logging attempt and logging tests
        
        /// <summary>
        /// Does nothing unless both data objects exist and the run is a normal single check;
        /// otherwise it writes the results summary and refreshes the count dictionaries for this
        /// check.
        /// </summary>
        private void LogTests(TestData testData, FixData fixData)
        {
            string strCheckName;
            int i;
            int j;
            int intTotalFixedLocations;
            int intTotalLocations;

            // The fix data's check type takes precedence; the test data's type is used only when
            // fixData is null or has no type.
            var testType = fixData?.TestType ?? testData?.TestType;

            // Skips cycle-all runs, abbreviation-table generation and the finalization tasks, so
            // these never get entries in the count dictionaries.
            if (testData == null || fixData == null || testData.cycleAllTests || testType == CheckTypes.GenerateAbbrevTable || testType == CheckTypes.AdditionalTasks || testType == null) return;

            testData.logOfFix = true;

            // The list snapshots are taken before PresentResults runs, so the fixed/changed
            // counting below reads the text the lists showed at this moment.
            if (oMainListDetails?.arrListBoxCurrentText != null)
            {
                testData.arrMainListBoxCurrentText = TorvoTor.PerfectIt.Core.AdjustArrays.MultiArrayAdjuster.Copy2DStringArray(oMainListDetails.arrListBoxCurrentText);
            }

            if (oReverseListDetails?.arrListBoxCurrentText != null)
            {
                testData.arrReverseListBoxCurrentText = TorvoTor.PerfectIt.Core.AdjustArrays.MultiArrayAdjuster.Copy2DStringArray(oReverseListDetails.arrListBoxCurrentText);
            }

            // Cleared here so that a true value afterwards can only have been set by
            // PresentResults.
            testData.HitError = false;

            try
            {
                summaryOfChangesLog += SummaryOfChangesService.PresentResults(Logger, testType, testData, fixData);

                // PresentResults signals a failure through HitError, not by throwing, so the form
                // is shown with a no-op continue action.
                if (testData.HitError)
                {
                    strCheckName = ErrorInfo("oTest.PresentResults - Additional Info");
                    Logger.LogDebug(strCheckName);
                    ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
                }
            }
            catch (Exception ex)
            {
                strCheckName = ErrorInfo("oTest.StartTest");
                Logger.LogCritical(strCheckName, ex.Message + ex.StackTrace);
                ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
            }

            intTotalLocations = 0;
            intTotalFixedLocations = 0;
            int intTotalChecksWithResults = 0;

            // Do not need to go further if nothing found
            if (testData.arrResultsCount != null)
            {
                // Both count dictionaries are left untouched for this check when every row has
                // zero hits in column 0.
                var intSum = false;
                for (i = 0; i <= testData.arrResultsCount.GetUpperBound(0); i++)
                {
                    if (testData.arrResultsCount[i, 0] > 0)
                    {
                        intSum = true;
                        break;
                    }
                }

                if (intSum)
                {
                    for (i = 0; i <= testData.arrResultsCount.GetUpperBound(0); i++)
                    {
                        // Column 0 holds locations found and column 1 locations fixed. Bespoke
                        // rows add only to the location total. Example: rows (3,2), (0,0) and
                        // (5,4), with the third bespoke, give 8 locations, 2 fixed and 2 checks
                        // with results.
                        bool blnItIsBespoke = testType.IsItBespoke(testData.arrResultsCount, i);
                        if (!blnItIsBespoke)
                        {
                            intTotalLocations += testData.arrResultsCount[i, 0];
                            intTotalFixedLocations += testData.arrResultsCount[i, 1];
                        }
                        else
                        {
                            intTotalLocations += testData.arrResultsCount[i, 0];
                        }

                        // Only rows with hits are counted. For example, row counts of 0, 3, 0
                        // give 1.
                        if (testData.arrResultsCount[i, 0] > 0)
                            intTotalChecksWithResults++;
                    }

                    // Removing first means a repeated run of the same check replaces its earlier
                    // totals instead of clashing with them.
                    Model.CountTotalLocations.Remove(testType.Id);
                    Model.CountTotalLocations.Add(testType.Id, new[] { intTotalLocations, intTotalFixedLocations, intTotalChecksWithResults });

                    int intTotalLocationsFixed = 0;
                    int intTotalReviewableLocationsFixed = 0;
                    for (i = 0; i <= testData.arrResultsCount.GetUpperBound(0); i++)
                    {
                        // When the main list snapshot is null, the lifted comparison is false, so
                        // no rows are counted. Rows beyond the snapshot's bounds are skipped too.
                        if (i <= testData.arrMainListBoxCurrentText?.GetUpperBound(0))
                        {
                            for (j = 0; j <= testData.arrMainListBoxCurrentText.GetUpperBound(1); j++)
                            {
                                // Any cell of the row reading "Fixed" or "Changed" counts once. A
                                // row with cells "Fixed", "Ignored" and "Changed" adds 2.
                                if (testData.arrMainListBoxCurrentText[i, j] == "Fixed" ||
                                    testData.arrMainListBoxCurrentText[i, j] == "Changed")
                                    intTotalLocationsFixed++;
                            }

                            // The reverse list is checked only for rows that are also inside the
                            // main list's bounds.
                            if (testData.arrReverseListBoxCurrentText != null && testData.arrReverseListBoxCurrentText.GetUpperBound(0) >= 0)
                            {
                                if (i <= testData.arrReverseListBoxCurrentText.GetUpperBound(0))
                                {
                                    for (j = 0; j <= testData.arrReverseListBoxCurrentText.GetUpperBound(1); j++)
                                    {
                                        if (testData.arrReverseListBoxCurrentText[i, j] == "Fixed" ||
                                            testData.arrReverseListBoxCurrentText[i, j] == "Changed")
                                            intTotalReviewableLocationsFixed++;
                                    }
                                }
                            }
                        }
                    }

                    // Stores the pair as {main-list fixed cells, reverse-list fixed cells},
                    // replacing any earlier entry for this check.
                    Model.CountFixedLocations.Remove(testType.Id);
                    Model.CountFixedLocations.Add(testType.Id, new[] { intTotalLocationsFixed, intTotalReviewableLocationsFixed });

                }
            }
        }

        #endregion

        /// <summary>
        /// Progress restarts with each new instruction. The pane is disabled only when the wait
        /// form is first shown; if it is already visible, it is just repainted.
        /// </summary>
        private void UpdateWaitInstruction(string instruction)
        {
            oWait.AddInstruction(instruction, "");
            oWait.ResetProgress();

            if (!oWait.Visible)
            {
                Enabled = false;
                oWait.Show();
            }
            else
            {
                oWait.Refresh();
            }
        }

        /// <summary>
        /// Logs the check that just finished before advancing. Once the style has no next check,
        /// CurrentCheck becomes Empty, which ends the run: SkipButton goes on to the finalization tasks.
        /// </summary>
        private void SetNextCheck()
        {
            //Update data
            if (Model.CurrentCheck != CheckType.Empty)
            {
                // When no check is current yet (the start of a run), there is nothing to log.
                LogTests(Model.GetCurrentCheckData(), Model.GetCurrentFixData());
            }

            // The next check comes from the style's included checks, limited by the feature set.
            // When none remains, CurrentCheck becomes Empty instead of a new check being prepared.
            TorvoTor.PerfectIt.Styles.Helpers.ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks)
                .GetNextCheck(Model.CurrentCheck)
                .Match(x => PrepareModelToRunCheck(x), () => { Model.CurrentCheck = CheckType.Empty; return Unit.Default; });
        }

        /// <summary>
        /// Gives the new check a fresh data model, replacing any left from an earlier run of it,
        /// and sets PointInFunctionOnScreen to -1.
        /// </summary>
        private Unit PrepareModelToRunCheck(CheckType checkType)
        {
            Model.CurrentCheck = checkType;

            Model.CheckData.AddOrUpdate(checkType.Id, new CheckDataModel());

            Model.PointInFunctionOnScreen = -1;

            return LanguageExt.Unit.Default;
        }

        /// <summary>
        /// Blocks the calling thread for delay milliseconds (600 by default), but only for
        /// single-document runs that are not cycling all tests and are not on the Oxford comma
        /// check.
        /// </summary>
        private void DelayBetweenChecks(int delay = 600)
        {
            if (!Properties.Settings.Default.MultiDoc && Model.cycleAllTests == false && Model.CurrentCheck != CheckTypes.OxfordComma)
            {
                System.Threading.Thread.Sleep(delay);
            }
        }

        private void ShowFinalizationTasks()
        {
            // Logs the last check before CurrentCheck is overwritten below; once it becomes
            // AdditionalTasks, LogTests would return early.
            LogTests(Model.GetCurrentCheckData(), Model.GetCurrentFixData());

            Model.CurrentCheck = CheckTypes.AdditionalTasks;
            // Clears the result counts on the AdditionalTasks data model, so no counts carry into
            // the task view.
            Model.GetCurrentCheckDataModel().arrResultsCount = null;
            Model.PointInFunctionOnScreen = 0;

            TaskListContainer.AdditionalTasksListbox.Items.Clear();

            MakeScreen(CurrentViews.Tasks);

            Refresh();

            StartCustomBox();

            // Relabels the details panel for the task view; the second argument is passed as null.
            issueInfoViewModel = issueInfoViewModel.With("Finalization Tasks", null);

            CheckDetailsHolder.PopulateControls(issueInfoViewModel);

            // Taken when the task list is built, which marks the end of the check run.
            endTime = DateTime.Now;

            oAdditionalTasksListDetails = new MyListBoxProperties();

            var tasks = FeaturesService.Features.CleanupTasks;

            var arrExtraTasks = tasks.ToSeq();

            // A single-row array with one column per cleanup task. For example, three tasks give a
            // [1,3] array holding their display names.
            oAdditionalTasksListDetails.arrListBoxCurrentText = new string[1, arrExtraTasks.Count];

            for (var p = 0; p < arrExtraTasks.Count; p++)
            {
                oAdditionalTasksListDetails.arrListBoxCurrentText[0, p] = arrExtraTasks[p].DisplayName.Value;
            }

            for (var i = 0; i < arrExtraTasks.Count; i++)
            {
                // Each task is added as an amber Task item, with its own callback from
                // GetTaskCallback.
                FillItem(TaskListContainer.AdditionalTasksListbox, 
                    arrExtraTasks[i].DisplayName.Value, 
                    TrafficLight.Amber, 
                    ErrorType.Task, 
                    AddOrReplace.Add, 
                    oAdditionalTasksListDetails, 
                    Model.CurrentCheck, 
                    true, 
                    0, 
                    GetTaskCallback(arrExtraTasks[i]));
            }

            AdditionalTasksListboxVisible();

            // Resets the wait form, re-enables the pane and clears the instruction before hiding
            // the form on the dispatcher.
            oWait.ResetProgress();
            
            Enabled = true;

            oWait.InstructionText = string.Empty;
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, oWait.Hide);
            
            // Turns Word screen updating back on and restores the default cursor once the task
            // list is ready.
            WordApp.SetScreenUpdating(true);

            Cursor.Current = Cursors.Default;

            // Local helper that switches the task list container to the Tasks view on the
            // dispatcher.
            void AdditionalTasksListboxVisible() => PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
            {
                TaskListContainer.TaskListVisible(CurrentViews.Tasks);
            });
        }
    }
}
