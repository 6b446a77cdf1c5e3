/*
 * Runs the active check over the document's sections and stores the resulting range arrays and fix
 * data on the model. Any exception or error flag raised along the way becomes a Failure that
 * carries the logger's full text; otherwise CheckRunner presents the results. In multi-document
 * mode it also records one result per check item and appends a no-results note to the status. The
 * remaining methods work on the task pane once results exist: reporting failures, applying a
 * style, selecting extra matches, and enabling the Fix All and per-item fix buttons. The result
 * arrays are indexed by check item first (Model.PointInFunctionOnScreen) and by location or column
 * second.
 */
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.MultiDoc.Results;
using PerfectIt.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using Exception = System.Exception;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        /// <summary>
        /// Gets the result of the check parsing the specified services and model, producing an error if there were any issues in handling the data or parsing.
        /// </summary>
        /// <param name="_gatherData">The gathering data.</param>
        /// <param name="_checkData">The check data.</param>
        /// <returns>The result of the check parsing.</returns>
        private Either<Failure, string> RunCheck(TorvoTor.PerfectIt.Core.DataTypes.GatherData _gatherData, TorvoTor.PerfectIt.Core.DataTypes.TestData _checkData)
        {
            // Set the current gather and check data.
            Model.CurrentGatherData = _gatherData;
            // The common check data is rebuilt from the test data before the current check-data
            // model is updated, so both describe the same run.
            Model.CommonCheckData = _checkData.ToCommonCheckDataModel();
            Model.GetCurrentCheckDataModel().UpdateFromTestData(_checkData.ClearResultsIfEmpty());

            // This branch means no results. A null results-count array counts as empty, except for
            // editorial comments and wildcard checks, which always go on to the range search.
            if (this.Model.CurrentCheck != CheckTypes.EditorialComments && this.Model.CurrentCheck != CheckTypes.Wildcards && this.Model.GetCurrentCheckDataModel().arrResultsCount == null)
            {
                if (Settings.Default.MultiDoc)
                {
                    // In a multi-document error test, an empty check adds a no-results note to the
                    // status rather than failing.
                    if (multiDocSettings.TestType == MultiDocTestType.Error) SetLastStatus(GetLastStatus() + Resources.Err_NoResultsForActiveCheck);
                }
            }
            else if (this.Model.CurrentCheck == CheckTypes.EditorialComments || 
                     this.Model.CurrentCheck == CheckTypes.Wildcards || 
                     this.Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) > -1)
            {
                // This flag decides whether the range pass returns a Failure. The exception
                // handler below sets it.
                bool blnErrorFound = false;

                // Initialise the range helper class with required properties.
                var ranges = new Ranges(this.FeaturesService, this.SpellingService, this.Logger, this.StyleService, this.wordApp, this.issueCount, Model.docTesting)
                {
                    blnHitError = false,
                    oPrefs = this.PreferencesService,
                    oStyle = this.Model.GetCurrentCheckDataModel().StyleResults
                };

                // Update the progress form event handler.
                ranges.UpdateForm += ProgressUpdateService.TrackProgress;

                // Update the quote ranges to ensure that each section has ranges that are excluded for consideration (because they're enough within quotes).
                Model.Sections = Model.Sections.UpdateQuoteRanges(Model.QuoteRangesToSkip);

                // The sections get their quote ranges to skip before this point, because
                // GetRangeArrays receives the updated sections.
                try
                {
                    // Get the current check type.
                    var checkType = this.Model.CurrentCheck;

                    // Get the range arrays for the gather and test data.
                    this.Model.CheckData.AddOrUpdate(checkType.Id, 
                             ranges.GetRangeArrays(featuresService,
                                                   this.Model.CurrentStyle,
                                                   checkType,
                                                   Model.CommonCheckData,
                                                   Model.GetCurrentCheckDataModel(),
                                                   Model.CurrentGatherData.arrExpectedParaTypes,
                                                   this.Model.Sections,
                                                   this.Model.blnSelectionSearch,
                                                   documentName,
                                                   Model.GetCurrentCheckDataModel().RegexPattern,
                                                   currentFilter)
                    );

                    // Multi-document results are recorded inside the try, so an exception while
                    // writing them is logged and handled like a failure to produce matches.
                    RecordMultiDocResults();
                }
                // Go through all the data to build the arrays!
                catch (Exception exc)
                {
                    // The critical entry includes the message and the stack trace. Logger.ToText()
                    // later returns that text as the Failure message.
                    string strError = ErrorInfo(Resources.Err_OccuredProducingMatches);
                    Logger.LogCritical(strError, exc.Message + exc.StackTrace);
                    // Show the errors!
                    blnErrorFound = true;
                }

                // Show the error where said so in the subs.
                if (ranges.blnHitError)
                {
                    // A partial match result from the range helper is logged only at debug level.
                    // The flag is cleared here, so the run continues to the fix stage.
                    string strError = ErrorInfo(Resources.Err_MatchesIncomplete);
                    Logger.LogDebug(strError);
                    blnErrorFound = false;
                }

                if (blnErrorFound)
                {
                    // The Failure carries the whole log text, not just the last message.
                    return new Failure(Logger.ToText());
                }

                // Are there any matches?
                if (this.Model.GetCurrentCheckDataModel().arrResultsCount != null)
                {
                    // Reset!
                    blnErrorFound = false;
                    // FixData is cleared before GetFixArrays runs, so if that call throws, no fix
                    // data from an earlier run stays on the model.
                    this.Model.GetCurrentCheckDataModel().FixData = null;
                    
                    try
                    {
                        // preventDuplicates adds up across checks on the common data. For example,
                        // 2 already present plus 3 from this fix data gives 5.
                        this.Model.GetCurrentCheckDataModel().FixData = GetFixArrays();
                        // Update the duplication prevention count for the output text.                       
                        if (this.Model.GetCurrentFixData() != null) this.Model.CommonCheckData.preventDuplicates += Model.GetCurrentFixData().preventDuplicates;
                    }
                    catch (Exception exc)
                    {
                        // An exception while building fix arrays is logged as critical and turns
                        // into a Failure below.
                        string strError = ErrorInfo(Resources.Err_OccuredAtCheckExec);
                        Logger.LogCritical(strError, exc.Message + exc.StackTrace);
                        blnErrorFound = true;
                    }

                    // Did any errors occur? 
                    if (this.Model.GetCurrentFixData() != null)
                    {
                        // Unlike the range helper's flag above, the fix data's own error flag
                        // makes the check fail.
                        if (this.Model.GetCurrentFixData().blnHitError)
                        {
                            string strError = ErrorInfo(Resources.Err_OccuredAtCheckExecError);
                            Logger.LogDebug(strError);
                            blnErrorFound = true;
                        }
                    }

                    // Check if there were any errors.
                    if (blnErrorFound)
                    {
                        // The Failure returns the accumulated log text.
                        return new Failure(Logger.ToText());
                    }
                }

                // After a successful pass, a multi-document error test still notes the check when
                // it found nothing.
                if (Settings.Default.MultiDoc)
                {
                    if (multiDocSettings.TestType == MultiDocTestType.Error)
                    {
                        if (this.Model.GetCurrentCheckDataModel().arrResultsCount != null)
                        {
                            // GetUpperBound(0) is -1 for an array with zero rows, so this catches
                            // a results array that exists but is empty.
                            if (this.Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) < 0)
                                SetLastStatus(GetLastStatus() + Resources.Err_NoResultsForActiveCheck);
                        }
                        else SetLastStatus(GetLastStatus() + Resources.Err_NoResultsForActiveCheck);
                    }
                }
            }
            else
            {
                // This branch is reached when the results-count array exists but has no rows,
                // outside editorial comments and wildcards.
                if (Settings.Default.MultiDoc)
                {
                    if (multiDocSettings.TestType == MultiDocTestType.Error) SetLastStatus(GetLastStatus() + Resources.Err_NoResultsForActiveCheck);
                }
            }

            // Present the results in the form from the arrays (and additional text).
            return CheckRunner.PresentResults(Logger, Model.GetCurrentCheckData(), Model.GetCurrentFixData(), string.Empty);
        }
        
        /// <summary>
        /// Adds the check results to the multi-doc writer.
        /// </summary>
        private void RecordMultiDocResults()
        {
            if (!Settings.Default.MultiDoc) return;

            // When the results-count array is null, length is null, i < length is false, and the
            // loop records nothing.
            int? length = Model.GetCurrentCheckDataModel().arrResultsCount?.GetLength(0);
            for (int i = 0; i < length; i++)
            {
                // Each row i becomes one result. For example, a results-count array with 3 rows
                // writes 3 results. MainTextFound takes the text of the match in column 0, but
                // only if the main-match array has more than i rows; otherwise it stays empty. It
                // is null when that cell is empty. The location counts count the non-null entries
                // that Slice returns for row i.
                var results = new DefinitionTestResult
                              {
                                  MainTextFound = Model.GetCurrentCheckDataModel().arrMainMatches?.GetLength(0) > i ? Model.GetCurrentCheckDataModel().arrMainMatches[i, 0]?.Text : string.Empty,
                                  ReverseTextFound = Model.GetCurrentCheckDataModel().arrReverseRanges?.GetLength(0) > i ? Model.GetCurrentCheckDataModel().arrReverseRanges[i, 0]?.Text : string.Empty,
                                  MainLocationsCount = Model.GetCurrentCheckDataModel().arrMainMatches.Slice(i).Count(e => e != null),
                                  ReverseLocationsCount = Model.GetCurrentCheckDataModel().arrReverseRanges.Slice(i).Count(e => e != null),
                                  ExtraMainLocationsCount = Model.GetCurrentCheckDataModel().arrExtraMainMatches.Slice(i).Count(e => e != null),
                                  ExtraReverseLocationsCount = Model.GetCurrentCheckDataModel().arrExtraReverseRanges.Slice(i).Count(e => e != null)
                              };

                // Results are filed under the current check, once per row.
                MultiDocWriter.AddClientTestResult(this.Model.CurrentCheck, results);
            }
        }

        private void ShowFailure(Failure e)
        {
            // Unhandled errors open the error form with the option to continue. Any other failure
            // type is shown as a plain message box with the failure text.
            if (e.FailureType == FailureType.UnhandledError)
            {
                ShowErrorFormAndContinue(e.Message, true);
            }
            else
            {
                DialogHelper.ShowBox(this, e.Message);
            }
        }

        private void ShowFailureMessage(Failure e)
        {
            // This follows the same routing as ShowFailure: unhandled errors go to the error form,
            // and everything else goes to a message box.
            if (e.FailureType == FailureType.UnhandledError)
            {
                ShowErrorFormAndContinue(e.Message, true);
            }
            else
            {
                DialogHelper.ShowBox(this, e.Message);
            }
        }

        /// <summary>
        /// Called whenever the current style is changed.
        /// </summary>
        /// <param name="_styleId">The new style ID selected.</param>
        private void ApplyStyleSelection(StyleId _styleId)
        {
            // Refill the styles that will be now available.
            FillListOfStyles(false);

            // The combo text is set after the style list is refilled, and the model's current
            // style is updated last.
            GetStartButtonsPane().cboStyle.Text = _styleId.Name;
            this.Model.CurrentStyle = _styleId;
        }

        private void NavigateToExtraMainMatch()
        {
            // SelectedIndex is -1 when nothing is selected. The guard also skips empty cells in
            // the extra-main array for the current item.
            int intRow = GetTaskListPane().lstIssues.SelectedIndex;
            if (intRow >= 0 && Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intRow] != null)
            {
                // Selecting the match moves the document selection to that location.
                Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intRow].Select();
            }

            // The results list is refreshed even when nothing was selected, so the button states
            // stay current.
            RefreshResultsList(Model.CurrentCheck);
        }

        private void NavigateToExtraReverseMatch()
        {
            // This works like the extra-main case, but reads the reverse-issues list and the
            // extra-reverse array.
            int intRow = GetTaskListPane().lstReverseIssues.SelectedIndex;
            if (intRow >= 0 && Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, intRow] != null)
            {
                Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, intRow].Select();
            }
            // The buttons are refreshed whether or not a range was selected.
            RefreshResultsList(Model.CurrentCheck);
        }

        /// <summary>
        /// Common tasks after an error is selected in a results lst (problems, extra main or extra reverse).
        /// </summary>
        private void RefreshResultsList(CheckType _currCheck)
        {
            // Get the active list box and its properties.
            var listBoxData = GetActiveListBoxData();
            // Item1 of the active list-box data is the list box and Item5 holds its properties.
            // Item2 and Item4 are passed on to SyncCheckTexts below.
            ListBox listBox = listBoxData.Item1;
            MyListBoxProperties myListBoxProperties = listBoxData.Item5;

            // Show the buttons appropriately.
            bool blnFixAllButton = false;
            // Fix All starts disabled. It is enabled only if the check allows it, a text array
            // exists, an item is on screen, and at least one entry for that item is a real issue.
            if (_currCheck != null &&
                _currCheck.ActivateFixAll()
                && myListBoxProperties.arrListBoxCurrentText != null)
            {
                // Do nothing when this function is -1 (none) or -2 (none and no longer has any errors).
                if (Model.PointInFunctionOnScreen >= 0)
                {
                    for (int i = 0; i < listBox.Items.Count; i++)
                    {
                        // Placeholder texts such as no issues, suppressed, or no results don't
                        // count. For example, a row reading "No issues", then "colour" enables Fix
                        // All at i = 1.
                        string item = myListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i];
                        if (item != Resources.No_Issues && item != Resources.Suppressed_Issue && item != Resources.NoResults && item != NoResultsWother)
                        {
                            blnFixAllButton = true;
                            break;
                        }
                    }
                }
            }
            // This state can still be turned off by the style notes check below.
            GetTaskListPane().btnFixAll.Enabled = blnFixAllButton;
            string strExtra = PerfectIt.Helpers.StyleNotesHelper.GetCheckStyleNotes(_currCheck,
                    Model.GetCurrentCheckDataModel().arrResultsString,
                    Model.GetCurrentCheckDataModel().arrResultsCount,
                    Model.PointInFunctionOnScreen);

            // Check the problem list for errors that contain no fix.
            var strHeaderResult = strExtra.RemoveNoFixAll();
            // RemoveNoFixAll reports in Item2 whether the style notes mark this item as having no
            // Fix All. If they do, the button is disabled no matter what the loop above found.
            GetTaskListPane().btnFixAll.Enabled = !strHeaderResult.Item2 && GetTaskListPane().btnFixAll.Enabled;

            // Shows the fix buttons for applicable entity.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                // Only ErrorItem entries can get a fix button. Other list items are skipped.
                if (!(listBox.Items[i] is ErrorItem errorItem)) continue;

                // Determine whether the item should have a fix button or not.
                if (Model.GetCurrentCheckDataModel().arrResultsCount != null && Model.GetCurrentCheckDataModel().arrMainMatches != null)
                {
                    // The place count is read from column 4 only if the results-count array has at
                    // least five columns; otherwise it is -1.
                    int intPlacesCount = Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(1) >= 4 ? Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 4] : -1;

                    // The correct text is read from column 1 of the results-string array when the
                    // results-count array has at least two columns.
                    string correctPlace = Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(1) >= 1 ? Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1] : string.Empty;
                    // The incorrect text is the text of the i-th main match for the current item.
                    // It is empty when the array has no column i and null when that cell is empty.
                    string incorrectPlace = Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) >= i ? Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i]?.Text : string.Empty;

                    // Whether the button is shown is left to the check type, based on the item
                    // index, both texts, and the place count.
                    errorItem.ShowButton = _currCheck != null && _currCheck.ShowFixButton(i,
                                                                                          incorrectPlace, 
                                                                                          correctPlace, 
                                                                                          intPlacesCount);
                }
            }

            // The list texts are not synced while a refresh is already in progress. The item count
            // is updated either way.
            if (!isRefreshing) SyncCheckTexts(listBox, listBoxData.Item4, listBoxData.Item2, myListBoxProperties);
            GetListBoxItemCount(listBox);
        }
        
    }
}
