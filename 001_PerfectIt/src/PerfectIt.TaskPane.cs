using AddinExpress.WD;
using static TorvoTor.Controls.Balloons;
using AddinExpress.WD.Util;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.Gather.DataTypes;
using TorvoTor.PerfectIt.Gather.Extensions;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.UI;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using PerfectIt.DataTypes;
using PerfectIt.DataTypes.Gather.CustomGather;
using PerfectIt.Gather.CustomGather.UIControls;
using PerfectIt.GatherUI;
using PerfectIt.GatherUI.UIControls;
using PerfectIt.Models;
using PerfectIt.Offices.Analytics;
using PerfectIt.Offices.Profiles;
using PerfectIt.Offices.UIControls;
using PerfectIt.Styles;
using PerfectIt.Word;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.ProfilesServices;
using PerfectIt.Word.Tasks;
using PerfectIt.Word.Utilities;
using System;
using System.Media;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Xml.Serialization;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
	 /*<summary>
	 ' This file contains the main task pane used when PerfectIt is run, and the main functions called by it. Note that there is a vast number of functions
	 ' called from within this pane, frequently within the same file. These are for the main functionality of the addin.
	 '</summary>*/
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		private async Task MaybeHighlightNext(MyListBoxProperties oListDetails, ListBox oList, FixButtonAction action)
		{
			//last check if they were all verfied then move to next section..
			int counter;
             var allProcessed = true;
             var oneOrMoreChanged = true;
             // Scan the status row of the issue now on screen. The loop stops at the first entry
             // still waiting for action, so the flags describe the whole row only when it runs to
             // the end.
             for (counter = 0; counter <= oListDetails.arrListBoxCurrentText.GetUpperBound(1); counter++)
				{
					// Empty status slots are skipped, so they count as processed and never block
					// the move to the next section.
					if (!string.IsNullOrEmpty(oListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, counter]))
					{
					    switch (oListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, counter])
					    {
					        // Only these three status texts count as handled. Any other non-empty
					        // text clears both flags.
					        case "Fixed":
					        case "Changed":
					        case "No error found":
					            break;
					        default:
					            allProcessed = false;
					            oneOrMoreChanged = false;
					            break;						
					    }
					}

					if (!allProcessed)
					{
						break;
					}
				}

				//all verified..
				//If all issues are processed the error navigation toolbar is displayed, or we progress to next issue.
				if (PreferencesService.JumpError & oneOrMoreChanged)
				{
					// When the jump-error preference is on and every entry in the row is handled,
					// the results display is shown instead of moving within the list.
					await DispatchAndCatch(() =>
					{
						return DisplayResults();
					});
				}
				else // Jump to next error block /////////////////////////////////////////////
				{
					// Advancing within the list happens only after a Fix action. Other button
					// actions leave the selection where it is.
					if (PreferencesService.JumpLocation && action == FixButtonAction.Fix)
					{
						var origIndex = oList.SelectedIndex;

						//in case user pressed apply selection OK on last one..
						if (oList.Items.Count > origIndex + 1)
						{
							// The bounds check above guards against a Fix on the last item. With 3
							// items and index 2, 3 > 3 is false, so there is no index 3 to read.
							// The selection moves down only when the next item is still unhandled.
							switch (oListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, origIndex + 1])
							{
								case "Fixed":
								case "Changed":
								case "No error found":
									break;
								default:
									oList.SelectedIndex = origIndex + 1;
									break;
							}

						}
					}
					else
					{
						// With the row fully handled but no jump to the results, focus goes to the
						// error navigation and the balloon is closed.
						if (oneOrMoreChanged)
						{
							//Select the next area that can be ignored..
							ErrorNavigation.SetFocus();

							ShowBalloon(BalloonPurpose.Close);
						}
					}
				}
		}




        /// <summary> Stops the current issue type from being found and adapts the
        /// current style accordingly
        /// </summary>
        private async void NeverFindMenuItemClick(object sender, EventArgs e)
		{
			try
			{
			// The presenter is built before the check type is known, but only the default branch
			// uses it.
			var presenter = new CustomizationMenuService(StyleService, Model.CurrentStyle, new StyleCustomizationPreparer(StyleService, SingletonServices.DefaultMyStyle).Prepare);

			//Set up 
			CustomStyleReturnState styleState = null;

			// This notification is a no-op that is invoked after the balloon is shown.
			Action customizationMenuDialogNotification = () => { };

			switch (Model.CurrentCheck.Id)
			{
				case var _ when Model.CurrentCheck.Id == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CommonTypos.Id:
					// The typo text is taken from the first column of the current issue's row and
					// lowered before the temporary group name is looked up.
					var commonTyposText = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 0].ToLower();
					await FormExtension.CursorWaitAsync(this, () =>
					{
						TemporaryGroupName = CommonTypoOperations.ReturnTempGroupnameFromTypo(commonTyposText.ToLower(), StyleService);
					});
					break;
				case var _ when Model.CurrentCheck.Id == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Contractions.Id:
					// For contractions, the first main match text at the current point becomes the
					// current contraction.
					var contractionsText = Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, 0].Text;
					await FormExtension.CursorWaitAsync(this, () =>
					{
						CurrentContraction = contractionsText;
					});
					break;
				default:
					await FormExtension.CursorWaitAsync(this, () =>
					{
						// The style values are read from the first column of the style results at
						// the current point. The returned state drives the balloon and the
						// dropdown refresh below.
						styleState = presenter.AddNeverFindChoice(TorvoTor.PerfectIt.Styles.DataTypes.Extensions.StyleDefinitionExtensions.convertCheckTypeForLockedAbbrevChecks(Model.CurrentCheck).Id, TorvoTor.PerfectIt.DataTypes.Styles.SearchTerm.New(Model.StyleResult.ResultsString[Model.PointInFunctionOnScreen, 0]))
							.Match(state => state, failure => { DealWithAlwaysPreferCustomizationMenuFailure(failure); return null; });
					});
					break;
			}

			if (styleState == null) return;

            ShowStyleReturnStateBalloonDialog(styleState);

			customizationMenuDialogNotification();

			// The styles dropdown is refreshed to the style carried by the returned state, so it
			// reflects the adapted style.
			RefreshStylesDropDown(styleState.GetStyle().Id);

			//These are not allowed to do preferred, or never find in new version of addin. So now don't let user
			//switch to another run mode while long checks running.
			ThreadSafeHelpers.SetMenuItemEnabled(this, topMenuPanel.alwaysPreferMenuItem, false);
			ThreadSafeHelpers.SetMenuItemEnabled(this, topMenuPanel.alwaysPreferReverseMenuItem, false);
			ThreadSafeHelpers.SetMenuItemEnabled(this, topMenuPanel.neverFindMenuItem, false);
			}
			catch (Exception exception)
			{
				ShowErrorFormAndContinue(exception, sender, true, () => { });
			}
		}

        // Repeat of NextButton_Click: the fuller copy in PerfectItTaskPane.ResultProcessing.cs is built; this one stays out.
#if PIT_REPEAT
        /// <summary> Allows user to select menu selection in When what if and
        /// calculate runs next section automatically
        /// </summary>
        private async void NextButton_Click(object sender, EventArgs e)
		{
			await DispatchAndCatchWithContinue(() =>
			{
				return DoNextButtonWork();
			});

			// After the next-section work completes, the fix panel is reset to the preferred
			// option.
			FixContainer.PreferredRadioButton.Checked = true;
		}
#endif


		private async void PreferredRadioButton_CheckedChanged(object sender, EventArgs e)
		{
            // The Updating flag marks changes made while the fix panel is being filled. During
            // those, the click logic is skipped.
            if (!FixContainer.Updating)
            {
                try
                {
                    await RadioButtonClicked();
                }
                catch (Exception exception)
                {
                    // Errors are shown to the user and the pane carries on rather than ending the
                    // handler.
                    ShowErrorFormAndContinue(exception, sender, true, () =>
                    {
                    });
                }
            }

        }




		private async Task RadioButtonClicked()
		{
			// This flag stays true for the preferred side and becomes false only when the
			// alternative option is checked. It picks which extra-matches checkbox is refreshed
			// below.
			var extraMatchesOnDisplay = true;
			if (FixContainer.PreferredRadioButton.Checked && !TaskListContainer.MainShowExtraMatchesCheckbox.Checked)
			{ 
				await ShowMainMatches();
			}
			else
			{
				if (FixContainer.PreferredRadioButton.Checked && TaskListContainer.MainShowExtraMatchesCheckbox.Checked)
				{
					ShowExtraMainMatches();
				}
				else
				{
					if (FixContainer.AlternativeRadioButton.Checked && !TaskListContainer.ReverseShowExtraMatchesCheckbox.Checked)
					{
						extraMatchesOnDisplay = false;
						await ShowReverseMatches();
					}
					else
					{
						if (FixContainer.AlternativeRadioButton.Checked && TaskListContainer.ReverseShowExtraMatchesCheckbox.Checked)
						{
							extraMatchesOnDisplay = false;
							ShowExtraReverseMatches();
						}
					}
				}
			}

            // The tooltip starts from the current issue info and is then adjusted by whichever
            // side is on display.
            var issueHighlightTooltipOption = issueInfoViewModel.TooltipText;

            if (extraMatchesOnDisplay)
			{
				issueHighlightTooltipOption = DisplayMainExtraMatchesCheckBoxIfAnyExtraMatches(issueHighlightTooltipOption);
            }
			else
			{
                issueHighlightTooltipOption = DisplayReverseExtraMatchesCheckBoxIfAnyExtraMatches(issueHighlightTooltipOption);
            }

            //This is arguably not quite in here, but is intended to populate with radio button changes
            issueInfoViewModel = issueInfoViewModel.With(TooltipText: issueHighlightTooltipOption);
            // The issue details are repopulated on every radio change, so the tooltip follows the
            // side that is shown.
            CheckDetailsHolder.PopulateControls(issueInfoViewModel);
        }


		private async Task ReverseListBoxClicked()
		{
			int index = TaskListContainer.ReverseMatchListbox.SelectedIndex;

			// A negative index means nothing is selected, so no range is selected in the document.
			if (index >= 0)
			{
				// The range is looked up by the issue at the current point and the selected row. A
				// null result skips the selection.
				var selectedRange = TorvoTor.Utilities.ArrayExtensions.ElementAtOrDefault(Model.GetCurrentCheckDataModel().arrReverseRanges, Model.PointInFunctionOnScreen, index);
				if (!(selectedRange is null))
				{
					SelectRange(selectedRange);
				}
			}

			// Buttons and radio text are refreshed even when no range was selected.
			EnableButtons(Model.CurrentCheck);
			await UpdateRadioText();
		}


		private void PerfectItTaskPane_UpdateRadioText(object sender, EventArgs e)
		{
		}






		// Repeat of RepeatCheckToolStripMenuItemClick: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
		private async void RepeatCheckToolStripMenuItemClick(object sender, EventArgs e)
		{
			await DispatchAndCatchWithContinue(() =>
			{
				return RepeatCheckToolStripMenuItemWork();
			});
		}
#endif
	}
}
