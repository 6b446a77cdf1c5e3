/*
 * Turns task and report types into click handlers, builds the reports screen, and collects text
 * from the current check's Word ranges into a FixData that the Fix helper turns into fix and
 * option-button arrays. LoadReports fills the results list box with each available report and the
 * handler that GetReportHandler picks for it. GetFixArrays reads the Model's current check data
 * model: the match ranges, their counts and the style results. It copies each range's text into
 * string arrays shaped like the match arrays, then passes them to BuildFixArray and
 * BuildOptionButtonArray. Each method writes a trace entry on the way in and out, including the
 * exception when it fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.Core.DataTypes.Tasks;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using PerfectIt.DataTypes;
using PerfectIt.Models;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        #region GetTaskHandler

        /// <summary>
        /// Compares the task type against TaskTypes values in turn, and the first match wins; any
        /// other type returns null. Some types reuse handlers named for other actions, for example
        /// RemoveSpacesBeforePunctuation gets RunCheckAgain_Click.
        /// </summary>
        private EventHandler GetTaskHandler(TaskType e)
        {
            string[] methodParams = new string[] { nameof(e) };
            object[] methodArgs = new object[] { e };
            // Every method here follows the same trace pattern: TraceEnter with the argument names
            // and values, a Stopwatch timestamp, then TraceLeave with both timestamps, either with
            // the result or with the exception before it is rethrown.
            traceLogger.TraceEnter(ResourceStrings.GetString(384313862), null, methodParams, methodArgs);
            long timestampBefore = System.Diagnostics.Stopwatch.GetTimestamp();
            EventHandler handler;
            try {
                if (e == TaskTypes.ClearDocumentProperties) handler = RemoveMetaData_Click;
                else if (e == TaskTypes.UpdateToc) handler = UpdateTableOfContents_Click;
                else if (e == TaskTypes.UpdateCrossReferences) handler = UpdateFields_Click;

                else if (e == TaskTypes.AcceptTrackedChanges) handler = AcceptAllChanges_Click;
                else if (e == TaskTypes.RemoveSpacesBeforePunctuation) handler = RunCheckAgain_Click;
                else if (e == TaskTypes.TwoSpacesToOne) handler = TwoSpacesToOne_Click;
                else if (e == TaskTypes.RemoveCommentBoxes) handler = delegate (object sender, EventArgs eventArgs)
                {
                    // The inline handler for removing comment boxes keeps its own trace entry,
                    // separate from the trace of GetTaskHandler that created it.
                    string[] methodParams1 = new string[] { nameof(sender), "e" };
                    object[] methodArgs1 = new object[] { sender, eventArgs };
                    traceLogger.TraceEnter(ResourceStrings.GetString(384310089), null, methodParams1, methodArgs1);
                    long timestampBefore1 = System.Diagnostics.Stopwatch.GetTimestamp();
                    try {

                        DialogResult result;
                        try {
                            // The user is asked only when the document under test has comments,
                            // and all of them are deleted only on a Yes or OK answer; otherwise a
                            // plain notice says there are none.
                            if (Model.docTesting.Comments.Count > 0) {
                                result = DialogHelper.ShowBox(this, "Do you want to delete all the comments in the review area?", ResourceStrings.GetString(384309977), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (DialogHelper.IsYesOrOK(result)) {
                                    deleteAllComments();
                                }
                            }
                            else DialogHelper.ShowBox(this, "There are no review area comments!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

                            // The error list is refreshed whether or not anything was deleted.
                            RefreshErrorList();
                        }
                        catch (Exception ex) {
                            // Failures from the prompt, the deletion or the refresh are reported
                            // here and not rethrown, so the outer catch does not see them.
                            Cursor.Current = Cursors.Default;
                            ReportException(ex, sender, true);

                        }
                        finally {
                            // Resets the cursor whether the handler finished or failed.
                            Cursor.Current = Cursors.Default;
                        }

                    }
                    catch (Exception ex) {
                        traceLogger.TraceLeave(ResourceStrings.GetString(384310089), null, timestampBefore1, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "Exception:" }, new object[] { ex });
                        throw;
                    }
                    traceLogger.TraceLeave(ResourceStrings.GetString(384310089), null, timestampBefore1, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
                };

                else if (e == TaskTypes.RemoveSpacesAtEndOfParagraphs) handler = TwoSpacesToOne_Click2;

                else handler = null;
            }
            catch (Exception ex) {
                traceLogger.TraceLeave(ResourceStrings.GetString(384313862), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "Exception:" }, new object[] { ex });
                throw;
            }
            // The chosen handler, which may be null, is logged as the unnamed return value.
            traceLogger.TraceLeave(ResourceStrings.GetString(384313862), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { handler });
            return handler;
        }

        #endregion

        #region LoadReports
        /// <summary>
        /// Maps the three report types that have handlers; every other report type gets null, and
        /// that null is passed on unchanged to the list item.
        /// </summary>
        private EventHandler GetReportHandler(ReportType e)
        {
            string[] methodParams = new string[] { nameof(e) };
            object[] methodArgs = new object[] { e };
            traceLogger.TraceEnter(ResourceStrings.GetString(384313925), null, methodParams, methodArgs);
            long timestampBefore = System.Diagnostics.Stopwatch.GetTimestamp();
            EventHandler handler;
            try {
                if (e == ReportTypes.TableOfAbbreviations) handler = HandleEventAsync;
                else if (e == ReportTypes.TextInComments) handler = CompileTextInComments_Click;
                else if (e == ReportTypes.ChangesReport) handler = ShowLogSummary_Click;

                else handler = null;
            }
            catch (Exception ex) {
                traceLogger.TraceLeave(ResourceStrings.GetString(384313925), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "Exception:" }, new object[] { ex });
                throw;
            }
            traceLogger.TraceLeave(ResourceStrings.GetString(384313925), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { handler });
            return handler;
        }

        /// <summary>
        /// Switches the pane to the reports view, fills the results list with one amber entry per
        /// available report and then puts the UI back into an idle, usable state.
        /// </summary>
        private void LoadReports()
        {
            traceLogger.TraceEnter(ResourceStrings.GetString(384313958), null, null, null);
            long timestampBefore = System.Diagnostics.Stopwatch.GetTimestamp();
            try {
                // Runs while CurrentCheck still holds the check that was active on entry, before
                // it is set to AdditionalTasks.
                RecordCheckResults(Model.GetCurrentCheckData(), Model.GetCurrentFixData());
                Model.CurrentCheck = CheckTypes.AdditionalTasks;

                // Additional Tasks will fill in the drop down box...
                Model.GetCurrentCheckDataModel().arrResultsCount = null; // to ensure to see a new fix screen...
                // Returns the on-screen position to the start for the new view.
                Model.PointInFunctionOnScreen = 0;
                // Clears the list box first so the report entries are added to an empty list.
                GetTaskListPane().ResultsListbox.Items.Clear();

                // The screen is built and refreshed before list item heights and the title are
                // applied.
                MakeScreen(CurrentViews.Reports);
                this.Refresh();

                // Now we build the screen for this function...
                ApplyListItemHeights();
                UpdateCheckTitle(ResourceStrings.GetString(384344991));
                endTime = DateTime.Now;

                // build drop down list box...
                additionalTasksListBoxProperties = new MyListBoxProperties();
                List<ReportType> reports = FeaturesService.AvailableReports;
                // A one-row array with one column per report, in AvailableReports order; three
                // reports give a [1, 3] array, with each name in row 0.
                additionalTasksListBoxProperties.arrListBoxCurrentText = new string[1, reports.Count];
                for (var i = 0; i < reports.Count; i++) {
                    additionalTasksListBoxProperties.arrListBoxCurrentText[0, i] = reports[i].DisplayName.Value;
                }
                for (var i = 0; i < reports.Count ; i++) {
                    // Each report is added with an amber light, the Report error type and the
                    // handler from GetReportHandler. The names match those just stored in the list
                    // box properties.
                    AddOrReplaceErrorItem(GetTaskListPane().ResultsListbox, reports[i].DisplayName.Value, TrafficLight.Amber, ErrorType.Report, PerfectItTaskPane.AddOrReplace.Add, additionalTasksListBoxProperties, true, 0, GetReportHandler(reports[i]));
                }

                AdditionalTasksListboxVisible();

                // Resets progress and re-enables the pane.
                cap.ResetProgress();
                Enabled = true;

                cap.InstructionText = string.Empty;
                // The hide call goes through the dispatcher, after its instruction text is
                // cleared.
                dispatcher.Invoke(new Action(cap.Hide));

                // Turns Word screen updating back on and restores the cursor before returning.
                wordApp.ScreenUpdating = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex) {
                traceLogger.TraceLeave(ResourceStrings.GetString(384313958), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "Exception:" }, new object[] { ex });
                throw;
            }
            traceLogger.TraceLeave(ResourceStrings.GetString(384313958), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        #endregion

        #region GetArrays
        /// <summary>
        /// Returns null when the current check has no result counts. Otherwise it returns a FixData
        /// built from the current check data model, and it also sets Model.arrObjectsToDisplay.
        /// </summary>
        public FixData GetFixArrays()
        {
            int intCount;
            int intPhrases;
            Fix formatPage;

            traceLogger.TraceEnter(ResourceStrings.GetString(384308641), null, null, null);
            long timestampBefore = System.Diagnostics.Stopwatch.GetTimestamp();
            FixData result = null;
            try {

                formatPage = new Fix(SpellingService, Logger);

                FixData data = new FixData();

                // An empty arrResultsCount skips everything, so result stays null.
                if (Model.GetCurrentCheckDataModel().arrResultsCount.Length > 0) {
                    data.DraftData.CappedPhrases = Model.CommonCheckData.strPhrasesInCaps;
                    data.arrCountResults = Model.GetCurrentCheckDataModel().arrResultsCount;
                    data.arrStringResults = Model.GetCurrentCheckDataModel().arrResultsString;
                    data.arrCountResultsClassic = Model.GetCurrentCheckDataModel().arrCountResultsClassic;
                    data.TestType = Model.CurrentCheck;
                    // For the capitalization checks on headings and tables, the draft data also
                    // gets the full text of the document range.
                    if (Model.CurrentCheck == CheckTypes.CapOfHeadings || Model.CurrentCheck == CheckTypes.CapInTbls) data.DraftData.Text = Model.docRange.Text;

                    // The main and extra-main text arrays both take the shape of arrMainMatches:
                    // upper bounds 4 and 9 give a 5 by 10 array.
                    data.arrMainTextFromRanges = new string[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1, Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) + 1];
                    data.arrExtraMainTextFromRanges = new string[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1, Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) + 1];
                    if (Model.GetCurrentCheckDataModel().arrReverseRanges != null) {
                        // Reverse text arrays exist only when reverse ranges exist, and take their
                        // shape from arrReverseRanges.
                        data.arrReverseTextFromRanges = new string[Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0) + 1, Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) + 1];
                        data.arrExtraReverseTextFromRanges = new string[Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0) + 1, Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) + 1];
                    }
                    // One row per phrase. Column 0 of arrResultsCount gives the number of main
                    // matches to read for that phrase.
                    for (intPhrases = 0; intPhrases <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); intPhrases++) {
                        for (intCount = 0; intCount < Model.GetCurrentCheckDataModel().arrResultsCount[intPhrases, 0]; intCount++) {
                            // Counts larger than the match array's column count are skipped, so
                            // indexes stay inside arrMainMatches.
                            if (intCount > Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1)) continue;
                            // Null ranges and ranges with empty text leave the cell null.
                            if (Model.GetCurrentCheckDataModel().arrMainMatches[intPhrases, intCount] != null) {
                                if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[intPhrases, intCount].Text)) {
                                    data.arrMainTextFromRanges[intPhrases, intCount] = string.Copy(Model.GetCurrentCheckDataModel().arrMainMatches[intPhrases, intCount].Text);
                                    if (Model.CurrentCheck == CheckTypes.Wildcards) {
                                        // For the Wildcards check, only texts under 250 characters
                                        // are considered for the wildcard version.
                                        if (data.arrMainTextFromRanges[intPhrases, intCount].Length < 250) {
                                            var wild = new WildcardFR(FeaturesService, SpellingService, Logger, StyleService);
                                            wild.docTesting = Model.docTesting;
                                            if (FeaturesService.IsSolriza()) {
                                                // When FeaturesService.IsSolriza() returns true, the
                                                // text is replaced by GetWildVersion, built from
                                                // column 1 of arrResultsString for the phrase and
                                                // the matched range. An empty result keeps the plain
                                                // range text.
                                                var wildData = wild.GetWildVersion(Model.GetCurrentCheckDataModel().arrResultsString[intPhrases, 1], Model.GetCurrentCheckDataModel().arrMainMatches[intPhrases, intCount]);
                                                if (!(string.IsNullOrEmpty(wildData))) data.arrMainTextFromRanges[intPhrases, intCount] = string.Copy(wildData);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (Model.GetCurrentCheckDataModel().arrReverseRanges != null) {
                        for (intPhrases = 0; intPhrases <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); intPhrases++) {
                            // Reverse match counts come from column 1 of arrResultsCount.
                            for (intCount = 0; intCount < Model.GetCurrentCheckDataModel().arrResultsCount[intPhrases, 1]; intCount++) {
                                if (Model.GetCurrentCheckDataModel().arrReverseRanges[intPhrases, intCount] != null) {
                                    if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrReverseRanges[intPhrases, intCount].Text)) data.arrReverseTextFromRanges[intPhrases, intCount] = Model.GetCurrentCheckDataModel().arrReverseRanges[intPhrases, intCount].Text;
                                }
                            }
                        }
                    }
                    // Extra main matches use column 0 of arrExtraCountResults for their counts and
                    // fill the array shaped like the main matches.
                    for (intPhrases = 0; intPhrases <= Model.GetCurrentCheckDataModel().arrExtraCountResults.GetUpperBound(0); intPhrases++) {
                        for (intCount = 0; intCount < Model.GetCurrentCheckDataModel().arrExtraCountResults[intPhrases, 0]; intCount++) {
                            if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrExtraMainMatches[intPhrases, intCount].Text)) data.arrExtraMainTextFromRanges[intPhrases, intCount] = Model.GetCurrentCheckDataModel().arrExtraMainMatches[intPhrases, intCount].Text;
                        }
                    }
                    if (Model.GetCurrentCheckDataModel().arrReverseRanges != null) {
                        // Extra reverse text is copied only when reverse ranges exist, because its
                        // target array is created only in that case.
                        for (intPhrases = 0; intPhrases <= Model.GetCurrentCheckDataModel().arrExtraCountResults.GetUpperBound(0); intPhrases++) {
                            for (intCount = 0; intCount < Model.GetCurrentCheckDataModel().arrExtraCountResults[intPhrases, 1]; intCount++) {
                                if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrExtraReverseRanges[intPhrases, intCount].Text)) data.arrExtraReverseTextFromRanges[intPhrases, intCount] = Model.GetCurrentCheckDataModel().arrExtraReverseRanges[intPhrases, intCount].Text;
                            }
                        }
                    }
                    // arrTextFromRanges is the input slot that BuildFixArray reads, so it is
                    // pointed at each text array just before the matching call. Reordering these
                    // steps would build fixes from the wrong text.
                    data.arrTextFromRanges = data.arrMainTextFromRanges;
                    data.oStyle = Model.GetCurrentCheckDataModel().StyleResults;
                    // The last argument is 0 for main arrays and 1 for reverse arrays. Option
                    // buttons are built only for the main and reverse fix arrays, not for the
                    // extra ones.
                    data.arrMainFixArray = formatPage.BuildFixArray(data, 0);
                    data.arrMainOptionButton = formatPage.BuildOptionButtonArray(data, data.arrMainFixArray, 0);
                    data.arrTextFromRanges = data.arrExtraMainTextFromRanges;
                    data.arrExtraMainFixArray = formatPage.BuildFixArray(data, 0);
                    if (Model.GetCurrentCheckDataModel().arrReverseRanges != null) {
                        data.arrTextFromRanges = data.arrReverseTextFromRanges;
                        data.arrReverseFixArray = formatPage.BuildFixArray(data, 1);
                        data.arrReverseOptionButton = formatPage.BuildOptionButtonArray(data, data.arrReverseFixArray, 1);
                        data.arrTextFromRanges = data.arrExtraReverseTextFromRanges;
                        data.arrExtraReverseFixArray = formatPage.BuildFixArray(data, 1);
                    }
                    else {
                        // usual option for none reverse...
                        data.arrTextFromRanges = data.arrMainTextFromRanges;
                        // Without reverse ranges, the reverse text is the main text array itself,
                        // and the reverse fix and option-button arrays are built with direction 0,
                        // so they follow the main side.
                        data.arrReverseTextFromRanges = data.arrMainTextFromRanges;
                        data.arrReverseFixArray = formatPage.BuildFixArray(data, 0);
                        data.arrReverseOptionButton = formatPage.BuildOptionButtonArray(data, data.arrReverseFixArray, 0);
                    }

                    // Stores the descriptions for this check type in the Model, where other
                    // display code can read them.
                    Model.arrObjectsToDisplay = formatPage.DescriptionToDisplay(data.TestType);

                    // result is set only here, after every array has been built.
                    result = data;
                }
            }
            catch (Exception ex) {
                traceLogger.TraceLeave(ResourceStrings.GetString(384308641), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "Exception:" }, new object[] { ex });
                throw;
            }
            traceLogger.TraceLeave(ResourceStrings.GetString(384308641), null, timestampBefore, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;

        }
        #endregion
    }
}
