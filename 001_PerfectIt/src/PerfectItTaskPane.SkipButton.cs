/*
 * Runs the task pane's current check or skips past it, and stops when no check is left. SkipButton
 * reads Model.CurrentCheck. If that check is selected, needs to run and the current style keeps
 * its results, it resets the panel, runs the check through CheckRunnerService and rebuilds the
 * task list from the result. Otherwise, outside cycle-all mode, it may show a "nothing found"
 * message and jump past related checks, then calls SetNextCheck and calls itself again. When
 * CurrentCheck is CheckType.Empty, it shows either reports or finalization tasks.
 * StartMenuItemClick clears the current selections before starting this chain.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using LanguageExt;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;
using PerfectIt.Word.Services;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		public async Task SkipButton()
		{
			CheckDetailsHolder.HideDetailedExplanation();
			if (Model.CurrentCheck != CheckType.Empty)
			{
				// A check that is not selected also counts as needing to run, so unselected checks
				// go to the skip branch without showing the "nothing found" message.
				bool needToRunCheck = !Model.SelectedChecks.Contains(Model.CurrentCheck) || Model.CurrentCheck.DoWeNeedToRunCheck(Model.CurrentGatherData, Model.cycleAllTests);
				bool includeInResults = StyleService.GetCheckResultsInclusion(Model.CurrentStyle, Model.CurrentCheck) != CheckResultsInclusion.None;

				// All three conditions must hold for the check to run now; any other case falls to
				// the skip or cycle-all branches below.
				if (Model.SelectedChecks.Contains(Model.CurrentCheck) && needToRunCheck && includeInResults)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					ProgressUpdateService.ResetProgressTracking();
                    UpdateWaitInstruction(" ");
					RefreshDocText();
					// In selection search, revisions on the tested document are hidden before the
					// check runs.
					if (Model.blnSelectionSearch)
					{
						if (Model.docTesting.ShowRevisions) Model.docTesting.ShowRevisions = false;
					}

					// Sets the heading to the check's display name and blanks the tooltip,
					// description and balloon left from the previous issue.
					issueInfoViewModel = issueInfoViewModel.With(
						Model.CurrentCheck.DisplayName.Value,
						TooltipText: null!,
						DescriptionOfIssue: null,
						DetailedExplanation: null,
						DisplayPreferOtherOptionBalloon: null);

					CheckDetailsHolder.PopulateControls(issueInfoViewModel);

                    // Only single-document mode resets the fix options and match lists and shows
                    // "Checking…"; multi-document mode leaves these controls as they are.
                    if (!Settings.Default.MultiDoc)
                    {
						FixContainer.PreferredRadioButton.Text = "Option 1";
						FixContainer.AlternativeRadioButton.Text = "Option 2";
						FixContainer.DescriptionOfFix.Text = string.Empty;
						FixContainer.labelBespokeDescription.Text = string.Empty;
						FixContainer.Group.Text = "Choose preferred";
						TaskListContainer.MainMatchListbox.Items.Clear();
						TaskListContainer.ReverseMatchListbox.Items.Clear();
						TaskListContainer.ExtraMainMatchListbox.Items.Clear();
						TaskListContainer.ExtraReverseMatchListbox.Items.Clear();

						issueInfoViewModel = issueInfoViewModel.With(
							TooltipText: Option<string>.None,
							DescriptionOfIssue: "Checking…",
							DetailedExplanation: null,
							DisplayPreferOtherOptionBalloon: null);

						CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                    }

                    Refresh();
#pragma warning disable IDE0004
					// Hands the text captured by RefreshDocText to the gather data that the check
					// reads.
					Model.CurrentGatherData.DocumentText = strDocText;
#pragma warning restore IDE0004

					// Falls back to StyleDefinition.Empty when the current style cannot be found.
					var style = StyleService.GetStyle(Model.CurrentStyle)
						.IfNone(StyleDefinition.Empty);

#pragma warning disable 618
                    // The outer await gets the result of RunCheck, and the inner await waits for
                    // the Task returned by whichever Match branch runs. On success, tuple items
                    // 1–3 feed RefreshTaskList. On failure, the error is only logged.
                    await (await CheckRunnerService.RunCheck(
#pragma warning restore 618
                        ErrorInfo,
                        UpdateWaitInstruction,
                        ProgressUpdateService.TrackProgress,
                        Logger,
                        SpellingService,
						oDocInfo,
						Model.CurrentGatherData,
						Model.Sections,
						Model.CommonCheckData.ToTestData(docTextForRegex, Model.CurrentCheck),
						style,
						Model.docTesting,
						Model.docRange,
						gbLngWordVer,
						Settings.Default.MultiDoc,
						MultiDocSettings,
            x => MultiDocWriter.AddServerTestResult(x),
                        LicenseModel)).Match(
					async s =>
						{
							await RefreshTaskList(
								testing: s.Item3,
								dataForGathering: s.Item1,
								sections: s.Item2);
						},
		            f =>
						{
							Logger.Error("Error trying to run test: {0}{1}{2}", f.Name, Environment.NewLine, f.Description);
							return Task.CompletedTask;
						});
				}
				else if (Model.cycleAllTests == false)
				{
					// In multi-document error runs, a "0|" entry is added to strDatabase for the
					// check that is skipped.
					if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDoc.MultiDocTestType.Error) strDatabase += "0|";

					if (needToRunCheck == false)
					{
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
						ProgressUpdateService.ResetProgressTracking();
						oWait.ResetProgress();

						if (!oWait.Visible)
						{
							Enabled = false;
							oWait.Show();
						}
                        string strMessage = string.Empty;
                        // Moves CurrentCheck forward to a later check in the group, so
                        // SetNextCheck below continues past the whole group. Extra zero entries
                        // are recorded for multi-document error runs.
                        if (Model.CurrentCheck == CheckTypes.BulletPuncWithinAList) // No lists found.
						{
							Model.CurrentCheck = CheckTypes.CapWithinANoList;
							strMessage = "No lists found. Skipping tests...";
                            if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDoc.MultiDocTestType.Error) strDatabase += "0|0|0|";
                        }
						else if (Model.CurrentCheck == CheckTypes.TablePunc) // No tables found. Skip other table checks.
						{
							Model.CurrentCheck = CheckTypes.CapInTbls;
							strMessage = "No tables found. Skipping tests...";
                            if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDoc.MultiDocTestType.Error) strDatabase += "0|";
                        }
						else if (Model.CurrentCheck == CheckTypes.TableTitlesConsistency)
						{
							Model.CurrentCheck = CheckTypes.TableTitlesMissing;
							strMessage = "No tables/boxes/figures found. Skipping tests...";
                            if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDoc.MultiDocTestType.Error) strDatabase += "0|0|";
                        }

                        issueInfoViewModel = issueInfoViewModel.With(
							TooltipText: null!,
							DescriptionOfIssue: strMessage,
							DetailedExplanation: null,
							DisplayPreferOtherOptionBalloon: null);

						CheckDetailsHolder.PopulateControls(issueInfoViewModel);
						oWait.AddInstruction(strMessage, "");
						Refresh();
						// DoEvents lets the message paint before the 600 ms pause, so the user can
						// read it.
						System.Windows.Forms.Application.DoEvents();
						DelayBetweenChecks(600);
					}

					SetNextCheck();

					// Calls itself again. The recursion ends when it reaches a check that runs,
					// the cycle-all branch, or CheckType.Empty.
					await SkipButton();

					// Turns screen updating back on once the recursive calls return.
					WordApp.SetScreenUpdating(true);
				}
				else // Cycle all tests
				{
					// In cycle-all mode nothing runs here; the current check's data model is only
					// reset to a fresh TestData for this check type.
					Model.CommonCheckData.CheckRunType = CheckRunTypes.SingleFile;
					Model.GetCurrentCheckDataModel().UpdateFromTestData(new TestData { TestType = Model.CurrentCheck });
				}

				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			else if (TaskListContainer.AdditionalTasksListbox.Visible) ShowReports();
			else ShowFinalizationTasks();
		}

		private async void StartMenuItemClick(object sender, EventArgs e) =>
			await DispatchAndCatch(async () =>
				{
					HidePopupList();    // We don't want this open while we change state, otherwise following code for deselection can get confused.
					FinalCheckView.Deselect();
					TaskListContainer.TaskList.DeselectAll();
					await SkipButton();

					// After the chain returns, the selection in the additional-tasks list and its
					// headings is cleared.
					TaskListContainer.AdditionalTasksListbox.ClearSelected();
					TaskListContainer.AdditionalTasksListbox.ClearSelectedHeadings();
				});
    }
}
