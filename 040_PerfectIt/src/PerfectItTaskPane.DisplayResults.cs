/*
 * Moves the task pane to the next row of results for the current check and fills the result lists
 * from that check's data model. GetToNextTest reads the per-row counts in arrResultsCount and
 * arrExtraCountResults. It turns each Word range in the main, extra, reverse and extra-reverse
 * arrays into display text, stores that text in the list box property objects, and then adds it to
 * the task list pane with an amber or green traffic light. Model.PointInFunctionOnScreen is the
 * shared cursor: it selects the row of every two-dimensional array used here, rises by one per
 * call, and the value -1 stands for the state before any row is shown. When no row is left, or the
 * check found nothing, control passes to MoveToNextCheck and RunCheckAsync.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Balloons;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Services;
using PerfectIt.Models;
using PerfectIt.Helpers;
using Task = System.Threading.Tasks.Task;
using Word = Microsoft.Office.Interop.Word;
namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
	{
		/// <summary>
		/// Shows the next row of results for the current check, or starts the next check when there
		/// is none. Every exception is caught and logged as fatal, so callers never receive one.
		/// </summary>
		private async Task GetToNextTest()
		{
			try
			{
				// The progress and complete-check toggles are unchecked and hidden before any
				// result row is shown.
				GetTaskListPane().tbFunctionProgress.Checked = false;
				GetTaskListPane().tbCompleteCheck.Checked = false;
				GetTaskListPane().tbFunctionProgress.Visible = false;
				GetTaskListPane().tbCompleteCheck.Visible = false;
				// NextMatch true means nothing is left to show: the results array is null or
				// empty, or no row has been shown yet (-1) and no row has a main count above zero
				// in column 0.
				bool NextMatch = false;
				if (Model.GetCurrentCheckDataModel().arrResultsCount == null) NextMatch = true;
				else if (!(Model.GetCurrentCheckDataModel().arrResultsCount.Length > 0)) NextMatch = true;
				else if (Model.PointInFunctionOnScreen == -1)
				{
					NextMatch = true;
					// Scans column 0 of every row, and one positive count is enough to show rows.
					// Example: counts {0, 0, 3} leave NextMatch false, and the cursor moves from
					// -1 to row 0, not to row 2.
					for (int i = 0; i <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); i++)
					{
						if (Model.GetCurrentCheckDataModel().arrResultsCount[i, 0] > 0)
						{
							NextMatch = false;
							break;
						}
					}
				}
				if (!NextMatch)
				{
					// Rows remain only while the cursor is below the last row index. Example: with
					// three rows the upper bound is 2, so cursors -1, 0 and 1 advance to 0, 1 and
					// 2. A cursor already at 2 falls to the else branch, which sets NextMatch.
					if (Model.PointInFunctionOnScreen < Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0))
					{
						Model.PointInFunctionOnScreen += 1;
						// The label receives the new row index and the last row index, both
						// zero-based.
						GetErrorNavigationPane().SetPointsForProgressLabel(Model.PointInFunctionOnScreen,
						                                                   Model.GetCurrentCheckDataModel()
						                                                        .arrResultsCount.GetUpperBound(0));
						// The display text array is reallocated with the same shape as
						// arrMainMatches. Text from the previous row is dropped, and entries not
						// filled below stay null.
						mainListBoxProperties.arrListBoxActualText = new string[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1,
						                                                        Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) + 1];
						GetTaskListPane().lstExtraMainErrors.Items.Clear();
						// When absent, arrExtraMainMatches is created with the same shape as
						// arrMainMatches. All its entries are then null, so the extra pass builds
						// no text from it.
						if (Model.GetCurrentCheckDataModel().arrExtraMainMatches == null)
							Model.GetCurrentCheckDataModel().arrExtraMainMatches = new Word.Range[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1,
							                                                                       Model.GetCurrentCheckDataModel().
							                                                                             arrMainMatches.
							                                                                             GetUpperBound(1) + 1];
						extraMainListBoxProperties.arrListBoxActualText =
							new string[Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(0) + 1,
							           Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(1) + 1];
						// Pass 0 handles the main matches, counted in arrResultsCount column 0.
						// Pass 1 handles the extra matches, counted in arrExtraCountResults column
						// 0. Each pass first builds display text and then fills its list.
						for (int intOuterLoopLooper = 0; intOuterLoopLooper < 2; intOuterLoopLooper++)
						{
							int intInnerBoundary = 0;
							if (intOuterLoopLooper == 0) intInnerBoundary = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0];
							else intInnerBoundary = Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen, 0];
							for (int intLoopLooper = 0; intLoopLooper < intInnerBoundary; intLoopLooper++)
							{
								// An entry gets display text only if its index lies inside the
								// array's second dimension, the entry is not null, and its text is
								// not empty. Indexes past the array bound are skipped rather than
								// read.
								bool add = false;
								if (intOuterLoopLooper == 0)
								{
									if (intLoopLooper <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) && Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper] != null)
									{
										if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Text)) add = true;
									}
								}
								else
								{
									if (intLoopLooper <= Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(1) && Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intLoopLooper] != null)
									{
										if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Text)) add = true;
									}
								}

								if (add)
								{
									Word.Range WordRange;
									// Duplicate gives a separate range object, so the moves and
									// expansions below leave the stored match untouched.
									if (intOuterLoopLooper == 0) WordRange = Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Duplicate;
									else WordRange = Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Duplicate;
									String strCheckText = string.Empty;
									String originalText = null;
									// The display text depends on the check. Some checks show only
									// the range text; the rest show the surrounding sentence,
									// built by TextAdjuster around the match.
									switch (Model.CurrentCheck.Id)
									{
										case var checkId when checkId == CheckTypes.EnDashesSpaces.Id:
											// En dash spacing shows the matched text itself, with
											// no sentence context.
											strCheckText = WordRange.Text;
											break;
										case var checkId when checkId == CheckTypes.NumbersUnits.Id:
											if (!string.IsNullOrEmpty(WordRange.Text))
											{
												// The row's result string in column 0 is searched
												// for the index in the form '@@3@@' (index 3 shown),
												// including the single quotes. A listed index shows
												// only '-'; any other index shows the whole sentence
												// around the match.
												if (Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 0].
													   IndexOf("'@@" + Convert.ToString(intLoopLooper) + "@@'") ==
												    -1)
												{
													WordRange.Expand(Word.WdUnits.wdSentence);
													strCheckText =
														TextAdjuster.GetTextForListbox(WordRange.Text, Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Text,
														                               string.Empty);
													// Doubled single quotes in the returned text are
													// removed.
													strCheckText = strCheckText.Replace("''", string.Empty);
												}
												else
													strCheckText = "-";
											}
											else
												strCheckText = "-";
											break;
										// These checks pass no match text and no context to
										// GetTextForListbox, so only the range text itself is
										// formatted.
										case var checkId when checkId == CheckTypes.InitialCapitals.Id || checkId == CheckTypes.TableTitlesConsistency.Id:
											strCheckText =
												TextAdjuster.GetTextForListbox(WordRange.Text, string.Empty, string.Empty);
											strCheckText = strCheckText.Replace("''", string.Empty);
											break;
										default:
											// originalText starts as the bare match text. It is
											// replaced by the match plus up to two characters on
											// each side when both moves succeed.
											originalText = WordRange.Text;
											Word.WdUnits parmUnit;
											int intChange = 0;
											// The original bounds are kept so the range can be
											// restored after the context is read.
											int intStart = WordRange.Start;
											int intEnd = WordRange.End;
											try
											{
												parmUnit = Word.WdUnits.wdCharacter;
												object objParmUnit = parmUnit;
												intChange = -2;
												object objIntChange = intChange;
												// Example: a match spanning 10 to 15 becomes 8 to
												// 17. Its text is read into originalText, and
												// SetRange then puts the range back to 10 to 15
												// before the sentence expansion.
												WordRange.MoveStart(ref objParmUnit, ref objIntChange);
												parmUnit = Word.WdUnits.wdCharacter;
												objParmUnit = parmUnit;
												intChange = 2;
												objIntChange = intChange;
												WordRange.MoveEnd(ref objParmUnit, ref objIntChange);
												originalText = WordRange.Text;
												WordRange.SetRange(intStart, intEnd);
											}
											catch
											{
												// If a move throws, the range is restored and
												// originalText keeps the bare match text.
												WordRange.SetRange(intStart, intEnd);
											}
											parmUnit = Word.WdUnits.wdSentence;
											object objParmUnit2 = parmUnit;
											// The restored range is widened to its whole sentence.
											// If that leaves a collapsed range, the original
											// bounds are used instead, so an empty expansion does
											// not replace the match.
											WordRange.Expand(ref objParmUnit2);
											if (WordRange.End == WordRange.Start)
												WordRange.SetRange(intStart, intEnd);
											// TextAdjuster combines the sentence, the match text
											// and its two-character context. The match text comes
											// from the main or extra array, whichever the pass is
											// reading.
											if (intOuterLoopLooper == 0)
												strCheckText =
													TextAdjuster.GetTextForListbox(WordRange.Text, Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Text, originalText);
											else
												strCheckText =
													TextAdjuster.GetTextForListbox(WordRange.Text, Model.GetCurrentCheckDataModel().arrExtraMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Text, originalText);
											if (Model.CurrentCheck == CheckTypes.TableTitlesConsistency)
											{
												strCheckText = strCheckText.Replace("''", string.Empty);
											}

											break;
									}
									originalText = null;
									// The text is stored at the current row and the match index,
									// so list item positions follow match indexes.
									if (intOuterLoopLooper == 0)
										mainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = string.Copy(strCheckText);
									else
										extraMainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = string.Copy(strCheckText);
									WordRange = null;
									strCheckText = null;
								}
								else if (Model.CurrentCheck == CheckTypes.Wildcards && intOuterLoopLooper == 0 && intLoopLooper - 1 < intInnerBoundary
								         && intLoopLooper + 1 <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1)
								         && Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper + 1] != null
								         && !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper + 1].Text)
								         && intLoopLooper <= mainListBoxProperties.arrListBoxActualText.GetUpperBound(1))
								{
									mainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = "-";
								}
								else if (intOuterLoopLooper == 0 && intLoopLooper <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) && Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper] != null
								         && intLoopLooper <= mainListBoxProperties.arrListBoxActualText.GetUpperBound(1))
								{
									mainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = "-";
								}
							}

							// After each pass both display arrays are copied into their
							// current-text arrays. Item captions below are read from the current
							// text.
							mainListBoxProperties.CopyActualToCurrent();
							extraMainListBoxProperties.CopyActualToCurrent();

							// Pass 0 rebuilds lstMainErrors from scratch. Each item starts amber
							// and turns green only under the rules that follow.
							if (intOuterLoopLooper == 0)
							{
								GetTaskListPane().lstMainErrors.Items.Clear();
								for (Int32 intLoopLooper = 0;
								     intLoopLooper < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0];
								     intLoopLooper++)
								{
									var str = TrafficLight.Amber;
									// The first item is green for the two abbreviation checks. It
									// is also green for Italics when column 4 of the row holds
									// FirstUseButFirstUseRight.
									if (intLoopLooper == 0)
									{
										if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice ||
										    Model.CurrentCheck == CheckTypes.AbbrevNotUsed)
											str = TrafficLight.Green;
										else if (Model.CurrentCheck == CheckTypes.Italics)
										{
											if (Model.GetCurrentCheckDataModel().arrResultsCount[
												         Model.PointInFunctionOnScreen, 4] ==
											    (int) ItalicsPreferenceTypes.FirstUseButFirstUseRight)
												str = TrafficLight.Green;
										}
									}

									// For TableTitlesMissing, every entry whose current text is
									// not '-' is green.
									if (Model.CurrentCheck == CheckTypes.TableTitlesMissing)
										if (intLoopLooper <= mainListBoxProperties.arrListBoxCurrentText.GetUpperBound(1))
											if (mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, intLoopLooper] !=
											    "-")
												str = TrafficLight.Green;
									// Entries with real match text are added with their current
									// text. They are green if that text is '?' or '-'.
									if (intLoopLooper <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) 
									    && intLoopLooper <= mainListBoxProperties.arrListBoxCurrentText.GetUpperBound(1) &&
									        Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper] != null
									    && !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[
										            Model.PointInFunctionOnScreen, intLoopLooper].Text))
									{
										if (mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, 
										                                                intLoopLooper] == "?" || mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, 
										                                                                                                                   intLoopLooper] == "-" ) str = TrafficLight.Green;
										AddOrReplaceErrorItem(GetTaskListPane().lstMainErrors, 
										                      mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,intLoopLooper], str, 
										                      ErrorType.Check, AddOrReplace.Add, mainListBoxProperties, true, 0, null);
									}
									else if (Model.CurrentCheck == CheckTypes.Wildcards
									         && intLoopLooper <= mainListBoxProperties.arrListBoxActualText.GetUpperBound(1)
									         && mainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] == "-")
									{
										str = TrafficLight.Green;
										AddOrReplaceErrorItem(GetTaskListPane().lstMainErrors, "-",
										                      str, ErrorType.Check, AddOrReplace.Add,
										                      mainListBoxProperties, false, 0, null);
									}
									else if (intLoopLooper <= mainListBoxProperties.arrListBoxActualText.GetUpperBound(1) &&
									         mainListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen,
									                                                    intLoopLooper] == "-" &&
									         Model.GetCurrentCheckDataModel().arrMainMatches[
										         Model.PointInFunctionOnScreen, intLoopLooper] != null)
									{
										str = TrafficLight.Green;
										AddOrReplaceErrorItem(GetTaskListPane().lstMainErrors, "-",
										                      str, ErrorType.Check, AddOrReplace.Add,
										                      mainListBoxProperties, false, 0, null);
									}
									else if (intLoopLooper + 1 < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0]
									         && intLoopLooper + 1 <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1))
									{
										if (Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper + 1] != null &&
										    !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[
											         Model.PointInFunctionOnScreen, intLoopLooper + 1].Text) &&
										    Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper] != null &&
										    Model.GetCurrentCheckDataModel().arrReverseRanges != null)
										{
											if (Model.PointInFunctionOnScreen <= Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0)
											    && intLoopLooper <=
											    Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) && Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper] != null)
											{
												if (Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen,
												                                                    intLoopLooper].Start == Model.GetCurrentCheckDataModel().arrReverseRanges[
													         Model.PointInFunctionOnScreen, intLoopLooper].End
												    && Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].Start > 0)
												{
													str = TrafficLight.Green;
													if (!string.IsNullOrEmpty(
														    mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,
														                                                intLoopLooper]))
														AddOrReplaceErrorItem(GetTaskListPane().lstMainErrors, 
														                      mainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,intLoopLooper], str, 
														                      ErrorType.Check, AddOrReplace.Add, 
														                      mainListBoxProperties, true, 0, null);
													else
														AddOrReplaceErrorItem(GetTaskListPane().lstMainErrors, 
														                      "-",
														                      str, ErrorType.Check, AddOrReplace.Add, 
														                      mainListBoxProperties, false, 0, null);
												}
											}
										}
									}
								}
							}
							else
							{
								// Pass 1 adds each extra entry with non-empty text to
								// lstExtraMainErrors, always amber.
								for (Int32 intLoopLooper = 0; intLoopLooper <
								                              Model.GetCurrentCheckDataModel()
								                                   .arrExtraCountResults[
									                              Model.PointInFunctionOnScreen, 0];
								     intLoopLooper++)
								{
									if (!string.IsNullOrEmpty(
										    Model.GetCurrentCheckDataModel().
										          arrExtraMainMatches[Model.PointInFunctionOnScreen, intLoopLooper].
										          Text))
										AddOrReplaceErrorItem(GetTaskListPane().lstExtraMainErrors,
										                      extraMainListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,
										                                                                       intLoopLooper],
										                      TrafficLight.Amber, ErrorType.Check, AddOrReplace.Add,
										                      extraMainListBoxProperties, true, 0, null);
								}

								// The extra list is left with no selection.
								GetTaskListPane().lstExtraMainErrors.SelectedIndex = -1;
							}
						}

						// The fix pane is set up only when the main list received at least one
						// item. Slots 1 to 4 of arrObjectsToDisplay switch the match label, the
						// caption value, the option button and the button's layout.
						if (GetTaskListPane().lstMainErrors.Items.Count > 0)
						{
							GetFixPane().lblTextForWorkingArea.Text = Model.CurrentCheck.WorkingAreaTitle;
							GetCurrentCheckInfoPane().SetWorkingAreaPlural(Model.CurrentCheck.Description.Plural);
							GetFixPane().lblMainMatchListBox.Visible = Model.arrObjectsToDisplay[1];
							GetFixPane().lblCaptionValue.Visible = Model.arrObjectsToDisplay[2];
							// NumCharacters replaces the working-area title with column 4 of the
							// row's result string.
							if (Model.CurrentCheck == CheckTypes.NumCharacters)
								GetFixPane().lblTextForWorkingArea.Text = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 4];
							GetFixPane().pbMainOptionButton.Visible = Model.arrObjectsToDisplay[3];
							if (GetFixPane().pbMainOptionButton.Visible)
							{
								// With slot 4 set, the option button sits level with the caption
								// and is 10 pixels taller than the match label. Otherwise it
								// starts at the match label and fills the pane height less 30.
								if (Model.arrObjectsToDisplay[4])
								{
									GetFixPane().pbMainOptionButton.Top = GetFixPane().lblCaptionValue.Top;
									GetFixPane().pbMainOptionButton.Height = GetFixPane().lblMainMatchListBox.Height + 10;
								}
								else
								{
									GetFixPane().pbMainOptionButton.Top = GetFixPane().lblMainMatchListBox.Top;
									GetFixPane().pbMainOptionButton.Height = GetFixPane().Height - 30;
								}

								// The button caption comes from column 0 of the current row in the
								// fix data's option button array.
								GetFixPane().pbMainOptionButton.Text = Model.GetCurrentFixData().arrMainOptionButton[Model.PointInFunctionOnScreen, 0];
							}

							ApplyListItemHeights();
							MainMatchListboxVisible();
							if (GetFixPane().lblMainMatchListBox.Visible)
							{
								// lblMainMatchListBoxGotFocus is true only for the duration of the
								// Select call.
								GetFixPane().lblMainMatchListBoxGotFocus = true;
								GetFixPane().lblMainMatchListBox.Select();
								GetFixPane().lblMainMatchListBoxGotFocus = false;
							}

							// When nothing is selected, abbreviation checks select the second
							// item, TableTitlesMissing selects the first entry marked '-', and
							// every other check selects the first item.
							if (GetTaskListPane().lstMainErrors.SelectedIndex == -1)
							{
								Int32 intError = 0;
								// Any exception here is caught and recorded in intError, and the
								// first item is selected instead. Examples are an index past the
								// item count, such as index 1 on a one-item list, or an index past
								// the display array.
								try
								{
									if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice ||
									    Model.CurrentCheck == CheckTypes.AbbrevNotUsed)
										GetTaskListPane().lstMainErrors.SelectedIndex = 1;
									else if (Model.CurrentCheck == CheckTypes.TableTitlesMissing)
									{
										for (int i = 0;
										     i < GetTaskListPane().lstMainErrors.Items.Count;
										     i++)
										{
											if (mainListBoxProperties.arrListBoxCurrentText[
												    Model.PointInFunctionOnScreen,
												    i] == "-")
											{
												GetTaskListPane().lstMainErrors.SelectedIndex = i;
												break;
											}
										}
									}
									else
										GetTaskListPane().lstMainErrors.SelectedIndex =
											0;
								}
								catch (Exception)
								{
									intError = 1;
								}

								if (intError == 1)
								{
									if (GetTaskListPane().lstMainErrors.Items.Count > 0)
									{
										GetTaskListPane().lstMainErrors.SelectedIndex = 0;
									}
									else
										await RunCheckAsync();
								}
							}
							else
							{
								// When a selection already exists, Italics rows whose column 4
								// holds FirstUseButFirstUseRight move the selection to the second
								// item.
								if (Model.CurrentCheck == CheckTypes.Italics)
								{
									if (Model.GetCurrentCheckDataModel().arrResultsCount[
										    Model.PointInFunctionOnScreen, 4] ==
									    (int) ItalicsPreferenceTypes.FirstUseButFirstUseRight)
										GetTaskListPane().lstMainErrors.SelectedIndex =
											1;
								}
							}
						}

						// The reverse lists are cleared on every advance. Their display arrays are
						// reallocated only when arrReverseRanges exists, sized from
						// arrReverseRanges and arrExtraReverseRanges respectively.
						GetTaskListPane().lstReverseErrors.Items.Clear();
						GetTaskListPane().lstExtraReverseErrors.Items.Clear();
						if (Model.GetCurrentCheckDataModel().arrReverseRanges != null)
						{
							reverseListBoxProperties.arrListBoxActualText =
								new string[Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0) +
								           1,
								           Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) + 1];
							extraReverseListBoxProperties.arrListBoxActualText =
								new string[
									Model.GetCurrentCheckDataModel().arrExtraReverseRanges.GetUpperBound(0) + 1,
									Model.GetCurrentCheckDataModel().arrExtraReverseRanges.GetUpperBound(1) + 1];
						}

						// These are the same two passes as for the main matches, but they use
						// column 1 of the count arrays for the reverse and extra-reverse ranges.
						for (int intOuterLoopLooper = 0; intOuterLoopLooper < 2; intOuterLoopLooper++)
						{
							int intInnerBoundary = 0;
							if (intOuterLoopLooper == 0)
								intInnerBoundary =
									Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 1];
							else
								intInnerBoundary = Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen, 1];
							for (int intLoopLooper = 0; intLoopLooper < intInnerBoundary; intLoopLooper++)
							{
								bool add = false;
								if (intOuterLoopLooper == 0)
								{
									if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper] != null)
									{
										if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Text)) add = true;
									}
								}
								else
								{
									if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Text)) add = true;
								}

								if (add)
								{
									Word.Range WordRange;
									if (intOuterLoopLooper == 0) WordRange = Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Duplicate;
									else WordRange = Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Duplicate;

									String originalText;
									// The same two-character context and sentence expansion as in
									// the main default case is applied. Here a collapsed sentence
									// is not reset to the original bounds.
									originalText = WordRange.Text;
									Word.WdUnits parmUnit;
									int intChange;
									int intStart = WordRange.Start;
									int intEnd = WordRange.End;
									try
									{
										parmUnit = Word.WdUnits.wdCharacter;
										object objParmUnit = parmUnit;
										intChange = -2;
										object objIntChange = intChange;
										WordRange.MoveStart(ref objParmUnit, ref objIntChange);
										parmUnit = Word.WdUnits.wdCharacter;
										objParmUnit = parmUnit;
										intChange = 2;
										objIntChange = intChange;
										WordRange.MoveEnd(ref objParmUnit, ref objIntChange);
										originalText = WordRange.Text;
										WordRange.SetRange(intStart, intEnd);
									}
									catch
									{
										WordRange.SetRange(intStart, intEnd);
									}

									parmUnit = Word.WdUnits.wdSentence;
									object objParmUnit2 = parmUnit;
									WordRange.Expand(ref objParmUnit2);
									String strCheckText = string.Empty;
									// The reverse or extra-reverse range text is passed as the
									// match, so the list shows the sentence around that range.
									if (intOuterLoopLooper == 0)
										strCheckText = TextAdjuster.GetTextForListbox(WordRange.Text, Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Text, originalText);
									else
										strCheckText = TextAdjuster.GetTextForListbox(WordRange.Text, Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper].Text, originalText);
									// The text is stored at the current row and index in the
									// reverse or extra-reverse display array.
									if (intOuterLoopLooper == 0)
										reverseListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = string.Copy(strCheckText);
									else
										extraReverseListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = string.Copy(strCheckText);
									WordRange = null;
									originalText = null;
									strCheckText = null;
								}
								else if (Model.CurrentCheck == CheckTypes.Wildcards && intOuterLoopLooper == 0 && intLoopLooper - 1 < intInnerBoundary
								         && intLoopLooper + 1 <= Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1)
								         && Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper + 1] != null
								         && !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper + 1].Text))
									reverseListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = "-";
								else if (intOuterLoopLooper == 0 && Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper] != null)
									reverseListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] = "-";
							}

							// The reverse lists are filled only when arrReverseRanges exists. Both
							// current-text arrays are first refreshed from the display arrays.
							if (Model.GetCurrentCheckDataModel().arrReverseRanges != null)
							{
								reverseListBoxProperties.CopyActualToCurrent();
								extraReverseListBoxProperties.CopyActualToCurrent();
								if (intOuterLoopLooper == 0)
								{
									for (Int32 intLoopLooper = 0; intLoopLooper < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 1];
									     intLoopLooper++)
									{
										// Each reverse entry with text is added with its current
										// text, green when that text is '?' or '-'. An existing
										// entry with empty text that is marked '-' is added as a
										// green '-' item.
										var str = TrafficLight.Amber;
										if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
										                                                      intLoopLooper] != null)
										{
											if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
											                                                                     intLoopLooper].Text))
											{
												if (reverseListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, intLoopLooper] == "?" || reverseListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, 
												                                                                                                                                               intLoopLooper] == "-")
													str = TrafficLight.Green;
												AddOrReplaceErrorItem(GetTaskListPane().lstReverseErrors, 
												                      reverseListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,intLoopLooper], str, 
												                      ErrorType.Check, AddOrReplace.Add, reverseListBoxProperties, true, 0, null);
											}

											else
											{
												if (reverseListBoxProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, intLoopLooper] == "-")
												{
													str = TrafficLight.Green;
													AddOrReplaceErrorItem(GetTaskListPane().lstReverseErrors, 
													                      "-",
													                      str, ErrorType.Check, AddOrReplace.Add,
													                      mainListBoxProperties, false, 0, null);
												}
											}

										}

										else if (intLoopLooper + 1 < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 1])
										{
											if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
											                                                      intLoopLooper + 1] !=
											    null)
											{
												if (!string.IsNullOrEmpty(
													    Model.GetCurrentCheckDataModel().arrReverseRanges[
														    Model.PointInFunctionOnScreen,
														    intLoopLooper + 1].Text))
												{
													if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
													                                                      intLoopLooper] != null)
													{
														if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
														                                                      intLoopLooper].Start ==
														    Model.GetCurrentCheckDataModel().arrReverseRanges[
															    Model.PointInFunctionOnScreen,
															    intLoopLooper].End)
														{
															if (Model.GetCurrentCheckDataModel().arrReverseRanges[
																         Model.PointInFunctionOnScreen,
																         intLoopLooper].Start > 0)
															{
																str = TrafficLight.Green;
																if (!string.IsNullOrEmpty(
																	    reverseListBoxProperties.arrListBoxCurrentText[
																		    Model.PointInFunctionOnScreen,
																		    intLoopLooper]))
																	AddOrReplaceErrorItem(GetTaskListPane().lstReverseErrors,
																	                      reverseListBoxProperties.arrListBoxCurrentText[
																		                      Model
																			                      .PointInFunctionOnScreen,
																		                      intLoopLooper], str,
																	                      ErrorType.Check, AddOrReplace.Add,
																	                      reverseListBoxProperties, true, 0, null);
																else
																	AddOrReplaceErrorItem(GetTaskListPane().lstReverseErrors, "-",
																	                      str, ErrorType.Check, AddOrReplace.Add,
																	                      reverseListBoxProperties, false, 0, null);
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									// Pass 1 adds each extra-reverse entry with text to
									// lstExtraReverseErrors, always amber.
									for (int intLoopLooper = 0;
									     intLoopLooper < Model.GetCurrentCheckDataModel()
									                          .arrExtraCountResults[
										                         Model.PointInFunctionOnScreen, 1];
									     intLoopLooper++)
									{
										if (!string.IsNullOrEmpty(
											    Model.GetCurrentCheckDataModel().
											          arrExtraReverseRanges[Model.PointInFunctionOnScreen, intLoopLooper]
											         .Text))
											AddOrReplaceErrorItem(GetTaskListPane().lstExtraReverseErrors,
											                      extraReverseListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen,
											                                                                          intLoopLooper],
											                      TrafficLight.Amber, ErrorType.Check, AddOrReplace.Add,
											                      extraReverseListBoxProperties,
											                      true, 0, null);
									}
								}
							}
						}

						// The pane is redrawn only for checks whose Id converts to a positive
						// integer.
						if ((Int32) Model.CurrentCheck.Id > 0)
						{
							Refresh();
						}

						// Both reverse lists end with no selection.
						GetTaskListPane().lstReverseErrors.SelectedIndex = -1;
						GetTaskListPane().lstExtraReverseErrors.SelectedIndex = -1;
						// When the caption value is hidden and the match label is shown, the
						// option button caption comes from the reverse option button array
						// instead.
						if (Model.arrObjectsToDisplay[2] == false)
							if (Model.arrObjectsToDisplay[1])
							{
								GetFixPane().pbMainOptionButton.Text = Model.GetCurrentFixData().arrReverseOptionButton[Model.PointInFunctionOnScreen, 0];
							}
					}
					else
					{
						// The cursor is already at the last row, so no row is left to show. The
						// check is left without being marked as passed.
						NextMatch = true;
					}
				}
				else
				{
					// The check found nothing, so its entry in arrTestsPassed, indexed by the
					// check Id, is set to true.
					NextMatch = true;
					Model.CommonCheckData.arrTestsPassed[(int) Model.CurrentCheck.Id] = true;
				}

				// A shown row updates the progress bar and may show a balloon; otherwise the next
				// check is started.
				if (!NextMatch)
				{
					// The progress value is written only when it lies between 0 and the bar's
					// Maximum; any other value leaves the bar unchanged.
					Int32 progress = ProgressHelper.CalculateProgress(Model.SelectedChecks,
					                                                  Model.CurrentCheck,
					                                                  Model.PointInFunctionOnScreen,
					                                                  Model.GetCurrentCheckDataModel()
					                                                       .arrResultsCount.GetUpperBound(0));
					if (progress >= 0)
						if (progress <= GetTaskListPane().prgBar.Maximum)
							GetTaskListPane().prgBar.Value = progress;
					// Contractions shows its balloon when the row at cursor 1 produced list items.
					if (Model.CurrentCheck == CheckTypes.Contractions &&
					    GetTaskListPane().lstMainErrors.Items.Count > 0 && Model.PointInFunctionOnScreen == 1)
						ShowBalloon(BalloonPurpose.IntoCloudForContractions);
					else if (Model.GetCurrentCheckDataModel().arrResultsCount[0, 0] > 0)
					{
						// activeListIndex rises only when row 0 of the check has main results. The
						// error balloon fires when it equals exactly 3; at any other value, the
						// abbreviation checks show their balloon instead.
						activeListIndex++;
						if (activeListIndex == 3)
							ShowBalloon(BalloonPurpose.IntoCloudForErrorDetermination);
						else if (Model.CurrentCheck == CheckTypes.AbbrevNotUsed ||
						         Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
							ShowBalloon(BalloonPurpose.IntoCloudForAbbrevs);
					}

					if (Model.arrObjectsToDisplay[2])
					{
						// pageCount counts advances on which the caption value is shown. Its
						// balloon fires only when the count equals exactly 3, so later advances do
						// not repeat it unless the counter is reset.
						pageCount++;
						if (pageCount == 3)
						{
							ShowBalloon(BalloonPurpose.IntoCloudForSingleValue);
						}
					}
				}
				else
				{
					// The next check runs unless cycleAllTests is set and the current check Id is
					// 56 or above. In that case the method returns without advancing.
					if (!Model.cycleAllTests || (Int32) Model.CurrentCheck.Id < 56)
					{
						MoveToNextCheck();
						await RunCheckAsync();
					}
				}
			}
			catch (Exception e)
			{
				// Any failure above is logged as fatal and swallowed, so the pane stays as it was
				// at the point of failure.
				logger.LogFatal(e);
			}
		}
	}
}
