/*
 * Refreshes the task pane's fix panel for the issue selected in the match list. UpdateRadioText
 * reads the model's per-check result and fix arrays, indexing their first dimension by
 * Model.PointInFunctionOnScreen, and builds the issue details view from them. It then does one of
 * two things. When the preferred radio button is visible, it fills the preferred and alternative
 * buttons with two choice texts. Otherwise it fills the fix description and the top menu items.
 * Along the way it can write back into the fix arrays and into the strMainPrefWord and
 * strReversePrefWord fields, which feed UpdateCustomizeMenuText.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using PerfectIt.AsposeSupport;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using PerfectIt.UI.Winforms;
using PerfectIt.VSTO;
using PerfectIt.VSTO.Windows;
using PerfectIt.VSTO.Windows.AddResult;
using ReactiveUI;
using System;
using System.Linq;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.XPath;
using TracerAttributes;
using Task = System.Threading.Tasks.Task;
using WordInterop = Microsoft.Office.Interop.Word;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : IDocNamedTaskPane
	{
		private async Task UpdateRadioText()
		{
			// The flag records whether any extra matches exist; it is passed to BuildViewModel so
			// the details view can reflect them.
			var flag = false;
			if (TaskListContainer.ExtraMainMatchListbox.Items.Count > 0)
			{
				flag = true;
				TaskListContainer.MainShowExtraMatchesCheckbox.Show();
			}

			// Nothing below runs for an empty match list, so the fix panel and menus keep whatever
			// they showed before.
			if (!TaskListContainer.MainMatchListbox.IsEmpty())
			{
				var blnBespoke = Model.CurrentCheck.IsItBespoke(Model.GetCurrentCheckDataModel().arrResultsCount,
					Model.PointInFunctionOnScreen);
				var style = StyleService.GetStyle(Model.CurrentStyle);

				// A missing style becomes null here, and a Left result from BuildViewModel falls
				// back to IssueInfoViewModel.Empty, so PopulateControls always receives a view
				// model.
				var cssd = style.IfNoneUnsafe(() => null);
				issueInfoViewModel = TorvoTor.PerfectIt.UI.Winforms.Presenters.IssueInfoPresenter
					.BuildViewModel(cssd, Model.GetCurrentCheckData(),
						Model.PointInFunctionOnScreen,
						flag).IfLeft(IssueInfoViewModel.Empty);
				CheckDetailsHolder.PopulateControls(issueInfoViewModel);
				if (FixContainer.PreferredRadioButton.Visible)
				{
					int index = 0;
					index = TaskListContainer.MainMatchListbox.SelectedIndex;
					// The preferred text comes from the column of the selected match, while the
					// alternative always comes from column 0; null entries are turned into empty
					// strings so the later Length and ToLower calls have a string to work on.
					var strAlt = Model.GetCurrentFixData().arrMainOptionButton.ElementAtOrDefault(
						Model.PointInFunctionOnScreen,
						index);
					var strRev = Model.GetCurrentFixData().arrReverseOptionButton.ElementAtOrDefault(
						Model.PointInFunctionOnScreen,
						0);
					if (strAlt == null)
						strAlt = string.Empty;
					if (strRev == null)
						strRev = string.Empty;

					if (blnBespoke)
					{
						// set bespoke alt
						if (string.IsNullOrEmpty(strRev))
						{
							// For ConfusedWords the alternative is rebuilt from the result string,
							// e.g. "affect|effect|" loses its trailing bar and becomes
							// "affect/effect". If that string is empty, the main match text is
							// used instead.
							if (Model.CurrentCheck == CheckTypes.ConfusedWords)
							{
								// ensure we have word,word
								strRev = Model.GetCurrentCheckDataModel().arrResultsString.ElementAtOrDefault(
									Model.PointInFunctionOnScreen, 0);
								if (!string.IsNullOrEmpty(strRev))
								{
									if (strRev.Substring(strRev.Length - 1, 1) == "|")
										strRev = strRev.Substring(0, strRev.Length - 1);
									strRev = strRev.Replace("|", "/");
								}
								else
								{
									strRev = Model.GetCurrentCheckDataModel().arrMainMatches.ElementAtOrDefault(
										Model.PointInFunctionOnScreen, 0).Text;
								}

								// Writing back into arrReverseOptionButton means later reads for
								// this issue see the filled-in text rather than an empty slot.
								Model.GetCurrentFixData().arrReverseOptionButton[Model.PointInFunctionOnScreen, 0] =
									strRev;
							}
							else if (Model.CurrentCheck != CheckTypes.CompoundWords
							         && Model.CurrentCheck != CheckTypes.Italics
							         && Model.CurrentCheck != CheckTypes.StylePoints
							         && Model.CurrentCheck != CheckTypes.Superscript
							         && Model.CurrentCheck != CheckTypes.CapOfHeadings)
							{
								// fix with 'alt' which needs to be set
								strRev = Model.GetCurrentCheckDataModel().arrMainMatches.ElementAtOrDefault(
									Model.PointInFunctionOnScreen, 0).Text;
								Model.GetCurrentFixData().arrReverseOptionButton[Model.PointInFunctionOnScreen, 0] =
									strRev;
							}
						}

						switch ((int)Model.CurrentCheck.Id)
						{
							// For check id 13, when column 5 of the result counts holds 2, the
							// preferred and alternative texts are swapped before display.
							case 13:
							{
								if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,
									5] == 2)
								{
									var tmp = string.Copy(strAlt);
									strAlt = string.Copy(strRev);
									strRev = string.Copy(tmp);
									tmp = null;
								}

								break;
							}
						}
					}

					switch ((int)Model.CurrentCheck.Id)
					{
						case 1:
						case 2:
						case 3:
						case 4:
						case 9:
						case 19:
						{
							if (Model.CurrentCheck == CheckTypes.IntlSpelling)
							{
								// For IntlSpelling with texts of different lengths, the reverse
								// options are scanned in column order, stopping at the first empty
								// one. The first option with the same length and first letter as
								// the preferred text replaces the alternative. The scan runs only
								// when there is more than one column.
								if (!(strAlt.Length == strRev.Length))
								{
									if (Model.GetCurrentFixData().arrReverseOptionButton.GetUpperBound(1) > 0)
										for (var i = 0;
										     i <= Model.GetCurrentFixData().arrReverseOptionButton.GetUpperBound(1);
										     i++)
										{
											if (!string.IsNullOrEmpty(
												Model.GetCurrentFixData().arrReverseOptionButton.ElementAtOrDefault(
													Model.PointInFunctionOnScreen, i)))
											{
												if (Model.GetCurrentFixData().arrReverseOptionButton
													    .ElementAtOrDefault(Model.PointInFunctionOnScreen, i)
													    .Length == strAlt.Length)
												{
													if (Model.GetCurrentFixData().arrReverseOptionButton
														    .ElementAtOrDefault(Model.PointInFunctionOnScreen, i)
														    .Substring(0, 1) == strAlt.Substring(0, 1))
													{
														strRev = Model.GetCurrentFixData().arrReverseOptionButton
															.ElementAtOrDefault(Model.PointInFunctionOnScreen,
																i);
														break;
													}
												}
											}
											else
											{
												break;
											}
										}
								}
							}

							try
							{
								// Outside bespoke mode the case is matched. For example, preferred
								// "colour" with alternative "Color" gives "color"; if only the
								// alternative is lower case, the preferred text is lowered
								// instead.
								if (!blnBespoke)
								{
									if (strAlt.ToLower() == strAlt)
										strRev = strRev.ToLower();
									else if (strRev.ToLower() == strRev)
										strAlt = strAlt.ToLower();
								}
							}
							catch (NullReferenceException exception)
							{
								var strErrorMsg = ErrorInfo("StrAlt");
								Logger.LogCritical(strErrorMsg, exception.Message + exception.StackTrace);
								ShowErrorFormAndContinue(Logger.ToText(), true, async () =>
								{
								});
							}

							break;
						}
						default:
						{
							break;
						}
					}

					// The fields take the full texts before truncation, so the customize menu
					// works with untruncated words.
					strMainPrefWord = strAlt;
					strReversePrefWord = strRev;

					// AddNumberOfLocations returns all four texts; its results replace both local
					// texts and both fields.
					var addNumberOfLocations = AddNumberOfLocations(Model.CurrentCheck.Id,
						Model.GetCurrentCheckDataModel().arrResultsCount,
						Model.GetCurrentCheckDataModel().arrResultsString,
						Model.PointInFunctionOnScreen, blnBespoke, strAlt,
						strRev, strMainPrefWord, strReversePrefWord);

					strAlt = addNumberOfLocations.Item1;
					strRev = addNumberOfLocations.Item2;
					this.strMainPrefWord = addNumberOfLocations.Item3;

					strReversePrefWord = addNumberOfLocations.Item4;

					// Texts over 45 characters are cut and trimmed, then end in "…". A
					// 60-character text becomes its first 45 characters plus the ellipsis.
					if ((int)Model.CurrentCheck.Id > 0)
					{
						if (strAlt?.Length > 45)
						{
							strAlt = strAlt.Substring(0, 45).Trim() + "…";
						}

						if (strRev?.Length > 45)
						{
							strRev = strRev.Substring(0, 45).Trim() + "…";
						}
					}

					FixContainer.PreferredRadioButton.Text = strAlt;
					FixContainer.AlternativeRadioButton.Text = strRev;
					// In bespoke mode only one choice is offered. The alternative text moves to
					// the description label, or for Ellipses a description built from column 0 of
					// the result counts, and the group is titled "Preferred style".
					if (blnBespoke)
					{
						if (Model.CurrentCheck.Id == Ellipses.CheckType.Id)
						{
							strRev =
								EllipsesPreference.GetBespokeDescriptionText(Model.GetCurrentCheckDataModel()
									.arrResultsCount.ElementAtOrDefault(Model.PointInFunctionOnScreen, 0));
						}

						FixContainer.AlternativeRadioButton.Visible = false;
						FixContainer.labelBespokeDescription.Text = strRev;
						FixContainer.Group.Text = "Preferred style";
						FixContainer.labelBespokeDescription.Visible = true;
						FixContainer.DescriptionOfFix.Visible = false;
					}
					else
					{
						FixContainer.AlternativeRadioButton.Visible = Model.VisibleCheckResultElements
							.HasFlag(VisibleCheckResultElements.ReverseOptionButton);
						FixContainer.labelBespokeDescription.Visible = false;
					}

					// With the alternative hidden, checking the preferred button keeps one option
					// selected.
					if (!FixContainer.AlternativeRadioButton.Visible)
					{
						FixContainer.PreferredRadioButton.Checked = true;
					}

					UpdateCustomizeMenuText(blnBespoke, strMainPrefWord, strReversePrefWord);
					strAlt = null;
					strRev = null;
				}
				else
				{
					// When the preferred button is hidden, the fix is described by the main option
					// text for the selected match, and both always-prefer menu items are disabled.
					var intPoint = TaskListContainer.MainMatchListbox.SelectedIndex;
					FixContainer.DescriptionOfFix.Text =
						Model.GetCurrentFixData().arrMainOptionButton[Model.PointInFunctionOnScreen, intPoint];
					TopMenuPanel.alwaysPreferMenuItem.Text = @"Always prefer…";
					TopMenuPanel.alwaysPreferReverseMenuItem.Text = @"Always prefer…";
					TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
					TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;

					if (Model.CurrentCheck == CheckTypes.AbbrevWithoutDefinitions)
					{
						var strEncodedText =
							Model.GetCurrentCheckDataModel().arrMainMatches.ElementAtOrDefault(
								Model.PointInFunctionOnScreen, intPoint)?.Text;
						TopMenuPanel.neverFindMenuItem.Enabled = true;
						TopMenuPanel.neverFindMenuItem.Text = @"Never find '" + strEncodedText + @"'";
						// For AbbrevWithoutDefinitions the match text is also stored as the main
						// preferred word, alongside its use in the "Never find" item.
						strMainPrefWord = strEncodedText;
					}
					else
					{
						TopMenuPanel.neverFindMenuItem.Enabled = false;
						TopMenuPanel.neverFindMenuItem.Text = @"Never find…";
					}

					if (Model.CurrentCheck == CheckTypes.EditorialComments)
					{
						try
						{
							// Any earlier detailed explanation is cleared first, so it only
							// appears when a definition is found below.
							issueInfoViewModel = issueInfoViewModel.With(DetailedExplanation: Option<DetailedExplanationViewModel>.None);
							if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1]))
							{
								if (Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1].IndexOf("|") > -1)
								{
									if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intPoint].Text))
									{
										var strAbbreviation = Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, intPoint].Text;
										var strAbbreviationUpper = strAbbreviation.ToUpper();
										strAbbreviationUpper = strAbbreviationUpper.Trim();
										// Column 1 holds key|value pairs, and each odd index holds
										// a value whose key sits just before it. With "TK|to
										// come|TBD|to be decided" and match "tbd ", the trimmed,
										// upper-cased "TBD" matches index 2, and "to be decided"
										// becomes the explanation. Keys are compared upper-cased
										// but not trimmed.
										var strArray = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1].Split('|');

										for (var i = 0; i <= strArray.GetUpperBound(0); i++)
										{
											if ((i + 1) % 2 == 0)
											{
												if (!string.IsNullOrEmpty(strArray[i]))
												{
													if (!string.IsNullOrEmpty(strArray[i - 1]))
													{
														if (strAbbreviationUpper == strArray[i - 1].ToUpper())
														{
															issueInfoViewModel = issueInfoViewModel.With(DetailedExplanation: Option<DetailedExplanationViewModel>.Some(DetailedExplanationViewModel.Empty.With(Contents: strArray[i])));
															break;
														}
													}
												}
											}
										}
									}
								}
							}

							// Because this call sits inside the try, any exception skips it and
							// the controls keep the view model set earlier.
							CheckDetailsHolder.PopulateControls(issueInfoViewModel);
						}
						catch (Exception)
						{
						}
					}
				}

				// Process and display truncated results in menu item, if there are any and wordapp exists
				DisplayTruncatedResultsTip();
			}
		}

	}
}
