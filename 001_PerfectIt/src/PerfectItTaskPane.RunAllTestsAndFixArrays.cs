/*
 * Maps task and report types to their click handlers, turns the current check's match ranges into
 * fix arrays, and runs every selected check over the Word document. RunAllTests is the entry point
 * from the menu. It suspends screen updating and registers the checkset. It then counts the checks
 * chosen in six listboxes and, inside WordApp.ForEachVariation, runs each one through RunOneTest.
 * Afterwards it shows the results and calls ShowReports, which lists the reports with handlers
 * from GetReportCallback. GetFixArrays copies range texts from the current check data model into
 * string arrays and passes them to Fix for the main, extra and reverse fix and option-button
 * arrays. All of these share Model (CurrentCheck, the current check data model,
 * PointInFunctionOnScreen) and the oWait progress dialog.
 */
using AddinExpress.WD;
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using PerfectIt.Shared.Hosts;
using PerfectIt.Word.Hosts;

namespace PerfectIt
{
	// PerfectItTaskPane - the main body of code. It initialises various objects and manages much of the work.
	// The menus and buttons call one (and only one) function for their various actions.
	public partial class PerfectItTaskPane : AddinExpress.WD.ADXWordTaskPane, IDocNamedTaskPane
	{
		/// <summary>
		/// Returns the click handler for each of the eight task types it knows. Any other task type
		/// gets null, so the caller receives no handler for it.
		/// </summary>
		[TracerAttributes.TraceOn]
		private System.EventHandler GetTaskCallback(TorvoTor.PerfectIt.DataTypes.Tasks.TaskType task) {
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.AcceptTrackedChanges)
			{
				return AcceptTrackedChanges_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.ClearDocumentProperties)
			{
				return RemoveDocumentProperties_Click;
			}       
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.RemoveCommentBoxes)
			{
				return RemoveComments_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.RemoveSpacesAtEndOfParagraphs) {
				return RemoveSpacesAtEndOfParagraphs_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.RemoveSpacesBeforePunctuation)
			{
				return RemoveSpacesBeforePunctuation_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.TwoSpacesToOne)
			{
				return TwoSpacesToOne_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.UpdateCrossReferences)
			{
				return UpdateCrossReferences_Click;
			}
			if (task == TorvoTor.PerfectIt.Core.DataTypes.Tasks.TaskTypes.UpdateToc)
			{
				return UpdateTableOfContents_Click;
			}
			return null;
		}

		/// <summary>
		/// Rebuilds the pane as the Reports view and lists one Amber entry per report feature, each
		/// wired to its report handler. It leaves Model.CurrentCheck set to AdditionalTasks, so a
		/// caller that needs another check selected afterwards must set it again.
		/// </summary>
		[TracerAttributes.TraceOn]
		private void ShowReports()
		{
			try
			{
				// Log details of the active checks
				LogTests(Model.GetCurrentCheckData(),Model.GetCurrentFixData());

				// CurrentCheck is switched before the next line, so the data model whose results
				// count is cleared is looked up after the switch.
				Model.CurrentCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks;
				Model.GetCurrentCheckDataModel().arrResultsCount = null;

				this.oWait.Text = "Generating results ..."; // was 'Checking for... '
				this.oWait.InstructionText = "Currently: Finding out what reports are required";
				// Initialize(7) sets up the progress dialog, but only one step is taken below
				// before ResetProgress clears it.
				this.oWait.Initialize(7);

				oWait.StepProgressBar("Preparing screen ...");

				Model.PointInFunctionOnScreen = 0;

				TaskListContainer.AdditionalTasksListbox.Items.Clear();

				MakeScreen(PerfectIt.DataTypes.CurrentViews.Reports);
				Refresh();
				StartCustomBox();

				issueInfoViewModel = issueInfoViewModel.With("Reports");
				CheckDetailsHolder.PopulateControls(issueInfoViewModel);
				endTime = DateTime.Now;

				oAdditionalTasksListDetails = new MyListBoxProperties();

				var reports = FeaturesService.Features.Reports;
				var seq = reports.ToSeq();

				// A one-row table holding one column per report, in the order of the reports
				// sequence; three reports give a [1,3] array with the display names in row 0.
				oAdditionalTasksListDetails.arrListBoxCurrentText = new string[1, seq.Count];
				for (int i = 0; i < seq.Count; i += 1)
				{
					oAdditionalTasksListDetails.arrListBoxCurrentText[0, i] = seq[i].DisplayName.Value;
				}

				// Each report is added with ErrorType Report and a callback from
				// GetReportCallback. A report type that method does not map gets a null callback.
				for (int i= 0; i < seq.Count; i++)
					FillItem(TaskListContainer.AdditionalTasksListbox, seq[i].DisplayName.Value, PerfectIt.DataTypes.TrafficLight.Amber, PerfectIt.DataTypes.ErrorType.Report, PerfectItTaskPane.AddOrReplace.Add, oAdditionalTasksListDetails, Model.CurrentCheck, true, 0, GetReportCallback(seq[i]));

				AdditionalTasksListboxVisible();

				// Restores the pane: the progress is reset, the pane is re-enabled, and the wait
				// dialog is hidden through the dispatcher before screen updating and the default
				// cursor return.
				oWait.ResetProgress();
				Enabled = true;

				oWait.InstructionText = string.Empty;
				PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, oWait.Hide);

				WordApp.SetScreenUpdating(true);

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

				return;
			}
			catch(Exception exception)
			{
			    throw;
			}
		}

		/// <summary>
		/// Returns the click handler for the changes report, the abbreviation table and the
		/// text-in-comments report. Any other report type gets null.
		/// </summary>
		[TracerAttributes.TraceOn]
		System.EventHandler GetReportCallback(TorvoTor.PerfectIt.DataTypes.Reports.ReportType report)
		{
			if (report == TorvoTor.PerfectIt.Core.DataTypes.Reports.ReportTypes.ChangesReport)
			{
				return SummaryOfChanges_Click;
			}
			if (report == TorvoTor.PerfectIt.Core.DataTypes.Reports.ReportTypes.TableOfAbbreviations)
			{
				return GenerateAbbreviationTable_Click;
			}
			if (report == TorvoTor.PerfectIt.Core.DataTypes.Reports.ReportTypes.TextInComments)
			{
				return CompileTextInComments_Click;
			}
			return null;
		}

		// There is similar code doing this in the main code (not CheckWordDoc), which will soon supercede this code
		// when moderangeClasses installed.
		public TorvoTor.PerfectIt.Core.DataTypes.FixData GetFixArrays()
		{
			// Snapshots the current check's results into a new FixData. Fix needs plain strings,
			// so each match range's Text is read here and stored at the same [i,j] position as its
			// range.
			try
			{
				var oFix = new TorvoTor.PerfectIt.Core.Checks.Fix(SpellingService, Logger);
				var fixData = new TorvoTor.PerfectIt.Core.DataTypes.FixData();
				var checkData = Model.GetCurrentCheckDataModel();

				// arrResultsCount must not be null at this point. If it is an empty array, the
				// method returns null instead of fix data.
				if (!(checkData.arrResultsCount.Length > 0))
				{
					return null;
				}

				// The count arrays are shared by reference, not copied. In arrResultsCount, column
				// 0 of row i is the number of main matches and column 1 is the number of reverse
				// matches.
				fixData.DraftData.CappedPhrases = Model.CommonCheckData.PhrasesInCaps;
				fixData.arrCountResults = checkData.arrResultsCount;
				fixData.arrStringResults = checkData.arrResultsString;
				fixData.arrCountResultsClassic = checkData.arrCountResultsClassic;

				fixData.TestType = Model.CurrentCheck;

				// Only the two capitalisation checks get the whole document range text as draft
				// text.
				if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapOfHeadings || Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapInTbls)
				{
					fixData.DraftData.Text = Model.docRange.Text;
				}

				var arrMainRanges = checkData.arrMainMatches;
				var arrReverseRanges = checkData.arrReverseRanges;

				if (arrMainRanges != null)
				{
					// The text arrays take the dimensions of their range arrays so that indices
					// line up. The extra main texts also use the main dimensions, so extra matches
					// must fall inside them.
					fixData.arrMainTextFromRanges = new string[arrMainRanges.GetLength(0),arrMainRanges.GetLength(1)];
					fixData.arrExtraMainTextFromRanges = new string[arrMainRanges.GetLength(0),arrMainRanges.GetLength(1)];
				}

				if (arrReverseRanges != null)
				{
					// The reverse text arrays, including the extra reverse ones, exist only when
					// reverse ranges do. Later code tests arrReverseRanges before writing to them.
					fixData.arrReverseTextFromRanges = new string[arrReverseRanges.GetLength(0), arrReverseRanges.GetLength(1)];
					fixData.arrExtraReverseTextFromRanges = new string[arrReverseRanges.GetLength(0), arrReverseRanges.GetLength(1)];
				}

				for (int i = 0; i < checkData.arrResultsCount.GetLength(0); i++)
				{
					if (arrMainRanges != null)
					{
						// The loop runs to the count stored for row i, but the bound check skips
						// columns beyond the range array's width. A count of 5 with a width of 3
						// copies only j = 0, 1 and 2.
						for (int j = 0; j < checkData.arrResultsCount[i, 0]; j++)
						{
							if (j <= arrMainRanges.GetUpperBound(1) && arrMainRanges[i, j] != null)
							{
								// Ranges with empty text leave their slot null in the string
								// array.
								if (arrMainRanges[i, j].Text.IsNotEmpty())
								{
									fixData.arrMainTextFromRanges[i, j] = arrMainRanges[i, j].Text;
                                
									// This weirdness just allows the testing count system to catch this problem.
									if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Wildcards && fixData.arrMainTextFromRanges[i, j].Length < 250)	// 250 is lifted from PI20:WildcardFR.RunWildcardTest()
									{
										// PI2018.1
										var oWildcard = new WildcardFR(SpellingService, Logger,StyleService);
										oWildcard.docTesting = Model.docTesting;
									}
								}
							}
						}
					}

					if (arrReverseRanges != null)
					{
						// Reverse texts are copied for as many entries as column 1 of row i
						// records.
						for (int j = 0; j < checkData.arrResultsCount[i, 1]; j++)
						{
							if (arrReverseRanges[i, j] != null)
							{
								if (arrReverseRanges[i, j].Text.IsNotEmpty())
								{
									fixData.arrReverseTextFromRanges[i, j] = arrReverseRanges[i, j].Text;
								}
							}
						}
					}
				}

				// Extra matches have their own counts table, read the same way: column 0 holds the
				// main counts and column 1 the reverse counts.
				if (checkData.arrExtraCountResults != null)
				{
					for (int i = 0; i < checkData.arrExtraCountResults.GetLength(0); i++)
					{
						for (int j = 0; j < checkData.arrExtraCountResults[i, 0]; j++)
						{
							if (!string.IsNullOrEmpty(checkData.arrExtraMainMatches[i, j].Text))
							{
								fixData.arrExtraMainTextFromRanges[i, j] = checkData.arrExtraMainMatches[i, j].Text;
							}
						}

						// Extra reverse texts are copied only when main reverse ranges exist,
						// because only then was arrExtraReverseTextFromRanges allocated.
						if (arrReverseRanges != null)
						{
							for (int j = 0; j < checkData.arrExtraCountResults[i, 1]; j++)
							{
								if (checkData.arrExtraReverseRanges != null && checkData.arrExtraReverseRanges[i, j].Text.IsNotEmpty())
								{
									fixData.arrExtraReverseTextFromRanges[i, j] = checkData.arrExtraReverseRanges[i, j].Text;
								}
							}
						}
					}
				}

				// arrTextFromRanges is the input slot that BuildFixArray and
				// BuildOptionButtonArray read. It is reassigned before each call, so the order of
				// these assignments decides which texts each array is built from.
				fixData.arrTextFromRanges = fixData.arrMainTextFromRanges;

				// If Main array = 2, this is the table style checker.
				fixData.oStyle = checkData.StyleResults;

				// The last argument selects the side: 0 builds the main arrays and 1 builds the
				// reverse arrays.
				fixData.arrMainFixArray = oFix.BuildFixArray(fixData, 0);
				fixData.arrMainOptionButton = BuildOptionButtonArray(oFix, fixData, fixData.arrMainFixArray, 0);

				// The extra main fix array is built from the extra texts but gets no option-button
				// array.
				fixData.arrTextFromRanges = fixData.arrExtraMainTextFromRanges;
				fixData.arrExtraMainFixArray = oFix.BuildFixArray(fixData, 0);

				if (arrReverseRanges != null)
				{
					fixData.arrTextFromRanges = fixData.arrReverseTextFromRanges;

					fixData.arrReverseFixArray = oFix.BuildFixArray(fixData, 1);
					fixData.arrReverseOptionButton = BuildOptionButtonArray(oFix, fixData, fixData.arrReverseFixArray, 1);

					fixData.arrTextFromRanges = fixData.arrExtraReverseTextFromRanges;
					fixData.arrExtraReverseFixArray = oFix.BuildFixArray(fixData, 1);
				}
				else
				{
					// With no reverse ranges, the reverse side mirrors the main side. The same
					// string array is assigned to both fields and built with side 0, so the
					// reverse fix and option arrays are still set.
					fixData.arrTextFromRanges = fixData.arrMainTextFromRanges;

					fixData.arrReverseTextFromRanges = fixData.arrMainTextFromRanges;
					fixData.arrReverseFixArray = oFix.BuildFixArray(fixData, 0);
					fixData.arrReverseOptionButton = BuildOptionButtonArray(oFix, fixData, fixData.arrReverseFixArray, 0);
				}

				// The elements shown on screen for the results are taken from the check type of
				// this fix data.
				Model.VisibleCheckResultElements = fixData.TestType.GetVisibleCheckResultElements();
				return fixData;
			}
			catch(Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Builds the option-button labels for one side. A null text array gives a 0×0 array. For
		/// the four heading, bullet and numbered-list formatting checks, every cell holds the
		/// check's WorkingAreaDescription; a 2×3 text array yields six copies. All other checks are
		/// passed on to Fix.BuildOptionButtonArray.
		/// </summary>
		[TracerAttributes.TraceOn]
		private static string[,] BuildOptionButtonArray(TorvoTor.PerfectIt.Core.Checks.Fix oFix, TorvoTor.PerfectIt.Core.DataTypes.FixData fixData, string[,] fixArray, int iMain)
		{
			if (fixData.arrTextFromRanges == null)
			{
				return new string[0,0];
			}
			else if (fixData.TestType == TorvoTor.PerfectIt.Pack.FormattingChecks.Checks.HeadingsWithoutStyle.CheckType ||
					fixData.TestType == TorvoTor.PerfectIt.Pack.FormattingChecks.Checks.HeadingsWithModifiedFormat.CheckType ||
					fixData.TestType == TorvoTor.PerfectIt.Pack.FormattingChecks.Checks.BulletFormatting.CheckType ||
					fixData.TestType == TorvoTor.PerfectIt.Pack.FormattingChecks.Checks.NumberedListFormatting.CheckType)
			{
				string[,] specialArray = new string[fixData.arrTextFromRanges.GetLength(0),fixData.arrTextFromRanges.GetLength(1)];

				for (int i = 0; i < fixData.arrTextFromRanges.GetLength(0); i += 1)
				{
					for (int j = 0; j < fixData.arrTextFromRanges.GetLength(1); j += 1)
					{
						specialArray[i, j] = fixData.TestType.WorkingAreaDescription;
					}
				}

				// The special array is also written straight into fixData for the side chosen by
				// iMain. The caller assigns the returned array to the same field.
				if (iMain == 0)
				{
					fixData.arrMainOptionButton = specialArray;
				}
				else
				{
					fixData.arrReverseOptionButton = specialArray;
				}

				return specialArray;
			}
			else
			{
				return oFix.BuildOptionButtonArray(fixData,fixArray,iMain);
			}
		}

		/// <summary>
		/// Because this handler is async void, an exception from RunAllTests is raised on the
		/// synchronization context rather than returned to the caller.
		/// </summary>
		[TracerAttributes.TraceOn]
		public async void reviewTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			await RunAllTests();
		}

		/// <summary>
		/// Runs every check selected in the six listboxes, then shows results and reports. It
		/// returns early when no usable check is selected.
		/// </summary>
		[TracerAttributes.TraceOn]
		public async System.Threading.Tasks.Task RunAllTests()
		{
			TorvoTor.PerfectIt.DataTypes.Checks.CheckType[] allChecks;

			// The reminder of an unregistered copy comes before the run; its Abort stops it.
			if (AllowStart() == false) return;

			try
			{
				// The disposable is declared before screen updating is turned off. Screen updating
				// therefore comes back on when the method leaves this block, whether by the early
				// return or by an exception.
				using var d = Disposable.Create(() => WordApp.SetScreenUpdating(true));

				WordApp.SetScreenUpdating(false);

				PerfectIt.Word.Hosts.WordAppExtensions.ExitEditMode(WordApp);

				var startTime = DateTime.Now;

				AdjustSplitterDistance(0);

				bool changesToActiveChecks = false;

				using (HourglassState.New())
				{
					// RegisterChecksetHit returns the checks to consider and reports through
					// changesToActiveChecks whether it changed the active checks. That flag drives
					// the message at the end.
					allChecks = RegisterChecksetHit(out changesToActiveChecks);
				}

				InitialiseTestbutton();

				Refresh();

				ProConsultant();

				StartCustomBox();

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				Model.CurrentCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AllChecks;

				// AllChecks becomes the current check and its results count is cleared before any
				// test runs.
				Model.GetCurrentCheckDataModel().arrResultsCount = null;

				oWait.Text = "Running tests ...";
				oWait.InstructionText = "Currently: Finding any checks that've been activated";

				oWait.InitializeZero(2);

				// check at least one item is selected
				// now this is in the one place
				iFlipperCount = 0;

				TorvoTor.PerfectIt.DataTypes.Checks.CheckType active = null;

				// Every listbox selection is cleared first. The loops below then read each
				// listbox's Text and SelectedIndex.
				TaskListContainer.ListboxAppearance.SelectedIndex = -1;
				TaskListContainer.ListboxFormatting.SelectedIndex = -1;
				TaskListContainer.ListboxConsistency.SelectedIndex = -1;
				TaskListContainer.ListboxTablesFigures.SelectedIndex = -1;
				TaskListContainer.ListboxUkEnglish.SelectedIndex = -1;
				TaskListContainer.ListboxUsEnglish.SelectedIndex = -1;

				// A check counts only if it is one of a listbox's items and that listbox's Text is
				// not empty. The continue statements count each check at most once, even if
				// several listboxes hold it. active ends as the last check counted.
				for (int i = 0; i < allChecks.Length; i++)
				{
					if (TaskListContainer.ListboxAppearance.Items.Contains(allChecks[i]) && TaskListContainer.ListboxAppearance.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
					if (TaskListContainer.ListboxFormatting.Items.Contains(allChecks[i]) && TaskListContainer.ListboxFormatting.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
					if (TaskListContainer.ListboxConsistency.Items.Contains(allChecks[i]) && TaskListContainer.ListboxConsistency.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
					if (TaskListContainer.ListboxTablesFigures.Items.Contains(allChecks[i]) && TaskListContainer.ListboxTablesFigures.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
					if (TaskListContainer.ListboxUkEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUkEnglish.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
					if (TaskListContainer.ListboxUsEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUsEnglish.Text != "")
					{
						iFlipperCount++;
						active = allChecks[i];
						continue;
					}
				}

				// For the case of only 1 selection, we need to handle the potential lack of specialisation, 
				// i.e. journal, report etc.
				if (iFlipperCount == 1 && active != null)
				{
					var storedCheckset = PerfectIt.Models.AppModelExtensions.GetCheckSet(Model, active);
					var storedCheckModel = PerfectIt.Models.AppModelExtensions.GetCheckDataModel(Model, active);
					if (storedCheckset.Specialisations.Length <= 1 && storedCheckModel.matches is { Count: < 1 })
					{
						iFlipperCount = 0;
					}
				}

				// Nothing left to run: the pane is re-enabled, and the disposable restores screen
				// updating on return.
				if (iFlipperCount == 0)
				{
					Enabled = true;
					return;
				}

				var iArrayEntry = 0;

				// With no tracked deletions the checks run under the NoTrackChanges flow.
				// Otherwise they run under VariationFlow.All, with the extra setting test below.
				if (!Model.TrackedChangesModel.TrackedDeletions.Any())
				{
					await WordApp.ForEachVariation(PerfectIt.Word.Hosts.VariationFlow.NoTrackChanges, () =>
					{
						for (int i = 0; i < allChecks.Length; i++)
						{
							// Unlike the counting loop, these blocks have no continue, so a check
							// held by several qualifying listboxes runs once per listbox. Before
							// each RunOneTest call, ItemPos at the check's array entry is set to
							// its index in that listbox and Specialisation is set to the listbox's
							// SelectedIndex.
							Model.PointInFunctionOnScreen = i; // had this in RunOneTest, but only one instance of calling that was done with this, so put here instead.
							if (TaskListContainer.ListboxAppearance.Items.Contains(allChecks[i]) && TaskListContainer.ListboxAppearance.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxAppearance.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxAppearance.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
							if (TaskListContainer.ListboxFormatting.Items.Contains(allChecks[i]) && TaskListContainer.ListboxFormatting.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxFormatting.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxFormatting.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
							if (TaskListContainer.ListboxConsistency.Items.Contains(allChecks[i]) && TaskListContainer.ListboxConsistency.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxConsistency.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxConsistency.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
							if (TaskListContainer.ListboxTablesFigures.Items.Contains(allChecks[i]) && TaskListContainer.ListboxTablesFigures.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxTablesFigures.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxTablesFigures.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
							if (TaskListContainer.ListboxUkEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUkEnglish.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxUkEnglish.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxUkEnglish.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
							if (TaskListContainer.ListboxUsEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUsEnglish.Text != "")
							{
								iArrayEntry = GetArrayEntry(allChecks[i]);
								Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxUsEnglish.Items.IndexOf(allChecks[i]);
								Model.CommonCheckData.Specialisation = TaskListContainer.ListboxUsEnglish.SelectedIndex;
								RunOneTest(allChecks[i]);
							}
						}
					});
				}
				else
				{
					// new for Version 9 - apply Track Changes
					await WordApp.ForEachVariation(PerfectIt.Word.Hosts.VariationFlow.All, () =>
					{
						for (int i = 0; i < allChecks.Length; i++)
						{
							Model.PointInFunctionOnScreen = i; // had this in RunOneTest, but only one instance of calling that was done with this, so put here instead.
							if (TaskListContainer.ListboxAppearance.Items.Contains(allChecks[i]) && TaskListContainer.ListboxAppearance.Text != "")
							{
								// This condition comes down to "TrackChangesOnCaret is off, or
								// tracking is on". With TrackChangesOnCaret on and tracking off,
								// no check runs in this flow.
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxAppearance.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxAppearance.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
							if (TaskListContainer.ListboxFormatting.Items.Contains(allChecks[i]) && TaskListContainer.ListboxFormatting.Text != "")
							{
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxFormatting.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxFormatting.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
							if (TaskListContainer.ListboxConsistency.Items.Contains(allChecks[i]) && TaskListContainer.ListboxConsistency.Text != "")
							{
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxConsistency.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxConsistency.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
							if (TaskListContainer.ListboxTablesFigures.Items.Contains(allChecks[i]) && TaskListContainer.ListboxTablesFigures.Text != "")
							{
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxTablesFigures.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxTablesFigures.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
							if (TaskListContainer.ListboxUkEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUkEnglish.Text != "")
							{
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxUkEnglish.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxUkEnglish.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
							if (TaskListContainer.ListboxUsEnglish.Items.Contains(allChecks[i]) && TaskListContainer.ListboxUsEnglish.Text != "")
							{
								if (!Model.SettingsModel.TrackChangesOnCaret || (Model.SettingsModel.TrackChangesOnCaret && Model.TrackedChangesModel.TrackOn))
								{
									iArrayEntry = GetArrayEntry(allChecks[i]);
									Model.CommonCheckData.ItemPos[iArrayEntry] = TaskListContainer.ListboxUsEnglish.Items.IndexOf(allChecks[i]);
									Model.CommonCheckData.Specialisation = TaskListContainer.ListboxUsEnglish.SelectedIndex;
									RunOneTest(allChecks[i]);
								}
							}
						}
					});
				}

				// removing the IDOReports button if commercially selected
				// The VSTO config (removereportsbtn) has no counterpart in this add-in: the button stays.
				TaskListContainer.IDOReportsButton.Visible = true;

				// New Code Of 18 01 2015
				if (TaskListContainer.ListboxUsEnglish.Items.Count > 0)
				{
					// When a listbox for an English variant has items, its group box and label are
					// shown and the green picture box is hidden.
					TaskListContainer.USEnglishGroupbox.Visible = true;
					LabelAmericanCheck.Visible = true;
					PictureBoxGreen.Visible = false;
				}
				if (TaskListContainer.ListboxUkEnglish.Items.Count > 0)
				{
					TaskListContainer.UKEnglishGroupbox.Visible = true;
					LabelBritishCheck.Visible = true;
					PictureBoxGreen.Visible = false;
				}

				// If any listbox has items, AllChecks is selected again, the results are output
				// and the panel is expanded. Otherwise the pane is only refreshed.
				if ((TaskListContainer.ListboxAppearance.Items.Count > 0) || (TaskListContainer.ListboxFormatting.Items.Count > 0) || (TaskListContainer.ListboxConsistency.Items.Count > 0) || (TaskListContainer.ListboxTablesFigures.Items.Count > 0) || (TaskListContainer.ListboxUkEnglish.Items.Count > 0) || (TaskListContainer.ListboxUsEnglish.Items.Count > 0))
				{
					Model.CurrentCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AllChecks;
					ResultsOutput2(sender: null, e: null);
					ExpandPanelForResults();
				}
				else
				{
					Refresh();
				}

				startTime = DateTime.Now;

				Enabled = true;

				// ShowReports leaves CurrentCheck set to AdditionalTasks. The next two lines set
				// it back to AllChecks and reset the screen position.
				ShowReports();

				Model.CurrentCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AllChecks;
				Model.PointInFunctionOnScreen = 0;

				UpdateWordCharCount();

				endTime = DateTime.Now;

				// The notice about changed active checks comes only after the whole run and the
				// reports have finished.
				if (changesToActiveChecks)
				{
					System.Windows.Forms.MessageBox.Show("Some things have changed. Do not worry, we have a backup plan to fix that automatically.", "One potential installation issue fixed", System.Windows.Forms.MessageBoxButtons.OK);
				}

			}
			catch (Exception exception)
			{
				throw;

			}
		}
	}
}
