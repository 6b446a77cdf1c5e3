/*
 * Finds which configured italic or superscript terms occur in the input text and gathers them for
 * later steps. GetInitialList builds StyleData.Settings from the pipe-separated style setting when
 * no FindReplace table exists yet, then rebuilds StyleData.FindReplace from Settings. From those
 * terms it builds one case-insensitive alternation regex, runs it over InputText and records each
 * matched term, with its count and preference, in two arrays returned by ref. The returned string
 * is a regex alternation of only the terms actually found. WrapOldResult carries fix codes over
 * from an older result row into a new Issue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.Utilities.Regex;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
	/// <summary>
	/// Shared logic for italics and superscript runs: the CheckType given to the constructor
	/// chooses which style string is read, how each term's preference is set and whether a term
	/// ending in a digit gets a word boundary.
	/// </summary>
	public class ItalicsBase : PerfectItTest
	{
        public ItalicsBase(CheckType checkType) : base(checkType)
        {
        }				

		/// <summary>
		/// arrString receives one row per found term: column 0 is the term as it will be matched,
		/// and columns 1, 2 and 5 are carried from the settings. arrInt receives column 0 as the
		/// occurrence count, column 2 as a flag and column 3 as the preference value. Both become
		/// null when the pattern is built but matches nothing.
		/// </summary>
		public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, int intTestType = 1)
		{
                string strFinalList = string.Empty;
				// Bespoke settings force the per-term lookup into FindReplace further down, as a
				// superscript run also does.
				bool boolForceSuper = StyleData.BespokeExists;
				bool boolBitsAdded = false;

				// boolBitsAdded records that this call built Settings itself, so FindReplace is
				// dropped again before returning.
				if (StyleData.FindReplace == null)
				{
					boolBitsAdded = true;

					string strSettings = string.Empty;

					if (CheckType == CheckTypes.Italics)
					{
						strSettings = StyleData.Italics;
					}
					else if (CheckType == CheckTypes.Superscript)
					{
						boolForceSuper = true;
						strSettings = StyleData.Superscripts;
					}

					// Each '|'-separated term becomes one Settings row, with the term in column 0
					// and its preference in column 1. Columns 2 and 3 stay null.
					string[] arrSettings = strSettings.Split(new[] { '|' });
					StyleData.Settings = new string[arrSettings.Length, 4];

					for (var i = 0; i <= arrSettings.GetUpperBound(0); i++)
					{
						StyleData.Settings[i, 0] = arrSettings[i];

						if (CheckType == CheckTypes.Italics)
						{
							StyleData.Settings[i, 1] = StyleData.Italic;
						}
						else if (CheckType == CheckTypes.Superscript)
						{
							// A term containing StyleData.Superscript, or one already all
							// lowercase, gets the superscript preference. A term with any
							// uppercase letter and no such marker is treated as subscript; for
							// example, with no marker, "th" is superscript and "H2O" is subscript.
							if (StyleData.Settings.ElementAtOrDefault(i, 0).IndexOf(StyleData.Superscript) > -1)
							{
								StyleData.Settings[i, 1] = Convert.ToString((int)SuperscriptPreferenceTypes.Superscript);
							}
							else if ((StyleData.Settings[i, 0]).ToLower() == StyleData.Settings.ElementAtOrDefault(i, 0))
							{
								StyleData.Settings[i, 1] = Convert.ToString((int)SuperscriptPreferenceTypes.Superscript);
							}
							else
							{
								StyleData.Settings[i, 1] = Convert.ToString((int)SuperscriptPreferenceTypes.Subscript);
							}
						}
					}
				}

				// FindReplace is rebuilt on every call, with one row per Settings row and eight
				// columns; only columns 0, 2, 4 and 7 are filled here.
				StyleData.FindReplace = new string[StyleData.Settings.GetLength(0), 4 + 4]; // 8

				for (var i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
				{					
					// Rows with an empty term, or whose preference equals StyleData.NoOption, are
					// left null. They produce empty pieces below, which add no pattern and are
					// skipped when matching.
					if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 0)) && (StyleData.Settings.ElementAtOrDefault(i, 1) != StyleData.NoOption))
					{
						StyleData.FindReplace[i, 0] = StyleData.Settings.ElementAtOrDefault(i, 0);
						StyleData.FindReplace[i, 2] = StyleData.Settings.ElementAtOrDefault(i, 2);
						StyleData.FindReplace[i, 4] = StyleData.Settings.ElementAtOrDefault(i, 1);

						if (StyleData.FindReplace.GetUpperBound(1) >= 7)
						{
							StyleData.FindReplace[i, 7] = StyleData.Settings.ElementAtOrDefault(i, 6);
						}
					}
				}
				
				// Each FindReplace row contributes its term twice, joined by the two delimiters.
				// The loop below reads the split pieces in groups of four (k = i % 4) and opens a
				// new entry j at every k == 0.
				string strTest = string.Empty;

				for (var i = 0; i <= StyleData.FindReplace.GetUpperBound(0); i++)
				{
					strTest = strTest + StyleData.FindReplace.ElementAtOrDefault(i, 0) + StyleData.Delimiter2 + StyleData.FindReplace.ElementAtOrDefault(i, 0) + StyleData.Delimiter1;
				}

				strTest = strTest.RemoveLastDelimiter('¦');

				string[] arrStyleData = strTest.Split(new[] { '¦' });
				// In arrFinal, columns 0 to 3 hold an entry's four pieces. Columns 3 to 5 and 8
				// are then filled from a matching FindReplace row. arrStyleDataPrelim holds each
				// entry's regex form, and arrRegexDoneExceptions holds an accent-free or
				// space-free alternative used when matching.
				string[,] arrFinal = new string[(arrStyleData.Length / 3) + 1, 9];
				string[] arrRegexDoneExceptions = new string[(arrStyleData.Length / 3) + 1];
				string[] arrStyleDataPrelim = new string[arrFinal.Length];
				string[,] arrTests = new string[arrFinal.Length, 6];
				int[,] arrFinalInt = new int[arrFinal.Length, 2 + 4 + 1];

				int extraToRemove = 0;

				// A trailing empty piece is left out of the loop, so it neither opens nor fills an
				// entry.
				if (string.IsNullOrEmpty(arrStyleData[arrStyleData.Length - 1]))
				{
					extraToRemove = 1;
				}

				int j = 0;
				int k = 0;

				for (var i = 0; i < arrStyleData.Length - extraToRemove; i++)
				{
					k = i % 4;
					
					if (k == 0)
					{
						if (i > 0)
						{
							// An entry whose first piece repeats that of the previous group gets
							// no pattern, so consecutive duplicates add only one alternative. j
							// still advances, which keeps entry numbers aligned with arrFinal
							// rows.
							if (i != 3 && arrStyleData[i - 4] != arrStyleData[i])
							{
								arrStyleDataPrelim[j] = arrStyleData[i];
							}
						}
						else
						{
							arrStyleDataPrelim[j] = arrStyleData[i];
						}

						if (!string.IsNullOrEmpty(arrStyleDataPrelim[j]))
						{
							// The term is escaped and its straight quotes are turned into
							// RegexGenerator.PlaceholderAccent. Left single quotes are turned only
							// when no straight quote is present, and a term already holding the
							// placeholder is left alone.
							arrStyleDataPrelim[j] = arrStyleDataPrelim[j].MakeSafeForRegex(false);

							if (arrStyleDataPrelim[j].IndexOf(RegexGenerator.PlaceholderAccent) == -1)
							{
								if (arrStyleDataPrelim[j].IndexOf(StyleData.SingleQuote) > -1)
								{
									arrStyleDataPrelim[j] = arrStyleDataPrelim[j].Replace(StyleData.SingleQuote, RegexGenerator.PlaceholderAccent);
								}
								else if (arrStyleDataPrelim[j].IndexOf(StyleData.SingleLeft) > -1)
								{
									arrStyleDataPrelim[j] = arrStyleDataPrelim[j].Replace(StyleData.SingleLeft, RegexGenerator.PlaceholderAccent);
								}
							}

							// Accent and double-space handling work on the term with
							// StyleData.DoubleSpace removed. An accented term outside the
							// exception list is rewritten by CombineAccentsForRegex. Its
							// accent-free form, prefixed with RegexChange, is kept in
							// arrRegexDoneExceptions[j] so a match on the plain spelling can still
							// be tied to entry j.
							string strWithoutDoublespace = arrStyleDataPrelim[j].Replace(StyleData.DoubleSpace, string.Empty);
														
							Lst<string> lstDiacritcalLettersExceptions = List(StyleData.NonDiacriticalLettersAccentedText,
								new[] { StyleData.NonDiacriticalLettersAccentedRegexText, StyleData.NonDiacriticalLettersAccentedTextLowerCase, StyleData.NonDiacriticalLettersAccentedRegexTextLowerCase });
							
							if (AccentsHelpers.ContainsAccents(strWithoutDoublespace) && !lstDiacritcalLettersExceptions.Contains(strWithoutDoublespace))
							{
								strWithoutDoublespace = AccentsHelpers.RemoveAccents(strWithoutDoublespace);
								arrStyleDataPrelim[j] = TextAdjuster.CombineAccentsForRegex(arrStyleDataPrelim[j], strWithoutDoublespace);
								arrRegexDoneExceptions[j] = StyleData.RegexChange + strWithoutDoublespace;
							}

							Lst<string> lstExceptions = List(StyleData.SeelemansRegex);
														
							// DoubleSpace becomes DoubleSpaceForce in the pattern unless the term
							// is StyleData.SeelemansRegex. The space-free form is stored as the
							// alternative only if the accent step stored none.
							if (arrStyleDataPrelim[j].IndexOf(StyleData.DoubleSpace) > -1 && !lstExceptions.Contains(arrStyleDataPrelim[j]))
							{
								arrStyleDataPrelim[j] = arrStyleDataPrelim[j].Replace(StyleData.DoubleSpace, StyleData.DoubleSpaceForce);

								if (string.IsNullOrEmpty(arrRegexDoneExceptions[j]))
								{
									arrRegexDoneExceptions[j] = StyleData.RegexChange + strWithoutDoublespace;
								}
							}
													
							char strTestChar = arrStyleDataPrelim[j].Last();

							if (strTestChar.IsEnglishLetter())
							{
								// word must end in letter but regex must end in space to stop partial bits being italicised
								arrStyleDataPrelim[j] = arrStyleDataPrelim[j] + MatchesMaths.WordBoundaryEnd;
							}
							else if ((CheckType == CheckTypes.Superscript) && strTestChar.IsNumeric())
							{
								// word(s) must end in number but regex must end in space to stop partial bits being italicised
								arrStyleDataPrelim[j] = arrStyleDataPrelim[j] + MatchesMaths.WordBoundaryEnd;
							}
						}

						// handle foreign language settings						
						if (boolForceSuper && !string.IsNullOrEmpty(arrStyleDataPrelim[j]))
						{
							// To find the entry's FindReplace row, the regex changes are undone:
							// the word boundary is dropped, double spaces are forced and the
							// placeholder is turned back into a straight quote.
							string strForeignWord = arrStyleDataPrelim[j].Replace(MatchesMaths.WordBoundaryEnd, string.Empty);
							strForeignWord = strForeignWord.Replace(StyleData.DoubleSpace, StyleData.DoubleSpaceForce);
							string strApostrophe = RegexGenerator.PlaceholderAccent;
							
							bool boolTest = false;
							if (strForeignWord.IndexOf(strApostrophe) > -1)
							{
								strForeignWord = strForeignWord.Replace(strApostrophe, StyleData.SingleQuote);
								boolTest = true;
							}

							// Every row is checked without breaking, so when several rows qualify,
							// the last one's columns 2, 3, 4 and 7 end up in arrFinal columns 3,
							// 4, 5 and 8. A quote-free entry that has an alternative also
							// qualifies against the row with its own index.
							for (var s = 0; s <= StyleData.FindReplace.GetUpperBound(0); s++)
							{
								bool boolWordTest = false;
																
								if (strForeignWord == StyleData.FindReplace.ElementAtOrDefault(s, 0))
								{
									boolWordTest = true;
								}
								else if (boolTest)
								{
									if (strForeignWord.Replace('\'', '’') == StyleData.FindReplace.ElementAtOrDefault(s, 0))
									{
										boolWordTest = true;
									}
									else if ((!string.IsNullOrEmpty(arrRegexDoneExceptions[j]) && strForeignWord.IndexOf(arrRegexDoneExceptions[j].Replace(StyleData.SingleApostrophe, StyleData.SingleQuote)) > -1))
									{
										boolWordTest = true;
									}							
								}
								else if (strForeignWord == StyleData.Escape + StyleData.FindReplace.ElementAtOrDefault(s, 0))
								{
									boolWordTest = true;
								}
								else if (!string.IsNullOrEmpty(arrRegexDoneExceptions[j]) && (j == s))
								{
									boolWordTest = true;
								}

								if (boolWordTest)
								{
									arrFinal[j, 0 + 3] = StyleData.FindReplace.ElementAtOrDefault(s, 0 + 2);
									arrFinal[j, 1 + 3] = StyleData.FindReplace.ElementAtOrDefault(s, 1 + 2);
									arrFinal[j, 2 + 3] = StyleData.FindReplace.ElementAtOrDefault(s, 2 + 2);
									arrFinal[j, 8] = StyleData.FindReplace.ElementAtOrDefault(s, 7);
								}
							}
						}
						j++;
					}
					
					// Pieces go into the entry just opened (j - 1). Piece 3 is stored only when
					// non-empty. Piece 1 keeps its case only when column 4 holds a true boolean
					// string. Every other piece is lowercased so it compares with the lowercased
					// matches.
					if (k == 3)
					{
						if (!string.IsNullOrEmpty(arrStyleData[i]))
						{
							arrFinal[j - 1, k] = arrStyleData[i];
						}
					}
					// workout the rest
					else if ((k == 1) && !string.IsNullOrEmpty(arrFinal[j - 1, 4]))
					{
						if (Convert.ToBoolean(arrFinal[j - 1, 4]))
						{
							arrFinal[j - 1, k] = arrStyleData[i];
						}
						else
						{
							arrFinal[j - 1, k] = arrStyleData[i].ToLower();
						}
					}
					else
					{
						arrFinal[j - 1, k] = arrStyleData[i].ToLower();
					}
				}

				// The escaped terms are ordered by SortItRevOneD and merged by OptimizeRegex into
				// one alternation wrapped in StartMatchBrace and EndMatch.
				arrStyleDataPrelim = ArrayAdjuster.SortItRevOneD(arrStyleDataPrelim);
				string strMatch = string.Empty;
				string strCompare = StyleData.StartMatchBrace;

				strCompare += RegexGenerator.OptimizeRegex(arrStyleDataPrelim, 1, false, false).RemoveLastDelimiter('|');
				strCompare += StyleData.EndMatch;

				// A pattern of six characters or fewer counts as holding no terms. The ref outputs
				// then get the freshly allocated arrays, all null or zero, and the returned list
				// stays empty.
				if (strCompare.Length > 6)
				{
					MatchCollection matches = Regex.Matches(InputText, strCompare, RegexOptions.IgnoreCase);
					string strOrig = string.Empty;
					bool boolDone = false;
					int intArrToCountUp = 0;
					// This is integer arithmetic: a 50,000-character text with a 1,250-character
					// pattern gives 50 * 12 = 600, then 60 after dividing by ten. Each match then
					// reports one step.
					int numChunks = InputText.Length / 1000 * (strCompare.Length / 100);
					numChunks /= 10;
					UpdateProgress(0, numChunks, 50, 0);

					foreach (Match m in matches)	
					{
						UpdateProgress(1, 0, 0, 0);

						strOrig = m.Value.ToString();
						// Matches are lowercased and prefixed with RegexChange to compare with
						// column 2 and with the stored alternatives. boolNormal or boolLeft
						// records the quote kind found, with straight quotes taking priority.
						strMatch = StyleData.RegexChange + strOrig.ToLower();

						bool boolNormal = false;
						bool boolLeft = false;

						if (strMatch.IndexOf(StyleData.SingleQuote) > -1)
						{
							boolNormal = true;
						}
						else if(strMatch.IndexOf(StyleData.SingleLeft) > -1)
						{
							boolLeft = true;
						}							

						boolDone = false;
						
						for (var i = 0; i < arrFinal.GetLength(0) - 1; i++)
						{
							if (!string.IsNullOrEmpty(arrFinal[i, 0]))
							{
								bool boolTest = false;

								// A row matches exactly when column 2 equals the match. A match
								// with quotes is also accepted when the row's term, with its
								// apostrophe swapped to the match's quote kind, or its stored
								// alternative occurs inside the match. A match without quotes is
								// accepted only when it equals the alternative.
								if (strMatch == arrFinal[i, 0 + 2])
								{
									boolTest = true;
								}
								else if (boolNormal)
								{
									if (strMatch.IndexOf(arrFinal[i, 0 + 2].Replace('’', '\'')) > -1)
									{
										boolTest = true;
									}
									else if ((!string.IsNullOrEmpty(arrRegexDoneExceptions[i]) && strMatch.IndexOf(arrRegexDoneExceptions[i].Replace(StyleData.SingleApostrophe, StyleData.SingleQuote)) > -1))
									{
										boolTest = true;
									}
								}
								else if (boolLeft)
								{
									if (strMatch.IndexOf(arrFinal[i, 0 + 2].Replace('\'', '’')) > -1)
									{
										boolTest = true;
									}
									else if ((!string.IsNullOrEmpty(arrRegexDoneExceptions[i]) && strMatch.IndexOf(arrRegexDoneExceptions[i].Replace(StyleData.SingleApostrophe, StyleData.SingleLeft)) > -1))
									{
										boolTest = true;
									}
								}
								else if((!string.IsNullOrEmpty(arrRegexDoneExceptions[i]) && (strMatch == arrRegexDoneExceptions[i])))
								{
									boolTest = true;
								}

								if (boolTest)
								{
									// A loose match is recorded on row i only if no later row
									// matches exactly or differs only in apostrophe kind. If one
									// does, boolDone stays false and the outer loop moves on to
									// reach it; for example, if row 2's alternative matches but
									// row 5 equals the match, row 5 records it.
									if (strMatch != arrFinal[i, 0 + 2])
									{
										for (var n = i + 1; n < arrFinal.GetLength(0) - 1; n++)
										{
											if (!string.IsNullOrEmpty(arrFinal[n, 0]))
											{
												if (strMatch == arrFinal[n, 0 + 2])
												{
													boolDone = false;
													break;
												}
												else if (boolNormal)
												{
													if (strMatch == arrFinal[n, 0 + 2].Replace('’', '\''))
													{
														boolDone = false;
														break;
													}
												}
												else if (boolLeft)
												{
													if (strMatch == arrFinal[n, 0 + 2].Replace('\'', '’'))
													{
														boolDone = false;
														break;
													}
												}
											}
											
											if (n == arrFinal.GetLength(0) - 2)
											{
												boolDone = true; // done for italics and super for abbrevs
											}
										}
									}
									else
									{
										boolDone = true;
									}

									if (boolDone)
									{
										// The text's own form is kept when the match starts with
										// ZeroPlaceholder and is one character long or continues
										// with a quote. Otherwise italics store the match
										// lowercased. Superscripts, only while the row is still
										// empty, take the Settings spelling whose lowercase equals
										// the match, or the text as found.
										if (strOrig.Substring(0, 1) == StyleData.ZeroPlaceholder)
										{
											if (strOrig.Length == 1)
											{
												arrTests[i, 0] = strOrig;
											}
											else if ((strOrig.Substring(1, 1) == StyleData.SingleQuote) || (strOrig.Substring(1, 1) == StyleData.SingleLeft))
											{
												arrTests[i, 0] = strOrig;
											}
											else if (CheckType == CheckTypes.Italics)
											{
												arrTests[i, 0] = strOrig.ToLower();
											}
											else if ((CheckType == CheckTypes.Superscript) && string.IsNullOrEmpty(arrTests[i, 0]))
											{
												bool boolFound = false;
												string strToMatch = strOrig.ToLower();

												for (var s = 0; s <= StyleData.Settings.GetUpperBound(0); s++)
												{
													if (StyleData.Settings.ElementAtOrDefault(s, 0).ToLower() == strToMatch)
													{
														arrTests[i, 0] = StyleData.Settings.ElementAtOrDefault(s, 0);
														boolFound = true;
														break;
													}
												}

												if (!boolFound)
												{
													arrTests[i, 0] = strOrig;
												}
											}
										}
										else if (CheckType == CheckTypes.Italics)
										{
											arrTests[i, 0] = strOrig.ToLower();
										}
										else if ((CheckType == CheckTypes.Superscript) && string.IsNullOrEmpty(arrTests[i, 0]))
										{
											bool boolFound = false;
											string strToMatch = strOrig.ToLower();

											for (var s = 0; s <= StyleData.Settings.GetUpperBound(0); s++)
											{
												if (StyleData.Settings.ElementAtOrDefault(s, 0).ToLower() == strToMatch)
												{
													arrTests[i, 0] = StyleData.Settings.ElementAtOrDefault(s, 0);
													boolFound = true;
													break;
												}
											}

											if (!boolFound)
											{
												arrTests[i, 0] = strOrig;
											}
										}

										// Settings values are copied into the outputs. arrTests
										// columns 2 and 5 come from arrFinal columns 3 and 8.
										// arrFinalInt column 2 becomes 1 when arrFinal column 4 is
										// a true string, and column 3 takes the numeric preference
										// from column 5.
										arrTests[i, 1] = arrFinal[i, 1];

										if (!string.IsNullOrEmpty(arrFinal[i, 0 + 3]))
										{
											arrTests[i, 2] = arrFinal[i, 0 + 3];
										}

										if (!string.IsNullOrEmpty(arrFinal[i, 1 + 3]) && Convert.ToBoolean(arrFinal[i, 1 + 3]))
										{
											arrFinalInt[i, 2] = 1;
										}

										if (!string.IsNullOrEmpty(arrFinal[i, 2 + 3]))
										{
											arrFinalInt[i, 3] = Convert.ToInt32(arrFinal[i, 2 + 3]);
										}
										
										if (!string.IsNullOrEmpty(arrFinal[i, 8]))
										{
											arrTests[i, 5] = arrFinal[i, 8];
										}

										// From the second occurrence onward, a term already in the
										// list with either ending is not appended again.
										// intArrToCountUp counts appended terms and is later
										// passed to ReduceMultiArraySize.
										arrFinalInt[i, 0] += 1;

										if ((arrFinalInt[i, 0] != 1) && ((strFinalList.IndexOf(arrTests[i, 0] + MatchesMaths.WordBoundaryEnd) != -1) || (strFinalList.IndexOf(arrTests[i, 0] + StyleData.RegexChange) != -1)))
										{
											break;
										}
										else
										{
											intArrToCountUp += 1;
										}

										string strThis = arrTests[i, 0];
										strThis = strThis.MakeSafeForRegex(false);
										char strChar = arrTests[i, 0].Last();

										// The list entry ends with WordBoundaryEnd after a letter,
										// or after a digit for superscripts, and with RegexChange
										// otherwise. These are the same endings the duplicate test
										// above looks for.
										if (strChar.IsEnglishLetter())
										{
											strThis = strThis + MatchesMaths.WordBoundaryEnd;
										}
										else if ((CheckType == CheckTypes.Superscript) && strChar.IsNumeric())
										{
											strThis = strThis + MatchesMaths.WordBoundaryEnd; // arrTests[i] can be a number as well as a letter when superscript
										}									
										else
										{
											strThis += StyleData.RegexChange;
										}

										//- create final list
										strFinalList += strThis;
										break;
									}
								}
							}
						}
					}
					
					// A Consistency term found exactly once is removed from the list and its row
					// cleared, so consistency is judged only for terms seen at least twice.
					for (var i = 0; i <= arrFinalInt.GetUpperBound(0); i++)
					{
						if (arrFinalInt[i, 0] == 1 && arrFinalInt[i, 3] == (int)ItalicsPreferenceTypes.Consistency)
						{
							strFinalList = strFinalList.Replace(arrTests[i, 0] + MatchesMaths.WordBoundaryEnd, string.Empty);
							arrFinalInt[i, 0] = 0;
							arrFinalInt[i, 0 + 1] = 0;
							arrTests[i, 0] = string.Empty;
						}
					}

					// MultiArrayAdjuster sorts the two arrays together so their rows stay paired.
					// When there was more than one match, the list is re-split, reverse-sorted and
					// re-optimised. With no matches, both outputs become null.
					if (matches.Count > 0)
					{
						var (arrTestsTemp, arrFinalIntTemp) = MultiArrayAdjuster.SortItTwoArrays(arrTests, arrFinalInt);
						arrTests = arrTestsTemp;
						arrFinalInt = arrFinalIntTemp;

						// set all arrTests size the same - i.e. set original to be "up to", rather than specific number
						arrTests = MultiArrayAdjuster.ReduceMultiArraySize(arrTests, 0, intArrToCountUp);

						if (matches.Count > 1)
						{
							string[] strArr = strFinalList.Split(new[] { '|' } );
							strArr = ArrayAdjuster.SortItRevOneD(strArr);
							strFinalList = RegexGenerator.OptimizeRegex(strArr, 1, false, false);
						}
					}
					else
					{
						arrFinalInt = null;
						arrTests = null;
					}
				}

				arrString = arrTests;

				// arrInt takes its row count from arrTests, which may be shorter than arrFinalInt
				// after the reduction, and its column count from arrFinalInt. The bound check
				// skips any arrTests row beyond arrFinalInt.
				if (arrFinalInt != null)
				{
					arrInt = new int[arrTests.GetUpperBound(0) + 1, arrFinalInt.GetUpperBound(1) + 1];
				}
				else
				{
					arrInt = null;
				}

				if (arrFinalInt != null)
				{
					for (var i = 0; i <= arrTests.GetUpperBound(0); i++)
					{
						for (var n = 0; n <= arrFinalInt.GetUpperBound(1); n++)
						{
							if (i <= arrFinalInt.GetUpperBound(0))
							{
								arrInt[i, n] = arrFinalInt[i, n];
							}
						}
					}
				}
				else
				{
					UpdateProgress(0, 0, 0, 50);
				}

				// FindReplace is cleared only when Settings was built here. A table present before
				// the call has still been replaced by the one rebuilt above.
				if (boolBitsAdded)
				{
					StyleData.FindReplace = null;
				}

				return strFinalList;
		}

		// Run directly only to gather its list; the texts shown for a fix come from Italics and Superscript.
		public override string GetFixString(TorvoTor.Spelling.ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex) => string.Empty;
		public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord) => string.Empty;
		public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord) => string.Empty;
		public override string GetResultSummaryString(Issue textResult) => string.Empty;

		/// <summary>
		/// After the base copy, the fix code and reverse fix code come from columns 3 and 4 of the
		/// old result's row oldArrayIndex. GetMostLowercaseVersion is then applied to the new
		/// issue.
		/// </summary>
		public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
		{
				base.WrapOldResult(newResult, oldResult, oldArrayIndex);

				newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 3);
				newResult.ReverseFixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 4);
				base.GetMostLowercaseVersion(newResult, false);

				return newResult;
		}
	}
}
