/*
 * Drives the task pane's reactions to user actions and check changes. TabSelection picks which of
 * four match lists to show from the fix pane's markup/ignored toggles and the task list's find
 * toggles, then shows or hides the extra-results controls. The event handlers run checks, advance
 * to the next check after a failure, and reload results, reporting errors instead of letting them
 * escape. GatherParagraphDataAsync validates the document and appends one row per gathered
 * paragraph to the last status text. All of them read and write the shared Model state.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.Helpers;
using PerfectIt.Models;

namespace PerfectIt
{
    /// <summary>
    /// Class for PerfectIt Pane
    /// </summary>
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        /// <summary>
        /// Chooses among four exclusive cases: markup or ignored in the fix pane, each paired with
        /// whether its find toggle is checked. If neither fix-pane box is checked, no list is
        /// changed and mainMatchesShown stays true, so only the trailing control updates run.
        /// </summary>
        private async Task TabSelection()
        {
            var mainMatchesShown = true;

            // With markup on and find off, an empty list or one that already has a selection
            // reloads results; a non-empty list with nothing selected only gets its first item
            // selected.
            if (this.GetFixPane().CheckBoxMarkup.Checked && !this.GetTaskListPane().checkBoxFind.Checked)
            {
                this.MainMatchListboxVisible();

                if (!this.GetTaskListPane().MainMatchesListbox.IsEmpty() && this.GetTaskListPane().MainMatchesListbox.SelectedIndex == -1)
                {
                    this.GetTaskListPane().MainMatchesListbox.SelectedIndex = 0;
                }
                else
                {
                    await this.LoadResultsAsync();
                }
            }
            else if (this.GetFixPane().CheckBoxMarkup.Checked && this.GetTaskListPane().checkBoxFind.Checked)
            {
                // Unlike the main list, the extra list always navigates, whether or not it was
                // just given a selection.
                this.ExtraMainMatchListboxVisible();

                if (!this.GetTaskListPane().ExtraMainMatchesListbox.IsEmpty() &&
                    this.GetTaskListPane().ExtraMainMatchesListbox.SelectedIndex == -1)
                {
                    this.GetTaskListPane().ExtraMainMatchesListbox.SelectedIndex = 0;
                }

                this.NavigateToExtraMainMatch();
            }
            else if (this.GetFixPane().CheckBoxIgnored.Checked && !this.GetTaskListPane().radioButtonIgnoreFind.Checked)
            {
                // When the current check is AbbrevWithTwoDefinitions and checkBoxFind is checked,
                // this branch does nothing, so mainMatchesShown stays true and the main-list
                // controls below are updated.
                if (this.Model.CurrentCheck != CheckTypes.AbbrevWithTwoDefinitions || !this.GetTaskListPane().checkBoxFind.Checked)
                {
                    this.ReverseMatchListboxVisible();
                    mainMatchesShown = false;

                    if (!this.GetTaskListPane().ReverseMatchesListbox.IsEmpty() && this.GetTaskListPane().ReverseMatchesListbox.SelectedIndex == -1)
                    {
                        this.GetTaskListPane().ReverseMatchesListbox.SelectedIndex = 0;
                    }

                    // Settings are reloaded on every pass through this branch, even when an item
                    // is already selected.
                    await this.ReloadSettingsAsync();
                }
            }
            else if (this.GetFixPane().CheckBoxIgnored.Checked && this.GetTaskListPane().radioButtonIgnoreFind.Checked)
            {
                // The extra reverse list always navigates after any default selection, like the
                // extra main list.
                this.ExtraReverseMatchListboxVisible();
                mainMatchesShown = false;

                if (!this.GetTaskListPane().ExtraReverseMatchesListbox.IsEmpty() && this.GetTaskListPane().ExtraReverseMatchesListbox.SelectedIndex == -1)
                {
                    this.GetTaskListPane().ExtraReverseMatchesListbox.SelectedIndex = 0;
                }

                this.NavigateToExtraReverseMatch();
            }

            // Each side shows its find control only when its extra list has items, and always
            // hides the other side's control.
            if (mainMatchesShown)
            {
                this.GetTaskListPane().checkBoxFind.BringToFront();
                if (this.GetTaskListPane().ExtraMainMatchesListbox.Items.Count > 0)
                {
                    this.GetCurrentCheckInfoPane().SetExtraDescription(this.Model.CurrentCheck.DescriptionForBonusLocations());
                    this.GetTaskListPane().checkBoxFind.Show();
                    this.GetTaskListPane().radioButtonIgnoreFind.Hide();
                }
                else
                {
                    // The extra description is cleared only if it still holds the bonus-locations
                    // text, so a description set elsewhere is left as it is.
                    if (this.GetCurrentCheckInfoPane().GetExtraDescription() == this.Model.CurrentCheck.DescriptionForBonusLocations())
                    {
                        this.GetCurrentCheckInfoPane().SetExtraDescription(null);
                    }
                    this.GetTaskListPane().checkBoxFind.Hide();
                    this.GetTaskListPane().radioButtonIgnoreFind.Hide();
                }
            }
            else
            {
                // Both controls are brought to front, but in the branches below only
                // radioButtonIgnoreFind can end up visible.
                this.GetTaskListPane().radioButtonIgnoreFind.BringToFront();
                this.GetTaskListPane().checkBoxFind.BringToFront();
                if (this.GetTaskListPane().ExtraReverseMatchesListbox.Items.Count > 0)
                {
                    this.GetCurrentCheckInfoPane().SetExtraDescription(this.Model.CurrentCheck.DescriptionForBonusLocations());
                    this.GetTaskListPane().radioButtonIgnoreFind.Show();
                    this.GetTaskListPane().checkBoxFind.Hide();
                }
                else
                {
                    if (this.GetCurrentCheckInfoPane().GetExtraDescription() == this.Model.CurrentCheck.DescriptionForBonusLocations())
                    {
                        this.GetCurrentCheckInfoPane().SetExtraDescription(null);
                    }
                    this.GetTaskListPane().radioButtonIgnoreFind.Hide();
                    this.GetTaskListPane().checkBoxFind.Hide();
                }
            }
        }

        /// <summary>
        /// Because this is async void, any exception left uncaught would escape to the UI context,
        /// so failures from the pending checks are caught and reported.
        /// </summary>
        private async void RunPendingChecks_Handler(object sender, EventArgs e)
        {
            // A busy fix pane skips the run entirely; the request is dropped, not queued.
            if (this.GetFixPane().IsBusy)
            {
                return;
            }

            try
            {
                await this.RunPendingChecksAsync();
            }
            catch (Exception ex)
            {
                this.ReportException(ex, sender, true);
            }
        }

        /// <summary>
        /// Clears the current check and the cycle-all flag before validating, so the validation
        /// runs with no check selected.
        /// </summary>
        private async Task GatherParagraphDataAsync(EventArgs e)
        {
            this.Model.CurrentCheck = CheckType.Empty;
            this.Model.cycleAllTests = false;
            await this.ValidateDocumentAsync();

            // A null results-count array means no results were produced; the else branch then only
            // records the active document as the one under test.
            if (this.Model.GetCurrentCheckDataModel().arrResultsCount != null)
            {
                try
                {
                    var paragraphData = new StringBuilder();
                    // Starts at 1, so slot 0 is never read. Rows are written only for indexes
                    // within both arrays: with upper bounds 5 for expected types and 3 for
                    // strings, only rows 1 to 3 are written.
                    for (var index = 1; index <= this.Model.CurrentGatherData.arrExpectedParaTypes.GetUpperBound(0); index++)
                    {
                        if (index <= this.Model.CurrentGatherData.arrParagraphStrings.GetUpperBound(0))
                        {
                            // Null entries are replaced in the model's array itself, so later
                            // readers see empty strings, not nulls.
                            if (this.Model.CurrentGatherData.arrParagraphStrings[index] == null)
                            {
                                this.Model.CurrentGatherData.arrParagraphStrings[index] = string.Empty;
                            }
                            else if (this.Model.CurrentGatherData.arrParagraphStrings[index].IndexOf(ResourceStrings.GetString(384362842)) > -1 ||
                                     this.Model.CurrentGatherData.arrParagraphStrings[index].IndexOf(ResourceStrings.GetString(384341264)) > -1)
                            {
                                // Text containing either resource marker is cleaned in place and
                                // stays cleaned in the model.
                                this.Model.CurrentGatherData.arrParagraphStrings[index] = TextAdjuster.CleanUpParaText(this.Model.CurrentGatherData.arrParagraphStrings[index], false);
                            }

                            // Each row holds the document name, the index, the expected paragraph
                            // type and the paragraph text, with the same resource string between
                            // fields and another ending the row.
                            paragraphData.Append(Convert.ToString(string.Concat(
                                this.Model.docTesting.Name,
                                ResourceStrings.GetString(384346373),
                                index.ToString(),
                                ResourceStrings.GetString(384346373),
                                this.Model.CurrentGatherData.arrExpectedParaTypes[index].ToString(),
                                ResourceStrings.GetString(384346373),
                                this.Model.CurrentGatherData.arrParagraphStrings[index],
                                ResourceStrings.GetString(384319046))));
                        }
                    }

                    // The status is set only after the whole loop, so an exception anywhere in it
                    // leaves the status unchanged; in-place edits to the array are kept.
                    this.SetLastStatus(this.GetLastStatus() + paragraphData.ToString());
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Only this branch sets docTesting, so the row-building branch uses whatever
                // document was stored before.
                this.Model.docTesting = this.wordApp.ActiveDocument;
            }
        }

        /// <summary>
        /// Does nothing when the position is 0 or below.
        /// </summary>
        private async Task GoBackAsync()
        {
            if (this.Model.PointInFunctionOnScreen > 0)
            {
                // Steps back two positions; from 3 it becomes 1, and from 1 it becomes -1.
                this.Model.PointInFunctionOnScreen = this.Model.PointInFunctionOnScreen - 2;
                // The reload runs through the dispatcher, and any error is passed to
                // ReportException with false instead of being thrown.
                await ExceptionHelpers.TryDispatcherInvoke(ex => this.ReportException(ex, this, false), this.dispatcher, this.ReloadAsync);
            }
        }

        /// <summary>
        /// Refreshes the results list, resets per-check state and runs the new check. On failure it
        /// moves on once to the following check and tries again.
        /// </summary>
        private async void OnCurrentCheckChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshResultsList(this.Model.CurrentCheck);

                // Only checks 23, 25, 27, 29 and 31 clear the acronym list and reset the
                // definitions array to a 1x1 array; other checks keep that data.
                switch ((int)this.Model.CurrentCheck.Id)
                {
                    case 23:
                    case 25:
                    case 27:
                    case 29:
                    case 31:
                        this.Model.CommonCheckData.ListOfAllAcronyms = string.Empty;
                        this.Model.CommonCheckData.arrAcronymDefinitions = new string[1, 1];
                        break;
                }

                // The screen position goes back to -1 and all 59 pass flags go back to false
                // before each run.
                this.Model.PointInFunctionOnScreen = -1;
                this.Model.CommonCheckData.arrTestsPassed = new bool[59];
                await this.RunCheckAsync();
            }
            catch (Exception ex)
            {
                this.ReportException(ex, sender, true);
                // Ids 57 and above get no retry. For lower ids a second failure is reported and
                // the handler stops, so it never advances more than once.
                if ((int)this.Model.CurrentCheck.Id < 57)
                {
                    try
                    {
                        this.MoveToNextCheck();
                        await this.RunCheckAsync();
                    }
                    catch (Exception retryEx)
                    {
                        this.ReportException(retryEx, sender, true);
                    }
                }
            }
        }

        /// <summary>
        /// Loads results only when the main list is the top list box; index 4 is recorded as the
        /// active list first.
        /// </summary>
        private async void MainMatchesListBox_SelectionChanged_Handler(object sender, EventArgs e)
        {
            try
            {
                if (this.GetTaskListPane().IsItTopListbox(this.GetTaskListPane().MainMatchesListbox))
                {
                    this.activeListIndex = 4;
                    await this.LoadResultsAsync();
                }
            }
            catch (Exception ex)
            {
                this.ReportException(ex, sender, true);
            }
        }
    }
}
