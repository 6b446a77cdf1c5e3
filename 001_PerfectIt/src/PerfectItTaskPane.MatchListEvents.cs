using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.IDNamedTaskPane;
using PerfectIt.Models;
using PerfectIt.Properties;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PerfectIt.Word.Hosts;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		public bool Enabled
		{
			get => enabled;
			set
			{
				enabled = value;
				// The window can only be enabled or disabled once it has a handle. Before that,
				// the value is only stored.
				if (IsHandleCreated) WinAPI.EnableWindow(Handle, enabled);
			}
		}

		private void ExtraReverseListBoxClicked()
		{
			var index = TaskListContainer.ExtraReverseMatchListbox.SelectedIndex;
			if (index >= 0)
			{
				// The range is taken from the row for the check on screen. ElementAtOrDefault
				// returns null for an out-of-range index, and in that case nothing is selected.
				var range = Model.GetCurrentCheckDataModel().arrExtraReverseRanges.ElementAtOrDefault(Model.PointInFunctionOnScreen, index);
				if (range != null) SelectRange(range);
			}
			EnableButtons(Model.CurrentCheck);
		}
		
		/// <summary>
		/// Selecting a range can fail, for example when the range is no longer valid. The error is
		/// logged and the user is warned instead of letting the exception escape.
		/// </summary>
		private void SelectRange(Range range)
		{
			try
			{
				range.Select();
			}
			catch (Exception ex)
			{
				Logger.LogError($"Exception {ex.Message} at SelectRange");
				LogHelper.WriteLog(Logger, null);

				var selectedText = string.Empty;
				// The found text is added to the message only when it is not blank, so the dialog
				// never ends with empty quotes.
				if (range != null && range.Text.IsNotBlank())
				{
					selectedText = $": \"{range.Text}\"";
				}

				DialogHelper.ShowBox(this,
					$"{applicationName} {StringResource.problem_selecting_text_body}{selectedText}.",
					StringResource.problem_selecting_text_title,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
		}
		
		private void EnableButtons(CheckType checkType)
		{
			var (listbox, arrAllMatchRanges, arrListBoxCurrentStyleTips, arrResultsString, structMyListBoxProperties) = NameOfTopListbox();

			var fixAllEnabled = false;
			if (WorkingAreaHelpers.ActivateFixAll(checkType) &&
			    structMyListBoxProperties.arrListBoxCurrentText != null &&
			    Model.PointInFunctionOnScreen > -1)
			{
				for (var counter = 0;
					counter < listbox.Items.Count;
					counter++)
				{
					// Any entry other than the four settled states ("Fixed", "No change
					// necessary", "No error found", "Changed") counts as open, so Fix All stays on
					// while at least one finding is still unresolved. Matching is exact and
					// case-sensitive.
					var item = structMyListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, counter];
					if (item != "Fixed" &&
					    item != "No change necessary" &&
					    item != "No error found" &&
					    item != "Changed")
					{
						fixAllEnabled = true;
						break;
					}
				}
			}
			TaskListContainer.FixAllButton.Enabled = fixAllEnabled;

			var styleInstructions = StyleInstructionsHelper.GetCheckStyleInstructions(checkType,
				Model.GetCurrentCheckDataModel().arrResultsString,
				Model.GetCurrentCheckDataModel().arrResultsCount,
				Model.PointInFunctionOnScreen);

			var noFix = styleInstructions.RemoveNoFixAll().Item2;

			// The style instructions can only narrow the result of the loop above. When they mark
			// the check as no-fix-all, the button is turned off even if open findings remain.
			TaskListContainer.FixAllButton.Enabled = !noFix && TaskListContainer.FixAllButton.Enabled;
			
			for (var counter = 0;
			     counter < listbox.Items.Count;
			     counter++)
			{
				if (listbox.Items[counter] is ErrorItem clsMyItem && 
				    Model.GetCurrentCheckDataModel().arrResultsCount != null &&
				    Model.GetCurrentCheckDataModel().arrMainMatches != null)
				{
					// Column 4 is read only when the results array is wide enough. Otherwise -1 is
					// passed on as the total, so narrower result arrays never index out of range.
					var lngCounterTotal = Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(1) >= 4
						? Model.GetCurrentCheckDataModel().arrResultsCount.ElementAtOrDefault(Model.PointInFunctionOnScreen, 4)
						: -1;

					var checkStyleTip = Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(1) >= 1
						? Model.GetCurrentCheckDataModel().arrResultsString.ElementAtOrDefault(Model.PointInFunctionOnScreen, 1)
						: string.Empty;

					// When counter is past the upper bound of the match array, the item is judged
					// against empty text instead of a range.
					var range = Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) >= counter
						? Model.GetCurrentCheckDataModel().arrMainMatches.ElementAtOrDefault(Model.PointInFunctionOnScreen, counter)?.Text
						: string.Empty;

					clsMyItem.ShowButton = WorkingAreaHelpers.ShowFixButton(checkType, counter, range, checkStyleTip,
						clsMyItem.ShowText, lngCounterTotal);
				}
			}

			// While a fix is running the bookmark text is not checked, because the document is
			// being changed underneath it.
			if (!fixRunning) CheckBookmarkTextExists(listbox, arrResultsString, arrAllMatchRanges, structMyListBoxProperties);
		}
		
		// Repeat of MainMatchListbox_SelectedIndexChanged: the fuller copy in PerfectItTaskPane.MainListBoxClicked.cs is built; this one stays out.
#if PIT_REPEAT
		private async void MainMatchListbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			await DispatchAndCatchAsync(MainListBoxClicked, () =>
			{
			});
		}
#endif

		private async void ReverseMatchListbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			await DispatchAndCatchWithContinue(ReverseListBoxClicked, () =>
			{
			});
		}

		private void ExtraReverseMatchListbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DispatchAndCatchWithContinue(() =>
			{
				// The handler also fires when the list is filled or cleared. Only the list
				// currently on top may drive the document selection.
				if (TaskListContainer.IsItTopListbox(TaskListContainer.ExtraReverseMatchListbox))
				{
					// Clicking an extra-match list sets the skip counter to a fixed 4 instead of
					// incrementing it. This changes when the many-skips alert in startButton
					// fires.
					lngCountTotalSkipClicks = 4;
					ExtraReverseListBoxClicked();
				}
			}, () =>
			{
			});
		}
		
		private void ExtraMainMatchListbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DispatchAndCatchWithContinue(() =>
			{
				if (TaskListContainer.IsItTopListbox(TaskListContainer.ExtraMainMatchListbox))
				{
					lngCountTotalSkipClicks = 4;
					ExtraMainListBoxClicked();
				}
			}, () =>
			{
			});
		}

		private void AdditionalTasksListbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DispatchAndCatchWithContinue(AdditionalTasksListboxClicked, () =>
			{
			});
		}

		// Repeat of RadioButtonClicked: the fuller copy in PerfectIt.TaskPane.cs is built; this one stays out.
#if PIT_REPEAT
		private async Task RadioButtonClicked()
		{
			// Radio changes that happen while the pane is not showing a check, such as during
			// setup, must not re-run anything.
			if (!lblTaskName.Visible || !WarningMessagesPanel.Visible) return;

			// Once the check has run, changing the preferred style first asks the user to fix or
			// ignore the current findings. Cancel leaves the check as it is.
			if (IsFixOrIgnoreRequired(Model.CurrentCheck) && TaskListContainer.Model.CheckExecuted)
			{
				var answer = await ShowBoxFixOrIgnoreStylesChangedAsync(Model.CurrentCheck);
				if (answer == MessageResponse.Cancel)
					return;
			}

			await ReExecuteCurrentCheck();
		}
#endif

		private Option<string> DisplayReverseExtraMatchesCheckBoxIfAnyExtraMatches(Option<string> styleTip)
		{
			// Both checkboxes share a spot, so the relevant one is brought to the front before the
			// other is hidden.
			TaskListContainer.ReverseShowExtraMatchesCheckbox.BringToFront();

			if (TaskListContainer.ExtraReverseMatchListbox.Items.Count > 0)
			{
				styleTip = Model.CurrentCheck.StyleTipForExtraLocations();
				TaskListContainer.ReverseShowExtraMatchesCheckbox.Show();
				TaskListContainer.MainShowExtraMatchesCheckbox.Hide();
			}
			else
			{
				// The extra-locations tip is cleared only if it is the one currently shown. Any
				// other tip passes through unchanged.
				if (styleTip == Model.CurrentCheck.StyleTipForExtraLocations())
				{
					styleTip = Option<string>.None;
				}
				TaskListContainer.ReverseShowExtraMatchesCheckbox.Hide();
				TaskListContainer.MainShowExtraMatchesCheckbox.Hide();
			}
			return styleTip;
		}

		private Option<string> DisplayMainExtraMatchesCheckBoxIfAnyExtraMatches(Option<string> styleTip)
		{
			TaskListContainer.MainShowExtraMatchesCheckbox.BringToFront();

			if (TaskListContainer.ExtraMainMatchListbox.Items.Count > 0)
			{
				styleTip = Model.CurrentCheck.StyleTipForExtraLocations();
				TaskListContainer.MainShowExtraMatchesCheckbox.Show();
				TaskListContainer.ReverseShowExtraMatchesCheckbox.Hide();
			}
			else
			{
				if (styleTip == Model.CurrentCheck.StyleTipForExtraLocations())
				{
					styleTip = Option<string>.None;
				}
				TaskListContainer.MainShowExtraMatchesCheckbox.Hide();
				TaskListContainer.ReverseShowExtraMatchesCheckbox.Hide();
			}
			return styleTip;
		}

		private void ShowExtraReverseMatches()
		{
			ExtraReverseMatchListboxVisible();

			// The first entry is selected only if nothing is selected yet, so the user's current
			// choice is kept.
			if (!TaskListContainer.ExtraReverseMatchListbox.IsEmpty() && TaskListContainer.ExtraReverseMatchListbox.SelectedIndex == -1)
			{
				TaskListContainer.ExtraReverseMatchListbox.SelectedIndex = 0;
			}
			ExtraReverseListBoxClicked();
		}

		async Task ShowReverseMatches()
		{
			ReverseMatchListboxVisible();

			if (!TaskListContainer.ReverseMatchListbox.IsEmpty() && TaskListContainer.ReverseMatchListbox.SelectedIndex == -1)
			{
				TaskListContainer.ReverseMatchListbox.SelectedIndex = 0;
			}

			// The top-list data is read before the click handler runs, and is then used to verify
			// the bookmark text for this list.
			var (_, arrAllMatchRanges, _, arrTextFromRanges, structMyListBoxProperties) =
				NameOfTopListbox();
			await ReverseListBoxClicked();
			// Each location is compared with the text it had when found (as EnableButtons does), not
			// with the check's result columns.
			CheckBookmarkTextExists(TaskListContainer.ReverseMatchListbox, arrTextFromRanges,
				arrAllMatchRanges, structMyListBoxProperties);
		}

		private void ShowExtraMainMatches()
		{
			ExtraMainMatchListboxVisible();

			if (!TaskListContainer.ExtraMainMatchListbox.IsEmpty() && TaskListContainer.ExtraMainMatchListbox.SelectedIndex == -1)
			{
				TaskListContainer.ExtraMainMatchListbox.SelectedIndex = 0;
			}

			ExtraMainListBoxClicked();
		}

		async Task ShowMainMatches()
		{
			MainMatchListboxVisible();

			if (!TaskListContainer.MainMatchListbox.IsEmpty() && TaskListContainer.MainMatchListbox.SelectedIndex == -1)
			{
				TaskListContainer.MainMatchListbox.SelectedIndex = 0;
			}

			var (_, arrAllMatchRanges, _, arrTextFromRanges, structMyListBoxProperties) =
				NameOfTopListbox();
			await MainListBoxClicked();
			// Each location is compared with the text it had when found (as EnableButtons does), not
			// with the check's result columns.
			CheckBookmarkTextExists(TaskListContainer.MainMatchListbox, arrTextFromRanges,
				arrAllMatchRanges, structMyListBoxProperties);
		}

		// Repeat of PreferredRadioButton_CheckedChanged: the fuller copy in PerfectIt.TaskPane.cs is built; this one stays out.
#if PIT_REPEAT
		private async void PreferredRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			await RadioButtonClicked();
		}
#endif

		private async void AlternativeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			await RadioButtonClicked();
		}

		private async void JumpToNextCheckToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!toolStripJumpToNextCheck.Enabled || DisableKeyboardShortcutOutsideTaskPane())
				return;

			HideNavigationButtons();

			TaskListContainer.IndentationGroupBox.Hide();
			// The bookmark marking the current finding is removed before the check re-runs, so
			// stale positions are not reused.
			WordApp.Application.ActiveDocument.Bookmarks[AppConstants.BOOKMARK_NAME].Delete();
			// The pane moves on only if re-running found nothing to report and the run succeeded.
			if (!await ReExecuteCurrentCheck() && TaskListContainer.Model.Success)
			{
				await NextCheckAsync();
			}
		}

		private async void RepeatCheckToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (!toolStripRepeatCheck.Enabled || DisableKeyboardShortcutOutsideTaskPane())
				return;

			HideNavigationButtons();
			WordApp.Application.ActiveDocument.Bookmarks[AppConstants.BOOKMARK_NAME].Delete();
			await ReExecuteCurrentCheck();
		}

		// Repeat of StartMenuItemClick: the fuller copy in PerfectItTaskPane.SkipButton.cs is built; this one stays out.
#if PIT_REPEAT
		private async void StartMenuItemClick(object sender, EventArgs e)
		{
			if (DisableKeyboardShortcutOutsideTaskPane())
				return;

			WordApp.Application.ActiveDocument.Bookmarks[AppConstants.BOOKMARK_NAME].Delete();
			await startButton();
		}
#endif
		
		private void SetWordApp()
		{
			// The Word object is cast with 'as', so a host object of another type reaches the
			// wrapper as null.
			var application = new TorvoTor.PerfectIt.Interop.Word.Application(WordAppObj as Microsoft.Office.Interop.Word.Application);
			
			WordApp = WordApp.With(application, null, null);
		}
		
		private async Task startButton()
		{
			if (!Model.CheckIsRunning())
			{
				TaskListContainer.FixAllButton.Enabled = false;
				ShowChecksExtraBasedOnAppType(Model, applicationName);
				TaskListContainer.StartButton.ShowGithubImage();

				// One button serves as both Start and Skip. Its current caption decides which
				// action runs.
				if (TaskListContainer.StartButton.GetCurrentText() == StringResource.start)
				{
					await Execute(false);
				}
				else if (TaskListContainer.StartButton.GetCurrentText() == StringResource.skip_check_button_text)
				{
					// Each skip counts toward the many-skips alert shown after navigating.
					lngCountTotalSkipClicks++;
					//remove bookmark
					WordApp.Application.ActiveDocument.Bookmarks[AppConstants.BOOKMARK_NAME].Delete();

					// Skipping follows the current direction of navigation, forward or backward.
					if (NextCheck)
					{
						await NextCheckAsync();
					}
					else
					{
						await PreviousCheckAsync();
					}

					AlertHelpers.ShowAlertWhenSkippingManyChecks(this, Logger, applicationName, lngCountTotalSkipClicks);
				}
			}
			else
			{
				// A click while a check is running stops that check instead of starting or
				// skipping.
				await WorkingAreaHelpers.StopCurrentCheck(Model, ProgressBarPanel, PanelTitle, this);
			}

			EnableStartButton();
			
			TaskListContainer.ShowCheckExtraPanelsBasedOnCheckType(Model);
			TaskListContainer.ShowCheckSettingsBasedOnModel(Model.CurrentCheck);
			// The right-click count starts again from zero every time a check is started, skipped
			// or stopped.
			Model.RightClickCountTotal = 0;
			Helpers.WorkingAreaHelpers.ResizePanelForSkipButton(this, StartButton);
		}
	}
}
