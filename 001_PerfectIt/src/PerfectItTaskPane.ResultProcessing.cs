using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.ListBoxPopup;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.MultiDoc.Results;
using PerfectIt.Properties;
using PerfectIt.UI;
using PerfectIt.UIHandlers;
using PerfectIt.Word.Services;
using System;
using System.Diagnostics;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : IDocNamedTaskPane
    {
        #region Methods

        /// <summary>
        /// Process the results of a test
        /// </summary>
        /// <param name="gatherData">
        /// The data that has been collected from the document
        /// </param>
        /// <param name="testData">
        /// The test results
        /// </param>
        /// <returns></returns>
        private Either<Failure, string> ProcessCheckResultsForReport(GatherData gatherData, TestData testData)
        {
            // e records whether a fatal error has been hit. It matters only inside the
            // range-matching block, where it is first cleared and then raised again by any
            // failure.
            var e = true;

            var oTestData = testData;

            Model.CurrentGatherData = gatherData;
            Model.CommonCheckData = testData.ToCommonCheckDataModel();

            Model.GetCurrentCheckDataModel().UpdateFromTestData(oTestData.ClearResultsIfEmpty());
            Ranges oGetRanges = null;
            // EditorialComments and Wildcards go on only when arrResultsCount exists. Every other
            // check always goes on. The || short-circuits, so arrResultsCount is never read for
            // the other checks.
            if ((Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments &&
                             Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Wildcards) ||
                        Model.GetCurrentCheckDataModel().arrResultsCount != null)
            {
                // This narrows the first test further: EditorialComments and Wildcards also need
                // at least one row, because GetUpperBound(0) is -1 for an empty first dimension.
                if ((Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments &&
                            Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Wildcards) || Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) > -1)
                {
                    e = false;

                    // HitError starts false so that only this run's range matching can set it.
                    oGetRanges = new Ranges(SpellingService, Logger, StyleService, WordApp.Application, gbLngWordVer,
                        Model.docTesting) { HitError = false };
                    oGetRanges.UpdateForm += this.ProgressUpdateService.TrackProgress;
                    oGetRanges.oPrefs = this.PreferencesService;
                    oGetRanges.oStyle = Model.GetCurrentCheckDataModel().StyleResults;

                    // Quote ranges to skip are folded into Sections before GetRangeArrays, which
                    // receives Model.Sections.
                    Model.Sections = Model.Sections.UpdateQuoteRanges(Model.QuoteRangesToSkip);

                    // Call main rangeMatching code
                    try
                    {

                        var checkType = Model.CurrentCheck;
                        // Results are stored under the check's Id, so running the same check again
                        // replaces its earlier entry rather than adding a second one.
                        Model.CheckData.AddOrUpdate(checkType.Id, oGetRanges.GetRangeArrays(this.applicationName, Model.CurrentStyle,
                            checkType, Model.CommonCheckData, Model.GetCurrentCheckDataModel(),
                            Model.CurrentGatherData.arrExpectedParaTypes, Model.Sections, Model.blnSelectionSearch, FeaturesService.IncludeEditorialCommentsRegex, Model.GetCurrentCheckDataModel().RegexPattern, strDocText));

                        // This runs inside the try, so an exception while recording multi-document
                        // results is logged under GetRangeArrays and also ends in a Failure.
                        this.ProcessMultiDocClientTestResult();
                    }
                    catch (Exception ex)
                    {
                        var strMessage = ErrorInfo("oGetRanges.GetRangeArrays");
                        Logger.LogCritical(strMessage, ex.Message + ex.StackTrace);
                        e = true;
                    }

                    // Deal with any error from oGetRanges.
                    if (oGetRanges.HitError)
                    {
                        // This runs after the catch, so a HitError from range matching sets e back
                        // to false. That applies even when GetRangeArrays threw, and processing
                        // then continues to the fixes.
                        var strMessage = ErrorInfo("oGetRanges - Additional Info");
                        Logger.LogDebug(strMessage);
                        e = false; // This used to be "True", but this definitely stops PerfectIt working.
                    }

                    if (e)
                        return new Failure(Logger.ToText());


                    // IF WE ARE HERE, NO SIGNIFICANTLY FATAL ERRORS WERE HIT IN TEST AND RANGE MATCHING.
                    // IF THERE IS NO ERROR, CALL FIXES TO HANDLE PROVIDING INFORMATION ABOUT HOW TO FIX ERRORS
                    // THIS SHOULD ONLY BE CALLED AFTER A TEST (NO NEED FOR CALLS IN RESPONSE TO FILTERING)
                    if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
                    {
                        // From here, e reflects only the fix stage.
                        e = false;
                        // RESULTS WERE IDENTIFIED

                        // Clear the last fix data.
                        Model.GetCurrentCheckDataModel().FixData = null;

                        // FixData was cleared just before this, so a throwing GetFixArrays leaves
                        // null behind rather than the fixes from an earlier run.
                        try
                        {
                            // Determine how to fix the different results.

                            Model.GetCurrentCheckDataModel().FixData = GetFixArrays();

                            // tests that have skip words as main matches
                            if (Model.GetCurrentFixData() != null)
                                Model.CommonCheckData.PreventDuplicates += Model.GetCurrentFixData().preventDuplicates;
                        }
                        catch (Exception ex)
                        {
                            var strMessage = ErrorInfo("GetFixArrays");
                            Logger.LogCritical(strMessage, ex.Message + ex.StackTrace);
                            e = true; // Had to add as otherwise PerfectIt proceeds with a failed GetFixArrays, leading to a "cast fail" crash later.
                        }
                        // Null FixData skips this test. An error flagged by the fix stage returns
                        // a Failure just as an exception does.
                        if (Model.GetCurrentFixData() != null && Model.GetCurrentFixData().blnHitError)
                        {
                            var strMessage = ErrorInfo("oTest.oFix - Additional Info");
                            Logger.LogDebug(strMessage);
                            e = true;  // see comment above
                        }

                        if (e)
                        {
                            return new Failure(Logger.ToText());
                        }


                    }


                    // In a multi-document error test, a check with no result rows appends "0|" to
                    // strDatabase. A check that has rows appends nothing here.
                    if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error)
                    {
                        if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
                        {
                            if (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) < 0) // No results identified
                            {
                                strDatabase = strDatabase + "0|";
                            }
                        }
                        else
                        {
                            strDatabase = strDatabase + "0|";
                        }
                    }

                }
                else
                {
                    // Checks skipped by the inner condition still add their "0|" entry, so each
                    // check in the multi-document error test contributes to strDatabase.
                    if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error)
                    {
                        strDatabase = strDatabase + "0|";
                    }
                }
            }
            else
            {
                // Checks skipped by the outer condition also add "0|", for the same reason.
                if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error)
                {
                    strDatabase = strDatabase + "0|";
                }
            }

            // Return the result
            var result = SummaryOfChangesService.PresentResults(Logger, Model.CurrentCheck, Model.GetCurrentCheckData(), Model.GetCurrentFixData(), string.Empty);

            // Every path that did not return a Failure reaches this, including skipped checks, so
            // a summary is always produced for them.
            return result;
        }

        /// <summary>
        /// Records one DefinitionTestResult per result row for the multi-document report, and only
        /// when MultiDoc is on.
        /// </summary>
        private void ProcessMultiDocClientTestResult()
        {
            if (PerfectIt.Properties.Settings.Default.MultiDoc)
            {
                // rows is a nullable int. When arrResultsCount is null, i < rows is false, so the
                // loop body never runs.
                var rows = Model.GetCurrentCheckDataModel().arrResultsCount?.GetLength(0);

                var i = 0;
                while (i < rows)
                {
                    // The found texts fall back to empty when the match arrays have fewer rows
                    // than i. Each count is the number of non-null entries in row i of its array.
                    var testResult = new DefinitionTestResult
                    {
                        MainTextFound = Model.GetCurrentCheckDataModel().arrMainMatches?.GetLength(0) > i
                                ? Model.GetCurrentCheckDataModel().arrMainMatches[i, 0]?.Text
                                : string.Empty,
                        ReverseTextFound = Model.GetCurrentCheckDataModel().arrReverseRanges?.GetLength(0) > i
                                ? Model.GetCurrentCheckDataModel().arrReverseRanges[i, 0]?.Text
                                : string.Empty,
                        MainLocationsCount = Model.GetCurrentCheckDataModel().arrMainMatches
                            .Slice(i)
                            .Count(x => x != null),
                        ReverseLocationsCount = Model.GetCurrentCheckDataModel().arrReverseRanges
                            .Slice(i)
                            .Count(x => x != null),
                        ExtraMainLocationsCount = Model.GetCurrentCheckDataModel().arrExtraMainMatches
                            .Slice(i)
                            .Count(x => x != null),
                        ExtraReverseLocationsCount = Model.GetCurrentCheckDataModel().arrExtraReverseRanges
                            .Slice(i)
                            .Count(x => x != null)
                    };

                    MultiDocWriter.AddClientTestResult(Model.CurrentCheck, testResult);

                    i++;
                }
            }
        }

        /// <summary>
        /// async void handler: exceptions are caught and logged here because nothing can await this
        /// method.
        /// </summary>
        private async void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // DisplayResults shows at most one result per call. The loop exits with break
                // after filling the controls.
                await DisplayResults();

            }
            catch (Exception ex)
            {
                Logger.LogCritical("NextButton_Click", ex.Message + ex.StackTrace);
            }
        }

        // Repeat of DisplayResults: the fuller copy in PerfectItTaskPane.DisplayResults.cs is built; this one stays out.
#if PIT_REPEAT
        private async Task DisplayResults()
        {
            // DisplayPrevious sets the pointer to -1 before calling this handler, so it is raised
            // to 0 before use.
            if (Model.PointInFunctionOnScreen < 0)
                Model.PointInFunctionOnScreen = 0;

            // Prepare controls to populate.
            var flashModel = this.TaskListContainer.ext_ucControl.FlashModel;
            // The extra match lists are filled for the current row before the pointer moves.
            this.PrepareForDisplayingResults(flashModel);
            this.FillInExtraMainMatchesList();
            this.FillInExtraReverseMatchesList();

            // If quickFix, Errors and Skipped then we should display the first result of the next type.
            // Eg. So on the first attempt there will be 12 skipped. The first displayed is "Skip Result 1" with
            // Match Result mouseover correctly "Skip Result 2".
            if (this.UpdateDisplayForErrorsAndSkipped())
            {
                return;
            }

            // Are there any more results to be displayed.
            while ((Model.PointInFunctionOnScreen + 1 < Model.GetCurrentCheckDataModel().arrResultsCount.GetLength(0)) || Model.GetCurrentCheckDataModel().intCountTotal == 0)
            {
                // A search break ends the call with the pointer left where it is.
                var searchBreak = this.SearchBreak();
                if (searchBreak)
                    return;

                // Increment the display as we are definitely looking to go forward now.
                Model.PointInFunctionOnScreen++;

                // Deal with "Show Unused Only" logic.
                // Display if "ShowUnusedOnly" is not checked or it's checked and the current result has no count.
                // The if statement also preserves the fact that it must pass chkQuickEditMods checkbox logic.
                this.DisplayIfUnusedOnlyForResultsAndCounts();

                // This deals with the situation where we have statically filtered the results down to
                // one result but de-select it.  In this case we should not display the result and move on
                // to the next.
                var checkFilterRemoved = await this.CheckFilterRemoved();
                // A result removed by filtering is passed over, and the loop goes on to the next
                // row.
                if (checkFilterRemoved)
                    continue;

                // For Quickfix STYLE tests, there is no sense only displaying the first result of any error,
                // so display every result regardless of the question "X errors found for Y" being asked.
                var quickFixOnlyForErrorResults = PointInFunctionOnScreen < Model.GetCurrentCheckDataModel().intQuickFixCount || !Model.chkQuickFix;

                // Default behaviour (for non-Quickfix tests) is to only show the first result after the initial count question.
                var quickFixAndNoFinds = Model.chkQuickFix && Model.GetCurrentCheckDataModel().intCountTotal == 0;

                // When none of the display conditions holds, the increment is undone and the call
                // ends. A forward click then leaves the position where it was.
                if ((!Model.chkQuickFix && Settings.Default.ShowFirstResult) || quickFixOnlyForErrorResults || quickFixAndNoFinds)
                {
                    // This guards the index used below. After the increment, the pointer can equal
                    // the row count.
                    if (Model.PointInFunctionOnScreen < Model.GetCurrentCheckDataModel().arrResultsCount.GetLength(0))
                    {
                        // Display of "Errors found for" is dependent on "ShowFirstResult" setting.  After a re-book the new Result is displayed and then
                        // they are again asked if they wish to see the next result.

                        // Deal with the situation where a re-book manually deletes a skip word in an accented find.  In this case at the end of a test
                        // the skip word will be identified but the accented text will not be found.  The array will have a length but the content will
                        // be empty.  In this case move on.
                        Debug.Assert(Model.GetCurrentCheckDataModel().arrResultsCount != null, "Bug.  Should not be possible to get here and for ErrorsFound not to be there.");
                        // With finds present, a row whose count is zero stops the display, and the
                        // pointer stays on that row.
                        if (Model.GetCurrentCheckDataModel().intCountTotal > 0)
                        {
                            if (Model.GetCurrentCheckDataModel().arrResultsCount[PointInFunctionOnScreen, 0] == 0)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // With no finds, the total is forced to 0, which clears any
                            // TEST_NOT_RUN_CODE marker stored in it.
                            Model.GetCurrentCheckDataModel().intCountTotal = 0; // Clear any Count marker of TEST_NOT_RUN_CODE;
                        }
                    }
                }
                else
                {
                    // The increment made above is reverted.
                    Model.PointInFunctionOnScreen = Model.PointInFunctionOnScreen - 1;
                    return;
                }

                // Match any alternate expression.
                var alternateExpressionMatched = Model.GetCurrentCheckDataModel().IsValidResult(TaskListContainer.ucConsistent.ucAlternateExpressions.Selections);
                // A row matched by the selected alternate expressions is passed over.
                if (alternateExpressionMatched)
                    continue;

                // Populate extra list for the row reached, in place of the previous row's.
                TaskListContainer.ExtraMainMatchListbox.Items.Clear();
                TaskListContainer.ExtraReverseMatchListbox.Items.Clear();
                FillInExtraMainMatchesList();
                FillInExtraReverseMatchesList();

                // THE LAST THINGS TO DO OUT OF LOOP IS SET THE VARIOUS TEXT BOXES TO SOMETHING, WHETHER A RESULT OR NOT
                TaskListContainer.ucPageEnd.NextBookmarkName = "";

                if (Model.GetCurrentCheckDataModel().intCountTotal == 0)
                {
                    ClearTextBoxes();
                }
                else
                {
                    if (!Model.blnSelectionSearch)
                    {
                        // The next bookmark name is worked out only for whole-document searches,
                        // because gather locations refer to the whole document text.
                        var gathered = new ListData(Model.strDocText, Model.CurrentGatherData.arrGatherLocations, Model.GetCurrentCheckDataModel().arrResultsCount, Model.GetCurrentCheckDataModel().arrResultLocations);
                        TaskListContainer.ucPageEnd.NextBookmarkName = gathered.NextBookmarkName(Model.PointInFunctionOnScreen);
                    }

                    // Every control is read at column 0 of the current row.
                    TaskListContainer.ext_ucMainError.Text = Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0];

                    TaskListContainer.ucConsistent.ucAlternateExpressions.Found = Model.GetCurrentCheckDataModel().arrResultsStringAlternate[PointInFunctionOnScreen, 0];
                    TaskListContainer.ucConsistent.ucAlternateExpressions.CaseQuestion = Model.GetCurrentCheckDataModel().intCaseQuestion[PointInFunctionOnScreen, 0];
                    TaskListContainer.ucConsistent.ucAlternateExpressions.Type = Model.CurrentCheck;

                    TaskListContainer.ext_ucMainMatch.Text = oExtraMainListDetails.arrListBoxCurrentText[PointInFunctionOnScreen, 0];


                    // "ext_ucErrorReverse" on screen is "ext_ucReverseMatch" in the properties panel
                    TaskListContainer.ext_ucReverseMatch.Text = oExtraReverseListDetails.arrListBoxCurrentText[PointInFunctionOnScreen, 0];

                    // The gather data is fetched before bookmarking so the gather panel can be
                    // updated after the document view moves.
                    var gatherData = this.GatherCall(PointInFunctionOnScreen, 0);

                    // Update the UI behind us to show the text if we need to.
                    if (Model.GetCurrentCheckDataModel().intCountTotal > 0 && !Model.blnSelectionSearch &&
                        !(Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0] == TestData.TEST_NOT_RUN_CODE ||
                        Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0] == TestData.NOTHING_FOUND_CODE))
                    {
                        // Rows holding TEST_NOT_RUN_CODE or NOTHING_FOUND_CODE have no location,
                        // so no bookmark is made for them.
                        BookmarkFromCache(Model.CurrentCheck, Model.PointInFunctionOnScreen);
                    }

                    // Populate the UI bits of gathering.  Technically gather does not need to show more than one at a
                    // time, though different gathers collect different data which could be shown to help usability.

                    this.UpdateGatherCheckPanel(gatherData);
                }

                // Audible and visual cues.
                SystemSounds.Asterisk.Play();

                // The 1-based position of the result is put in front of the existing Highlighted
                // value. For example, pointer 2 puts 3 in front.
                TaskListContainer.ext_ucMainMatch.Highlighted = (PointInFunctionOnScreen + 1) + TaskListContainer.ext_ucMainMatch.Highlighted;

                // In SetWindowPos, an insert-after handle of -1 means topmost. With SWP_NOMOVE and
                // SWP_NOSIZE, only the z-order changes.
                TorvoTor.Controls.WinForms.Helpers.FormExtensions.SetWindowPos(ParentForm, new IntPtr(-1), 0, 0, 0, 0, SWPFlags.SWP_NOMOVE | SWPFlags.SWP_NOSIZE);
                if (TaskListContainer.GetControl(ChecksTaskListTitle).Visible)
                {
                    // While the checks task list title is showing, the form is sent back behind
                    // other windows after being raised.
                    TorvoTor.Controls.WinForms.Helpers.FormExtensions.SendToBack(ParentForm);
                }

                // The manual step happens once. bFormRegistered stops it from happening on later
                // results.
                if (!dhandler.bFormRegistered)
                {
                    SteptoManualMenuItem_Click(null, null);
                    dhandler.bFormRegistered = true;
                }
                // One result per call. Without this break, the loop would run on through later
                // rows.
                break;
            }
            // Deal with no results remaining.
            if (PointInFunctionOnScreen == Model.GetCurrentCheckDataModel().arrResultsCount.GetLength(0))   // No more results remained to be displayed.
            {
                // Clean up and call Gather to look to the next test.

                (ThisAddIn.WordPane as PerfectItTaskPane).FocusManual();

                // skipping the closing of PerfectIt should just move to the next or display not found or whatever.
                switch (TaskListContainer.ext_ucMiscProperties.Skip)
                {
                    // With no skip selected, the end of this check moves straight on to gathering
                    // the next one.
                    case (int)ungleichConstants.None:
                        {
                            Logger.LogDebug("do a gather");
                            GatherButton_Click(null, null); // from not found to gather to check....
                            Logger.LogDebug($"after do a gather Enabled {ParentFormPtr.Enabled} Visible {ParentForm.Visible} Focused {ParentForm.Focused} CanFocus {ParentForm.CanFocus} HasChildren {ParentForm.HasChildren}");
                            return;
                        }
                    // The Task and Test skip values fall through with no action.
                    case (int)ungleichConstants.Task:
                        {
                            break;
                        }
                    case (int)ungleichConstants.Test:
                        {
                            break;
                        }
                }
            }
        }
#endif

        #region Methods



        /// <summary>
        /// Fills the extra main list for the current row. The number of entries comes from
        /// arrExtraCountResults[row, 0], and entries with empty text are left out.
        /// </summary>
        private void FillInExtraMainMatchesList()
        {
            for (var i = 0;
                 i < Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen, 0];
                 i++)
            {
                if (Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, i].Text.IsNotEmpty())
                {
                    FillItem(TaskListContainer.ExtraMainMatchListbox,
                        oExtraMainListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i],
                        TrafficLight.Amber, ErrorType.Check,
                        AddOrReplace.Add, oExtraMainListDetails, Model.CurrentCheck);
                }
            }

            // -1 leaves the filled list with nothing selected.
            TaskListContainer.ExtraMainMatchListbox.SelectedIndex = -1;
        }

        /// <summary>
        /// Mirrors the main list, reading from the reverse ranges but using the same per-row count.
        /// </summary>
        private void FillInExtraReverseMatchesList()
        {
            for (var i = 0;
                 i < Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen, 0];
                 i++)
            {
                if ((Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, i].Text).IsNotEmpty())
                {
                    FillItem(TaskListContainer.ExtraReverseMatchListbox,
                        oExtraReverseListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i],
                        TrafficLight.Amber,
                        ErrorType.Check, AddOrReplace.Add, oExtraReverseListDetails, Model.CurrentCheck);
                }
            }

            TaskListContainer.ExtraReverseMatchListbox.SelectedIndex = -1;
        }


        /// <summary>
        /// async void handler: exceptions are caught and logged here because nothing can await this
        /// method.
        /// </summary>
        private async void BackButton_Click(object sender, EventArgs e)
        {
            try
            {
                await DisplayPrevious();
            }
            catch (Exception ex)
            {
                Logger.LogCritical("Previous_Click", ex.Message + ex.StackTrace);
            }
        }

        // Repeat of DisplayPrevious: the copy in PerfectItTaskPane.xaml.cs is built (it redraws through DisplayResults, as Next does; this one fills only the older text boxes); this one stays out.
#if PIT_REPEAT
        /// <summary>
        /// Steps back to the previous displayable result. When none is left, it goes back to the
        /// start through the forward path.
        /// </summary>
        private async Task DisplayPrevious()
        {
            if (Model.PointInFunctionOnScreen < 0)
                Model.PointInFunctionOnScreen = 0;

            // Prepare controls to populate.
            var flashModel = TaskListContainer.ext_ucControl.FlashModel;
            this.PrepareForDisplayingResults(flashModel);
            this.FillInExtraMainMatchesList();
            this.FillInExtraReverseMatchesList();

            // Are there any more results to be displayed?
            while (Model.PointInFunctionOnScreen - 1 >= 0)
            {
                // Decrement the display as we are definitely looking to go backwards now.
                Model.PointInFunctionOnScreen = Model.PointInFunctionOnScreen - 1;

                // Deal with "Show Unused Only" logic.
                if (!Model.chkUnusedOnly || (Model.chkUnusedOnly && Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0] == 0))
                {
                }
                else
                {
                    // Having made the decision to "back up", check that the new next step back will be a result with zero. If so move to it.
                    if (Model.PointInFunctionOnScreen - 1 >= 0)
                    {
                        // Both branches move back one more row. Only a non-zero count goes on to
                        // look further back.
                        if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen - 1, 0] == 0) // New placemarker would be valid for plus one result
                        {
                            Model.PointInFunctionOnScreen = Model.PointInFunctionOnScreen - 1;
                        }
                        else
                        {
                            Model.PointInFunctionOnScreen = Model.PointInFunctionOnScreen - 1;
                            continue;
                        }
                    }
                    else
                    {
                        // At row 0 with a non-zero count there is nothing more to check, so the
                        // loop ends without displaying a result.
                        continue; // There is still no result to display (no results beckon)
                    }
                }

                // This deals with the situation where we have statically filtered the results down to
                // one result but de-select it.  In this case we should not display the result and move on
                // to the next.

                if (!(Model.GetCurrentCheckDataModel().skippedWithBlank.Count(p => p == Model.PointInFunctionOnScreen) > 0) &&
                    Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CommonTypos &&
                        (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) == 0 && Model.GetCurrentCheckDataModel().arrResultsCount[0, 0] == 1))
                {
                    // The result is removed only when more filtered skips exist than the find text
                    // has characters, and the find text differs from the skip word.
                    if (this.TaskListContainer.ucBespokeFilter.CountSkippedFilteredOut >
                        TaskListContainer.ucConsistent.Find.Length &&
                        TaskListContainer.ucConsistent.Find !=
                        TaskListContainer.ucConsistent.cboSkipWord.Text)
                    {
                        await ResultRemoved();
                        continue;
                    }
                }

                // When showing results in Quickfix mode ALWAYS display the last result, not first, even if it's just one.
                if ((Settings.Default.ShowFirstResult == false && Model.PointInFunctionOnScreen >= 0) || !Model.chkQuickFix || Model.GetCurrentCheckDataModel().intCountTotal == 0)
                {
                    // Only display the first error if the setting is checked
                    // There could be nothing there as CheckStyle ordering might throw out negative vales at the start.
                    if (Model.PointInFunctionOnScreen >= 0)
                    {
                        // Rows with a zero count are passed over on the way back.
                        if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0] == 0)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    // Quickfix with the show-first-result setting on moves back one more row and
                    // stops without filling the controls.
                    Model.PointInFunctionOnScreen = Model.PointInFunctionOnScreen - 1;
                    break;
                }

                DisplayIfUnusedOnlyForResultsAndCounts(); // was below otherwise it sometimes took an extra click to reject a found sentence

                // THE LAST THINGS TO DO OUT OF LOOP IS SET THE VARIOUS TEXT BOXES TO SOMETHING, WHETHER A RESULT OR NOT
                TaskListContainer.ucPageEnd.NextBookmarkName = "";


                // Populate extra list
                FillInExtraMainMatchesList();
                // Both extra lists are filled again for the row reached, because the pointer has
                // moved since the lists were filled at the top.
                FillInExtraReverseMatchesList();

                if (Model.GetCurrentCheckDataModel().intCountTotal == 0)
                {
                    ClearTextBoxes();
                }
                else
                {
                    if (!Model.blnSelectionSearch)
                    {
                        var gathered = new ListData(Model.strDocText, Model.CurrentGatherData.arrGatherLocations,
                            Model.GetCurrentCheckDataModel().arrResultsCount, Model.GetCurrentCheckDataModel().arrResultLocations);
                        TaskListContainer.ucPageEnd.NextBookmarkName =
                            gathered.NextBookmarkName(Model.PointInFunctionOnScreen);
                    }

                    TaskListContainer.ext_ucMainError.Text = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 0];
                    // Text that differs from its fix string is marked as a Change. Otherwise it is
                    // marked as a Check.
                    if (Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0] !=
                        Model.GetCurrentCheckDataModel().arrResultsStringFixString[PointInFunctionOnScreen, 0])
                    {
                        TaskListContainer.ext_ucMainError.ErrorType = ErrorType.Change;
                    }
                    else
                    {
                        TaskListContainer.ext_ucMainError.ErrorType = ErrorType.Check;
                    }

                    // The first state is kept, so later edits to the error control can be compared
                    // with it.
                    TaskListContainer.ext_ucMainError.InitialErrorState = TaskListContainer.ext_ucMainError.ErrorType;

                    TaskListContainer.ucConsistent.ucAlternateExpressions.Found = Model.GetCurrentCheckDataModel().arrResultsStringAlternate[PointInFunctionOnScreen, 0];
                    TaskListContainer.ucConsistent.ucAlternateExpressions.CaseQuestion = Model.GetCurrentCheckDataModel().intCaseQuestion[PointInFunctionOnScreen, 0];
                    TaskListContainer.ucConsistent.ucAlternateExpressions.Type = Model.CurrentCheck;

                    TaskListContainer.ext_ucMainMatch.Text = oExtraMainListDetails.arrListBoxCurrentText[PointInFunctionOnScreen, 0];


                    // "ext_ucErrorReverse" on screen is "ext_ucReverseMatch" in the properties panel
                    TaskListContainer.ext_ucReverseMatch.Text = oExtraReverseListDetails.arrListBoxCurrentText[PointInFunctionOnScreen, 0];

                    if (Model.GetCurrentCheckDataModel().intCountTotal > 0 && !Model.blnSelectionSearch &&
                        !(Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0] == TestData.TEST_NOT_RUN_CODE ||
                        Model.GetCurrentCheckDataModel().arrResultsString[PointInFunctionOnScreen, 0] == TestData.NOTHING_FOUND_CODE))
                    {
                        BookmarkFromCache(Model.CurrentCheck, Model.PointInFunctionOnScreen);
                    }
                }

                // One result per call, as in the forward path.
                SystemSounds.Asterisk.Play();
                TaskListContainer.ext_ucMainMatch.Highlighted = (Model.PointInFunctionOnScreen + 1) + TaskListContainer.ext_ucMainMatch.Highlighted;

                break;
            }
            // Deal with no results remaining.
            if (Model.PointInFunctionOnScreen < 0 || Model.PointInFunctionOnScreen < PointInFunctionOnScreen) // No more results remained to be displayed.
            {
                // Move to start.
                Model.PointInFunctionOnScreen = -1;
                // This async void handler is not awaited, so the assignment below can run before
                // the forward display finishes.
                NextButton_Click(null, null);
            }

            ((WordApp.TaskPanesCollection.CurrentTaskPaneInstance as PerfectItTaskPane)?.Model as AppModel<Document, Range>).PointInFunctionOnScreen = PointInFunctionOnScreen;
        }
#endif

        #endregion
        #region Methods
        // Repeat of UpdateRadioText: the fuller copy in PerfectItTaskPane.UI.cs is built; this one stays out.
#if PIT_REPEAT
        /// <summary>
        /// Builds the "N of M" heading and the error line for the inconsistency checks.
        /// </summary>
        private async Task UpdateRadioText()
        {
            string strCheckType;
            string strFunctionString;
            string strErrorForDisplay;

            // Only the None and Task values give a label. Any other value leaves the label blank,
            // so the heading starts with a space.
            switch (TaskListContainer.ext_ucMiscProperties.NoPrefer)
            {
                case (int)ungleichConstants.None:
                    {
                        strCheckType = "Inconsistent Term";
                        break;
                    }
                case (int)ungleichConstants.Task:
                    {
                        strCheckType = "Inconsistent Hyphen";
                        break;
                    }
                default:
                    // To avoid a build error
                    {
                        strCheckType = "";
                        break;
                    }
            }

            // Note - show unused only skips out the function so just doing it is OK
            strFunctionString = FunctionString(true);
            // This runs before the count label is built, so that the unused-only state is up to
            // date.
            DisplayIfUnusedOnlyForResultsAndCounts();

            // At this point the fix word must be set to skip so that the count of which error is right is done accurately.
            TaskListContainer.FindReplaceControl.CurrentText = TaskListContainer.ext_ucMainMatch.Text;
            TaskListContainer.FindReplaceControl.ReplacementText = string.Empty;

            // Deal with "Show Unused Only" logic.
            if (!Model.chkUnusedOnly ||
                (Model.chkUnusedOnly &&
                    Model.GetCurrentCheckDataModel().arrResultsCount[this.GetInfoTarget(false, fromReverse: false).Item1, this.GetInfoTarget(false, fromReverse: false).Item2] == 0))
            {
                this.gstrErrorNum = strCheckType + " " + (this.GetInfoTarget(false, fromReverse: false).Item2 + 1) + " of " +
                                     this.GetInfoTarget(false, fromReverse: false).Item1;
            }

            if (TaskListContainer.ext_ucMainMatch.ExpressionSearch != null &&
                TaskListContainer.ext_ucMainMatch.ExpressionSearch.IsValid)
            {
                var bIsExpressionSearchPotentiallyOnHyphen = Model.frmProps.IsExpressionSearchPotentiallyOnHyphen(
                    TaskListContainer.ext_ucMainMatch.ExpressionSearch.Expression,
                    TaskListContainer.ext_ucMainReverse.Ext_ucFind.Text);

                // An expression search that may fall on a hyphen shows the emulated text in place
                // of the raw match, and the method ends there.
                if (bIsExpressionSearchPotentiallyOnHyphen)
                {
                    strErrorForDisplay = Model.frmProps.EmulateHyphenExpressionSearch(
                        TaskListContainer.ext_ucMainMatch.ExpressionSearch.Expression);

                    TaskListContainer.ext_ucMainError.Ext_ucError.Text = this.gstrErrorNum + " : '" + strErrorForDisplay + strFunctionString + "'.";
                    return;
                }
            }

            TaskListContainer.ext_ucMainError.Ext_ucError.Text = this.gstrErrorNum + " : '" + TaskListContainer.ext_ucMainMatch.Text + strFunctionString + "'.";
        }
#endif


        /// <summary>
        /// Updates the text and enabled state of the "Always prefer" and "Never find" menu items for the current check.
        /// </summary>
        private void UpdateCustomizeMenuText(bool isBespoke, string mainPrefWord, string reversePrefWord)
        {
            // Menu text in Windows Forms treats & as a mnemonic marker, so the words are escaped
            // before they go into item labels.
            mainPrefWord = AmpersandEscaper.Escape(mainPrefWord);
            reversePrefWord = AmpersandEscaper.Escape(reversePrefWord);

            // For situations where the style is locked, some items should be removed as not valid for editing
            if (isBespoke || StyleService.IsCurrentStyleReadOnly(Model.CurrentStyle))
            {
                TopMenuPanel.alwaysPreferMenuItem.Text = "Always prefer…";
                TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
                TopMenuPanel.alwaysPreferReverseMenuItem.Text = "Always prefer…";
                TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;
                TopMenuPanel.neverFindMenuItem.Text = "Never find…";
                TopMenuPanel.neverFindMenuItem.Enabled = false;
            }
            else
            {
                // Deal with the 'disabled' and 'text' situation of the old 'Never find' option.
                if (this.Model.CurrentCheck.IsAvailableInEditorMode(EditorMode.NeverFind) &&
                    Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments)
                {
                    // CommonTypos names the lower-cased current result rather than mainPrefWord.
                    // ElementAtOrDefault gives null for an index outside the array, which disables
                    // the item.
                    if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CommonTypos)
                    {
                        var text = this.Model.GetCurrentCheckDataModel().arrResultsString.ElementAtOrDefault(this.Model.PointInFunctionOnScreen, 0)?.ToLower();
                        if (!string.IsNullOrEmpty(text))
                        {
                            TopMenuPanel.neverFindMenuItem.Text = $"Never find '{text}'";
                            TopMenuPanel.neverFindMenuItem.Enabled = true;
                        }
                        else
                        {
                            TopMenuPanel.neverFindMenuItem.Text = "Never find…";
                            TopMenuPanel.neverFindMenuItem.Enabled = false;
                        }
                    }
                    else
                    {
                        // For every other eligible check, the item is named with the escaped main
                        // word.
                        TopMenuPanel.neverFindMenuItem.Text = $"Never find '{mainPrefWord}'";
                        TopMenuPanel.neverFindMenuItem.Enabled = true;
                    }
                }
                else
                {
                    TopMenuPanel.neverFindMenuItem.Text = "Never find…";
                    TopMenuPanel.neverFindMenuItem.Enabled = false;
                }

                // Deal with "Always prefer" text.
                if (this.Model.CurrentCheck.IsAvailableInEditorMode(EditorMode.AlwaysPreferBinary) &&
                    Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments)
                {
                    // The binary form puts the words in quotes and always enables both items.
                    TopMenuPanel.alwaysPreferReverseMenuItem.Text = $"Always prefer '{reversePrefWord}'";
                    TopMenuPanel.alwaysPreferMenuItem.Text = $"Always prefer '{mainPrefWord}'";
                    TopMenuPanel.alwaysPreferMenuItem.Enabled = true;
                    TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = true;
                }
                else
                {
                    // The plain form leaves out CapOfHeadings and OxfordComma as well as
                    // EditorialComments, and shows the words without quotes.
                    if (this.Model.CurrentCheck.IsAvailableInEditorMode(EditorMode.AlwaysPrefer) &&
                        Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments &&
                        Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapOfHeadings &&
                        Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.OxfordComma)
                    {
                        TopMenuPanel.alwaysPreferMenuItem.Text = $"Always prefer {mainPrefWord}";
                        TopMenuPanel.alwaysPreferReverseMenuItem.Text = $"Always prefer {reversePrefWord}";
                        TopMenuPanel.alwaysPreferMenuItem.Enabled = true;
                        TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = true;
                    }
                    else
                    {
                        TopMenuPanel.alwaysPreferMenuItem.Text = "Always prefer…";
                        TopMenuPanel.alwaysPreferReverseMenuItem.Text = "Always prefer…";
                        TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
                        TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
