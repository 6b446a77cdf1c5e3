/*
 * Runs the error dialog, routes clicks on the checks tree, records each check's result totals and
 * moves on to the next check or the task list for the task pane. Error reporting wraps
 * ExceptionHelpers with the current document name, style, check and selection flag taken from
 * Model. When the pane leaves a check, MoveToNextCheck and LoadAdditionalTasks first call
 * RecordCheckResults. That method writes totals and fixed counts into Model.arrCountTotalLocations
 * and Model.arrCountFixedLocations, one row per check type Id. Only after that do they change
 * Model.CurrentCheck, so the counts land on the check that was just left.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Utilities;
using static PerfectIt.DataTypes.CurrentViews;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// Shows the error dialog
        public bool ShowErrorFormAndContinue(string logText, bool showContinue)
        {
            // Returns the dialog's result to the caller; ReportException hides the pane when that
            // result is false.
            return ExceptionHelpers.ShowErrorForm(FeaturesService, Logger, MultiDocWriter, wordApp, Model.docTesting?.Name, Model.CurrentStyle, Model.CurrentCheck, Model.blnSelectionSearch, logText, showContinue);
        }

        public string ErrorInfo(string senderString)
        {
            // Builds the same context text as the dialog but passes an empty string as the final
            // argument, so callers can log it before showing the form.
            return ExceptionHelpers.BuildErrorInfo(Logger, wordApp, Model.docTesting?.Name, Model.CurrentStyle, Model.CurrentCheck, Model.blnSelectionSearch, senderString, string.Empty);
        }

        #region Button events
        /// <summary>
        /// Work is posted to the dispatcher with the node text as state rather than run inside the
        /// mouse event.
        /// </summary>
        private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            #region Config Checks tree node mouse click
            var nodeText = e.Node.Text;
            if (nodeText == ResourceStrings.GetString(384314412))
            {
                addinModule.PostToDispatcher(new AsyncHandler(state => LoadAdditionalTasks()), e.Node.Text, 100);
            }
            else if (nodeText == ResourceStrings.GetString(384344991))
            {
                addinModule.PostToDispatcher(new AsyncHandler(state => LoadReports()), e.Node.Text, 100);
            }
            else
            {
                // Any other node is treated as a check name: the posted state is the node text,
                // cast back to string for RunAsyncWithMessage.
                addinModule.PostToDispatcher(new AsyncHandler(async state => await RunAsyncWithMessage((string)state)), e.Node.Text, 100);
            }
            #endregion Config Checks tree node mouse click
        }
        #endregion Button events

        private void OnTasksClicked(object sender, System.EventArgs e)
        {
            LoadAdditionalTasks();
        }

        private void OnSecondaryClicked(object sender, System.EventArgs e)
        {
            LoadReports();
        }

        /// Shows an exception raised to the user.
        private void ReportException(Exception e, object sender, bool showContinue)
        {
            // A false result from the dialog makes the pane hide itself, marshalled through the
            // dispatcher.
            if (!ExceptionHelpers.ShowErrorForm(FeaturesService, Logger, MultiDocWriter, wordApp, Model.docTesting?.Name, Model.CurrentStyle, Model.CurrentCheck, Model.blnSelectionSearch, e, sender, showContinue))
            {
                dispatcher.Invoke(() => HideTaskPane());
            }
        }

        private GatherInfo GetGatherInfo() => gatherInfo;
        private void SetGatherInfo(GatherInfo value) => gatherInfo = value;

        private void RecordCheckResults(TestData currentCheck, FixData currentFix)
        {
            // The fix's type wins over the check's, so a fix in progress decides which row of the
            // count tables is written.
            var currentCheckType = currentFix?.TestType ?? currentCheck?.TestType;
            // Goes on only when both check and fix exist, the run is not cycling all tests and the
            // type is neither abbreviation-table generation nor Additional Tasks. It also goes on
            // when no type could be resolved at all.
            if (!((object)currentCheck != null && (object)currentFix != null && !currentCheck.cycleAllTests 
                  && (!(currentCheckType == CheckTypes.GenerateAbbrevTable) 
                  && !(currentCheckType == CheckTypes.AdditionalTasks)) 
                || currentCheckType == null))
            {
                return;
            }

            currentCheck.logOfFix = true;
            if (mainListBoxProperties != null && mainListBoxProperties.arrListBoxCurrentText != null)
            {
                // Copies the list box text so later edits to the pane's list do not change the
                // stored check. When the properties are null, the check keeps whatever array it
                // already held.
                currentCheck.arrMainListBoxCurrentText = MultiArrayAdjuster.Copy2DStringArray(mainListBoxProperties.arrListBoxCurrentText);
            }

            if (reverseListBoxProperties != null && reverseListBoxProperties.arrListBoxCurrentText != null)
            {
                currentCheck.arrReverseListBoxCurrentText = MultiArrayAdjuster.Copy2DStringArray(reverseListBoxProperties.arrListBoxCurrentText);
            }

            // Cleared before PresentResults so that only an error raised by this call shows the
            // error form.
            currentCheck.HitError = false;
            try
            {
                // The presented results are appended to strLog, so repeated calls build one
                // running log.
                strLog = strLog + CheckRunner.PresentResults(logger, currentCheck, currentFix, string.Empty);
                if (currentCheck.HitError)
                {
                    string errorInfo = ErrorInfo("ForFixError");
                    Logger.LogDebug((object)errorInfo);
                    ShowErrorFormAndContinue(Logger.ToText(), true);
                }
            }
            catch (Exception e)
            {
                // A thrown exception is logged as critical with its message and stack trace, and
                // the dialog is shown with continue enabled; counting still goes on afterwards.
                var exceptionInfo = ErrorInfo("FixTestingExcepLogger");
                Logger.LogCritical(exceptionInfo, (object)(e.Message + e.StackTrace));
                ShowErrorFormAndContinue(Logger.ToText(), true);
            }

            var locationCount = 0;
            var mainTotal = 0;
            var reverseTotal = 0;
            if (currentCheck.arrResultsCount != null)
            {
                var hasResults = false;
                // The first pass only checks whether any row has a positive main count. If none
                // does, both count tables keep their old values for this check.
                for (var index = 0; index <= currentCheck.arrResultsCount.GetUpperBound(0); ++index)
                {
                    if (currentCheck.arrResultsCount[index, 0] <= 0)
                    {
                        continue;
                    }

                    hasResults = true;
                    break;
                }
                if (hasResults)
                {
                    for (var index = 0; index <= currentCheck.arrResultsCount.GetUpperBound(0); ++index)
                    {
                        // Bespoke rows add only their main count. Example with no bespoke rows:
                        // rows (2,1), (0,3), (1,0) give main 3, reverse 4 and 2 locations. The
                        // reverse count of a row is added even when its main count is zero.
                        if (!CheckTypeExtensions.IsItBespoke(currentCheckType, currentCheck.arrResultsCount, index))
                        {
                            mainTotal += currentCheck.arrResultsCount[index, 0];
                            reverseTotal += currentCheck.arrResultsCount[index, 1];
                        }
                        else
                        {
                            mainTotal += currentCheck.arrResultsCount[index, 0];
                        }
                        // Only rows with a nonzero main count are counted. For example, main
                        // counts 0, 2, 0 give a location count of 1.
                        if (currentCheck.arrResultsCount[index, 0] > 0)
                            ++locationCount;
                    }

                    // Columns 0, 1 and 2 hold main total, reverse total and location count, in the
                    // row given by the check type's Id.
                    Model.arrCountTotalLocations[(int)currentCheckType.Id, 0] = mainTotal;
                    Model.arrCountTotalLocations[(int)currentCheckType.Id, 1] = reverseTotal;
                    Model.arrCountTotalLocations[(int)currentCheckType.Id, 2] = locationCount;

                    int fixedMainCount = 0;
                    int fixedReverseCount = 0;

                    for (int row = 0; row <= currentCheck.arrResultsCount.GetUpperBound(0); ++row)
                    {
                        // Rows are walked up to the results-count bound, but a row beyond the main
                        // text array (or any row when it is null) is skipped.
                        if (row > (currentCheck.arrMainListBoxCurrentText?.GetUpperBound(0) ?? -1))
                        {
                            continue;
                        }

                        for (int column = 0; column <= currentCheck.arrMainListBoxCurrentText.GetUpperBound(1); ++column)
                        {
                            // A cell counts as fixed when it equals either of two resource
                            // strings, so one row can add several fixed cells.
                            if (currentCheck.arrMainListBoxCurrentText[row, column] == ResourceStrings.GetString(384316099) || currentCheck.arrMainListBoxCurrentText[row, column] == ResourceStrings.GetString(384316041))
                                ++fixedMainCount;
                        }

                        // Reverse cells are counted only when the reverse array exists, has rows
                        // and reaches this row.
                        if (currentCheck.arrReverseListBoxCurrentText == null || currentCheck.arrReverseListBoxCurrentText.GetUpperBound(0) < 0 || row > currentCheck.arrReverseListBoxCurrentText.GetUpperBound(0))
                        {
                            continue;
                        }

                        for (int column = 0; column <= currentCheck.arrReverseListBoxCurrentText.GetUpperBound(1); ++column)
                        {
                            if (currentCheck.arrReverseListBoxCurrentText[row, column] == ResourceStrings.GetString(384316099) || currentCheck.arrReverseListBoxCurrentText[row, column] == ResourceStrings.GetString(384316041))
                                ++fixedReverseCount;
                        }
                    }

                    Model.arrCountFixedLocations[(int)currentCheckType.Id, 0] = fixedMainCount;
                    Model.arrCountFixedLocations[(int)currentCheckType.Id, 1] = fixedReverseCount;
                }
            }
        }

        private void ShowProgressInstruction(string statusMessage)
        {
            // Each call adds the message and restarts the progress bar.
            cap.AddInstruction(statusMessage, string.Empty);
            cap.ResetProgress();
            if (!cap.Visible)
            {
                // The pane is disabled only when the progress window is first shown; later calls
                // just refresh the visible window.
                Enabled = false;
                cap.Show();
            }
            else
            {
                cap.Refresh();
            }
        }

        private void MoveToNextCheck()
        {
            #region Select direct check if not selected
            FixData currentFix;
            var currentCheckType = Model.CurrentCheck;
            // Results are recorded only when a real check is current, before the current check
            // changes.
            if (currentCheckType != CheckType.Empty)
            {
                var currentCheck = Model.GetCurrentCheckData();
                currentFix = Model.GetCurrentFixData();
                RecordCheckResults(currentCheck, currentFix);
            }

            // The next check comes from the checks the current style includes, limited to the
            // available tests, counted on from the current one.
            Option<CheckType> nextCheck = StyleService.GetChecksToIncludeFromStyle(Model.CurrentStyle, FeaturesService.AvailableTests).GetNextCheck(Model.CurrentCheck);

            // When no next check exists, the current check becomes Empty, which also ends
            // recording on the following call.
            nextCheck.IfNone(CheckType.Empty).Apply(SetCurrentCheck);
            #endregion Select direct check if not selected
        }

        /// <summary>
        /// Returns Unit so it can be passed to Apply on the LanguageExt value.
        /// </summary>
        private Unit SetCurrentCheck(CheckType type)
        {
            Model.CurrentCheck = type;
            // The check's data entry is replaced with a fresh model, so results from an earlier
            // run of the same check are dropped.
            Model.CheckData.AddOrUpdate(type.Id, new CheckDataModel());
            // Set to -1 here, while LoadAdditionalTasks uses 0.
            Model.PointInFunctionOnScreen = -1;
            return Unit.Default;
        }

        private void PauseBetweenChecks(int time)
        {
            // No pause is made in multi-document mode, when cycling all tests or for the Oxford
            // comma check; otherwise the calling thread sleeps for the given time.
            if (Settings.Default.MultiDoc || Model.cycleAllTests || Model.CurrentCheck == CheckTypes.OxfordComma)
                return;
            Thread.Sleep(time);
        }

        /// Function to select the 'Tasks' and 'Additional Tasks' section to enable the user to start these 'Functions'
        private void LoadAdditionalTasks()
        {
            List<TaskType> arrTaskNames;

            #region Select tasks function call and create the listbox items
            TestData currentCheck = Model.GetCurrentCheckData();
            FixData currentFix = Model.GetCurrentFixData();
            // Records the outgoing check before Model.CurrentCheck is switched, since
            // RecordCheckResults itself skips the Additional Tasks type.
            RecordCheckResults(currentCheck, currentFix);

            Model.CurrentCheck = CheckTypes.AdditionalTasks;
            // Clearing the counts keeps the task list from being tallied as check results.
            Model.GetCurrentCheckDataModel().arrResultsCount = null;
            Model.PointInFunctionOnScreen = 0;
            // Be free, second list box, be free
            GetTaskListPane().ejc.Items.Clear();
            MakeScreen(Tasks);
            Refresh();
            ApplyListItemHeights();
            UpdateCheckTitle(ResourceStrings.GetString(384314412));
            endTime = DateTime.Now;

            additionalTasksListBoxProperties = new MyListBoxProperties();
            arrTaskNames = FeaturesService.AvailableAdditionalTasks;
            // The task names are held as one row with a column per task, in the order
            // FeaturesService returns them.
            additionalTasksListBoxProperties.arrListBoxCurrentText = new string[1, arrTaskNames.Count];
            for (int index = 0; index < arrTaskNames.Count; index++) 
                additionalTasksListBoxProperties.arrListBoxCurrentText[0, index] = arrTaskNames[index].DisplayName.Value;


            for (int index = 0; index < arrTaskNames.Count; index++)
            {
                // Each task is added as an amber task item with its own handler, linked to the
                // same list box properties.
                AddOrReplaceErrorItem(GetTaskListPane().ejc, arrTaskNames[index].DisplayName.Value, TrafficLight.Amber, ErrorType.Task, AddOrReplace.Add, additionalTasksListBoxProperties, true, 0, GetTaskHandler(arrTaskNames[index]));
            }
            AdditionalTasksListboxVisible();
            #endregion Select tasks function call and create the listbox items
            
            #region Now finish the button stuff off

            // Undoes the progress state a check run may have left: the pane is re-enabled, the
            // progress window is cleared and hidden, and Word screen updating and the default
            // cursor are restored.
            cap.ResetProgress();
            Enabled = true;
            cap.InstructionText = string.Empty;
            dispatcher.Invoke(cap.Hide);
            wordApp.ScreenUpdating = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            #endregion Now finish the button stuff off
            
        }
    }
}
