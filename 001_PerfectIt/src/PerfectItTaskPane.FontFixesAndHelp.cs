/*
 * Adjusts Word character formatting when a check's fix is applied or undone, refreshes list items
 * whose document text has changed since a check ran, and handles task-pane events: showing the
 * pane, help, options, one-time balloon tips and whole-document commands. The two font methods and
 * the bookmark refresh all index the current check's result arrays by
 * Model.PointInFunctionOnScreen, so that value must point at the check on screen before they run.
 * Most handlers route their work through DispatchAndCatchWithContinue with an empty continuation.
 * The document commands wrap Word calls in WordApp.RunProcessWithScreenUpdateDisabled and then
 * report the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using PerfectIt.Shared.Hosts;
using WordInterop = TorvoTor.PerfectIt.Interop.Word;
using DataConfiguration = TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using ChecksConfiguration = TorvoTor.PerfectIt.Core.Checks.Configuration;
using SearchFunctions = TorvoTor.PerfectIt.Core.Checks.SearchFunctions;
using StringExtensions = TorvoTor.PerfectIt.Core.Helpers.StringExtensions;
using Balloons = TorvoTor.Controls.Balloons;
using DialogHelper = TorvoTor.Controls.Helpers.DialogHelper;

namespace PerfectIt
{
    /// <summary>
    /// Provides the task pane which controls PerfectIt functions
    /// </summary>
    public partial class PerfectItTaskPane : AddinExpress.WD.ADXWordTaskPane, IDocNamedTaskPane
    {

        /// <summary>
        /// Applies or reverses the superscript/subscript preference on the digits and the ® and ™
        /// signs in the range, leaving every other character as it is. The preference is column 3
        /// of the current check's arrResultsCount row for PointInFunctionOnScreen. Word reports and
        /// sets these font flags as -1 for on and 0 for off. With undo false the preference is
        /// applied; with undo true the same branch puts the earlier state back.
        /// </summary>
        private void MakeFontsRightForSuperAndSubscripts(ref WordInterop.Range rng, bool undo)
        {
            try
            {

                // Word's Characters collection is 1-based, so the walk runs from Count down to 1
                // and stops at 0; an empty range has Count 0 and skips the loop.
                var I = rng.Characters.Count;
                while (I > 0)
                {
                    var ch = rng.Characters[I].Text;
                    if (!string.IsNullOrEmpty(ch))
                    {
                        if (StringExtensions.IsNumeric(ch) || "®™".IndexOf(ch) > -1)
                        {
                            // The preference is read again for each matching character rather than
                            // once per call.
                            var SuperCodeToApply = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3];
                            if ((DataConfiguration.SuperscriptPreferenceTypes)SuperCodeToApply == DataConfiguration
                                    .SuperscriptPreferenceTypes.Subscript)
                            {
                                if (undo == false)
                                {
                                    // The flag is written only when it differs from the target, so
                                    // characters that already match are left alone.
                                    if (rng.Characters[I].Font.Subscript != -1)
                                        rng.Characters[I].Font.Subscript = -1;
                                }
                                else
                                {
                                    if (rng.Characters[I].Font.Subscript == -1)
                                        rng.Characters[I].Font.Subscript = 0;
                                }
                            }
                            else if ((DataConfiguration.SuperscriptPreferenceTypes)SuperCodeToApply == DataConfiguration
                                         .SuperscriptPreferenceTypes.Superscript)
                            {
                                if (!undo)
                                {
                                    if (rng.Characters[I].Font.Superscript != -1)
                                        rng.Characters[I].Font.Superscript = -1;
                                }
                                else
                                {
                                    if (rng.Characters[I].Font.Superscript == -1)
                                        rng.Characters[I].Font.Superscript = 0;
                                }
                            }
                            else if ((DataConfiguration.SuperscriptPreferenceTypes) SuperCodeToApply ==
                                     DataConfiguration.SuperscriptPreferenceTypes.NoSuperOrSubscript)
                            {
                                if (!undo)
                                {
                                    // The else-if clears at most one flag per character: subscript
                                    // if it is set, otherwise superscript.
                                    if (rng.Characters[I].Font.Subscript == -1)
                                        rng.Characters[I].Font.Subscript = 0;
                                    else if (rng.Characters[I].Font.Superscript == -1)
                                        rng.Characters[I].Font.Superscript = 0;
                                }
                                else
                                {
                                    // Undo puts superscript back on lowercase text (such as
                                    // "m2" or a number alone) and subscript on other text (such
                                    // as "CO2").
                                    if (rng.Text.ToLower() == rng.Text)
                                    {
                                        if (rng.Characters[I].Font.Superscript != -1)
                                            rng.Characters[I].Font.Superscript = -1;
                                    }
                                    else
                                    {
                                        if (rng.Characters[I].Font.Subscript != -1)
                                            rng.Characters[I].Font.Subscript = -1;
                                    }
                                }
                            }
                            else if ((DataConfiguration.SuperscriptPreferenceTypes) SuperCodeToApply ==
                                     DataConfiguration.SuperscriptPreferenceTypes.Consistency)
                            {
                                if (!undo)
                                {
                                    // Both branches of this case test set subscript, so the
                                    // result does not depend on whether the range text is
                                    // lowercase.
                                    if (rng.Text.ToLower() == rng.Text)
                                    {
                                        if (rng.Characters[I].Font.Subscript != -1)
                                            rng.Characters[I].Font.Subscript = -1;
                                    }
                                    else
                                    {
                                        if (rng.Characters[I].Font.Subscript != -1)
                                            rng.Characters[I].Font.Subscript = -1;
                                    }
                                }
                                else
                                {
                                    if (rng.Text.ToLower() == rng.Text)
                                    {
                                        // As on the apply side, both branches clear subscript, so
                                        // undo does not depend on case either.
                                        if (rng.Characters[I].Font.Subscript == -1)
                                            rng.Characters[I].Font.Subscript = 0;
                                    }
                                    else
                                    {
                                        if (rng.Characters[I].Font.Subscript == -1)
                                            rng.Characters[I].Font.Subscript = 0;
                                    }
                                }
                            }
                        }
                    }
                    I -= 1;
                }
            }
            catch (Exception e1)
            {
                throw;
            }
        }
        /// <summary>
        /// Sets or clears superscript on an ordinal's suffix, for example "st" in "21st", and then
        /// puts the range's start back. Preference 2 in column 3 of the result row applies
        /// superscript and preference 3 removes it; undo reverses these.
        /// </summary>
        private void MakeFontsRightForOrdinals(ref WordInterop.Range rng, bool undo)
        {
            try
            {
                // The start is saved because the loop below narrows the caller's range, which is
                // passed by ref, and it must be restored once the font is set.
                var SaveStart = rng.Start;
                var firstChar = rng.Text.Substring(0, 1);
                // The flag holds the negation of IsNumeric, so it is true when the first character
                // is not a digit; in undo with preference 3 superscript is put back only when the
                // range begins with a digit.
                var bFirstCharIsNumeric = !StringExtensions.IsNumeric(firstChar);
                // Widens backwards from the end until the range text has at least two characters.
                // For "21st" with End = E, the first pass sets Start = E - 2, the text is "st",
                // and the loop stops. A larger gap is needed only when characters in the span do
                // not appear in Text; the search gives up at 99.
                for (int i = 2; i < 100; i++)
                {
                    rng.Start = rng.End - i;
                    if (rng.Text.Length >= 2)
                    {
                        break;
                    }
                }

                if (undo == false)
                {
                    if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 2)
                        rng.Font.Superscript = -1;
                    else if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 3)
                        rng.Font.Superscript = 0;
                }
                else if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 2)
                    rng.Font.Superscript = 0;
                else if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 3 &&
                         !bFirstCharIsNumeric)
                    rng.Font.Superscript = -1;
                // Restores the start so the caller's range again covers the whole match.
                rng.Start = SaveStart;
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        #region "checks for Perfect It Pack"


        /// <summary>
        /// checks that any bookmark that been changed in some way, is marked as changed
        /// </summary>  
        /// <param name="listbox">A standard ListBox control</param>
        /// <param name="arrOrigText">Array of string containing the original Text (for each listbox item) 
        /// at the time this check was created</param>
        /// <param name="arrRanges">Any array of Word Range objects for each item in the Listbox</param>

        private void CheckBookmarkTextExists(ListBox listbox, string[,] arrOrigText,
            WordInterop.Range[,] arrRanges, MyListBoxProperties oListDetails)
        {

            // For each list item that is still open, compares the current text of its Word range
            // with the text recorded for it and, if they differ, marks the item "Changed". Checks
            // with an Id of 57 or more are not handled here.
            try
            {
                if ((int)Model.CurrentCheck.Id >= 57)
                    return;
                if (Model.PointInFunctionOnScreen < 0)
                    return; // sometimes we call results ready in a way that happens before the tasklist is populated, and before where function starts - eg load results
                for (int i = 0; i < listbox.Items.Count; i++)
                {
                    // Items beyond the second dimension of the current-text array have no stored
                    // status and are skipped; when oListDetails or its array is null, the bound
                    // falls back to -1 and every item is skipped.
                    if (i > (oListDetails?.arrListBoxCurrentText?.GetUpperBound(1) ?? -1))
                    {
                        continue;
                    }

                    switch (oListDetails?.arrListBoxCurrentText?[Model.PointInFunctionOnScreen, i] ?? string.Empty)
                    {
                        // Items already in one of these final states are not compared again.
                        case "Fixed":
                        case "No change necessary":
                        case "No error found":
                        case "Changed":
                            break;
                        default:
                            string BookmarkText = arrOrigText[Model.PointInFunctionOnScreen, i];

                            // For the Wildcards check the stored text is a pattern with formatting
                            // markers, so they are stripped before it is compared with plain
                            // document text.
                            if (Model.CurrentCheck == ChecksConfiguration.CheckTypes.Wildcards)
                            {
                                BookmarkText = SearchFunctions.PatternWithoutFormatting(BookmarkText);
                            }

                            var docResultText = arrRanges[Model.PointInFunctionOnScreen, i];
                            // Items with no range are left as they are.
                            if (docResultText != null && docResultText.Text != BookmarkText)
                            {
                                // The new text is stored as the baseline so the same edit does not
                                // mark the item again on the next call.
                                arrOrigText[Model.PointInFunctionOnScreen, i] = docResultText.Text;
                                // Replaces the list entry with a green "Changed" status for item
                                // i.
                                FillItem(listbox, "Changed", TrafficLight.Green, ErrorType.Check,
                                    AddOrReplace.Replace, oListDetails, Model.CurrentCheck, false, i, null);
                            }

                            break;
                    }
                }

            }
            catch (Exception e1)
            {
                throw;
            }
        }

        #endregion

        #region "Events"

        private void PerfectItTaskPane_ADXAfterTaskPaneShow(object sender,
            AddinExpress.WD.ADXAfterTaskPaneShowEventArgs e)
        {
            try
            {
                // Loads PerfectIt each time the pane is shown, then puts focus on the start button
                // so the user can begin straight away.
                LoadPerfectIt();

                StartPage.BigStartButton.Focus();

                // Clamps the pane width to the range minDefaultSize..maxDefaultSize; the maximum
                // is tested last, so it wins if the two limits ever overlap.
                if (Width < this.minDefaultSize)
                    Width = minDefaultSize;
                if (Width > maxDefaultSize)
                    Width = maxDefaultSize;
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        #endregion // "Events"

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both help buttons run the same action, which opens help for the check that is
                // current when clicked.
                DispatchAndCatchWithContinue(HelpActions, () => { });
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        private void AdditionalTasksHelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                DispatchAndCatchWithContinue(HelpActions, () => { });
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        private void HelpActions()
        {

            try
            {

                var check = Model.CurrentCheck;
                // Help is looked up by the current check, so it follows whatever check is on
                // screen.
                Word.Configuration.SingletonServices.Help.ForCheck(check);
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        public void OptionsMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // Forwards to ChooseOptions, which dispatches the options dialog through the same
                // error wrapper as the other commands.
                ChooseOptions(sender);
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        public void ChooseChecks(object sender)
        {
            try
            {
                // The sender is not used; the work is done by ChooseChecksActions inside the
                // dispatch wrapper.
                DispatchAndCatchWithContinue(() => ChooseChecksActions(), () => { });
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        public void ChooseOptions(object sender)
        {
            try
            {
                DispatchAndCatchWithContinue(() => ChooseOptionsActions(), () => { });
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        /// <summary>
        /// Shows a one-time balloon tip beside the control that matches the purpose, then records
        /// it as shown so it is not shown again.
        /// </summary>
        private void ShowBalloon(Balloons.BalloonPurpose objBalloon)
        {
            try
            {
                // No tip is shown when balloon help is turned off, while all tests are being
                // cycled, during abbreviation-table generation, or when this balloon has already
                // been shown.
                if (PreferencesService.BalloonHelp == false || Model.cycleAllTests ||
                    Model.CurrentCheck == ChecksConfiguration.CheckTypes.GenerateAbbrevTable || oBalloons.BalloonsShown[(int)objBalloon])
                {
                    return;
                }

                var toolTip1 = new ToolTip
                {
                    ToolTipTitle = oBalloons.arrBalloonTitles[(int)objBalloon],
                    UseFading = true,
                    UseAnimation = true,
                    IsBalloon = true
                };

                // The negative y offset places the balloon above its anchor control, and each tip
                // stays visible for 3000 ms.
                int y = -70;
                int duration = 3000;

                if (objBalloon == Balloons.BalloonPurpose.BalloonOne)
                {

                    // The x offset places the tip 15 pixels inside the right edge of the Next
                    // button.
                    int x = ErrorNavigation.buttonNext.Width - 15;
                    toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], ErrorNavigation.buttonNext, x, y, duration);
                }
                else if (objBalloon == Balloons.BalloonPurpose.BalloonTwo)
                {
                    int x = TaskListContainer.MainMatchListbox.Bounds.Left;
                    toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], TaskListContainer.MainMatchListbox, x, y,
                        duration);
                }
                else if (objBalloon == Balloons.BalloonPurpose.ReplacementChooser)
                {
                    using (var g = CreateGraphics())
                    {
                        var oControl = FixContainer.AlternativeRadioButton;
                        // The alternative option's label is measured so the tip appears just past
                        // its text. For a measured width of 84.6, Convert.ToInt32 gives 85 and x
                        // becomes 100.
                        var extent = g.MeasureString(oControl.Text, oControl.Font);
                        var x = Convert.ToInt32(extent.Width) + 15;
                        toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], FixContainer.AlternativeRadioButton, x, y, duration);
                    }
                }
                else if (objBalloon == Balloons.BalloonPurpose.BalloonThree)
                {
                    int x = TaskListContainer.MainMatchListbox.Bounds.Left;
                    toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], TaskListContainer.MainMatchListbox, x, y,
                        duration);
                }
                else if (objBalloon == Balloons.BalloonPurpose.BalloonFour)
                {
                    // The x offset comes from the select-check button's right edge, but the tip is
                    // anchored to the navigation pane that holds it.
                    int x = CurrentCheckInfo.buttonSelectCheck.Bounds.Right - 30;
                    toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], CurrentCheckInfo.navigationPane, x, y,
                        duration);
                }
                else if (objBalloon == Balloons.BalloonPurpose.StyleChooser ||
                         objBalloon == Balloons.BalloonPurpose.BalloonFive)
                {
                    int x = StartPage.dropdownSelectStyle.Bounds.Left + 30;
                    int extra = y;
                    toolTip1.Show(oBalloons.arrBalloonText[(int)objBalloon], StartPage.dropdownSelectStyle, x, extra,
                        duration);
                }

                // A purpose that matches none of the branches above shows nothing but is still
                // marked as shown.
                oBalloons.BalloonsShown[(int)objBalloon] = true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void deleteAllComments()
        {
            try
            {
                // Screen updating is turned off while the comments are deleted one by one.
                WordApp.RunProcessWithScreenUpdateDisabled(() =>
                {
                    try
                    {
                        foreach (WordInterop.Comment oComment in Model.docTesting.Comments)
                        {
                            oComment.Delete();
                        }
                    }
                    catch (Exception)
                    {
                        DialogHelper.ShowBox(this,
                            "One or more comments could not be deleted.");
                    }
                });

                DialogHelper.ShowBox(this, "All comment boxes have been removed");
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        public void acceptAllChanges()
        {
            try
            {
                WordApp.RunProcessWithScreenUpdateDisabled(() =>
                {
                    // AcceptAllRevisions is called only when the document has at least one tracked
                    // revision.
                    if (Model.docTesting.Revisions.Count >= 1)
                        Model.docTesting.AcceptAllRevisions();
                });

                DialogHelper.ShowBox(this, "All tracked changes have been accepted");
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        public void UpdateTableOfContents_Click(object sender, EventArgs e)
        {
            try
            {
                // With no table of contents the user is told so, and no update is run.
                if (Model.docTesting.TablesOfContents.Count > 0)
                {
                    WordApp.RunProcessWithScreenUpdateDisabled(() =>
                    {
                        foreach (WordInterop.TableOfContents oTable in Model.docTesting.TablesOfContents)
                        {
                            oTable.Update();
                        }

                    });
                    DialogHelper.ShowBox(this,
                        "The Table of Contents has been updated");
                }
                else
                    DialogHelper.ShowBox(this,
                        "No Table of Contents has been found");

                // The task is recorded as completed in both cases.
                UpdateCompletedTask();
            }
            catch (Exception ex)
            {
                // On failure the cursor is reset before the error form is shown, so the form is
                // not displayed under a busy cursor; the finally block resets it again for the
                // normal path.
                Cursor.Current = Cursors.Default;
                ShowErrorFormAndContinue(ex, sender, true, () => { });
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
