using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ADXWordTaskPaneType = AddinExpress.WD.ADXWordTaskPane;
using AddinExpress.WD;
using AddinExpress.WD.Events;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.Spelling;
using TorvoTor.Spelling.Hunspell;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Decorators;
using PerfectIt.Helpers;
using PerfectIt.LogWriters;
using PerfectIt.MultiDoc;
using PerfectIt.Views.Screens;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;
using AddinExpress.MSO;
using TorvoTor.PerfectIt.Core.Gather;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPaneType, IDocNamedTaskPane
	{
		/// <summary>
		/// Starts the checks.
		/// </summary>
		private async Task selectionChanged() => await this.selectionChanged(await this.RunChecks());

		/// <summary>
		/// Shows the results of a check that has run (SkipButton hands them on through RefreshTaskList).
		/// </summary>
		private async Task selectionChanged(Either<Failure, (GatherData, TorvoTor.PerfectIt.DataTypes.Sections.SectionsData, TestData)> checkResults) {

			// Right carries the gathered data, the section data and the check's test data; Left
			// carries a failure, and only a locked style sheet gets its own handling.
			await checkResults.Match(
				Right: async s => {
					var (updatedGatherData, updatedSectionData, testDataWithIssues) = s;

					this.Model.CurrentGatherData = updatedGatherData;
					this.Model.Sections = updatedSectionData;
					this.Model.CommonCheckData = testDataWithIssues.ToCommonCheckDataModel();
					this.Model.CheckData.AddOrUpdate(testDataWithIssues.TestType.Id, testDataWithIssues.ToCheckDataModel());

					// The current check's model is refreshed from its own test data, with results
					// cleared when that data has none.
					this.Model.GetCurrentCheckDataModel().UpdateFromTestData(this.Model.GetCurrentCheckData().ClearResultsIfEmpty());

					// Display the results
					this.bnErrList = false;
					this.ProgressUpdateService.ResetProgressTracking();

					//populates each control with the results and set up view variables
					if ((this.Model.CurrentCheck == CheckTypes.EditorialComments || this.Model.CurrentCheck == CheckTypes.Wildcards) || this.Model.GetCurrentCheckDataModel().arrResultsCount != null) {
						// Editorial comments and wildcard checks always build ranges, even with no
						// result count; any other check needs at least one result, since
						// GetUpperBound(0) is -1 on an empty array.
						if ((this.Model.CurrentCheck == CheckTypes.EditorialComments || this.Model.CurrentCheck == CheckTypes.Wildcards) || this.Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) > -1) {
							this.bnErrList = true;
							var oRanges = new Ranges(this.SpellingService, this.Logger, this.StyleService, this.WordApp.Application, this.gbLngWordVer, this.Model.docTesting);
							//Progress update list 2 of 2 for executables for fully compiled ranges sub
							oRanges.HitError = false;
							oRanges.UpdateForm += this.ProgressUpdateService.TrackProgress;
							oRanges.oPrefs = this.PreferencesService;
							oRanges.oStyle = this.Model.GetCurrentCheckDataModel().StyleResults;
							// Quote ranges to skip are applied to the sections before ranges are
							// built, so those ranges are excluded from the results.
							this.Model.Sections = this.Model.Sections.UpdateQuoteRanges(this.Model.QuoteRangesToSkip);
							bool bo_Error = false;
							Cursor.Current = Cursors.WaitCursor;
							try {
								var check = this.Model.CurrentCheck;
								this.Model.CheckData.AddOrUpdate(check.Id, oRanges.GetRangeArrays(this.applicationName, this.Model.CurrentStyle, check, this.Model.CommonCheckData, this.Model.GetCurrentCheckDataModel(), this.Model.CurrentGatherData.arrExpectedParaTypes, this.Model.Sections, this.Model.blnSelectionSearch, this.FeaturesService.IncludeEditorialCommentsRegex,
																	this.Model.GetCurrentCheckDataModel().RegexPattern, this.strDocText));

								this.ProcessMultiDocClientTestResult();
							}
							catch (Exception ex) {
								var exception = ex;
								string error = this.ErrorInfo("oGetRanges.GetRangeArrays");
								this.Logger.LogCritical(error, (exception.Message + exception.StackTrace));
								bo_Error = true;
							}
							//If the module has handled the error then see if we can print more detail about the check
							if (oRanges.HitError) {
								var error  = this.ErrorInfo("oGetRanges - Additional Info");
								this.Logger.LogDebug(error);
								bo_Error = false;
							}
							//Terminating error
							if (bo_Error) {
								// Returning here skips the list reset and the display below; the
								// error form's continuation moves on to the next check instead.
								this.ShowErrorFormAndContinue(this.Logger.ToText(), true, async () =>	await this.ContinueToNextCheck());
								return;
							}
							//'Test contained errors so create mo_Fix variable array
							if (this.Model.GetCurrentCheckDataModel().arrResultsCount != null) {
								bo_Error = false;
								try {
									this.Model.GetCurrentCheckDataModel().FixData = this.GetFixArrays();
									if (this.Model.GetCurrentFixData() != null)
										this.Model.CommonCheckData.PreventDuplicates += this.Model.GetCurrentFixData().preventDuplicates;
								}
								catch (Exception ex) {
									var exception = ex;
									string error = this.ErrorInfo("GetFixArrays");
									this.Logger.LogCritical(error, (exception.Message + exception.StackTrace));
									bo_Error = true;
								}
								if (this.Model.GetCurrentFixData() != null) {
									//If the module has handled the error then see if we can print more detail about the check
									if (this.Model.GetCurrentFixData().blnHitError) {
										var error = this.ErrorInfo("oTest.oFix - Additional Info");
										this.Logger.LogDebug(error);
										bo_Error = true;
									}
								}

								//Terminating error
								if (bo_Error) {
									this.ShowErrorFormAndContinue(this.Logger.ToText(), true, async () => await this.ContinueToNextCheck());
									return;
								}
							}

							//Stop any multiple records being added to database
							if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error) {
								// In a multi doc, record that this check found no error
								if (this.Model.GetCurrentCheckDataModel().arrResultsCount != null) {
									// An upper bound below zero means the result array exists but
									// is empty.
									if (this.Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) < 0) {
										// There weren't any results so drop in a 0 to say it wasn't an error
										this.strDatabase += "0|";
									}
								}
								else {
									// There weren't any results so drop in a 0 to say it wasn't an error
									this.strDatabase += "0|";
								}
							}
						}
						else {
							// In a multi doc, record that this check found no error
							if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error) {
								strDatabase += "0|";
							}
						}
					}
					else {
						// In a multi doc, record that this check found no error
						if (Settings.Default.MultiDoc && MultiDocSettings.TestType == MultiDocTestType.Error) {
							strDatabase += "0|";
						}
					}

					// Fresh list details are created before every display so no entries carry over
					// from the previous check.
					this.oMainListDetails = new MyListBoxProperties();
					this.oExtraMainListDetails = new MyListBoxProperties();
					this.oReverseListDetails = new MyListBoxProperties();
					this.oExtraReverseListDetails = new MyListBoxProperties();

					//No issues so display check passed
					if (!this.bnErrList) {
						this.ProgressUpdateService.TrackProgress(0, 0, 0, 40);

						string strDescOfIssue = this.issueInfoViewModel.DescriptionOfIssue;

						// A "No preference" message already in the wait form overrides any pass
						// message.
						if (this.oWait.Controls[0].Text.IndexOf("No preference") == -1) {
							// These three checks pass only when the style sheet has at least one
							// find/replace row with a non-empty first column; otherwise they
							// report that no preferences are set.
							if ((this.Model.CurrentCheck == CheckTypes.PreferredSpelling) || (this.Model.CurrentCheck == CheckTypes.WarningWords) || (this.Model.CurrentCheck == CheckTypes.ConfusedWords)) {
								bool hasStyleFindReplace = false;
								if (this.Model.GetCurrentCheckDataModel().StyleResults != null) {
									if (this.Model.GetCurrentCheckDataModel().StyleResults.FindReplace != null) {
										for (int intLoop1 = 0; intLoop1 <= this.Model.GetCurrentCheckDataModel().StyleResults.FindReplace.GetUpperBound(0); intLoop1++) {
											if (!string.IsNullOrEmpty(this.Model.GetCurrentCheckDataModel().StyleResults.FindReplace[intLoop1, 0])) {
												hasStyleFindReplace = true;
												break;
											}
										}
									}
									else hasStyleFindReplace = false;
								}
								else hasStyleFindReplace = false;

								strDescOfIssue = hasStyleFindReplace ? "Check passed!" : "No preferences set.";
							}
							else strDescOfIssue = "Check passed!";
						}
						else strDescOfIssue = "No preference set.";

						// Update the default issue info with the 'check passed' info
						this.issueInfoViewModel = this.issueInfoViewModel.With(DescriptionOfIssue: strDescOfIssue);
						
						this.CheckDetailsHolder.PopulateControls(this.issueInfoViewModel);
						
						// Zero current and total values give the progress for a check that is
						// complete with no issues.
						int intProgress = ProgressHelper.CalculateProgress(this.Model.SelectedChecks, this.Model.CurrentCheck, 0, 0);
						TaskListContainer.TotalProgressBar.Value = intProgress;
						
						DelayBetweenChecks(600);
					}

					// A value of -1 means no point in the function is on screen yet.
					this.Model.PointInFunctionOnScreen = -1;

					// Dispatch and Show results in a reliable way
					await DispatchAndCatch(async () => {
						await this.DisplayResults();
						oWait.ResetProgress();
						this.Enabled = true;
						oWait.AddInstruction(" ", "");
						oWait.Hide();
						this.WordApp.SetScreenUpdating(true);
					});
				},
				Left: async f => {
					// For a locked style sheet, the message box is shown on the UI thread, and
					// then the pane is closed and the screen reset instead of moving to the next
					// check.
					if (f.FailureType == FailureType.LockedStyle) {
						PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(this.dispatcher, new Action(this.ShowLockedStyleMessageBox));
						this.CloseTaskpane();
						this.ResetScreen();
					}
					else {
						this.ShowErrorFormAndContinue(this.Logger.ToText(), true, async () => await this.ContinueToNextCheck());
					}
				});
		}

		// Repeat of startButton: the fuller copy in PerfectItTaskPane.MatchListEvents.cs is built; this one stays out.
#if PIT_REPEAT
		/// <summary>
		/// Queues the checks to run.
		/// </summary>
		private async Task startButton() {
			// The check run is queued as a job rather than run directly.
			await DispatchAndCatch(AddJob("Selection Changed", selectionChanged));
		}
#endif

		/// <summary>
		/// Handles the document window becoming active.
		/// </summary>
		private async Task OnADXWordDocumentWinActive()
		{
			// Checks start only when no check is in progress, and then run just the selection
			// rather than cycling all tests.
			if ((this.Model.CurrentCheck == CheckType.Empty))
			{
				this.Model.cycleAllTests = false;
				await this.startButton();
			}
			else
			{
				// While a check is in progress, activating another window clears the passed-check
				// record and resets the screen.
				this.Model.CommonCheckData.ChecksPassed = Map<CheckId, bool>.Empty;
				this.ResetScreen();
			}
		}

		/// <summary>
		/// Continue to next check in the list if we're stopping at each check.
		/// </summary>
		private async void ContinueHit() {
			// This is async void so it can serve as a handler; callers cannot await it or catch
			// its exceptions.
			await ContinueToNextCheck();
		}
	}
}
