/*
 * Code-behind for the PerfectIt Word task pane that keeps the pane's error list in step with the
 * document, handles pane display and sizing, and runs help, check-selection and option dialogs. It
 * also shows one-time guidance balloons and runs whole-document cleanup commands. Most methods
 * read shared state from Model: CurrentCheck, PointInFunctionOnScreen (the row of the current
 * sub-check in the per-item arrays) and docTesting (the Word document being checked). The bulk
 * edit commands switch wordApp.ScreenUpdating off around their Word calls and report the outcome
 * through DialogHelper message boxes. The cleanup commands pass a replacement count from
 * WildcardFR.StorySearcher into those messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Microsoft.Office.Interop.Word;
using PerfectIt.Helpers;
using Application = Microsoft.Office.Interop.Word.Application;
using BalloonPurpose = TorvoTor.Controls.Balloons.BalloonPurpose;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        #region ListBox Handling and Functions


        /// <summary>
        /// Marks items as done when their text in the document no longer matches the listed text.
        /// </summary>
        /// <param name="listBox">The list box holding the items.</param>
        /// <param name="checkTexts">The texts found by each check.</param>
        /// <param name="ranges">The document ranges of the found texts.</param>
        /// <param name="properties">The list box properties.</param>
        private void SyncCheckTexts(ListBox listBox, string[,] checkTexts, Range[,] ranges, MyListBoxProperties properties)
        {
            //The errors and their replacements are stored in the array, arrListBoxCurrentText

            if (Model.CurrentCheck.Id >= CheckId.TypoPercentageStart)
            {
                // Checks whose Id is at or beyond TypoPercentageStart are not synced at all, so
                // none of their list items can be marked done here.
                return;
            }

            //check that this check does not return real check scores rather than true/false responses
            if (Model.PointInFunctionOnScreen < 0)
            {
                // PointInFunctionOnScreen is the first index into every two-dimensional array
                // below, so a negative value would make each of those lookups fail; the method
                // stops before indexing.
                return;
            }

            //Handle each item individually. Each item has a colour, magnifier etc.
            for (var i = 0; i < listBox.Items.Count; i++)
            {
                // Check we have errors in arrListBoxCurrentText before trying to access it.
                if (i > (properties?.arrListBoxCurrentText?.GetUpperBound(1) ?? -1))
                {
                    // GetUpperBound(1) is the last item index in the second dimension. A null
                    // properties object or a null array gives -1, which ends the loop at i = 0.
                    // Example: with 3 columns the upper bound is 2, so items 0 to 2 are processed
                    // and item 3 breaks out.
                    break;
                }

                // This should never happen, but will rather than having an exception.
                var sCheck = properties?.arrListBoxCurrentText?[Model.PointInFunctionOnScreen, i] ?? string.Empty;
                // Items whose status text is already one of these markers are skipped. Only items
                // still showing an error are compared with the document.
                switch (sCheck)
                {
                    case PerfectItTaskPane.CommentAddedIgnore:
                    case PerfectItTaskPane.EditTryMore:
                    case PerfectItTaskPane.EditItemDone:
                    case PerfectItTaskPane.EditItemIgnored:
                        continue;
                }

                // The row is the sub-check on screen and the column is the list item, the same
                // layout used for the ranges array.
                var strValue = checkTexts[Model.PointInFunctionOnScreen, i];

                if (Model.CurrentCheck == CheckTypes.Wildcards)
                {
                    // For the Wildcards check, the stored value is first reduced by
                    // PatternWithoutFormatting, and that result is what the range text is compared
                    // with.
                    strValue = SearchFunctions.PatternWithoutFormatting(strValue);
                }

                // A null range skips the item entirely, because the condition below tests for null
                // first.
                var curRange = ranges[Model.PointInFunctionOnScreen, i];

                // The start is out of range for the document so the range is just an empty placeholder.
                if (curRange != null && curRange.Text != strValue)
                {
                    // We've corrected this error outside Perfect It.
                    checkTexts[Model.PointInFunctionOnScreen, i] = curRange.Text;
                    // The range's current text is written back first, so a later sync compares
                    // against the edited text. The item at index i is then replaced in place with
                    // the done marker and a green light.
                    AddOrReplaceErrorItem(listBox,
                                          PerfectItTaskPane.EditItemDone,
                                          TrafficLight.Green,
                                          ErrorType.Check,
                                          AddOrReplace.Replace,
                                          properties,
                                          false,
                                          i,
                                          null);

                }


            }
        }

        /// <summary>
        /// Runs once the pane is visible. It does the shared add-in processing, loads PerfectIt,
        /// focuses the start pane's selected control, applies the docked position and then clamps
        /// the pane's size.
        /// </summary>
        private void HandleAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
        {
            AddinModule.CommonProcessADXAfterTaskPaneShow(WordAppObj as Application, this);

            LoadPerfectIt();

            GetStartButtonsPane().SelectedControl.Focus();

            // The position is applied before the orientation test below, which decides whether
            // width or height is clamped.
            SetPosition(Item.Position);

            //resize the taskpane
            if (IsVerticalPosition())
            {
                // When docked vertically, the width is clamped into the range compactWidth to
                // maxPaneSize. Example: if compactWidth were 250 and maxPaneSize 600, a width of
                // 200 becomes 250 and a width of 700 becomes 600.
                if (Width < compactWidth)
                {
                    Width = compactWidth;
                }

                if (Width > maxPaneSize)
                {
                    Width = maxPaneSize;
                }
            }
            else
            {
                // When docked horizontally, the height is clamped using the same two bounds, with
                // compactWidth again serving as the minimum.
                if (Height < compactWidth)
                {
                    Height = compactWidth;
                }

                if (Height > maxPaneSize)
                {
                    Height = maxPaneSize;
                }
            }
        }

        /// <summary>
        /// The help button and the help link both route to ShowCurrentCheckHelp. An exception is
        /// passed to ReportException instead of escaping the event handler.
        /// </summary>
        private void HandleHelpButtonClick(object sender, EventArgs e)
        {
            try
            {
                ShowCurrentCheckHelp();
            }
            catch (Exception exception)
            {
                ReportException(exception, sender, true);
            }
        }

        private void HandleHelpLinkClick(object sender, EventArgs e)
        {
            try
            {
                ShowCurrentCheckHelp();
            }
            catch (Exception exception)
            {
                ReportException(exception, sender, true);
            }
        }

        /// <summary>
        /// Displays help for the currently selected check
        /// </summary>
        private void ShowCurrentCheckHelp()
        {
            var check = Model.CurrentCheck;

            // Help is looked up for whatever Model.CurrentCheck holds at the time of the click.
            Configuration.SingletonServices.Help.ForCheck(check);
        }

        /// <summary>
        /// Choose Styles button
        /// </summary>
        public void ChooseChecksMenuItemClick(object sender, EventArgs e)
        {
            ApplyChecksSelection(sender);
        }

        /// <summary>
        /// Options button
        /// </summary>
        public void OptionsMenuItemClick(object sender, EventArgs e)
        {
            ChooseOptions(sender);
        }

        /// <summary>
        /// Opens the check chooser form and applies changes if necessary
        /// </summary>
        /// <param name="sender"></param>
        private void ApplyChecksSelection(object sender)
        {
            try
            {
                // ChooseChecks reports whether the user applied changes; when it returns false,
                // nothing else in this method runs.
                var changesApplied = RibbonFunctions.ChooseChecks(StyleService, FeaturesService, PreferencesService, Model.CurrentStyle,
                                                                documentName);

                if (changesApplied)
                {
                    // Revisions mode is reapplied only for a set check whose Id is at most
                    // TypoPercentageStart. The bound is inclusive here, unlike the exclusive test
                    // in SyncCheckTexts.
                    if (Model.CurrentCheck.Id > CheckId.Unset && Model.CurrentCheck.Id <= CheckId.TypoPercentageStart)
                    {
                        ApplyRevisionsMode();
                    }


                    // Preferences must be re-read before SelectedChecks is rebuilt, because
                    // RemoveExcludedChecksFrom takes PreferencesService.SelectedChecks. Without
                    // this step the stale selection from before the dialog would be used.
                    PreferencesService.Read(FeaturesService.IsSolriza());

                    // The candidate checks come from the current style, limited to the tests that
                    // FeaturesService makes available.
                    var checksToInclude =
                        ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle,
                                                                          FeaturesService.AvailableTests);

                    // Remove checks from the checks to include that the user has explicitly removed.
                    Model.SelectedChecks =
                        ChecksToIncludeHelper.RemoveExcludedChecksFrom(checksToInclude,
                                                                       PreferencesService.SelectedChecks);
                }
            }
            catch (Exception exception)
            {
                ReportException(exception, sender, true);

            }
        }

        /// <summary>
        /// Opens the options form and applies changes if necessary
        /// </summary>
        /// <param name="sender"></param>
        public void ChooseOptions(object sender)
        {
            try
            {
                // Follows the same sequence as ApplyChecksSelection, starting from the options
                // dialog instead of the check chooser.
                var changesApplied = RibbonFunctions.ChooseOptions();

                if (changesApplied)
                {
                    if (Model.CurrentCheck.Id > CheckId.Unset && Model.CurrentCheck.Id <= CheckId.TypoPercentageStart)
                    {
                        ApplyRevisionsMode();
                    }


                    // The re-read comes before the filtering below for the same reason as in
                    // ApplyChecksSelection.
                    PreferencesService.Read(FeaturesService.IsSolriza());

                    var checksToInclude =
                        ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle,
                                                                          FeaturesService.AvailableTests);

                    // Remove checks from the checks to include that the user has explicitly removed.
                    Model.SelectedChecks =
                        ChecksToIncludeHelper.RemoveExcludedChecksFrom(checksToInclude,
                                                                       PreferencesService.SelectedChecks);
                }
            }
            catch (Exception exception)
            {
                ReportException(exception, sender, true);

            }
        }


        /// <summary>
        /// Shows a specified uninitialised baloon
        /// </summary>
        /// <param name="ePurpose"></param>
        private void ShowBalloon(BalloonPurpose ePurpose)
        {
            //preferences has the balloons off
            //is already displayed in this session
            //is a cycle task 
            if (PreferencesService.BalloonHelp == false
                || Model.cycleAllTests
                || Model.CurrentCheck == CheckTypes.GenerateAbbrevTable
                || this.balloonControl.BalloonsShown[(int)ePurpose] == true)
                return;

            // Reaching this point means the balloon is allowed and has not yet been shown. The
            // title is looked up by the enum's integer value, so the title, text and shown-flag
            // arrays must all be indexed to match BalloonPurpose.
            var toolTip =
                new ToolTip
                {
                    ToolTipTitle = this.balloonControl.arrBalloonTitles[(int)ePurpose],
                    UseFading = true,
                    UseAnimation = true,
                    IsBalloon = true
                };

            // The negative y offset places the balloon 70 pixels above the target control's top
            // edge. Each balloon closes after 3000 ms.
            const int intYOffset = -70;
            const int iIntTimeout = 3000;

            switch (ePurpose)
            {
                case BalloonPurpose.ToolbarClickScore:
                    // x is measured relative to cmdSynopsis itself, 15 pixels in from its right
                    // edge.
                    var x1 = GetErrorNavigationPane().cmdSynopsis.Width - 15;
                    toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetErrorNavigationPane().cmdSynopsis, x1, intYOffset, iIntTimeout);
                    break;

                case BalloonPurpose.FixClickReCheck:
                    // The Left of the list box's Bounds, which is its position within its parent,
                    // is used as the x offset relative to the list box.
                    var r1 = GetTaskListPane().lstBoxFix.Bounds;
                    var x2 = r1.Left;
                    toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetTaskListPane().lstBoxFix, x2, intYOffset, iIntTimeout);
                    break;
                case BalloonPurpose.SearchClickRetest:
                    {
                        // Get current font to get text width so balloon appears to right of button(s)
                        using Graphics g = CreateGraphics();
                        // The checkbox caption is measured with the pane's font so the balloon
                        // starts just past the text. Example: a caption measured at 80.4 pixels
                        // converts to 80, giving an offset of 95.
                        var cb = GetFixPane().chkSearch;
                        var sizeString = g.MeasureString(cb.Text, cb.Font);
                        var intLeft = Convert.ToInt32(sizeString.Width) + 15;
                        toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetFixPane().chkSearch, intLeft, intYOffset, iIntTimeout);
                    }
                    break;
                // Placed the same way as FixClickReCheck.
                case BalloonPurpose.FixClickLeftArrow: //Fix prev
                    var r2 = GetTaskListPane().lstBoxFix.Bounds;
                    var x3 = r2.Left;
                    toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetTaskListPane().lstBoxFix, x3, intYOffset, iIntTimeout);
                    break;
                case BalloonPurpose.FixClickCounter:
                    // x is taken from the Bounds of lblErrorCounter, 30 pixels in from its right
                    // edge, but the balloon is anchored to lblErrorCounterValue.
                    var r3 = GetCurrentCheckInfoPane().lblErrorCounter.Bounds;
                    var sX4 = r3.Right - 30;
                    toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetCurrentCheckInfoPane().lblErrorCounterValue, sX4, intYOffset, iIntTimeout);
                    break;

                // Both arrow purposes share one placement, 30 pixels right of grpAccGram's Left.
                case BalloonPurpose.FixLeftArrow:
                case BalloonPurpose.FixRightArrow:
                    var r4 = GetStartButtonsPane().grpAccGram.Bounds;
                    var x5 = r4.Left + 30;
                    var y = intYOffset;
                    toolTip.Show(this.balloonControl.arrBalloonText[(int)ePurpose], GetStartButtonsPane().grpAccGram, x5, y, iIntTimeout);
                    break;
            }
            // The flag is set after the switch, so a purpose with no case here is also marked
            // shown without anything being displayed. Together with the early return, this limits
            // each purpose to one showing.
            this.balloonControl.BalloonsShown[(int)ePurpose] = true;
        }




        #endregion
        #region Miscellaneous

        /// <summary>
        /// Handular for the delete comments button click.
        /// </summary>
        public void deleteAllComments()
        {
            // Screen updating stays off while every comment in docTesting is deleted one by one.
            wordApp.ScreenUpdating = false;
            try
            {
                foreach (Comment cmnt in Model.docTesting.Comments)
                {
                    cmnt.Delete();
                }
            }
            catch (Exception)
            {
                // Any exception stops the loop part way, so comments after the failing one remain.
                // Control then continues past the catch.
                DialogHelper.ShowBox(this, TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_ClearComments_NoCommentError).Text,
                                     string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            // ScreenUpdating is restored whether or not the loop threw, because the catch absorbs
            // the exception; the success message is then shown in both cases.
            wordApp.ScreenUpdating = true;
            DialogHelper.ShowBox(this, TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_ClearComments_Successful).Text,
                                 string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }


        /// <summary>
        /// Handler for the Accept all revisions button click.
        /// </summary>
        public void acceptAllChanges()
        {
            wordApp.ScreenUpdating = false;
            // AcceptAllRevisions is called only when the document has at least one revision. The
            // success message is shown either way.
            if (!(Model.docTesting.Revisions.Count < 1)) Model.docTesting.AcceptAllRevisions();
            wordApp.ScreenUpdating = true;

            DialogHelper.ShowBox(this, TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_AcceptAllChanges_Successful).Text, string.Empty,
                                 MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public void UpdateTableOfContents_Click(object sender, EventArgs e)
        {
            try
            {
                // Each table of contents is updated in turn. A document without any gets a
                // different message instead.
                if (Model.docTesting.TablesOfContents.Count > 0)
                {
                    wordApp.ScreenUpdating = false;

                    foreach (TableOfContents oTOC in Model.docTesting.TablesOfContents)
                    {
                        oTOC.Update();
                    }

                    wordApp.ScreenUpdating = true;

                    DialogHelper.ShowBox(this, TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_UpdateTableOfContents_Successful).Text,
                                 string.Empty,
                                 MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    DialogHelper.ShowBox(this, TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_UpdateTableOfContents_NoContents).Text,
                                 string.Empty,
                                 MessageBoxButtons.OK, MessageBoxIcon.None);
                }

                // The error list is refreshed after either branch, so positions shown in the pane
                // reflect any updated tables.
                RefreshErrorList();
            }
            catch (Exception exception)
            {
                // The cursor is reset before ReportException so the error is not shown under a
                // busy cursor.
                Cursor.Current = Cursors.Default;
                ReportException(exception, sender, true);
            }
            finally
            {
                // The finally block restores screen updating even if a table update threw after it
                // was switched off.
                wordApp.ScreenUpdating = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces double spaces with single spaces
        /// </summary>
        public void TwoSpacesToOne_Click(object sender, EventArgs e)
        {
            try
            {
                TwoSpacesToOne();

                // The error list is refreshed only when the cleanup completes without an
                // exception.
                RefreshErrorList();
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                ReportException(exception, sender, true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces double spaces with single spaces
        /// </summary>
        public void TwoSpacesToOne(bool trailingSpaces = false)
        {
            // The searcher is given the model's selection-search flag, Word application and
            // document, so the cleanup covers the same document and selection scope the checks
            // use.
            var wildcardFr = new WildcardFR(FeaturesService, SpellingService, Logger, StyleService);
            wildcardFr.blnSelectionSearch = Model.blnSelectionSearch;
            wildcardFr.WordApp = wordApp;
            wildcardFr.docTesting = Model.docTesting;
            // docNumber starts at 0 and is passed by ref to StorySearcher. The value it returns
            // with is the number shown in the message.
            var docNumber = 0;
            bool hitSearchLimit = false;

            wordApp.ScreenUpdating = false;
            // The optional flag picks the cleanup: repeated multiple-space removal by default, or
            // trailing-space removal when trailingSpaces is true.
            if (!trailingSpaces)
                wildcardFr.StorySearcher(WildcardFR.CleanupChoice.RemoveMultipleSpacesLoop, ref docNumber);
            else
                wildcardFr.StorySearcher(WildcardFR.CleanupChoice.RemoveTrailingSpaces, ref docNumber);

            wordApp.ScreenUpdating = true;

            var stringToDisplay = TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacement).Text;

            // The suffix for the plural form is appended whenever the count is not 1. For example,
            // 0 or 3 get the extra text, while 1 keeps the singular wording.
            if (docNumber != 1)
                stringToDisplay += TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacements).Text;

            // The message is built as the document name, then Space1, the count, the singular or
            // plural text, and finally Space2.
            DialogHelper.ShowBox(this, documentName + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space1).Text + docNumber
                              + stringToDisplay + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space2).Text,
                                 string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

            if (hitSearchLimit)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true);
            }
        }

        /// <summary>
        /// Removes hidden text
        /// </summary>
        private void RemoveHiddenText()
        {
            // Follows the same pattern as TwoSpacesToOne with the hidden-text cleanup choice, and
            // reuses the TwoSpacesToOne message keys for its report.
            var wildcardFr = new WildcardFR(FeaturesService, SpellingService, Logger, StyleService);
            wildcardFr.blnSelectionSearch = Model.blnSelectionSearch;
            wildcardFr.WordApp = wordApp;
            wildcardFr.docTesting = Model.docTesting;
            var docNumber = 0;
            bool hitSearchLimit = false;

            wordApp.ScreenUpdating = false;

            wildcardFr.StorySearcher(WildcardFR.CleanupChoice.RemoveHiddenText, ref docNumber);

            wordApp.ScreenUpdating = true;

            var possibleExtraMessageString = TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacement).Text;
            // As in TwoSpacesToOne, the plural suffix is added for any count other than 1.
            if (docNumber != 1)
                possibleExtraMessageString += TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacements).Text;

            DialogHelper.ShowBox(this, documentName + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space1).Text + docNumber
                              + possibleExtraMessageString + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space2).Text,
                                 string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

            if (hitSearchLimit)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true);
            }
        }

        /// <summary>
        /// Removes space before punctuation
        /// </summary>
        private void RemoveSpaceBeforePunctuation()
        {
            // Follows the same pattern again, using the space-before-punctuation loop choice. The
            // replacement count in docNumber feeds the shared message format.
            var wildcardFr = new WildcardFR(FeaturesService, SpellingService, Logger, StyleService);
            wildcardFr.blnSelectionSearch = Model.blnSelectionSearch;
            wildcardFr.WordApp = wordApp;
            wildcardFr.docTesting = Model.docTesting;
            var docNumber = 0;
            bool hitSearchLimit = false;

            wordApp.ScreenUpdating = false;

            wildcardFr.StorySearcher(WildcardFR.CleanupChoice.RemoveSpaceBeforePunctuationLoop, ref docNumber);

            wordApp.ScreenUpdating = true;

            // The message pieces are the same resource keys as in TwoSpacesToOne, so changing that
            // text changes all three cleanup reports.
            var possibleExtraMessageString = TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacement).Text;
            if (docNumber != 1)
                possibleExtraMessageString += TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Replacements).Text;

            DialogHelper.ShowBox(this, documentName + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space1).Text + docNumber
                              + possibleExtraMessageString + TorvoTor.PerfectIt.DataTypes.Res.Resources.Get(ResourceKeys.RibbonFunctions_TwoSpacesToOne_Space2).Text,
                                 string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

            if (hitSearchLimit)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true);
            }
        }
        #endregion
    }
}
