using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Shared.Preferences;

namespace PerfectIt
{

	public partial class WildcardFR
	{
		/// <summary>
		/// Backing store for HitError; it is a field because RunCleanTest passes it by ref to
		/// RemoveTrailingSpaces, which a property cannot be.
		/// </summary>
		private bool hitError;
		/// <summary>
		/// The three services are handed to each Ranges object that FindMatches creates; the logger
		/// is also used by the cleanup loops to record search failures.
		/// </summary>
		private readonly ISpellingService spellingService;

		private readonly ILoggerService logger;

		private readonly IStyleReaderService styleService;

		public bool HitError
		{
			get
			{
				return hitError;
			}
			set
			{
				hitError = value;
			}
		}

		/// <summary>
		/// When true, searches run through WordApp.Selection.Find instead of the range's own Find:
		/// the selection is set from the range before each search and the hit is copied back into
		/// the range. Footnote and endnote stories switch it off while they are searched and
		/// restore it afterwards.
		/// </summary>
		public bool selectionSearch { get; set; }

		public Application WordApp { get; set; }

		public Document docTesting { get; set; }

		/// <summary>
		/// Holds the FindReplace table that FindMatches reads, with the find pattern in column 0 of
		/// each row, and the Settings table RunCleanupList reads, with an option name in column 0
		/// and its value in column 1.
		/// </summary>
		public StyleResults oStyle { get; set; }
		/// <summary>
		/// Matched ranges, one row per pattern row and up to 500 match slots per row; FindMatches
		/// sizes it on every call and later nulls and compacts slots when two patterns matched the
		/// same place.
		/// </summary>
		public Range[,] arrMainMatches;
		/// <summary>
		/// arrStringResults has 9 columns and arrCountResults 4 per pattern row. Column 0 of
		/// arrCountResults holds the match count that the overlap pass decrements; in cleanup runs
		/// column 3 holds the number of changes made by the item at that row.
		/// </summary>
		public string[,] arrStringResults;
		public int[,] arrCountResults;
		/// <summary>
		/// If every entry is 0, FindMatches replaces this with a new array of 300 zeros before
		/// searching.
		/// </summary>
		public int[] arrExpected { get; set; }
		public UserPreferences oPrefs { get; set; }
		public SectionsData oSections { get; set; }
		/// <summary>
		/// FindMatches treats 0 as unset and replaces it with 14 before searching.
		/// </summary>
		public int gbLngWordVer { get; set; }
		/// <summary>
		/// Compared with CheckTypes.Cleanup throughout: in cleanup mode FindMatches keeps the
		/// caller's result arrays, the plain table can replace the pattern table, and the
		/// range-based loops reset their range to docRange.
		/// </summary>
		public CheckType FunctionChooser { get; set; }
		public bool searchWild { get; set; }
		/// <summary>
		/// Range searched by the cleanup loops when FunctionChooser is cleanup; its Start and End
		/// replace those of the story range they are given.
		/// </summary>
		public Range docRange { get; set; }
		/// <summary>
		/// Row index of the cleanup option being handled. RunCleanupList sets it before calling
		/// each item method, and those methods use it as the row to write in the find/replace
		/// tables and in arrCountResults.
		/// </summary>
		private int iCleanupItem;
		/// <summary>
		/// Plain (non-wildcard) table with the same layout as oStyle.FindReplace; FindMatches
		/// copies it into oStyle.FindReplace during a cleanup run with searchWild off. The two
		/// Second tables hold one further pattern per item for the second wildcard and second plain
		/// passes of RunCleanupList.
		/// </summary>
		public string[,] arrFindReplaceStraight;
		public string[,] arrSecondFindReplaceWild;
		public string[,] arrSecondFindReplaceStraight;
		public CleanupChoice cleanFunctions;
		/// <summary>
		/// Selects the loop that StorySearcher and RunCleanTest run and, through StorySearcher,
		/// which story types are visited. Its values are separate from the numeric option indexes
		/// that RunCleanupList switches on.
		/// </summary>
		public enum CleanupChoice
		{
			ChangeAutoTextToPlainTextInWordFieldsLoop,
			RemoveHyperlinksLoop,
			ChangeHiddenTextToVisible,
			ReplaceFontColourToBlack,
			RemoveBookmarksLoop,
			ChangeAllCapsToUppercaseText,
			RemoveTableShadingLoop,
			RemoveHighlightingLoop,
			ReplaceUnderliningToItalicsLoop,
			RemoveMultipleSpacesLoop,
			RemoveSpaceBeforePunctuationLoop,
			OnlyCheckChanges,
			CheckAll,
			HighlightChanges,
			CountChanges,
			RemoveHiddenText,
			RemoveTrailingSpaces
		}

		/// <summary>
		/// Progress callback; FindMatches raises it with (0, index of the last pattern row, 100)
		/// before the pattern loop and with (1) once per pattern row, and only when a handler is
		/// attached.
		/// </summary>
		public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);

		public event UpdateFormHandler UpdateForm;

		/// <summary>
		/// Each service is required; a null argument throws ArgumentNullException before anything
		/// is stored.
		/// </summary>
		public WildcardFR(ISpellingService spellingService, ILoggerService logger,
			IStyleReaderService styleService)
		{
			if (spellingService == null)
			{
				throw new ArgumentNullException(nameof(spellingService));
			}
			if (logger == null)
			{
				throw new ArgumentNullException(nameof(logger));
			}
			if (styleService == null)
			{
				throw new ArgumentNullException(nameof(styleService));
			}

			this.spellingService = spellingService;
			this.logger = logger;
			this.styleService = styleService;
		}

		/// <summary>
		/// Runs every non-empty row of oStyle.FindReplace through SearchLoop. It does nothing
		/// unless the style has bespoke content or the check is cleanup, and the table has at least
		/// one row. storySearch selects per-story searching instead of one whole-document range;
		/// applicationName and allowUserVerify go unchanged to SearchLoop.
		/// </summary>
		public void FindMatches(AppName applicationName, bool allowUserVerify, bool storySearch)
		{
			bool bReadyToGo = oStyle.BespokeExists;
			
			// In cleanup mode with searchWild off, the plain table is searched instead of the
			// wildcard table; outside cleanup searchWild is forced on for this and later calls.
			if (FunctionChooser != null && FunctionChooser == CheckTypes.Cleanup)
			{
				bReadyToGo = true;
				if (!searchWild)
				{
					oStyle.FindReplace = arrFindReplaceStraight;
				}
			}
			else
				searchWild = true;

			if (bReadyToGo)
			{
				// GetUpperBound(0) is -1 only for a table with zero rows, so an empty table ends
				// the call before any search.
				if (oStyle.FindReplace.GetUpperBound(0) == -1) bReadyToGo = false;
			}

			if (bReadyToGo)
			{
				Ranges docRanges = new Ranges(spellingService, logger, styleService, WordApp, gbLngWordVer, docTesting);
				bool bValuesInArray = false;
				// Any non-zero entry keeps the caller's array as it is.
				for (int i = 0; i <= arrExpected.GetUpperBound(0); i++)
				{
					if (arrExpected[i] != 0)
					{
						bValuesInArray = true;
						break;
					}
				}
				if (!bValuesInArray) arrExpected = new int[300];

				if (gbLngWordVer == 0) gbLngWordVer = 14;
				// The reorder happens before the row count is read, so every later index into
				// FindReplace, and the result rows built from it, follow the swapped order.
				oStyle.FindReplace = AdjustFindReplaceArray(oStyle.FindReplace);
				int countWhichFind = 0;
				// Each pattern row can keep at most 500 matched ranges, the second dimension of
				// arrMainMatches.
				int maxCountResults = 500;
				int numberOfResults = oStyle.FindReplace.GetUpperBound(0);
				
				// Only non-cleanup runs reallocate the string and count arrays; a cleanup run
				// writes into the arrays already filled by RunCleanupList, keeping their per-item
				// rows.
				if (FunctionChooser == null || FunctionChooser != CheckTypes.Cleanup)
				{
					arrStringResults = new string[numberOfResults + 1, 9];
					arrCountResults = new int[numberOfResults + 1, 4];
				}
					
				// Reallocated on every call, so each FindMatches call, including each of the four
				// cleanup passes, starts from empty match slots.
				this.arrMainMatches = new Range[(numberOfResults + 1), maxCountResults];
				if (this.UpdateForm != null)
					UpdateForm(0, numberOfResults, 100);
				for (int myCounter = 0; myCounter <= numberOfResults; myCounter++)
				{
					if (this.UpdateForm != null)
						UpdateForm(1);
					// Rows with an empty or null pattern are skipped, which covers the rows of
					// cleanup options that were not chosen.
					if (!string.IsNullOrEmpty(oStyle.FindReplace[myCounter, 0]))
					{
						string strFixPattern = oStyle.FindReplace[myCounter, 0];
						// Format markers are split off the pattern before searching and passed to
						// SearchLoop separately as patternFormats.
						string[,] patternFormats = SearchFunctions.PatternFormats(strFixPattern);
						strFixPattern = SearchFunctions.PatternWithoutFormatting(strFixPattern);
						string strSearchPattern = string.Copy(strFixPattern);
						string strListComma = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
						// A count such as {2,} or {1,3} is rewritten to use the current culture's
						// list separator when that separator is not a comma. Example with ";":
						// "^13{2,}" becomes "^13{2;}".
						if (strListComma != ",")
						{
							Regex maxUnlim = new Regex("\\{[0-9]{1,},[0-9]{0,}\\}");
							strSearchPattern = maxUnlim.Replace(strSearchPattern, ConvertComma);
						}

						// Without storySearch a single range from Document.Range with both ends
						// missing is searched.
						if (!storySearch)
						{
							Range rng = docTesting.Range(Type.Missing, Type.Missing);

							SearchLoop(applicationName, docRanges, strSearchPattern, countWhichFind, myCounter,
								patternFormats, allowUserVerify, maxCountResults, rng);
						}
						else
						{
							// Only main text, footnote and endnote stories are searched; footnotes
							// and endnotes run with selectionSearch off, and the caller's value is
							// put back after each story.
							foreach (Range rng in docTesting.StoryRanges)
							{
								bool isCorrectStoryType = false;
								bool keepSelectionSearch = selectionSearch;

								switch (rng.StoryType)
								{
									case WdStoryType.wdMainTextStory:
										isCorrectStoryType = true;
										break;
									case WdStoryType.wdFootnotesStory:
									case WdStoryType.wdEndnotesStory:
										selectionSearch = false;
										isCorrectStoryType = true;
										break;
									default:
										isCorrectStoryType = false;
										break;
								}

								if (isCorrectStoryType)
								{
									SearchLoop(applicationName, docRanges, strSearchPattern, countWhichFind,
										myCounter, patternFormats, allowUserVerify, maxCountResults, rng);

									while (rng.NextStoryRange != null)
									{
										SearchLoop(applicationName, docRanges, strSearchPattern, countWhichFind,
											myCounter, patternFormats, allowUserVerify, maxCountResults, rng);
									}
								}

								selectionSearch = keepSelectionSearch;
							}
						}
							
						// Counts the non-empty patterns processed outside cleanup and is passed to
						// SearchLoop; in cleanup it stays 0 for every pattern.
						if (FunctionChooser == null || FunctionChooser != CheckTypes.Cleanup) countWhichFind++;
					}
				}
				

				// Overlap pass, run only when at least one pattern row has a positive count: for
				// each pair of rows i < j with equal column-1 strings, two matches that share a
				// Start or an End are treated as one place and only one is kept.
				if (arrCountResults != null && (FunctionChooser == null || FunctionChooser != CheckTypes.Cleanup))
				{
					bool bContinue = false;
					for (int j = 0; j <= arrCountResults.GetUpperBound(0); j++)
					{
						if (arrCountResults[j, 0] > 0)
						{
							bContinue = true;
							break;
						}
					}
					if (bContinue)
					{
						for (int i = 0; i <= arrStringResults.GetUpperBound(0); i++)
						{
							if (arrStringResults[i, 0] != null)
							{
								for (int j = i + 1; j <= arrStringResults.GetUpperBound(0); j++)
								{
									if (arrStringResults[i, 1] == arrStringResults[j, 1])
									{
										bool bRangEnd = false;
										int incrementNumber = j;
										for (int n = 0; n <= arrMainMatches.GetUpperBound(1); n++)
										{
											for (int m = 0; m <= arrMainMatches.GetUpperBound(1); m++)
											{
												if (arrMainMatches[j, m] != null && arrMainMatches[i, n] != null)
												{
													if (arrMainMatches[i, n].Start == arrMainMatches[j, m].Start ||
														arrMainMatches[i, n].End == arrMainMatches[j, m].End)
													{
														// Row j's match is dropped unless its text is longer
														// than row i's, in which case row i's is dropped.
														// Example: "cat" in row i and "cats" in row j both
														// start at 10, so "cat" is removed and row i's count
														// falls by one; equal lengths remove row j's match.
														int removeNumber = m;
														incrementNumber = j;
														if (arrMainMatches[j, m].Text.Length > arrMainMatches[i, n].Text.Length)
														{
															incrementNumber = i;
															removeNumber = n;
														}
														arrMainMatches[incrementNumber, removeNumber] = null;
														arrCountResults[incrementNumber, 0] -= 1;
														// bRangEnd records that the removal left a hole with
														// a live match before it, or emptied slot 0 with a
														// live match after it, so the row needs compacting.
														if (!bRangEnd && removeNumber > 0 && arrMainMatches[incrementNumber, removeNumber - 1] != null)
															bRangEnd = true;
														else if (!bRangEnd && removeNumber == 0 && incrementNumber > 0 && arrMainMatches[incrementNumber, removeNumber + 1] != null)
															bRangEnd = true;
													}
												}
											}
										}
										// Each later live range moves down into the first empty
										// slot as a Duplicate, keeping live matches contiguous
										// from slot 0. Example: [A, null, C, null] becomes [A, C,
										// null, null]. Only the row last held in incrementNumber
										// for this pair is compacted.
										if (bRangEnd)
										{
											for (int n = 0; n <= arrMainMatches.GetUpperBound(1); n++)
											{
												if (arrMainMatches[incrementNumber, n] == null)
												{
													for (int m = n + 1; m <= arrMainMatches.GetUpperBound(1); m++)
													{
														if (arrMainMatches[incrementNumber, m] != null)
														{
															arrMainMatches[incrementNumber, n] =
																arrMainMatches[incrementNumber, m].Duplicate;
															arrMainMatches[incrementNumber, m] = null;
															break;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				int quitNumber = 0;
				bool bYesFoot = false;
				// For check types other than cleanup and other than the one whose Id is 0, the
				// results go through docRanges.SlideArraysAlong, and the returned count, string
				// and match arrays replace this instance's arrays. The extra arrays are sent at
				// size 1 by 1 and their returned values are not kept; quitNumber starts at 0 and
				// bYesFoot is false.
				if (FunctionChooser != null && FunctionChooser.Id != CheckId.New(0) && FunctionChooser != CheckTypes.Cleanup)
				{
					var checkDataModel = new CheckDataModel
					{
						TestType = FunctionChooser,
						arrResultsCount = this.arrCountResults,
						arrResultsString = this.arrStringResults,
						arrExtraCountResults = new int[1, 1],
						arrMainMatches = this.arrMainMatches,
						arrReverseRanges = new Range[1, 1],
						arrExtraMainMatches = new Range[1, 1],
						arrExtraReverseRanges = new Range[1, 1]
					};

					checkDataModel = docRanges.SlideArraysAlong(checkDataModel, ref quitNumber, bYesFoot);

					arrCountResults = checkDataModel.arrResultsCount;
					arrStringResults = checkDataModel.arrResultsString;
					arrMainMatches = checkDataModel.arrMainMatches;

				}
			}
		}


		/// <summary>
		/// For each pair reported by FindSubstringsWithinList over the column-0 patterns, the two
		/// matching rows trade places. The array is changed in place and the same instance is
		/// returned.
		/// </summary>
		internal static string[,] AdjustFindReplaceArray(string[,] findReplace)
		{
			IEnumerable<(string strFind, string strReplace)> allMatches =
				GetAllPatterns(findReplace).FindSubstringsWithinList();

			// Select is lazy, so each pair's row indexes are looked up inside the foreach after
			// the earlier swaps, not all before them.
			IEnumerable<(int, int)> indexesOfMatches = allMatches.Select(
				x => GetIndexes(x, findReplace));

			foreach ((int, int) indexes in indexesOfMatches)
			{
				findReplace = SwapPlaces(findReplace, indexes.Item1,
					indexes.Item2);
			}

			return findReplace;
		}

		/// <summary>
		/// Returns the rows whose column 0 equals the pair's strReplace and strFind, in that order;
		/// a value that is not found gives -1, which makes SwapPlaces leave the array unchanged.
		/// </summary>
		private static (int, int) GetIndexes((string strFind, string strReplace) match, string[,] findReplace)
		{
			int indexOfContainedPattern = findReplace.GetRowIndexOfValue(0, match.strReplace).Match(
					x => x, -1);

			int indexOfContainingPattern = findReplace.GetRowIndexOfValue(0, match.strFind).Match(
					x => x, -1);

			return (indexOfContainedPattern, indexOfContainingPattern);
		}


		/// <summary>
		/// Column 0 of the table, or an empty sequence when GetValuesForColumn yields none.
		/// </summary>
		private static Seq<string> GetAllPatterns(string[,] findReplace)
		{
			Option<Seq<string>> colHead = findReplace.GetValuesForColumn(0);
			return colHead.Match(x => x, Seq<string>.Empty);
		}

		/// <summary>
		/// Swaps the values at defined there rows.
		/// Called to ensure at least F&amp;Rs are ordered as superstrings then substrings.
		/// </summary>
		private static string[,] SwapPlaces(string[,] findReplace, int indexOfContainedPattern, int indexOfContainingPattern)
		{
			if (indexOfContainedPattern > -1 && indexOfContainingPattern > -1)
			{
				// arr refers to the same array as findReplace, so both cells of a column are read
				// before either is written. For rows 2 and 5, every column of row 2 ends up in row
				// 5 and the reverse.
				string[,] arr = findReplace;
				for (int i = 0; i < findReplace.GetLength(1); i++)
				{
					string tmp = arr[indexOfContainedPattern, i];
					string tmp2 = arr[indexOfContainingPattern, i];
					findReplace[indexOfContainingPattern, i] = tmp;
					findReplace[indexOfContainedPattern, i] = tmp2;
				}
			}

			return findReplace;
		}

		/// <summary>
		/// Regex evaluator for FindMatches: every comma in the matched count becomes the current
		/// list separator, so "{1,3}" turns into "{1;3}" under ";".
		/// </summary>
		private static string ConvertComma(Match m)
		{
			string ux = m.ToString();
			string comma2 = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			ux = ux.Replace(",", comma2);
			return ux;
		}

		/// <summary>
		/// Applies a ¦-separated format string to fontRange. The first non-empty token clears bold,
		/// italic, underline, caps, highlight, sub- and superscript and strikethrough, so the range
		/// ends with only the listed formats; a string with no non-empty token changes nothing.
		/// Example: "¦b¦i¦" splits into "", "b", "i", "", which clears the formats and then sets
		/// bold and italic.
		/// </summary>
		public void ChangeRange(Range fontRange, string formatPattern)
		{
			string[] arrStyle = formatPattern.Split('¦');
			bool bFormatMade = false;
			for (int i = 0; i <= arrStyle.GetUpperBound(0); i++)
			{
				if (!string.IsNullOrEmpty(arrStyle[i]))
				{
					if (!bFormatMade)
					{
						fontRange.Font.Bold = 0;
						fontRange.Font.Italic = 0;
						fontRange.Font.Underline = WdUnderline.wdUnderlineNone;
						fontRange.Font.AllCaps = 0;
						fontRange.Font.SmallCaps = 0;
						fontRange.HighlightColorIndex = WdColorIndex.wdNoHighlight;
						fontRange.Font.Subscript = 0;
						fontRange.Font.Superscript = 0;
						fontRange.Font.DoubleStrikeThrough = 0;
						fontRange.Font.StrikeThrough = 0;
						bFormatMade = true;
					}
					object styleName;
					switch (arrStyle[i])
					{
						// "p" sets nothing, so "¦p¦" gives plain text through the reset above.
						case "p":
							break;
						case "b":
							// -1 turns a font flag on and 0 turns it off, the values used
							// throughout this method.
							fontRange.Font.Bold = -1;
							break;
						case "i":
							fontRange.Font.Italic = -1;
							break;
						case "u":
							fontRange.Font.Underline = WdUnderline.wdUnderlineSingle;
							break;
						case "ds":
							fontRange.Font.DoubleStrikeThrough = -1;
							break;
						case "strike":
							fontRange.Font.StrikeThrough = -1;
							break;
						case "super":
							fontRange.Font.Superscript = -1;
							break;
						case "sub":
							fontRange.Font.Subscript = -1;
							break;
						case "sc":
							fontRange.Font.SmallCaps = -1;
							break;
						case "ac":
							fontRange.Font.AllCaps = -1;
							break;
						case "h":
							fontRange.HighlightColorIndex = WdColorIndex.wdYellow;
							break;
						// The "sn" and "sh1" to "sh4" tokens apply built-in styles by their
						// WdBuiltinStyle value rather than by name.
						case "sn":
							styleName = WdBuiltinStyle.wdStyleNormal;
							fontRange.PredefinedStyle = styleName;
							break;
						case "sh1":
							styleName = WdBuiltinStyle.wdStyleHeading1;
							fontRange.PredefinedStyle = styleName;
							break;
						case "sh2":
							styleName = WdBuiltinStyle.wdStyleHeading2;
							fontRange.PredefinedStyle = styleName;
							break;
						case "sh3":
							styleName = WdBuiltinStyle.wdStyleHeading3;
							fontRange.PredefinedStyle = styleName;
							break;
						case "sh4":
							styleName = WdBuiltinStyle.wdStyleHeading4;
							fontRange.PredefinedStyle = styleName;
							break;
						default:
							// A token that matches no other case is read by its "style" or "font"
							// prefix; any other token is ignored.
							if (arrStyle[i].StartsWith("style", StringComparison.Ordinal))
							{
								// "styleHeading 1" applies the style named "Heading 1".
								string strStyle = arrStyle[i].Substring(5, arrStyle[i].Length - 5);
								styleName = strStyle;
								fontRange.PredefinedStyle = styleName;
							}
							else if (arrStyle[i].StartsWith("font", StringComparison.Ordinal))
							{
								// "fontsize" is checked before the plain "font" prefix, because
								// "fontsize12" also starts with "font". The size text must parse
								// as a number.
								if (arrStyle[i].Length > 8 && arrStyle[i].Substring(0, 8) == "fontsize")
								{
									string strSize = arrStyle[i].Substring(8, arrStyle[i].Length - 8);
									float fontSize = Convert.ToSingle(strSize);
									if (fontSize != 9999999)
										fontRange.Font.Size = fontSize;
								}
								else
								{
									// "fontX" sets the font name to X.
									string strFontName = arrStyle[i].Substring(4, arrStyle[i].Length - 4);
									fontRange.Font.Name = strFontName;
								}
							}

							break;
					}
				}
			}
		}

		/// <summary>
		/// Builds replacement text with format markers when the pattern contains a backslash and no
		/// ¦ marker; otherwise, including for null or empty input, it returns an empty string. The
		/// rows from GetCurrentFormat(rng) are read as text in column 0 and a marker in column 1,
		/// and joined as marker + text + marker.
		/// </summary>
		public string GetWildVersion(string strFixPattern, Range rng)
		{
			string strWildFix = string.Empty;
			if (!string.IsNullOrEmpty(strFixPattern))
			{
				if (strFixPattern.IndexOf("\\") > -1)
				{
					if (strFixPattern.IndexOf("¦") == -1)
					{
						string[,] arrStyleCurrent = GetCurrentFormat(rng);
						bool bFound = false;
						bool bFoundOne = false;
						for (int i = 0; i <= arrStyleCurrent.GetUpperBound(0); i++)
						{
							if (!string.IsNullOrEmpty(arrStyleCurrent[i, 0]))
							{
								if (!string.IsNullOrEmpty(arrStyleCurrent[i, 1]))
									bFoundOne = true;
								else
									bFound = true;
							}
						}
						// When the range mixes marked and unmarked pieces, unmarked rows get "¦p¦"
						// so every piece is bounded by a marker. Example: rows ("a", "¦b¦") and
						// ("c", none) give "¦b¦a¦b¦¦p¦c¦p¦".
						if (bFound && bFoundOne)
						{
							for (int i = 0; i <= arrStyleCurrent.GetUpperBound(0); i++)
							{
								if (!string.IsNullOrEmpty(arrStyleCurrent[i, 0]))
								{
									if (string.IsNullOrEmpty(arrStyleCurrent[i, 1]))
										arrStyleCurrent[i, 1] = "¦p¦";
								}
							}
						}

						strWildFix = string.Empty;
						for (int i = 0; i <= arrStyleCurrent.GetUpperBound(0); i++)
						{
							strWildFix = strWildFix + arrStyleCurrent[i, 1] + arrStyleCurrent[i, 0] +
										arrStyleCurrent[i, 1];
						}
					}
				}
			}

			return strWildFix;
		}

		/// <summary>
		/// Builds text that restores rng's present formatting: the GetCurrentFormat rows are joined
		/// as marker + text + marker, with "¦p¦" given to row 0 when no row carries a marker. If
		/// strFixWord contains a style token, the result is also wrapped on both sides by tokens
		/// for rng's style, font name and font size, in the form ChangeRange reads.
		/// </summary>
		public string GetUndoText(Range rng, string strFixWord)
		{
			var arrOtherStyle2 = GetCurrentFormat(rng);
			bool bFound = false;
			for (int i = 0; i <= arrOtherStyle2.GetUpperBound(0); i++)
			{
				if (!string.IsNullOrEmpty(arrOtherStyle2[i, 1]))
				{
					bFound = true;
					break;
				}
			}

			if (!bFound) arrOtherStyle2[0, 1] = "¦p¦";
			string strReplaceWord = string.Empty;
			for (int i2 = 0; i2 <= arrOtherStyle2.GetUpperBound(0); i2++)
			{
				strReplaceWord = strReplaceWord + arrOtherStyle2[i2, 1] + arrOtherStyle2[i2, 0] +
								arrOtherStyle2[i2, 1];
			}

			// Matches one or more ¦token¦ groups for the sn/sh tokens, the stylenormal and
			// styleheader names, or "style" followed by letters, digits or underscores, ignoring
			// case.
			string myStyleApplication =
				"sn|sh1|sh2|sh3|sh4|stylenormal|styleheader1|styleheader2|styleheader3|styleheader4|style[A-Za-z_0-9]{1,}";
			Regex myStyles = new Regex("(¦(" + myStyleApplication + ")¦){1,}",
				RegexOptions.IgnoreCase);
			MatchCollection mcStyles = myStyles.Matches(strFixWord);
			if (mcStyles.Count > 0)
			{
				TorvoTor.PerfectIt.Interop.Word.Style rngStyle = rng.Style;
				string styleNameCheck = rngStyle.NameLocal;
				string strCompare = string.Empty;
				// Style names are tested by substring in this order, so a name containing "Normal"
				// maps to ¦sn¦ before any heading test; a name matching none becomes "¦style" +
				// name + "¦".
				if (styleNameCheck.IndexOf("Normal") > -1)
					strCompare = "¦sn¦";
				else if (styleNameCheck.IndexOf("Heading 1") > -1 || styleNameCheck.IndexOf("Header 1") > -1)
					strCompare = "¦sh1¦";
				else if (styleNameCheck.IndexOf("Heading 2") > -1 || styleNameCheck.IndexOf("Header 2") > -1)
					strCompare = "¦sh2¦";
				else if (styleNameCheck.IndexOf("Heading 3") > -1 || styleNameCheck.IndexOf("Header 3") > -1)
					strCompare = "¦sh3¦";
				else if (styleNameCheck.IndexOf("Heading 4") > -1 || styleNameCheck.IndexOf("Header 4") > -1)
					strCompare = "¦sh4¦";
				else
					strCompare = "¦style" + styleNameCheck + "¦";

				// Example: style "Heading 2", font F, size 11 and body B give
				// "¦sh2¦¦fontF¦¦fontsize11¦" + B + "¦sh2¦¦fontF¦¦fontsize11¦". The size is turned
				// into text with the current culture's number format.
				string strFontForStyle = "¦font" + rng.Font.Name + "¦";
				string strFontSizeForStyle = "¦fontsize" + rng.Font.Size + "¦";
				strReplaceWord = strCompare + strFontForStyle + strFontSizeForStyle +
									strReplaceWord + strCompare + strFontForStyle + strFontSizeForStyle;
			}

			return strReplaceWord;
		}

		/// <summary>
		/// Counts occurrences of c; "a{b}{c}" with '{' gives 2.
		/// </summary>
		private int CountUp(string strPatternWithoutLiterals, char c)
		{
			int iCounter = strPatternWithoutLiterals.Count(f => f == c);
			return iCounter;
		}

		//RunCleanupList
		public void RunCleanupList(AppName applicationName)
		{
			// The option list from CheckOptionTypes.CleanupStyleOptions fixes both the row count
			// of the four tables and the numeric index of each option. Each Settings row with a
			// name and a value other than "0" is matched by name to that list; the chosen action
			// runs at once or writes patterns into row iCleanupItem, and the tables are applied
			// afterwards by four FindMatches calls.
			var cleanupStyleOptions = CheckOptionTypes.CleanupStyleOptions;
			var cleanupListArr = cleanupStyleOptions.Map(o => o.Value);
			string[] removeCharsChoice = Enumerable.ToArray(cleanupListArr);
			// All four tables get 5 columns and one row per option, so rows for options not chosen
			// stay null and are skipped by FindMatches. The new oStyle.FindReplace replaces
			// whatever pattern table the style held.
			oStyle.FindReplace = new string[removeCharsChoice.GetUpperBound(0) + 1, 5];
			arrFindReplaceStraight = new string[removeCharsChoice.GetUpperBound(0) + 1, 5];
			arrSecondFindReplaceWild = new string[removeCharsChoice.GetUpperBound(0) + 1, 5];
			arrSecondFindReplaceStraight = new string[removeCharsChoice.GetUpperBound(0) + 1, 5];
			// Cleared only by option 12; it becomes FindMatches' storySearch argument, so choosing
			// that option makes every pass search one whole-document range instead of per story.
			bool highlightsToProcess = true;
			for (int iCleanupCounter = 0; iCleanupCounter <= oStyle.Settings.GetUpperBound(0); iCleanupCounter++)
			{
				if (!string.IsNullOrEmpty(oStyle.Settings[iCleanupCounter, 0]))
				{
					if (oStyle.Settings[iCleanupCounter, 1] != "0")
					{
						// A name found nowhere in the option list leaves iCleanupItem at 0, so
						// option 0's action runs for it.
						iCleanupItem = 0;
						for (int j = 0; j <= removeCharsChoice.GetUpperBound(0); j++)
						{
							if (oStyle.Settings[iCleanupCounter, 0] == removeCharsChoice[j])
							{
								iCleanupItem = j;
								break;
							}
						}

						int countLocations = 0;
						// Cases calling the pattern methods only write table rows to be applied
						// later; the StorySearcher cases, the two numbering conversions and
						// AcceptTrackedRevisions change the document straight away.
						switch (iCleanupItem)
						{
							case 0:
								RemoveBlankParagraphs();
								break;
							case 1:
								RemoveSectionBreaks();
								break;
							case 2:
								StorySearcher(CleanupChoice.RemoveHyperlinksLoop, ref countLocations);
								break;
							case 3:
								RemoveAutoNumbering();
								break;
							case 4:
								RemoveColumnBreaks();
								break;
							case 5:
								RemoveOptionalHyphens();
								break;
							case 6:
								StorySearcher(CleanupChoice.RemoveTableShadingLoop, ref countLocations);
								break;
							case 7:
								StorySearcher(CleanupChoice.RemoveBookmarksLoop, ref countLocations);
								break;
							case 8:
								RemoveSoftHyphens();
								break;
							case 9:
								StorySearcher(CleanupChoice.RemoveMultipleSpacesLoop, ref countLocations);
								// Cases 9 and 14 count through the ref argument rather than in
								// arrCountResults, so the total is stored in column 3 afterwards.
								// arrCountResults must already hold a row for every option index.
								arrCountResults[iCleanupItem, 3] = countLocations;
								break;
							case 10:
								RemovePageBreaks();
								break;
							case 11:
								RemoveSpaceAfterOpeningQuotes();
								break;
							case 12:
								highlightsToProcess = false;
								RemoveSpaceAfterBeforeParagraph();
								break;
							case 13:
								RemoveSpaceBetweenNumberAndPercent();
								break;
							case 14:
								StorySearcher(CleanupChoice.RemoveSpaceBeforePunctuationLoop, ref countLocations);
								arrCountResults[iCleanupItem, 3] = countLocations;
								break;
							case 15:
								RemoveSpaceBeforeClosingQuotes();
								break;
							case 16:
								RemoveSpaceAfterOpeningParenthesis();
								break;
							case 17:
								StorySearcher(CleanupChoice.ChangeHiddenTextToVisible, ref countLocations);
								break;
							case 18:
								ReplaceNonBreakingSpacesWithSpace();
								break;
							case 19:
								ReplaceNonBreakingHyphensWithHyphen();
								break;
							case 20:
								ReplaceTabToSpace();
								break;
							case 21:
								StorySearcher(CleanupChoice.ChangeAllCapsToUppercaseText, ref countLocations);
								break;
							case 22:
								ReplaceManualLineBreaksToSpaces();
								break;
							case 23:
								StorySearcher(CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop, ref countLocations);
								break;
							case 24:
								StorySearcher(CleanupChoice.ReplaceFontColourToBlack, ref countLocations);
								break;
							case 25:
								ReplaceRangeSeparatorToEndash();
								break;
							case 26:
								ReplaceDoubleSpaceHyphenToDash();
								break;
							case 27:
								ChangeAutomaticListNumberingToText();
								break;
							case 28:
								StorySearcher(CleanupChoice.ReplaceUnderliningToItalicsLoop, ref countLocations);
								break;
							case 29:
								AutoFormatSmartQuotes();
								break;
							case 30:
								AcceptTrackedRevisions();
								break;
							case 31:
								StorySearcher(CleanupChoice.RemoveHighlightingLoop, ref countLocations);
								break;
							case 32:
								StorySearcher(CleanupChoice.RemoveHiddenText, ref countLocations);
								break;
						}

						// Column 0 is set to 1, and the option name stored, for each item that
						// ran, whether or not it changed anything.
						arrCountResults[iCleanupItem, 0] = 1;
						arrStringResults[iCleanupItem, 0] = string.Copy(oStyle.Settings[iCleanupCounter, 0]);
					}
				}
			}

			// Four passes in fixed order: first wildcard table, second wildcard table, first plain
			// table (copied in by FindMatches because searchWild is off), then the second plain
			// table after it is assigned to arrFindReplaceStraight. FunctionChooser is left as
			// Cleanup.
			FunctionChooser = CheckTypes.Cleanup;
			searchWild = true;
			FindMatches(applicationName, false, highlightsToProcess);
			oStyle.FindReplace = arrSecondFindReplaceWild;
			FindMatches(applicationName, false, highlightsToProcess);
			searchWild = false;
			FindMatches(applicationName, false, highlightsToProcess);
			arrFindReplaceStraight = arrSecondFindReplaceStraight;
			FindMatches(applicationName, false, highlightsToProcess);
		}

		/// <summary>
		/// This and the pattern methods below only fill row iCleanupItem, so that field must be set
		/// first. Here "^13{2,}" matches a run of two or more of the code-13 character and replaces
		/// it with one; the plain pass does the same for "^p^p" pairs.
		/// </summary>
		public void RemoveBlankParagraphs()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "^13{2,}";
			oStyle.FindReplace[iCleanupItem, 1] = "^13";
			arrFindReplaceStraight[iCleanupItem, 0] = "^p^p";
			arrFindReplaceStraight[iCleanupItem, 1] = "^p";
		}

		public void RemoveSectionBreaks()
		{
			arrFindReplaceStraight[iCleanupItem, 0] = "^b";
			arrFindReplaceStraight[iCleanupItem, 1] = "";
		}

		/// <summary>
		/// Converts list numbering in the whole document to text; changes are counted as the growth
		/// in the revision count, so nothing is added to column 3 when the conversion creates no
		/// revisions.
		/// </summary>
		public void RemoveAutoNumbering()
		{
			int iRevNum;
			iRevNum = 0;
			iRevNum = docTesting.Revisions.Count;
			docTesting.ConvertNumbersToText(Type.Missing);
			if (docTesting.Revisions.Count > iRevNum)
			{
				arrCountResults[iCleanupItem, 3] +=
					(docTesting.Revisions.Count - iRevNum);
			}
		}

		public void RemoveColumnBreaks()
		{
			// Each run of the wildcard pattern and each plain match is replaced with an empty
			// string.
			oStyle.FindReplace[iCleanupItem, 0] = "^14{1,}";
			oStyle.FindReplace[iCleanupItem, 1] = "";
			arrFindReplaceStraight[iCleanupItem, 0] = "^n";
			arrFindReplaceStraight[iCleanupItem, 1] = "";
		}

		public void RemoveOptionalHyphens()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "^-{1,}";
			oStyle.FindReplace[iCleanupItem, 1] = "";
			arrFindReplaceStraight[iCleanupItem, 0] = "^-";
			arrFindReplaceStraight[iCleanupItem, 1] = "";
		}

		public void RemoveSoftHyphens()
		{
			// Written only to the wildcard table, so this item has no plain pass.
			oStyle.FindReplace[iCleanupItem, 0] = "^0173{1,}";
			oStyle.FindReplace[iCleanupItem, 1] = "";
		}

		public void RemovePageBreaks()
		{
			arrFindReplaceStraight[iCleanupItem, 0] = "^m";
			arrFindReplaceStraight[iCleanupItem, 1] = "";
		}

		public void RemoveSpaceAfterOpeningQuotes()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "“[ ]{1,}";
			oStyle.FindReplace[iCleanupItem, 1] = "“";
			arrFindReplaceStraight[iCleanupItem, 0] = "“ ";
			arrFindReplaceStraight[iCleanupItem, 1] = "“";
		}

		/// <summary>
		/// Uses both pairs of tables: the first wildcard pass removes spaces before a paragraph
		/// mark and the second removes spaces after one, while both plain passes search "^p ".
		/// </summary>
		public void RemoveSpaceAfterBeforeParagraph()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "[ ]{1,}^13";
			oStyle.FindReplace[iCleanupItem, 1] = "^13";
			arrFindReplaceStraight[iCleanupItem, 0] = "^p ";
			arrFindReplaceStraight[iCleanupItem, 1] = "^p";
			arrSecondFindReplaceWild[iCleanupItem, 0] = "^13[ ]{1,}";
			arrSecondFindReplaceWild[iCleanupItem, 1] = "^13";
			arrSecondFindReplaceStraight[iCleanupItem, 0] = "^p ";
			arrSecondFindReplaceStraight[iCleanupItem, 1] = "^p";
		}

		public void RemoveSpaceBetweenNumberAndPercent()
		{
			// The back-reference \1 puts the captured digit back, so "50 %" becomes "50%".
			oStyle.FindReplace[iCleanupItem, 0] = "([0-9]) %";
			oStyle.FindReplace[iCleanupItem, 1] = "\\1%";
		}

		public void RemoveSpaceBeforeClosingQuotes()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "[ ]{1,}”";
			oStyle.FindReplace[iCleanupItem, 1] = "”";
			arrFindReplaceStraight[iCleanupItem, 0] = " ”";
			arrFindReplaceStraight[iCleanupItem, 1] = "”";
		}

		public void RemoveSpaceAfterOpeningParenthesis()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "\\([ ]{1,}";
			oStyle.FindReplace[iCleanupItem, 1] = "(";
			arrFindReplaceStraight[iCleanupItem, 0] = "( ";
			arrFindReplaceStraight[iCleanupItem, 1] = "(";
		}

		public void ReplaceNonBreakingSpacesWithSpace()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "^0160";
			oStyle.FindReplace[iCleanupItem, 1] = " ";
			arrFindReplaceStraight[iCleanupItem, 0] = "^s";
			arrFindReplaceStraight[iCleanupItem, 1] = " ";
		}

		public void ReplaceNonBreakingHyphensWithHyphen()
		{
			arrFindReplaceStraight[iCleanupItem, 0] = "^~";
			arrFindReplaceStraight[iCleanupItem, 1] = "-";
		}

		public void ReplaceTabToSpace()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "^9";
			oStyle.FindReplace[iCleanupItem, 1] = " ";
		}

		public void ReplaceManualLineBreaksToSpaces()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "^11";
			oStyle.FindReplace[iCleanupItem, 1] = " ";
			arrFindReplaceStraight[iCleanupItem, 0] = "^l";
			arrFindReplaceStraight[iCleanupItem, 1] = " ";
		}

		public void ReplaceRangeSeparatorToEndash()
		{
			// "3-5" becomes "3–5"; only a hyphen with a digit on each side matches.
			oStyle.FindReplace[iCleanupItem, 0] = "([0-9])-([0-9])";
			oStyle.FindReplace[iCleanupItem, 1] = "\\1–\\2";
		}

		public void ReplaceDoubleSpaceHyphenToDash()
		{
			oStyle.FindReplace[iCleanupItem, 0] = "—";
			oStyle.FindReplace[iCleanupItem, 1] = "-";
			arrFindReplaceStraight[iCleanupItem, 0] = "^+";
			arrFindReplaceStraight[iCleanupItem, 1] = "-";
		}

		public void AutoFormatSmartQuotes()
		{
			// Curly double quotes are straightened in the first wildcard pass and curly single
			// quotes in the second; the two plain passes turn "<<" and ">>" into straight double
			// quotes.
			oStyle.FindReplace[iCleanupItem, 0] = "[“”]";
			oStyle.FindReplace[iCleanupItem, 1] = "\"";
			arrSecondFindReplaceWild[iCleanupItem, 0] = "[‘’]";
			arrSecondFindReplaceWild[iCleanupItem, 1] = "'";
			arrFindReplaceStraight[iCleanupItem, 0] = "<<";
			arrFindReplaceStraight[iCleanupItem, 1] = "\"";
			arrSecondFindReplaceStraight[iCleanupItem, 0] = ">>";
			arrSecondFindReplaceStraight[iCleanupItem, 1] = "\"";
		}

		//StorySearcher
		public void StorySearcher(CleanupChoice chooseClean, ref int iLocations)
		{
			// Runs one cleanup loop over every story of the document. The field, hyperlink,
			// hidden-to-visible, colour, bookmark, shading and revision choices visit every story
			// type; the others visit only main text, footnotes and endnotes, with selectionSearch
			// off for the last two. iLocations accumulates across all stories.
			foreach (Range rng in docTesting.StoryRanges)
			{
				bool isCorrectStoryType = false;
				bool keepSelectionSearch = selectionSearch;
				switch (chooseClean)
				{
					case CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop:
					case CleanupChoice.RemoveHyperlinksLoop:
					case CleanupChoice.ChangeHiddenTextToVisible:
					case CleanupChoice.ReplaceFontColourToBlack:
					case CleanupChoice.RemoveBookmarksLoop:
					case CleanupChoice.RemoveTableShadingLoop:
					case CleanupChoice.OnlyCheckChanges:
					case CleanupChoice.CheckAll:
					case CleanupChoice.HighlightChanges:
					case CleanupChoice.CountChanges:
						isCorrectStoryType = true;
						break;
					case CleanupChoice.ChangeAllCapsToUppercaseText:
					case CleanupChoice.RemoveHighlightingLoop:
					case CleanupChoice.ReplaceUnderliningToItalicsLoop:
					case CleanupChoice.RemoveMultipleSpacesLoop:
					case CleanupChoice.RemoveSpaceBeforePunctuationLoop:
					case CleanupChoice.RemoveHiddenText:
					case CleanupChoice.RemoveTrailingSpaces:
						switch (rng.StoryType)
						{
							case WdStoryType.wdMainTextStory:
								isCorrectStoryType = true;
								break;
							case WdStoryType.wdFootnotesStory:
							case WdStoryType.wdEndnotesStory:
								selectionSearch = false;
								isCorrectStoryType = true;
								break;
							default:
								isCorrectStoryType = false;
								break;
						}
						break;
				}

				if (isCorrectStoryType)
				{
					RunCleanTest(rng, chooseClean, ref iLocations);

					// Linked stories are walked at most about 30 extra times as a guard.
					// RunCleanTest receives each linked story in turn.
					int countSlides = 0;
					Range nextStory = rng.NextStoryRange;
					while (nextStory != null)
					{
						++countSlides;
						RunCleanTest(nextStory, chooseClean, ref iLocations);
						if (countSlides > 30)
						{
							break;
						}
						nextStory = nextStory.NextStoryRange;
					}
				}

				selectionSearch = keepSelectionSearch;
			}
		}

		//RunCleanTest
		public void RunCleanTest(Range rng, CleanupChoice chooseClean, ref int iLocations)
		{
			// Sends one choice to its loop for rng. The multiple-space, trailing-space,
			// space-before-punctuation, highlight-changes, check-changes and count choices count
			// through iLocations; the other loops add directly to arrCountResults[iCleanupItem,
			// 3].
			switch (chooseClean)
			{
				case CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop:
					ChangeAutoTextToPlainTextInWordFieldsLoop(rng);
					break;
				case CleanupChoice.RemoveHyperlinksLoop:
					RemoveHyperlinksLoop(rng);
					break;
				case CleanupChoice.ChangeHiddenTextToVisible:
					ChangeHiddenTextToVisibleLoop(rng);
					break;
				case CleanupChoice.ReplaceFontColourToBlack:
					ReplaceFontColourToBlackLoop(rng);
					break;
				case CleanupChoice.RemoveBookmarksLoop:
					RemoveBookmarksLoop(rng);
					break;
				case CleanupChoice.RemoveTableShadingLoop:
					RemoveTableShadingLoop(rng);
					break;
				case CleanupChoice.ChangeAllCapsToUppercaseText:
					ChangeAllCapsToUppercaseText(rng);
					break;
				case CleanupChoice.RemoveHighlightingLoop:
					RemoveHighlightingLoop(rng);
					break;
				case CleanupChoice.ReplaceUnderliningToItalicsLoop:
					ReplaceUnderliningToItalicsLoop(rng);
					break;
				case CleanupChoice.RemoveHiddenText:
					RemoveHiddenText(rng);
					break;
				case CleanupChoice.RemoveMultipleSpacesLoop:
					RemoveMultipleSpacesLoop(ref iLocations, rng);
					break;
				case CleanupChoice.RemoveTrailingSpaces:
					RemoveTrailingSpaces(ref iLocations, ref hitError, rng);
					break;
				case CleanupChoice.RemoveSpaceBeforePunctuationLoop:
					RemoveSpaceBeforePunctuationLoop(ref iLocations, rng);
					break;
				case CleanupChoice.HighlightChanges:
					HighlightChanges(rng, ref iLocations);
					break;
				case CleanupChoice.OnlyCheckChanges:
					OnlyCheckChanges(rng, ref iLocations);
					break;
				case CleanupChoice.CheckAll:
					CheckAll(rng);
					break;
				case CleanupChoice.CountChanges:
					CountRevisions(rng, ref iLocations);
					break;
			}
		}

		//HighlightChanges
		public void HighlightChanges(Range rngStory, ref int iLocations)
		{
			// Highlights each revision whose range has text in yellow and counts it; any exception
			// ends the loop silently, keeping the count reached so far.
			try
			{
				foreach (Revision r in rngStory.Revisions)
				{
					if (!string.IsNullOrEmpty(r.Range.Text))
					{
						r.Range.HighlightColorIndex = WdColorIndex.wdYellow;
						iLocations = iLocations + 1;
					}
				}
			}
			catch
			{
				//do nothing
			}
		}

		public void CountRevisions(Range rngStory, ref int iLocations)
		{
			try
			{
				// Adds the story's revision count; a failure leaves iLocations unchanged.
				iLocations = iLocations + rngStory.Revisions.Count;
			}
			catch
			{
				//do nothing
			}
		}


		//OnlyCheckChanges
		public void OnlyCheckChanges(Range rngStory, ref int iLocations)
		{
			// For each revision other than deletions, style changes and property changes whose
			// range has text, adds an empty bookmark "PSTART" + n at its start and "PEND" + n at
			// its end, n being iLocations before the increment. Example: from 0, the first two
			// revisions get PSTART0/PEND0 and PSTART1/PEND1. Errors end the loop silently.
			try
			{
				Range tmpRng;
				foreach (Revision r in rngStory.Revisions)
				{
					if (r.Type != WdRevisionType.wdRevisionDelete &&
						r.Type != WdRevisionType.wdRevisionStyle &&
						r.Type != WdRevisionType.wdRevisionProperty)
					{
						if (!string.IsNullOrEmpty(r.Range.Text))
						{
							// Duplicate gives a separate range, so collapsing it leaves the
							// revision's own range untouched.
							tmpRng = r.Range.Duplicate;
							tmpRng.SetRange(tmpRng.Start, tmpRng.Start);
							tmpRng.Bookmarks.Add("PSTART" + Convert.ToString(iLocations), Type.Missing);
							tmpRng = r.Range.Duplicate;
							tmpRng.SetRange(tmpRng.End, tmpRng.End);
							tmpRng.Bookmarks.Add("PEND" + Convert.ToString(iLocations), Type.Missing);
							iLocations = iLocations + 1;
						}
					}
				}
			}
			catch
			{
				//do nothing
			}
		}

		//CheckAll
		public void CheckAll(Range rngStory)
		{
			// Removes the marker bookmarks left by OnlyCheckChanges: any bookmark whose
			// upper-cased name starts with PSTART or PEND. The length checks keep Substring in
			// range for short names.
			int nStrPosition;
			string strChk;
			foreach (Bookmark b in rngStory.Bookmarks)
			{
				strChk = b.Name.ToUpper();
				nStrPosition = strChk.Length;
				if (nStrPosition >= 6 && strChk.Substring(0, 6) == "PSTART") b.Delete();
				else if (nStrPosition >= 4 && strChk.Substring(0, 4) == "PEND") b.Delete();
			}
		}

		//RemoveTableShadingLoop
		public void RemoveTableShadingLoop(Range rngStory)
		{
			// A table counts once when its texture, foreground or background differs from none or
			// automatic; all three are then reset.
			foreach (Table myTable in rngStory.Tables)
			{
				if (!(myTable.Shading.Texture == WdTextureIndex.wdTextureNone &&
					  myTable.Shading.ForegroundPatternColor == WdColor.wdColorAutomatic &&
					  myTable.Shading.BackgroundPatternColor == WdColor.wdColorAutomatic))
				{
					myTable.Shading.Texture = WdTextureIndex.wdTextureNone;
					myTable.Shading.ForegroundPatternColor = WdColor.wdColorAutomatic;
					myTable.Shading.BackgroundPatternColor = WdColor.wdColorAutomatic;
					++arrCountResults[iCleanupItem, 3];
				}
			}
		}

		//RemoveBookmarksLoop
		public void RemoveBookmarksLoop(Range rngStory)
		{
			// The bookmarks are copied into a list first, so deleting them does not alter the
			// collection being walked; every bookmark in the range is removed and counted.
			foreach (Bookmark myBookmark in rngStory.Bookmarks.Cast<Bookmark>().ToList())
			{
				myBookmark.Delete();
				++arrCountResults[iCleanupItem, 3];
			}
		}

		//ChangeAutoTextToPlainTextInWordFieldsLoop
		public void ChangeAutoTextToPlainTextInWordFieldsLoop(Range rng)
		{
			// Fields are walked last to first over a copied list; hyperlink fields are kept and
			// every other field is unlinked to plain text and counted.
			foreach (Field singleField in rng.Fields.Cast<Field>().Reverse().ToList())
			{
				if (singleField.Type != WdFieldType.wdFieldHyperlink)
				{
					singleField.Unlink();
					++arrCountResults[iCleanupItem, 3];
				}
			}
		}

		//RemoveHyperlinksLoop
		public void RemoveHyperlinksLoop(Range rng)
		{
			// Only hyperlink fields are unlinked here, the counterpart of the loop above.
			foreach (Field singleField in rng.Fields)
			{
				if (singleField.Type == WdFieldType.wdFieldHyperlink)
				{
					singleField.Unlink();
					++arrCountResults[iCleanupItem, 3];
				}
			}
		}

		//ChangeHiddenTextToVisibleLoop
		public void ChangeHiddenTextToVisibleLoop(Range rngStory)
		{
			Range rngTest;
			// Works per paragraph: a paragraph whose Font.Hidden is not 0 is made visible and
			// counted once.
			foreach (Paragraph pHidden in rngStory.Paragraphs)
			{
				rngTest = pHidden.Range;
				if (rngTest.Font.Hidden != 0)
				{
					rngTest.Font.Hidden = 0;
					++arrCountResults[iCleanupItem, 3];
				}
			}
		}

		//ReplaceFontColourToBlackLoop
		public void ReplaceFontColourToBlackLoop(Range rngStory)
		{
			Range rngTest;
			// A paragraph whose font colour index is not automatic is set to automatic and counted
			// once.
			foreach (Paragraph pColorCheck in rngStory.Paragraphs)
			{
				rngTest = pColorCheck.Range;
				if (rngTest.Font.ColorIndex != WdColorIndex.wdAuto)
				{
					rngTest.Font.ColorIndex = WdColorIndex.wdAuto;
					++arrCountResults[iCleanupItem, 3];
				}
			}
		}

		//ChangeAllCapsToUppercaseText
		public void ChangeAllCapsToUppercaseText(Range rng)
		{
			// In cleanup mode the story range is replaced by docRange, so the same range is
			// searched whichever story is passed. Find is set up as a search with empty text for
			// the AllCaps attribute, and Selection.Find gets the same settings in selection mode.
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = false;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.MatchWildcards = false;
			rng.Find.Forward = true;
			rng.Find.Font.AllCaps = 1;
			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = false;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.MatchWildcards = false;
				WordApp.Selection.Find.Forward = true;
				WordApp.Selection.Find.Font.AllCaps = 1;
			}

			ChangeAllCapsToUppercaseTextSearchFunction(rng);
			while (rng.NextStoryRange != null)
			{
				ChangeAllCapsToUppercaseTextSearchFunction(rng);
			}
		}

		/// <summary>
		/// Each hit loses the AllCaps attribute and its text is replaced by the upper-case form of
		/// the same text, so the capitals are stored in the text rather than produced by
		/// formatting. The hit is counted and the search continues from its end until Find fails.
		/// </summary>
		public void ChangeAllCapsToUppercaseTextSearchFunction(Range rng)
		{
			bool bDocFind = true;
			while (bDocFind)
			{
				if (!selectionSearch)
				{
					if (rng.Find.Execute(findText: ""))
					{
						rng.Font.AllCaps = 0;
						rng.Text = rng.Text.ToUpper();
						++arrCountResults[iCleanupItem, 3];
						rng.Collapse(WdCollapseDirection.wdCollapseEnd);
					}
					else
						bDocFind = false;
				}
				else
				{
					// In selection mode the selection is set to the range, searched, and the hit
					// copied back into rng before editing.
					WordApp.Selection.SetRange(rng.Start, rng.End);
					if (WordApp.Selection.Find.Execute(findText: ""))
					{
						rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
						rng.Font.AllCaps = 0;
						rng.Text = rng.Text.ToUpper();
						++arrCountResults[iCleanupItem, 3];
						rng.SetRange(rng.End, rng.End);
					}
					else
						bDocFind = false;
				}
			}
		}

		//ChangeAutomaticListNumberingToText
		public void ChangeAutomaticListNumberingToText()
		{
			// Same conversion and revision-based counting as RemoveAutoNumbering, over the whole
			// document.
			int iRevNum;
			iRevNum = 0;
			iRevNum = docTesting.Revisions.Count;
			docTesting.ConvertNumbersToText(Type.Missing);
			if (docTesting.Revisions.Count > iRevNum)
			{
				arrCountResults[iCleanupItem, 3] +=
					(docTesting.Revisions.Count - iRevNum);
			}
		}

		//AcceptTrackedRevisions
		public void AcceptTrackedRevisions()
		{
			// Stores the number of revisions, then accepts them all; with no revisions nothing is
			// stored or accepted.
			if (!(docTesting.Revisions.Count < 1))
			{
				arrCountResults[iCleanupItem, 3] = docTesting.Revisions.Count;
				docTesting.AcceptAllRevisions();
			}
		}

		//ReplaceUnderliningToItalicsLoop
		public void ReplaceUnderliningToItalicsLoop(Range rng)
		{
			// Same setup as the caps loop but searching for single underline; each non-empty hit
			// loses its underline, becomes italic and is counted, and the loop ends at the first
			// failed or empty hit.
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = false;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.MatchWildcards = false;
			rng.Find.Forward = true;
			rng.Find.Font.Underline = WdUnderline.wdUnderlineSingle;

			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = false;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.MatchWildcards = false;
				WordApp.Selection.Find.Forward = true;
				WordApp.Selection.Find.Font.Underline = WdUnderline.wdUnderlineSingle;
			}

			bool bDocFind = true;
			while (bDocFind)
			{
				if (selectionSearch)
				{
					WordApp.Selection.SetRange(rng.Start, rng.End);
					if (WordApp.Selection.Find.Execute(findText: "") && (rng.End - rng.Start) > 0)
					{
						rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
						rng.Font.Underline = WdUnderline.wdUnderlineNone;
						rng.Font.Italic = 1;
						++arrCountResults[iCleanupItem, 3];
						rng.SetRange(rng.End, rng.End);
					}
					else
					{
						bDocFind = false;
					}
				}
				else
				{
					if (rng.Find.Execute(findText: "") && (rng.End - rng.Start) > 0)
					{
						rng.Font.Underline = WdUnderline.wdUnderlineNone;
						rng.Font.Italic = 1;
						++arrCountResults[iCleanupItem, 3];
						rng.SetRange(rng.End, rng.End);
					}
					else
					{
						bDocFind = false;
					}
				}
			}
		}

		//RemoveHighlightingLoop
		public void RemoveHighlightingLoop(Range rng)
		{
			// Find looks for any highlight, and each hit is compared with the colour index read
			// from oStyle.Settings[iCleanupItem, 1].
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = false;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.MatchWildcards = false;
			rng.Find.Forward = true;
			rng.Find.Highlight = 1;
			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = false;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.MatchWildcards = false;
				WordApp.Selection.Find.Forward = true;
				WordApp.Selection.Find.Highlight = 1;
			}

			bool findFlag = true;
			while (findFlag)
			{
				if (!selectionSearch)
				{
					if (rng.Find.Execute(findText: ""))
					{
						// A setting of 17 clears the highlight whatever its colour; otherwise only
						// a hit whose colour equals the setting is cleared. A hit whose
						// HighlightColorIndex reads as 9999999 is checked character by character,
						// clearing only characters of the setting's colour. Each hit is counted at
						// most once.
						int fontColorInt = Convert.ToInt32(oStyle.Settings[iCleanupItem, 1]);
						if (fontColorInt == (int)rng.HighlightColorIndex || fontColorInt == 17)
						{
							rng.HighlightColorIndex = WdColorIndex.wdNoHighlight;
							++arrCountResults[iCleanupItem, 3];
							rng.SetRange(rng.End, rng.End);
						}
						else if ((int)rng.HighlightColorIndex == 9999999)
						{
							bool bHighlightFound = false;
							for (int i4 = 1; i4 <= rng.Characters.Count; i4++)
							{
								if ((int)rng.Characters[i4].HighlightColorIndex == fontColorInt)
								{
									rng.Characters[i4].HighlightColorIndex = WdColorIndex.wdNoHighlight;
									bHighlightFound = true;
								}
							}

							if (bHighlightFound)
							{
								++arrCountResults[iCleanupItem, 3];
							}

							rng.SetRange(rng.End, rng.End);
						}
						else
							rng.SetRange(rng.End, rng.End);
					}
					else
						findFlag = false;
				}
				else
				{
					WordApp.Selection.SetRange(rng.Start, rng.End);
					if (WordApp.Selection.Find.Execute(findText: ""))
					{
						rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);

						if (rng.Start < WordApp.Selection.Start)
						{
							break;
						}

						rng.End = WordApp.Selection.End;
						// A hit that is only a paragraph mark has its highlight cleared without
						// being counted, and the range collapses to its start.
						if (rng.Text != "\r")
						{
							int fontColorInt = Convert.ToInt32(oStyle.Settings[iCleanupItem, 1]);
							if (fontColorInt == (int)rng.HighlightColorIndex || fontColorInt == 17)
							{
								rng.HighlightColorIndex = WdColorIndex.wdNoHighlight;
								++arrCountResults[iCleanupItem, 3];
							}
							else if ((int)rng.HighlightColorIndex == 9999999)
							{
								bool bHighlightFound = false;
								for (int k = 1; k <= rng.Characters.Count; k++)
								{
									if ((int)rng.Characters[k].HighlightColorIndex == fontColorInt)
									{
										rng.Characters[k].HighlightColorIndex = WdColorIndex.wdNoHighlight;
										bHighlightFound = true;
									}
								}

								if (bHighlightFound)
								{
									++arrCountResults[iCleanupItem, 3];
								}
							}

							rng.SetRange(rng.End, rng.End);
						}
						else
						{
							rng.HighlightColorIndex = WdColorIndex.wdNoHighlight;
							rng.SetRange(rng.Start, rng.Start);
						}
					}
					else
						findFlag = false;
				}
			}
		}

		//RemoveMultipleSpacesLoop
		public void RemoveMultipleSpacesLoop(ref int iLocations, Range rng)
		{
			// Leaves one space where a run of two or more spaces was. Pass 0 searches the wildcard
			// "[ ]{2,}" with the current list separator; pass 1, run only in selection mode,
			// searches two plain spaces and extends over the spaces that follow. If the selection
			// refuses wildcard mode, only pass 1 runs.
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			bool canSetSelectionMatchWildcards = false;
			int iStartHere = 0;
			int iCount = selectionSearch ? 2 : 1;
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = false;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Forward = true;
			rng.Find.MatchWildcards = true;
			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = false;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Replacement.Text = "";
				WordApp.Selection.Find.Forward = true;
				try
				{
					WordApp.Selection.Find.MatchWildcards = true;
					canSetSelectionMatchWildcards = true;
				}
				catch (COMException)
				{
					iStartHere = 1;
				}
			}

			bool bFind = true;
			// The end is read once, before any deletion, and each pass restarts from position 0 to
			// that end.
			int iRngEnd = docTesting.Content.End;
			string str2 = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			string strSearchPattern = string.Empty;
			bool trackChanges = false;
			// Revisions are hidden while searching, and ShowRevisions is set back to its earlier
			// value at the end.
			if (docTesting.ShowRevisions)
			{
				docTesting.ShowRevisions = false;
				trackChanges = true;
			}

			try
			{
				bool bError = false;
				for (int x = iStartHere; x < iCount; x++)
				{
					rng.SetRange(0, iRngEnd);
					bFind = true;
					int iLastPosition = rng.Start;
					while (bFind)
					{
						try
						{
							int iFoundPosition;
							if (x == 0)
							{
								if (canSetSelectionMatchWildcards)
									WordApp.Selection.Find.MatchWildcards = true;
								rng.Find.MatchWildcards = true;

								strSearchPattern = "[ ]{2" + str2 + "}";
								iFoundPosition = SearchAndValidate(rng, strSearchPattern);
							}
							else
							{
								if (canSetSelectionMatchWildcards)
									WordApp.Selection.Find.MatchWildcards = false;
								rng.Find.MatchWildcards = false;

								strSearchPattern = "  ";
								iFoundPosition = SearchAndValidate(rng, strSearchPattern);

								if (!selectionSearch)
								{
									rng.MoveEndWhile(" ");
								}
								else
								{
									WordApp.Selection.MoveEndWhile(" ");
								}
							}

							// A hit at the same start as the previous one ends the pass, so the
							// loop cannot repeat on one place.
							if (iFoundPosition >= 0 && iLastPosition != iFoundPosition)
							{
								iLastPosition = rng.Start;
								if (
									rng != null &&
									TorvoTor.Utilities.StringExtensions
									.IsNotEmpty(rng.Text) &&
									rng.Text.Length >= 2
								)
								{

									// When the character before the run is code 13 the run is left
									// alone, so spaces at the start of a paragraph are kept.
									bool isAFullStopOrBreak = false;
									if (rng.Start > 1)
									{
										rng.MoveStart(WdUnits.wdCharacter, -1);
										if (
											Convert.ToInt32(
												Convert.ToChar(rng.Text.Substring(0, 1))
											) == 13
										)
										{
											isAFullStopOrBreak = true;
										}

										rng.MoveStart(WdUnits.wdCharacter, 1);
									}

									// Moving the start one character right keeps the first space;
									// the rest is deleted if it is whitespace only. Example: four
									// spaces at 10–14 become the range 11–14, whose three spaces
									// are deleted, leaving one at 10.
									if (!selectionSearch)
										rng.MoveStart(WdUnits.wdCharacter, 1);
									else
									{
										WordApp.Selection.MoveStart(WdUnits.wdCharacter, 1);
										rng.SetRange(
											WordApp.Selection.Start,
											WordApp.Selection.End
										);
									}
									if (
										TorvoTor.Utilities.StringExtensions
											.IsNotEmpty(rng.Text) &&
										rng.Text.Trim().IsEmpty() &&
										rng.Start != iLastPosition &&
										!isAFullStopOrBreak
									)
									{
										try
										{
											rng.Text = "";
											iLocations = iLocations + 1;
										}
										catch (COMException)
										{
											rng.Collapse(WdCollapseDirection.wdCollapseEnd);
											iFoundPosition = rng.End;
										}
									}

									// Searching resumes one position past the kept space, or from
									// the range end after a failed deletion.
									++iFoundPosition;
								}
								else
								{
									rng.Collapse(WdCollapseDirection.wdCollapseEnd);
									iFoundPosition = rng.End;
								}

								rng.SetRange(iFoundPosition, iFoundPosition);
							}
							else
								bFind = false;
						}
						catch (COMException exception)
						{
							// The first COMException is tolerated: the separator in the count
							// swaps between "," and ";" and the search is retried, so "[ ]{2,}"
							// becomes "[ ]{2;}". A second COMException in the call logs the
							// pattern and range, sets HitError and ends the current pass.
							if (!bError)
							{
								bError = true;
							}
							else
							{
								logger.LogDebug("Pattern: " + strSearchPattern + "\r\n");
								logger.LogDebug("RangeStart: " + rng.Start + "\r\n");
								logger.LogDebug("RangeEnd: " + rng.End + "\r\n");
								logger.LogDebug("End of Para Search\r\n");
								logger.LogDebug(exception);
								HitError = true;
								PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
								break;
							}

							if (str2 == ",")
								str2 = ";";
							else if (str2 == ";")
								str2 = ",";
						}
					}
				}
			}
			catch (Exception exception)
			{
				// Any other exception ends all passes and is logged with HitError set; errors
				// while logging are ignored. The range and ShowRevisions are restored afterwards
				// in both cases.
				try
				{
					if (rng != null)
					{
						logger.LogDebug("Pattern: " + strSearchPattern + "\r\n");
						logger.LogDebug("RangeStart: " + rng.Start + "\r\n");
						logger.LogDebug("RangeEnd: " + rng.End + "\r\n");
						logger.LogDebug("End of Para Search\r\n");
						logger.LogDebug(exception);
						HitError = true;
						PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
					}
				}
				catch
				{
					//do nothing
				}
			}

			rng.SetRange(0, iRngEnd);
			docTesting.ShowRevisions = trackChanges;
		}

		/// <summary>
		/// Deletes the space in each hit of the plain search " \r", skipping ranges that hold
		/// comments, and counts each deletion in iLocations. Returns true when a second
		/// COMException or any other exception was logged; strComma is used only in the logged
		/// pattern text.
		/// </summary>
		private bool RemoveSpacesAtEndOfParagraphs(Range rng, bool canSetSelectionMatchWildcards, string strComma,
			ref int iLocations)
		{
			bool bError = false;
			try
			{
				bool bFind = true;
				bool bFoundError = false;
				int iLastPosition = 0;
				while (bFind)
				{
					try
					{
						if (canSetSelectionMatchWildcards)
						{
							WordApp.Selection.Find.MatchWildcards = false;
						}

						rng.Find.MatchWildcards = false;
						string strSearchPattern = " \r";
						int _RngEnd = SearchAndValidate(rng, strSearchPattern);
						if (_RngEnd >= 0)
						{
							// A hit before the last position means the search has moved back
							// toward the start, so the loop ends.
							if (iLastPosition != 0 && _RngEnd < iLastPosition) break;
							if (!string.IsNullOrEmpty(rng.Text))
							{
								if (!selectionSearch)
								{
									// Dropping the last character removes the paragraph mark,
									// leaving only the space.
									rng.MoveEnd(WdUnits.wdCharacter, -1);
								}
								else
								{
									WordApp.Selection.MoveEnd(WdUnits.wdCharacter, -1);
									rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
								}

								try
								{
									if (!string.IsNullOrEmpty(rng.Text) && string.IsNullOrEmpty(rng.Text.Trim()))
									{
										if (rng.Comments.Count == 0)
										{
											iLocations = iLocations + 1;
											rng.Text = "";
										}
									}
								}
								catch (COMException)
								{
									_RngEnd = rng.End;
								}

								++_RngEnd;
							}

							iLastPosition = _RngEnd;
							rng.SetRange(_RngEnd, _RngEnd);
						}
						else
							bFind = false;
					}
					catch (COMException exception)
					{
						if (!bFoundError)
						{
							bFoundError = true;
						}
						else
						{
							logger.LogDebug("Pattern: [ ]{1" + strComma + "}\r\n");
							logger.LogDebug("RangeStart: " + rng.Start + "\r\n");
							logger.LogDebug("RangeEnd: " + rng.End + "\r\n");
							logger.LogDebug("End of Para Search\r\n");
							logger.LogDebug(exception);
							bError = true;
							PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
							break;
						}

						if (strComma == ",")
						{
							strComma = ";";
						}
						else if (strComma == ";")
						{
							strComma = ",";
						}
					}
				}
			}
			catch (Exception exception)
			{
				try
				{
					if (rng != null)
					{
						logger.LogDebug("Pattern: [ ]{1" + strComma + "}\r\n");
						logger.LogDebug("RangeStart: " + rng.Start + "\r\n");
						logger.LogDebug("RangeEnd: " + rng.End + "\r\n");
						logger.LogDebug("End of Para Search\r\n");
						logger.LogDebug(exception);
						bError = true;
						PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
					}
				}
				catch
				{
					//do nothing
				}
			}

			return bError;
		}

		/// <summary>
		/// Repeats the search while the hit lies in content-control placeholder text, after
		/// Validate moves the range out of it; it stops after 101 further searches and returns the
		/// start of the last hit, or -1.
		/// </summary>
		private int SearchAndValidate(Range rng, string searchPattern)
		{
			int _RngEnd = Search(rng, searchPattern);

			int i = 0;
			while (!Validate(rng))
			{
				_RngEnd = Search(rng, searchPattern);

				if (i >= 100)
				{
					break;
				}
				i++;
			}

			return _RngEnd;
		}

		/// <summary>
		/// Returns false, after moving the range out, when the range is inside placeholder text.
		/// </summary>
		private bool Validate(Range rng)
		{
			if (SearchRangeHelper.InContentControlPlaceholder(rng))
			{
				SearchRangeHelper.JumpOutOfContentControlPlaceholderText(rng);
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the start of the next match or -1. In selection mode the selection starts
		/// collapsed at rng.Start and a hit is copied into rng, so callers read the result from rng
		/// in both modes.
		/// </summary>
		private int Search(Range rng, string searchPattern)
		{
			if (!selectionSearch)
			{
				if (
					rng.Find.Execute(findText: searchPattern)
				)
				{
					return rng.Start;
				}
			}
			else
			{
				WordApp.Selection.SetRange(rng.Start, rng.Start);
				if (
					WordApp.Selection.Find.Execute(findText: searchPattern)
				)
				{
					rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
					return rng.Start;
				}
			}

			return -1;
		}

		//RemoveSpaceBeforePunctuationLoop
		public void RemoveSpaceBeforePunctuationLoop(ref int iLocations, Range rng)
		{
			// iLocations starts from 0 on each call, so it holds only this call's removals.
			iLocations = 0;
			int starterter = 0;
			int numtogo = 1;
			// Outside selection mode one pass runs, with the wildcard "[ ]{1,}[.,;\!\?]" for
			// spaces before any of . , ; ! ?. In selection mode passes 0 to 9 run; pass 0 uses the
			// wildcard and pass 1 searches one plain space plus the mark chosen by j. If the
			// selection refuses wildcard mode, passes start at 1.
			if (selectionSearch) numtogo = 10;
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = false;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Forward = true;
			rng.Find.MatchWildcards = true;
			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = false;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Replacement.Text = "";
				WordApp.Selection.Find.Forward = true;
				try
				{
					WordApp.Selection.Find.MatchWildcards = true;
				}
				catch (COMException)
				{
					starterter = 1;
					numtogo = 10;
				}
			}

			bool bFind = true;
			int iRngEnd = docTesting.Content.End;

			bool bError = false;
			string strListComma = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			string strSearchPattern = string.Empty;
			bool trackChanges = false;
			if (docTesting.ShowRevisions)
			{
				docTesting.ShowRevisions = false;
				trackChanges = true;
			}

			try
			{
				for (int z = starterter; z < numtogo; z++)
				{
					for (int j = 0; j < 5; j++)
					{
						rng.SetRange(0, iRngEnd);
						string strListComma2 = string.Empty;
						switch (j)
						{
							case 0:
								strListComma2 = ".";
								break;
							case 1:
								strListComma2 = ",";
								break;
							case 2:
								strListComma2 = ";";
								break;
							case 3:
								strListComma2 = "!";
								break;
							case 4:
								strListComma2 = "?";
								break;
						}


						bFind = true;
						while (bFind)
						{
							try
							{
								if (z == 0)
								{
									// In pass 0 the wildcard covers all five marks at once, so
									// only j = 0 runs.
									if (j > 0)
										break;
								}

								int countAdded = 0;
								if (!selectionSearch)
								{
									if (
										rng.Find.Execute(findText: "[ ]{1" + strListComma + "}[.,;\\!\\?]")
									)
									{
										countAdded = rng.End;
									}
								}
								else
								{
									WordApp.Selection.SetRange(rng.Start, rng.Start);
									switch (z)
									{
										case 0:
											WordApp.Selection.Find.MatchWildcards = true;
											strSearchPattern = "[ ]{1" + strListComma + "}[.,;\\!\\?]";

											break;
										case 1:
											WordApp.Selection.Find.MatchWildcards = false;
											strSearchPattern = " " + strListComma2;

											break;
										case 7:
											strSearchPattern = "  " + strListComma2;

											break;
										case 8:
											strSearchPattern = " " + strListComma2;

											break;
										default:
											strSearchPattern = " " + strSearchPattern;

											break;
									}

									if (
										WordApp.Selection.Find.Execute(findText: strSearchPattern)
									)
									{
										rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
										countAdded = rng.End;
									}

									// In selection pass 0, a hit followed by an English letter
									// gets countAdded 0, which ends the loop for that pass.
									if (countAdded > 0 && z == 0)
									{
										rng.MoveEnd(WdUnits.wdCharacter, 1);
										if (rng.Text.Last().IsEnglishLetter())
											countAdded = 0;
										rng.MoveEnd(WdUnits.wdCharacter, -1);
									}
								}

								if (countAdded > 0)
								{
									// Dropping the final character leaves only the spaces to
									// delete. Example: "word  ," gives a hit over the two spaces
									// and the comma; after the trim the spaces go, leaving
									// "word,".
									if (!string.IsNullOrEmpty(rng.Text))
									{
										if (!selectionSearch)
											rng.MoveEnd(WdUnits.wdCharacter, -1);
										else
										{
											WordApp.Selection.MoveEnd(WdUnits.wdCharacter, -1);
											rng.SetRange(
												WordApp.Selection.Start,
												WordApp.Selection.End
											);
										}

										try
										{
											if (rng != null)
											{
												if (rng.Text != null)
												{
													if (string.IsNullOrEmpty(rng.Text.Trim()))
													{
														rng.Text = "";
														iLocations = iLocations + 1;
													}
												}
											}
										}
										catch (COMException)
										{
										}
									}

									// Searching continues from the old hit end held in countAdded,
									// unless the range lies in placeholder text, in which case it
									// is moved out of it instead.
									if (SearchRangeHelper.InContentControlPlaceholder(rng))
									{
										SearchRangeHelper.JumpOutOfContentControlPlaceholderText(rng);
									}
									else
									{
										rng.SetRange(countAdded, countAdded);
									}
								}
								else
									bFind = false;
							}
							catch (COMException exception)
							{
								// Same handling as the multiple-space loop: the first COMException
								// swaps the list separator and retries, and a second one is
								// logged, sets HitError and ends the search for the current mark.
								if (!bError)
									bError = true;
								else
								{
									logger.LogDebug(
										"Pattern: [ ]{1" + strListComma + "}[.,;\\!\\?]\r\n");
									logger.LogDebug($"RangeStart: {rng.Start}\r\n");
									logger.LogDebug($"RangeEnd: {rng.End}\r\n");
									logger.LogDebug("End of Para Search\r\n");
									logger.LogDebug(exception);
									HitError = true;
									PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
									break;
								}

								if (strListComma == ",")
									strListComma = ";";
								else if (strListComma == ";")
									strListComma = ",";
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				try
				{
					if (rng != null)
					{
						logger.LogDebug("Pattern: [ ]{1" + strListComma + "}[.,;\\!\\?]\r\n");
						logger.LogDebug($"RangeStart: {rng.Start}\r\n");
						logger.LogDebug($"RangeEnd: {rng.End}\r\n");
						logger.LogDebug("End of Para Search\r\n");
						logger.LogDebug(exception);
						HitError = true;
						PerfectIt.Helpers.LogHelper.WriteLog(logger, null);
					}
				}
				catch
				{
					//do nothing
				}
			}

			docTesting.ShowRevisions = trackChanges;
		}

		//RemoveHiddenText
		public void RemoveHiddenText(Range rng)
		{
			// Find.Format is on with Font.Hidden set and empty text, so each hidden run found in
			// the range is deleted and counted once in column 3.
			if (FunctionChooser == CheckTypes.Cleanup) rng.SetRange(docRange.Start, docRange.End);
			rng.Find.MatchAlefHamza = false;
			rng.Find.MatchCase = false;
			rng.Find.MatchWholeWord = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.Format = true;
			rng.Find.MatchKashida = false;
			rng.Find.MatchDiacritics = false;
			rng.Find.MatchControl = false;
			rng.Find.MatchSoundsLike = false;
			rng.Find.MatchAllWordForms = false;
			rng.Find.MatchWildcards = false;
			rng.Find.Forward = true;
			rng.Find.Font.Hidden = 1;
			if (selectionSearch)
			{
				WordApp.Selection.Find.ClearFormatting();
				WordApp.Selection.Find.MatchAlefHamza = false;
				WordApp.Selection.Find.MatchCase = false;
				WordApp.Selection.Find.MatchWholeWord = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.Format = true;
				WordApp.Selection.Find.MatchKashida = false;
				WordApp.Selection.Find.MatchDiacritics = false;
				WordApp.Selection.Find.MatchControl = false;
				WordApp.Selection.Find.MatchSoundsLike = false;
				WordApp.Selection.Find.MatchAllWordForms = false;
				WordApp.Selection.Find.MatchWildcards = false;
				WordApp.Selection.Find.Forward = true;
				WordApp.Selection.Find.Font.Hidden = 1;
				WordApp.Selection.Find.Text = "";
			}

			bool bDocFind = true;
			while (bDocFind)
			{
				if (!selectionSearch)
				{
					if (
						rng.Find.Execute(findText: "")
					)
					{
						rng.Text = "";
						++arrCountResults[iCleanupItem, 3];
						rng.SetRange(rng.End, rng.End);
					}
					else
						bDocFind = false;
				}
				else
				{
					WordApp.Selection.SetRange(rng.Start, rng.End);
					if (
						WordApp.Selection.Find.Execute(findText: "")
					)
					{
						rng.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
						rng.Text = "";
						++arrCountResults[iCleanupItem, 3];
						rng.SetRange(rng.End, rng.End);
					}
					else
						bDocFind = false;
				}
			}
		}
	}
}
