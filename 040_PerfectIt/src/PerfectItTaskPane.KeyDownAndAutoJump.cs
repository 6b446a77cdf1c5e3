/*
 * Drives keyboard control of the task pane and decides where the selection goes after a fix.
 * OnListBoxGrammar_Keydown maps each virtual-key code either to a button's PerformClick, so keys
 * and mouse clicks share one path, or to the async loaders and fix actions. It returns whether the
 * key was consumed. NewAutoSync reads one slice of the list box text array to choose between
 * resetting, stepping to the next row, or clearing the selection. The async void handlers catch
 * their own exceptions and pass them to ReportException, and the two Create methods return
 * delegates that do nothing until invoked.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor.Controls.Balloons;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        /// <summary>
        /// Splits checks by Id in OnInvokeCheck: an Id of 56 refreshes styles, while 57 or above
        /// shows the log summary instead.
        /// </summary>
        private const int FirstSummaryCheckId = 57;

        /// <summary>
        /// Being async void, an exception thrown after the await has no caller to reach, so the
        /// catch is the only place it is handled.
        /// </summary>
        private async void OnRunPendingChecks(object sender, EventArgs e)
        {
            try
            {
                await RunPendingChecksAsync();
            }
            catch (Exception ex)
            {
                ReportException(ex, sender, true);
            }
        }

        /// <summary>
        /// Nothing runs here: the returned closure captures both arguments and starts the test only
        /// when the caller invokes it, returning whatever TestData CheckRunner.StartTest produces.
        /// </summary>
        private Func<TestData> CreateTestRun(GatherData gatherData, TestData testData)
        {
            return () => CheckRunner.StartTest(Logger, SpellingService, ProgressUpdateService.TrackProgress, gatherData, testData);
        }

        /// <summary>
        /// Scans the entries at first index Model.PointInFunctionOnScreen across the second
        /// dimension. Both flags are only ever cleared together, so they always hold the same
        /// value, and they become false when any entry equals one of three resource strings.
        /// </summary>
        private async Task NewAutoSync(MyListBoxProperties listBoxProperties, ListBox listBox, FixButtonAction action)
        {
            bool noIssues = true;
            bool noFailures = true;
            // GetUpperBound(1) is the highest valid column index, so the row test of "<=" reaches
            // the last row; with an upper bound of 4 the loop reads rows 0 to 4.
            for (int row = 0; row <= listBoxProperties.arrListBoxCurrentText.GetUpperBound(1); row++)
            {
                // Null or empty entries are skipped because they cannot match any of the three
                // strings.
                if (!string.IsNullOrEmpty(listBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, row]))
                {
                    string currentText = listBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, row];
                    if (currentText == ResourceStrings.GetString(384316099)
                        || currentText == ResourceStrings.GetString(384316041)
                        || currentText == ResourceStrings.GetString(384316059))
                    {
                        noIssues = false;
                        noFailures = false;
                    }
                }
                // Stops at the first match, since neither flag can become true again.
                if (!noIssues)
                {
                    break;
                }
            }

            // The reset branch applies only when no entry matched. ResetAsync is run through the
            // dispatcher, and any exception goes to ReportException with false rather than true.
            if (PreferencesService.JumpError & noFailures)
            {
                await ExceptionHelpers.TryDispatcherInvoke(ex => ReportException(ex, this, false), dispatcher, ResetAsync);
            }
            else if (PreferencesService.JumpLocation && action == FixButtonAction.Fix)
            {
                // After a Fix with location jumping on, the selection moves down one row only if
                // that row holds one of the three strings. For example, SelectedIndex 2 with 5
                // items passes 5 > 3 and reads row 3. With no selection (-1), row 0 is read.
                int selectedRow = listBox.SelectedIndex;
                if (listBox.Items.Count > selectedRow + 1)
                {
                    string nextText = listBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, selectedRow + 1];
                    if (nextText == ResourceStrings.GetString(384316099)
                        || nextText == ResourceStrings.GetString(384316041)
                        || nextText == ResourceStrings.GetString(384316059))
                    {
                        listBox.SelectedIndex = selectedRow + 1;
                    }
                }
            }
            else if (noIssues)
            {
                // Reached only when nothing matched and jump-on-error is off: the navigation
                // selection is cleared and a balloon with the default purpose is shown.
                GetErrorNavigationPane().ClearSelection();
                ShowBalloon(default(BalloonPurpose));
            }
        }

        /// <summary>
        /// Mapped keys leave handled true, including Left and Right, which are consumed without any
        /// action. Only the default branch reports the key as unhandled.
        /// </summary>
        public async Task<bool> OnListBoxGrammar_Keydown(object sender, ADXKeyDownEventArgs e)
        {
            bool handled = true;
            int keyCode = e.VirtualKey;
            switch (keyCode)
            {
                case (int)Keys.N:
                    GetErrorNavigationPane().nextButton.PerformClick();
                    break;
                case (int)Keys.T:
                    // Toggles between the two options only when both checkboxes are visible. If
                    // the first is checked, the settings list is set to index 0, settings are
                    // reloaded and the second is checked. Otherwise the results list goes to 0,
                    // results are loaded and the first is checked. Either way, pending checks then
                    // run.
                    if (GetFixPane().firstOptionCheckBox.Visible && GetFixPane().secondOptionCheckBox.Visible)
                    {
                        if (GetFixPane().firstOptionCheckBox.Checked)
                        {
                            GetTaskListPane().settingsList.SelectedIndex = 0;
                            await ReloadSettingsAsync();
                            GetFixPane().secondOptionCheckBox.Checked = true;
                        }
                        else
                        {
                            GetTaskListPane().resultsList.SelectedIndex = 0;
                            await LoadResultsAsync();
                            GetFixPane().firstOptionCheckBox.Checked = true;
                        }
                        await RunPendingChecksAsync();
                    }
                    break;
                case (int)Keys.B:
                    GetErrorNavigationPane().backButton.PerformClick();
                    break;
                case (int)Keys.X:
                    OnHidePaneClicked(sender, e);
                    break;
                case (int)Keys.H:
                case (int)Keys.F1:
                    ShowCurrentCheckHelp();
                    break;
                case (int)Keys.J:
                    OnPaneRefreshAsync(sender, e);
                    break;
                case (int)Keys.F:
                    await ApplyFixAction(FixButtonAction.Fix, e);
                    break;
                case (int)Keys.S:
                    GetStartButtonsPane().startButton.PerformClick();
                    break;
                case (int)Keys.A:
                    GetTaskListPane().applyAllButton.PerformClick();
                    break;
                case (int)Keys.U:
                    await ApplyFixAction(FixButtonAction.Undo, e);
                    break;
                // Custom focus cycling through the pane's tab order. When there is no next
                // control, focus wraps to the start button, but only if that button is visible.
                case (int)Keys.Tab:
                {
                    Control focusedControl = FindFocusedControl(this);
                    Control nextControl = GetNextControl(focusedControl, true);
                    if (nextControl == null)
                    {
                        if (GetStartButtonsPane().startButton.Visible)
                        {
                            nextControl = GetStartButtonsPane().startButton;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Skips controls that are not tab stops, hidden or disabled, and
                            // always skips firstOptionCheckBox. Running off the end falls back to
                            // the start button, here guarded by the start pane's visibility.
                            while (!(nextControl.TabStop && nextControl.Visible && nextControl.Enabled) || nextControl == GetFixPane().firstOptionCheckBox)
                            {
                                nextControl = GetNextControl(nextControl, true);
                                if (nextControl == null)
                                {
                                    if (GetStartButtonsPane().Visible)
                                    {
                                        nextControl = GetStartButtonsPane().startButton;
                                    }
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while walking the controls also falls back to the
                            // start button.
                            if (GetStartButtonsPane().startButton.Visible)
                            {
                                nextControl = GetStartButtonsPane().startButton;
                            }
                        }
                    }
                    // If no fallback was chosen, nextControl is null and focus stays where it was.
                    nextControl?.Focus();
                    break;
                }
                // Only the four listed buttons respond to Enter or Space when focused. Any other
                // focused control gets no action, yet the key still counts as handled.
                case (int)Keys.Enter:
                case (int)Keys.Space:
                {
                    Control focusedControl = FindFocusedControl(this);
                    if (focusedControl == GetTaskListPane().applyAllButton)
                    {
                        GetTaskListPane().applyAllButton.PerformClick();
                    }
                    else if (focusedControl == GetErrorNavigationPane().backButton)
                    {
                        GetErrorNavigationPane().backButton.PerformClick();
                    }
                    else if (focusedControl == GetErrorNavigationPane().nextButton)
                    {
                        GetErrorNavigationPane().nextButton.PerformClick();
                    }
                    else if (focusedControl == GetStartButtonsPane().startButton)
                    {
                        GetStartButtonsPane().startButton.PerformClick();
                    }
                    break;
                }
                case (int)Keys.Left:
                case (int)Keys.Right:
                    break;
                // Each number key checks its option box and then calls a pane handler directly
                // with that box as sender. Option 1 goes to OnPaneEventAsync and option 2 to
                // OnPaneUpdateAsync.
                case (int)Keys.D1:
                case (int)Keys.NumPad1:
                    GetFixPane().firstOptionCheckBox.Checked = true;
                    OnPaneEventAsync(GetFixPane().firstOptionCheckBox, new EventArgs());
                    break;
                case (int)Keys.D2:
                case (int)Keys.NumPad2:
                    GetFixPane().secondOptionCheckBox.Checked = true;
                    OnPaneUpdateAsync(GetFixPane().secondOptionCheckBox, new EventArgs());
                    break;
                case (int)Keys.Up:
                case (int)Keys.Down:
                {
                    // Only the list box returned by GetActiveListBoxData moves. With no selection,
                    // index 0 is selected. At an edge in the key's direction nothing happens.
                    // Otherwise the selection moves by one: with 4 items at index 3, Down does
                    // nothing, while at index 1, Up selects 0.
                    var (listBox, _, _, _, _) = GetActiveListBoxData();
                    bool down = e.VirtualKey == (int)Keys.Down;
                    bool up = e.VirtualKey == (int)Keys.Up;
                    if (listBox == GetTaskListPane().resultsList)
                    {
                        var results = GetTaskListPane().resultsList;
                        // Moving from -1 to 0 does not call LoadResultsAsync here; only a one-step
                        // move does.
                        if (results.SelectedIndex == -1)
                        {
                            results.SelectedIndex = 0;
                        }
                        else if (!(results.SelectedIndex == results.Items.Count - 1 && down) && !(results.SelectedIndex == 0 && up))
                        {
                            if (down)
                            {
                                results.SelectedIndex++;
                                // Results are reloaded after each move so the pane follows the new
                                // selection.
                                await LoadResultsAsync();
                            }
                            else if (up)
                            {
                                results.SelectedIndex--;
                                await LoadResultsAsync();
                            }
                        }
                    }
                    else if (listBox == GetTaskListPane().settingsList)
                    {
                        var settings = GetTaskListPane().settingsList;
                        if (settings.SelectedIndex == -1)
                        {
                            settings.SelectedIndex = 0;
                        }
                        else if (!(settings.SelectedIndex == settings.Items.Count - 1 && down) && !(settings.SelectedIndex == 0 && up))
                        {
                            if (down)
                            {
                                settings.SelectedIndex++;
                                // Settings moves reload settings in the same way that result moves
                                // reload results.
                                await ReloadSettingsAsync();
                            }
                            else if (up)
                            {
                                settings.SelectedIndex--;
                                await ReloadSettingsAsync();
                            }
                        }
                    }
                    else if (listBox == GetTaskListPane().suggestionsList)
                    {
                        var suggestions = GetTaskListPane().suggestionsList;
                        if (suggestions.SelectedIndex == -1)
                        {
                            suggestions.SelectedIndex = 0;
                        }
                        else if (!(suggestions.SelectedIndex == suggestions.Items.Count - 1 && down) && !(suggestions.SelectedIndex == 0 && up))
                        {
                            if (down)
                            {
                                // Suggestion moves only change the selection and trigger no
                                // reload.
                                suggestions.SelectedIndex++;
                            }
                            else if (up)
                            {
                                suggestions.SelectedIndex--;
                            }
                        }
                    }
                    break;
                }
                // Unmapped keys end keyboard mode by clearing both the field and the pane state
                // through SetKeyboardMode.
                default:
                    handled = false;
                    blnKeyBoardMode = false;
                    SetKeyboardMode(false);
                    break;
            }
            return handled;
        }

        /// <summary>
        /// Only awaits ClosePaneAsync.
        /// </summary>
        private async Task DropDownSelectAction_MouseMove()
        {
            await ClosePaneAsync();
        }

        /// <summary>
        /// The returned action replaces every occurrence of one resource string in the report text
        /// with another before showing the report. It then sets Enabled to true and hides the
        /// progress panel.
        /// </summary>
        private Action CreateReportDisplay(string reportText)
        {
            return () =>
            {
                ReportDisplay report = new ReportDisplay(reportText.Replace(ResourceStrings.GetString(384341264), ResourceStrings.GetString(384341352)), ResourceStrings.GetString(384345051));
                report.Show();
                Enabled = true;
                progressPanel.Hide();
            };
        }

        /// <summary>
        /// The as-cast leaves wordApp null when WordAppObj is not a Word Application; no exception
        /// comes from this line.
        /// </summary>
        private async void OnInvokeCheck(object sender, EventArgs e)
        {
            wordApp = WordAppObj as Microsoft.Office.Interop.Word.Application;
            try
            {
                // Casting Id to int compares it with FirstSummaryCheckId to choose between
                // refreshing styles and showing the summary.
                if ((int)Model.CurrentCheck.Id < FirstSummaryCheckId)
                {
                    // RefreshStylesAsync is started through the dispatcher rather than called
                    // directly.
                    await dispatcher.InvokeAsync<Task>(() => RefreshStylesAsync());
                }
                else
                {
                    ShowLogSummary_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                // As in OnRunPendingChecks, this async void handler reports its own exceptions
                // with the true flag.
                ReportException(ex, sender, true);
            }
        }
    }
}
