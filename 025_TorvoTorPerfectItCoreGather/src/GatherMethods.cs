/*
 * Classifies the paragraphs of a document by rewriting per-paragraph type codes held in parallel
 * arrays, which the passes share and index from 1 up to the paragraph count. Per-paragraph facts
 * sit in arrByteConditions, arrIntegerConditions and arrStringConditions, indexed [paragraph,
 * column]. Each pass reads them with the current arrExpectedType and arrConfirmedType and
 * overwrites codes in place; 14 is the fallback, and codes of 100 and above are group codes that
 * Headers2 builds from HeaderSort's header ids. Later passes read what earlier ones store:
 * ApplyParagraphLogic2 fills the format profiles HeaderSort and Headers2 compare against,
 * QuickTables fills arrTableFormat and byte column 20, and HeaderSort issues the header ids
 * NumberedList and Headers2 consume. Every method except SimpleHeadingCaseInfo logs entry, exit
 * with Stopwatch timestamps, and any exception through the shared logger, then rethrows.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Gather
{
	/// <summary>
	/// Contains all of the original Gather Code broken into single methods
	/// </summary>
	public static class GatherMethods
	{
		/// <summary>
		/// Single logger shared by every traced method below; each call passes the method name,
		/// parameter names and values on entry, and on exit the start and end Stopwatch timestamps
		/// with either the outputs or the caught exception.
		/// </summary>
		private static LoggerAdapter jx = LogManagerAdapter.GetLogger(typeof(GatherMethods));

		/// <summary>
		/// Values of a paragraph's list kind (condition 5, BulletsOrNumbering), numbered as Word
		/// numbers its list types: none 0, bullet 2, simple numbering 3, outline numbering 4.
		/// </summary>
		public const int StartListNumberingGatherNoBullets = 0;
		public const int StartListNumberingGatherListNumberBullet = 2;
		public const int StartListNumberingGatherManual = 3;
		public const int StartListNumberingGatherTnrType = 4;

		/// <summary>
		/// A list label's first character is a bullet when its code is below a space (e.g. 21),
		/// is the Symbol-font bullet 61623, or lies between the bounds, which take in 8226 and
		/// 9632 (the marks NumberingCheck counts as bullets).
		/// </summary>
		public const int MinimumExtendedAsciiValueForBulletCharacter = 32;
		public const int PermanentMarkerCharacter = 61623;
		public const int ExtASCIIMarkerCharLow1 = 8225;
		public const int ExtASCIIMarkerCharHi1 = 9633;

		/// <summary>
		/// Expected paragraph types a gather stores.
		/// </summary>
		public enum SamStoreStyles
		{
			/// <summary>
			/// 7 is also the code NumberedList, NumberingCheck, HeaderSort and Headers2 write into
			/// arrExpectedType for list runs, and the code BulletCheck turns into 6.
			/// </summary>
			NumberList = 7
		}

		/// <summary>
		/// Classifies the capitals of a paragraph with a TitleCase code: 8 a number, 4 all capitals,
		/// 3 all lower case, 2 sentence case, 6 every word capitalised, 7 smart case (only short
		/// words stay lower case), 1 otherwise. Words in exclusionList or strPhrasesWithCaps, and
		/// capitalised words the spelling service does not know in lower case (names), do not count.
		/// wordPosition gets the 1-based position of the first counted capitalised word after the
		/// first word (0 if none); atStartString is set when testStartString and the text opens like
		/// a reference entry ("Smith, J." or "[12]").
		/// </summary>
		public static int SimpleHeadingCaseInfo(Spelling.ISpellingService spellingService, int[] arrExpectedType, int paragraphNumber, string text,
			ref int wordPosition, ref bool[] arrBooleanFormattedLikeParagraph, string strPhrasesWithCaps, ref bool atStartString,
			string exclusionList, string firstWord, bool testStartString)
		{
			// A null text is treated as empty, so it reaches the unknown-case return at the first
			// check below and atStartString becomes false.
			text = text ?? string.Empty;
			// The pattern accepts optional leading white space and then either one to four digits
			// in square brackets or a capitalised surname (letters, apostrophes, hyphens) followed
			// by a comma, a space and one or more capital initials each with a dot; the
			// short-circuit && skips the regex when testStartString is false.
			atStartString = testStartString && Regex.IsMatch(text, @"^\s*(\[\d{1,4}\]|\p{Lu}[\p{Ll}'-]+, (\p{Lu}\.\s?)+)");
			// Tokens are split on spaces and tabs only, passed through the two Clean...Punc
			// helpers, and dropped when no letter or digit remains, so a lone dash or bullet never
			// takes part in the case vote.
			var words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(a => a.CleanStartStringOfAllPunc().CleanEndStringOfAllPunc())
				.Where(a => a.Any(char.IsLetterOrDigit)).ToArray();
			// No usable word: the unknown code is returned before wordPosition is touched, so the
			// caller's value stays as it was; the next three early returns also leave it
			// unchanged.
			if (words.Length == 0) return Core.DataTypes.GlobalVars.TitleCase.bytUnknownCase;
			// No word holds a letter, so the text is digits and symbols only and gets the number
			// code.
			if (words.All(a => a.All(c => !char.IsLetter(c)))) return Core.DataTypes.GlobalVars.TitleCase.bytIsNumber;
			// Only letters are tested, so digits do not break upper case: "SECTION 2 SCOPE"
			// returns the upper-case code.
			if (words.All(a => a.Where(char.IsLetter).All(char.IsUpper))) return Core.DataTypes.GlobalVars.TitleCase.bytUpperCase;
			// No capital anywhere gives the lower-case code; from here on the text mixes cases.
			if (words.All(a => !a.Any(char.IsUpper))) return Core.DataTypes.GlobalVars.TitleCase.bytLowerCase;
			// Counts decides whether a word takes part in the vote. Both lists are joined into one
			// string with a leading ", " and a trailing ",", then searched case-insensitively for
			// " word,", so list entries must be separated by a comma and a space: with
			// exclusionList "of, and" the word "And" is found and ignored. A word also counts only
			// when the spelling service accepts its lower-case form; a null service lets every
			// word count.
			bool Counts(string a) => (", " + exclusionList + ", " + strPhrasesWithCaps + ",").IndexOf(" " + a + ",", StringComparison.OrdinalIgnoreCase) < 0
				&& (spellingService == null || spellingService.TestWord(a.ToLower()));
			// The first word is judged separately, so only later words whose first character is a
			// letter and that pass Counts enter the vote; words opening with a digit are ignored.
			var rest = words.Skip(1).Where(a => char.IsLetter(a[0]) && Counts(a)).ToArray();
			var capitalised = rest.Where(a => char.IsUpper(a[0])).ToArray();
			// wordPosition is the 1-based index in words of the first string equal to the first
			// capitalised counted word. Example: "The Big dog" gives rest [Big, dog], capitalised
			// [Big], index 1, so wordPosition 2. It is set before the first-word test below, so it
			// is filled even when that test returns the unknown code.
			wordPosition = capitalised.Length == 0 ? 0 : Array.IndexOf(words, capitalised[0]) + 1;
			// The first letter or digit of the first word must be a capital; First cannot fail
			// here because every kept token has a letter or digit, and a lower-case or numeric
			// opening gives the unknown code.
			if (!char.IsUpper(words[0].First(char.IsLetterOrDigit))) return Core.DataTypes.GlobalVars.TitleCase.bytUnknownCase;
			// No later counted word is capitalised, which also covers a single-word text where
			// rest is empty: sentence case.
			if (capitalised.Length == 0) return Core.DataTypes.GlobalVars.TitleCase.bytSentenceCase;
			// Every counted later word is capitalised, e.g. "Annual Report Summary": the all-words
			// code.
			if (capitalised.Length == rest.Length) return Core.DataTypes.GlobalVars.TitleCase.bytAllWordsStartCaps;
			// A mix gives smart case only when every counted word left in lower case has at most
			// four characters: "Report on the Big Plan" leaves [on, the] and returns smart case,
			// while "Report about the Plan" fails on the five-letter "about".
			return rest.Except(capitalised).All(a => a.Length <= 4) ? Core.DataTypes.GlobalVars.TitleCase.bytSmartCase : Core.DataTypes.GlobalVars.TitleCase.bytUnknownCase;
		}

		/// <summary>
		/// Adds to graphics array.
		/// </summary>
		/// <param name="arrGraphicsRanges">The array graphics ranges.</param>
		/// <param name="arrParaFigures">The array para figures.</param>
		/// <param name="lngEndOfRange">The long end of range.</param>
		/// <param name="lngPresentLevel">The long present level.</param>
		/// <param name="lngParaLevel">The long para level.</param>
		public static bool addToGraphicsArray(
			int[] arrGraphicsRanges,
			int[] arrParaFigures,
			int lngEndOfRange,
			ref int lngPresentLevel,
			int lngParaLevel
			)
		{
			// Reads arrGraphicsRanges from lngPresentLevel onwards as boundaries: when
			// lngEndOfRange passes the current one, the paragraph at lngParaLevel is marked 30 and
			// lngPresentLevel moves past every boundary the range end has reached; an exact hit
			// marks the next paragraph instead. Returns true when a mark was made. This
			// TraceEnter, the timestamp, the TraceLeave before return and the catch that logs and
			// rethrows form the wrapper every traced method uses.
			jx.TraceEnter(
				nameof(addToGraphicsArray),
				null,
				new[] { nameof(arrGraphicsRanges), nameof(arrParaFigures), nameof(lngEndOfRange), nameof(lngPresentLevel), nameof(lngParaLevel) },
				new object[] { arrGraphicsRanges, arrParaFigures, lngEndOfRange, lngPresentLevel, lngParaLevel }
			);
			// Raw Stopwatch tick count at entry; TraceLeave receives it with a second reading so
			// the logger can work out the elapsed time.
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int lngCounter = lngParaLevel;
				var blnReturnValue = false;
				int lngIncrement = 0;
				// lngPresentLevel must index arrGraphicsRanges; a value equal to its length throws
				// IndexOutOfRangeException here.
				if (lngEndOfRange > arrGraphicsRanges[lngPresentLevel])
				{
					// 30 is the same value GetBoxes tests for in its arrFigurePoints window.
					arrParaFigures[lngCounter] = 30;
					lngPresentLevel += 1;
					blnReturnValue = true;
					// Counts how many further boundaries, starting at the new level, are still at
					// or below lngEndOfRange, stopping at the first one above it or at the array
					// end, checking at most 41. Example: boundaries [10, 20, 25, 40], level 0, end
					// 30: 30 > 10 moves to level 1, then 20 and 25 are reached and 40 is not, so
					// lngIncrement is 2 and the level ends at 3, the first boundary beyond 30.
					for (var L = 0; L <= 40; L++)
					{
						if (((lngPresentLevel + L) < arrGraphicsRanges.GetLength(0)))
						{
							if (((lngEndOfRange >= arrGraphicsRanges[lngPresentLevel + L])))
							{
								lngIncrement = L;
							}
							else
							{
								lngIncrement = L;
								break;
							}
						}
						else
						{
							// Running off the end leaves lngIncrement at the number of boundaries
							// left, so the level can finish equal to the array length: with
							// boundaries [10, 20] and end 30 it ends at 2.
							lngIncrement = L;
							break;
						}
					}
					lngPresentLevel += lngIncrement;
				}
				else if (((lngEndOfRange == arrGraphicsRanges[lngPresentLevel]) && lngCounter + 1 < arrParaFigures.GetLength(0)))
				{
					arrParaFigures[lngCounter + 1] = 30;
					lngPresentLevel += 1;
					blnReturnValue = true;
					lngPresentLevel += lngIncrement;
				}

				var result = blnReturnValue;
				// The null name slot stands for the return value; lngPresentLevel is logged as
				// well because it is a ref output.
				jx.TraceLeave(nameof(addToGraphicsArray), null, timestamp, Stopwatch.GetTimestamp(), new[] { null, nameof(lngPresentLevel) }, new object[] { result, lngPresentLevel });
				return result;
			}
			catch (Exception e)
			{
				// Logs the exception as the exit record and rethrows with a bare throw, which
				// keeps the original stack trace for the caller.
				jx.TraceLeave(nameof(addToGraphicsArray), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Fns the classify list type.
		/// </summary>
		/// <param name="strListString">The string list string.</param>
		public static int fnClassifyListType(string strListString)
		{
			// Reduces a list label to a class code: any lower-case ASCII letter gives 97, any
			// upper-case ASCII letter 65, any ASCII digit 48, and any other first character its
			// own UTF-16 code. Example: "b)" gives 97, "IV." gives 65, "12." gives 48, and "(a)"
			// gives 40 because the opening bracket is not removed.
			jx.TraceEnter(
				nameof(fnClassifyListType),
				null,
				new[] { nameof(strListString) },
				new object[] { strListString }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// '.', ')', ']' and character 160 are removed anywhere in the label, not only at
				// the end, before trimming.
				var x = strListString?.Replace(".", string.Empty).Replace(")", string.Empty).Replace("]", string.Empty).Replace(Convert.ToString(Convert.ToChar(160)), string.Empty).Trim();
				// 1 is returned when IsNotEmpty rejects the cleaned label, e.g. for a label made
				// only of dots and closing brackets.
				int lngReturnValue = 1;
				if (x.IsNotEmpty())
				{
					lngReturnValue = Convert.ToInt32(x[0]);
					if (lngReturnValue >= 97 && lngReturnValue <= 122)
					{
						lngReturnValue = 97;
					}
					else if (lngReturnValue >= 65 && lngReturnValue <= 90)
					{
						lngReturnValue = 65;
					}
					else if (lngReturnValue >= 48 && lngReturnValue <= 57)
					{
						lngReturnValue = 48;
					}
				}
				var result = lngReturnValue;
				jx.TraceLeave(nameof(fnClassifyListType), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(fnClassifyListType), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Finds the array split number of first word in list.
		/// </summary>
		/// <param name="strFirstWord">The string first word.</param>
		/// <param name="strParagraphText">The string paragraph text.</param>
		public static int FindArraySplitNumberOfFirstWordInList(
			ref string strFirstWord,
			string strParagraphText
			)
		{
			// Finds the word after a list label. The text is split on white space and the first
			// token that is not a marker is taken; when it looks like a label (one character, a
			// leading digit or Roman numerals) and at least two tokens follow, strFirstWord is set
			// to the next non-marker token and its index returned. Example: "1. Introduction to
			// methods" returns 1 and sets strFirstWord to "Introduction"; "1. Introduction"
			// returns 0 and leaves strFirstWord as it was, since only one token follows.
			jx.TraceEnter(
				nameof(FindArraySplitNumberOfFirstWordInList),
				null,
				new[] { nameof(strFirstWord), nameof(strParagraphText) },
				new object[] { strFirstWord, strParagraphText }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// Marker characters: a token counts as a marker when it occurs anywhere inside
				// this string, because IndexOf is a substring test, so single marks and runs such
				// as "-*" are skipped alike; the rest are built from their numeric codes.
				string strSpecialCharacters = "»«‘\'-*•^" + Convert.ToString(Convert.ToChar(8211)) + Convert.ToChar(8212) + Convert.ToChar(8213) + Convert.ToChar(9) + Convert.ToChar(8230) + Convert.ToChar(8226) + Convert.ToChar(8220) + Convert.ToChar(9632) + Convert.ToChar(34) + Convert.ToChar(45) + Convert.ToChar(21) + Convert.ToChar(8216) + Convert.ToChar(12);
				string str = string.Empty;
				int t = 0;
				int lngReturnValue = 0;
				// Split() with no arguments splits on every white-space character and keeps empty
				// entries for repeated separators, which the loop skips.
				var words = strParagraphText.Split();
				// Stops at the first token that, after removing character 160, ')', ']' and '.',
				// is neither empty nor a marker; t and the result hold its index and str keeps its
				// cleaned text for the label test below.
				for (int K = 0; K <= words.GetUpperBound(0); K++)
				{
					str = words[K];
					if (!string.IsNullOrEmpty(str))
					{
						str = str.Trim();
						str = str.Replace(Convert.ToString(Convert.ToChar(160)), string.Empty);
						str = str.Replace(")", string.Empty);
						str = str.Replace("]", string.Empty);
						str = str.Replace(".", string.Empty);
						// A longer token is a word unless the whole token appears inside the
						// marker string.
						if (str.Length > 1)
						{
							if (strSpecialCharacters.IndexOf(str) == -1)
							{
								t = K;
								lngReturnValue = K;
								break;
							}
						}
						else if (!string.IsNullOrEmpty(str))
						{
							// A single character that is not a marker, such as "a" left over from
							// "a)", is taken as the found token.
							if (((strSpecialCharacters.IndexOf(str) <= -1) && Convert.ToInt32(Convert.ToChar(str)) >= 0))
							{
								if (!string.IsNullOrEmpty(str))
								{
									t = K;
									lngReturnValue = K;
									break;
								}
							}
						}
					}

					// Reached only when the token was not taken, so when no token qualifies the
					// result is the last index and t stays 0.
					lngReturnValue = K;
				}

				var blnStarterAtStartOfNext = false;
				// Requires at least two tokens after the found one: t + 1 <= UpperBound - 1.
				if (t + 1 <= words.GetUpperBound(0) - 1)
				{
					// str is the cleaned found token (or the last token when none was found); one
					// character, a leading digit or all Roman numerals mark it as a label, so the
					// first word is searched after it.
					if (str.Length == 1)
					{
						blnStarterAtStartOfNext = true;
					}
					else if (!string.IsNullOrEmpty(str))
					{
						if (str[0].IsNumeric())
						{
							blnStarterAtStartOfNext = true;
						}
						else
						{
							str = str.Replace(")", string.Empty);
							str = str.Replace("]", string.Empty);
							str = str.Replace(".", string.Empty);
							if (str.AllRomanNumerals(false))
							{
								blnStarterAtStartOfNext = true;
							}
						}
					}
					if (blnStarterAtStartOfNext)
					{
						// Takes the first later token that is not empty, not a marker once trimmed
						// and not a lone ’; if none qualifies the result becomes the last index
						// and strFirstWord is unchanged.
						for (int L = t + 1; L <= words.GetUpperBound(0); L++)
						{
							str = words[L];
							if (!string.IsNullOrEmpty(str))
							{
								if (((strSpecialCharacters.IndexOf(str.Trim()) <= -1) && str != "’"))
								{
									strFirstWord = str.Trim();
									lngReturnValue = L;
									break;
								}
							}

							lngReturnValue = L;
						}
					}
				}

				var result = lngReturnValue;
				jx.TraceLeave(nameof(FindArraySplitNumberOfFirstWordInList), null, timestamp, Stopwatch.GetTimestamp(), new[] { null, nameof(strFirstWord) }, new object[] { result, strFirstWord });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(FindArraySplitNumberOfFirstWordInList), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Gets the list level.
		/// </summary>
		/// <param name="bytListLevel">The list level.</param>
		/// <param name="strListNumber">The string list number.</param>
		public static int GetListLevel(
			int bytListLevel,
			string strListNumber
			)
		{
			// Corrects a list level against the visible label. Level 1 is raised to 1 plus the
			// number of dots when the label is longer than two characters, its first dot is
			// neither first nor last, and it has no ')': "2.3.1" gives 3 and "1.2." also gives 3
			// because the trailing dot is counted, while "12." stays 1. Any other level becomes 1
			// unless the label is longer than two characters with an interior first dot: level 2
			// with "a)" becomes 1, with "1.1" stays 2. A null label throws NullReferenceException.
			jx.TraceEnter(
				nameof(GetListLevel),
				null,
				new[] { nameof(bytListLevel), nameof(strListNumber) },
				new object[] { bytListLevel, strListNumber }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				if (bytListLevel == 1)
				{
					if (((strListNumber.Length > 2)))
					{
						if (((strListNumber.IndexOf(".") > 0) && ((strListNumber.IndexOf(".") < strListNumber.Length - 1) && strListNumber.IndexOf(")") == -1)))
						{
							int lngPeriodCounter = 0;
							for (var L = 0; L < strListNumber.Length; L++)
							{
								if (strListNumber.Substring(L, 1) == ".")
								{
									++lngPeriodCounter;
								}
							}

							bytListLevel = 1 + lngPeriodCounter;
						}
					}
				}
				else
				{
					if (strListNumber.Length > 2)
					{
						if (strListNumber.IndexOf(".") <= 0 || strListNumber.IndexOf(".") == strListNumber.Length - 1)
						{
							bytListLevel = 1;
						}
					}
					else
					{
						bytListLevel = 1;
					}
				}
				var result = bytListLevel;
				jx.TraceLeave(nameof(GetListLevel), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(GetListLevel), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// To the byte.
		/// </summary>
		/// <param name="strInput">The string input.</param>
		public static int FormattingToByte(
			string strInput
			)
		{
			// Maps a numeric string written only with the digits 0 and 1, up to five of them, to a
			// code from 1 to 32; each of the 32 patterns gets a different code and "11111" gets 1.
			// An empty or non-numeric input and the pattern 0 both give 32, and any other number,
			// such as "2" or "100000", gives 0.
			jx.TraceEnter(
				nameof(FormattingToByte),
				null,
				new[] { nameof(strInput) },
				new object[] { strInput }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int lngReturnValue = 32;

				if (!strInput.IsEmpty() && strInput.IsNumeric())
				{
					// The string is read as a decimal integer, so leading zeros vanish: "00101"
					// and "101" both give 20.
					switch (Convert.ToInt32(strInput))
					{
						case 0: lngReturnValue = 32; break;
						case 1: lngReturnValue = 23; break;
						case 10: lngReturnValue = 24; break;
						case 11: lngReturnValue = 22; break;
						case 100: lngReturnValue = 25; break;
						case 101: lngReturnValue = 20; break;
						case 110: lngReturnValue = 21; break;
						case 111: lngReturnValue = 19; break;
						case 1000: lngReturnValue = 27; break;
						case 1001: lngReturnValue = 15; break;
						case 1010: lngReturnValue = 16; break;
						case 1011: lngReturnValue = 13; break;
						case 1100: lngReturnValue = 28; break;
						case 1101: lngReturnValue = 9; break;
						case 1110: lngReturnValue = 10; break;
						case 1111: lngReturnValue = 7; break;
						case 10000: lngReturnValue = 29; break;
						case 10001: lngReturnValue = 17; break;
						case 10010: lngReturnValue = 18; break;
						case 10011: lngReturnValue = 14; break;
						case 10100: lngReturnValue = 30; break;
						case 10101: lngReturnValue = 11; break;
						case 10110: lngReturnValue = 12; break;
						case 10111: lngReturnValue = 8; break;
						case 11000: lngReturnValue = 31; break;
						case 11001: lngReturnValue = 5; break;
						case 11010: lngReturnValue = 6; break;
						case 11011: lngReturnValue = 4; break;
						case 11100: lngReturnValue = 26; break;
						case 11101: lngReturnValue = 2; break;
						case 11110: lngReturnValue = 3; break;
						case 11111: lngReturnValue = 1; break;
						default: lngReturnValue = 0; break;
					}
				}
				var result = lngReturnValue;
				jx.TraceLeave(nameof(FormattingToByte), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(FormattingToByte), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Checks the key words.
		/// </summary>
		/// <param name="strWordIn">The string word in.</param>
		/// <param name="strUpperCaseFirstWord">The string upper case first word.</param>
		/// <param name="lngParaSize">Size of the long para.</param>
		/// <param name="strTheParaText">The string the para text.</param>
		/// <param name="FnlngLocateAbbrevHeader">The FNLNG locate abbrev header.</param>
		/// <param name="FnlngLocateGlossary">The FNLNG locate glossary.</param>
		/// <param name="FnlngReferenceHeaderParagraphNumber">The FNLNG reference header paragraph number.</param>
		/// <param name="FnLngParaNumber">The fn LNG para number.</param>
		/// <param name="lngTopExpected">The long top expected.</param>
		/// <param name="lngReferenceSecondHeaderParagraphNumber">The header number for for the second section containing references in multiple sections documents.</param>
		public static int CheckKeyWords(
			string strWordIn,
			string strUpperCaseFirstWord,
			int lngParaSize,
			string strTheParaText,
			ref int FnlngLocateAbbrevHeader,
			ref int FnlngLocateGlossary,
			ref int FnlngReferenceHeaderParagraphNumber,
			int FnLngParaNumber,
			int lngTopExpected,
			ref int lngReferenceSecondHeaderParagraphNumber)
		{
			// Scores a paragraph's key word: 25 for the ABBREVIA group, 26 for the DEFINITIONS,
			// BIBLIOGRA and SYMBOLS groups, 27 for the TERM EXTRACTIONS group, else 0, and records
			// paragraph numbers in the ref locators. Each case demands a short paragraph
			// (lngParaSize below 20, 30, 40 or 70), and several demand that strUpperCaseFirstWord
			// equals one exact word.
			jx.TraceEnter(
				nameof(CheckKeyWords),
				null,
				new[] { nameof(strWordIn), nameof(strUpperCaseFirstWord), nameof(lngParaSize), nameof(strTheParaText), nameof(FnlngLocateAbbrevHeader), nameof(FnlngLocateGlossary), nameof(FnlngReferenceHeaderParagraphNumber), nameof(FnLngParaNumber), nameof(lngTopExpected), nameof(lngReferenceSecondHeaderParagraphNumber) },
				new object[] { strWordIn, strUpperCaseFirstWord, lngParaSize, strTheParaText, FnlngLocateAbbrevHeader, FnlngLocateGlossary, FnlngReferenceHeaderParagraphNumber, FnLngParaNumber, lngTopExpected, lngReferenceSecondHeaderParagraphNumber }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int lngReturnValue = 0;

				// The switch compares the upper-cased word against the case labels with ordinal
				// string equality.
				string fnstrWord = strWordIn.ToUpper();

				switch (fnstrWord)
				{
					case "ABBREVIA":
					case "ABBREVIATION":
						// Wrapping both sides in commas turns IndexOf into an exact test: only the
						// first word ACRONYMS matches, not ACRONYM, and an empty word becomes ",,"
						// and matches nothing.
						if (",ACRONYMS,".IndexOf("," + strUpperCaseFirstWord + ",") > -1 && lngParaSize < 70)
						{
							lngReturnValue = 25;
						}
						break;

					case "GLOSSARY":
					case "THESAURUSES":
						// Without the GLOSSARY first word, a paragraph under 20 only sets
						// FnlngLocateGlossary to this paragraph and still returns 0; a later such
						// paragraph overwrites it.
						if (",GLOSSARY,".IndexOf("," + strUpperCaseFirstWord + ",") > -1)
						{
							if (lngParaSize < 70)
							{
								lngReturnValue = 25;
							}
						}
						else if (lngParaSize < 20)
						{
							FnlngLocateGlossary = FnLngParaNumber;
						}
						break;

					case "DEFINITIONS":
					case "WORD LISTS":
					case "CHRONOLOGY":
					case "ABBREVIATED TERMS":
					case "ABBREVIATNS USED":
					case "THE CORPUS NAME":
					case "PAIRED ACRMS":
					case "APPENDICES":
					case "ACRONYMS":
						// Same shape as the glossary case: the DEFINITIONS first word under 70
						// gives 26, otherwise a paragraph under 20 updates FnlngLocateGlossary.
						if (",DEFINITIONS,".IndexOf("," + strUpperCaseFirstWord + ",") > -1)
						{
							if (lngParaSize < 70)
							{
								lngReturnValue = 26;
							}
						}
						else if (lngParaSize < 20)
						{
							FnlngLocateGlossary = FnLngParaNumber;
						}
						break;

					case "Bibliography":
						if (lngParaSize < 70)
						{
							lngReturnValue = 26;
						}
						break;

					case "BIBLIOGRA":
						// All four must hold: under 30, first word REFERENCES, lngTopExpected
						// below 3, and TestPhrases.PageBreakTestA absent from the text.
						if (lngParaSize < 30 && ",REFERENCES,".IndexOf("," + strUpperCaseFirstWord + ",") > -1 && lngTopExpected < 3 && strTheParaText.IndexOf(TestPhrases.PageBreakTestA) == -1)
						{
							lngReturnValue = 26;
						}
						break;

					case "SYMBOLS":
						if (lngParaSize < 40)
						{
							// The three phrases are matched, case as written, anywhere in the
							// paragraph text.
							if (strTheParaText.IndexOf("PAIRED ACRMS") > -1 || strTheParaText.IndexOf("List of Works Cited") > -1 || strTheParaText.IndexOf("Works Cited List") > -1)
							{
								lngReturnValue = 26;
							}
						}
						break;

					case "TERM EXTRACTIONS":
					case "Frequencies":
					case "Discussion":
					case "COLLOCATIONS LIST":
						if (lngParaSize < 30)
						{
							lngReturnValue = 27;
						}
						break;
				}

				// A 26 fills the two reference-header slots in order; once both are taken, later
				// hits overwrite only the first. Example: 26 at paragraphs 5, 40 and 90 leaves
				// FnlngReferenceHeaderParagraphNumber 90 and
				// lngReferenceSecondHeaderParagraphNumber 40.
				if (lngReturnValue == 26)
				{
					if (FnlngReferenceHeaderParagraphNumber == 0)
					{
						FnlngReferenceHeaderParagraphNumber = FnLngParaNumber;
					}
					else if (lngReferenceSecondHeaderParagraphNumber == 0)
					{
						lngReferenceSecondHeaderParagraphNumber = FnLngParaNumber;
					}
					else
					{
						FnlngReferenceHeaderParagraphNumber = FnLngParaNumber;
					}
				}
				else if (lngReturnValue == 25)
				{
					// Each 25 overwrites the abbreviation locator, so the last such paragraph
					// wins; 27 and 0 record nothing.
					FnlngLocateAbbrevHeader = FnLngParaNumber;
				}
				var result = lngReturnValue;
				jx.TraceLeave(nameof(CheckKeyWords), null, timestamp, Stopwatch.GetTimestamp(), new[] { null, nameof(FnlngLocateAbbrevHeader), nameof(FnlngLocateGlossary), nameof(FnlngReferenceHeaderParagraphNumber), nameof(lngReferenceSecondHeaderParagraphNumber) }, new object[] { result, FnlngLocateAbbrevHeader, FnlngLocateGlossary, FnlngReferenceHeaderParagraphNumber, lngReferenceSecondHeaderParagraphNumber });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(CheckKeyWords), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Applies the paragraph logic.
		/// </summary>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrLowerAndUpperTableBounds">The array lower and upper table bounds.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="arrBooleanFormattedLikeParagraph">The array boolean formatted like paragraph.</param>
		public static void ApplyParagraphLogic(
			int intNumberofParagraphs,
			int[] arrConfirmedType,
			ref int[,] arrLowerAndUpperTableBounds,
			ref int[,] arrByteConditions,
			ref int[,] arrIntegerConditions,
			ref int[] arrExpectedType,
			ref bool[] arrBooleanFormattedLikeParagraph
			)
		{
			// Two passes over paragraphs 1 to intNumberofParagraphs. The first writes a distance
			// into integer column 13, records table ends in arrLowerAndUpperTableBounds and can
			// pull short stretches out of a table; the second assigns a type to every paragraph
			// still at expected type 0. Integer column 9 is the table number, the value
			// fnDetermineMostFrequentIntegerFast matches against fnTableNumber; byte column 2 at 1
			// or more marks a table paragraph.
			jx.TraceEnter(
				nameof(ApplyParagraphLogic),
				null,
				new[] { nameof(intNumberofParagraphs), nameof(arrConfirmedType), nameof(arrLowerAndUpperTableBounds), nameof(arrByteConditions), nameof(arrIntegerConditions), nameof(arrExpectedType), nameof(arrBooleanFormattedLikeParagraph) },
				new object[] { intNumberofParagraphs, arrConfirmedType, arrLowerAndUpperTableBounds, arrByteConditions, arrIntegerConditions, arrExpectedType, arrBooleanFormattedLikeParagraph }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					// When byte column 3 is 1 and column 2 is 0, integer column 13 gets the
					// distance H to the first following paragraph whose byte column 0 is not 1,
					// starting at H = 2 so the very next paragraph is never tested; if none is
					// found before the last paragraph, column 13 keeps its previous value.
					// Example: column 0 equal to 1 at L + 2 and 0 at L + 3 gives 3. All other
					// paragraphs get 1.
					if (arrByteConditions[L, 3] == 1)
					{
						if (arrByteConditions[L, 2] == 0)
						{
							for (int H = 2; H <= intNumberofParagraphs - L; H++)
							{
								if (arrByteConditions[L + H, 0] != 1)
								{
									arrIntegerConditions[L, 13] = H;
									break;
								}
							}
						}
						else
						{
							arrIntegerConditions[L, 13] = 1;
						}
					}
					else
					{
						arrIntegerConditions[L, 13] = 1;
					}

					// A table paragraph is taken as the last of its table when the paragraph two
					// ahead has byte column 2 equal to 0 or carries the next table number; the L +
					// 2 bound check keeps the look-ahead inside arrIntegerConditions.
					if (arrByteConditions[L, 2] >= 1 && L + 2 <= arrIntegerConditions.GetUpperBound(0) && (arrByteConditions[L + 2, 2] == 0 || arrIntegerConditions[L + 2, 9] == arrIntegerConditions[L, 9] + 1))
					{
						// Skipped when the paragraph two ahead is type 16.
						if (arrExpectedType[L + 2] != 16)
						{
							// Byte column 2 is raised by 2 unless it is 2: 1 becomes 3 and 3
							// becomes 5, while 2 stays 2.
							if (arrByteConditions[L, 2] != 2)
							{
								arrByteConditions[L, 2] = arrByteConditions[L, 2] + 2;
							}

							// Column 1 of arrLowerAndUpperTableBounds for this table number ends
							// up holding the last paragraph meeting the condition; HeaderSort uses
							// it as its upper scan limit.
							arrLowerAndUpperTableBounds[arrIntegerConditions[L, 9], 1] = L;
							// With a non-zero integer column 10, looks back up to six paragraphs,
							// passing type-16 ones, for the first paragraph with byte column 2
							// equal to 0; if found, every paragraph after it up to L with column 2
							// at least 1 loses the mark and becomes 14. Example: L = 10 with
							// paragraphs 8 and 9 inside the table and 7 outside resets 8, 9 and
							// 10.
							if (arrIntegerConditions[L, 10] > 0)
							{
								int lngInRefersToFigureCounter = arrIntegerConditions[L, 10];
								for (int K = 1; K <= 6; K++)
								{
									if (L - K <= 0)
									{
										break;
									}
									if (arrExpectedType[L - K] != 16)
									{
										if (((ParagraphTypes.IsBlank(arrExpectedType[L - K]) && arrByteConditions[L - K, 2] >= 1 && lngInRefersToFigureCounter == arrIntegerConditions[L - K, 10])) == false)
										{
											if (arrByteConditions[L - K, 2] == 0)
											{
												for (int N = L - K + 1; N <= L; N++)
												{
													if (arrByteConditions[N, 2] >= 1)
													{
														arrByteConditions[N, 2] = 0;
														arrExpectedType[N] = 14;
													}
												}

												break;
											}
										}
									}
								}
							}
						}
					}
				}
				// Second pass: any paragraph still at 0 gets a code. Inside a table and
				// unconfirmed it becomes 12 when both integer columns 1 and 2 exceed 1 and byte
				// column 0 is 0, else 14.
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] == 0)
					{
						if (arrByteConditions[L, 2] >= 1)
						{
							if (arrConfirmedType[L] == 0)
							{
								if (arrIntegerConditions[L, 1] > 1 && arrIntegerConditions[L, 2] > 1 && arrByteConditions[L, 0] == 0)
								{
									arrExpectedType[L] = 12;
								}
								else
								{
									arrExpectedType[L] = 14;
								}
							}
						}
						else if (arrByteConditions[L, 1] == 3)
						{
							// Outside a table with byte column 1 equal to 3 and column 4 equal to
							// 1, column 14 from 1 to 7 gives 10; 8 to 10 leaves 0 for the
							// catch-all below; 0, negatives and 11 and above give 14.
							if (arrByteConditions[L, 4] == 1)
							{
								if (arrByteConditions[L, 14] >= 1 && arrByteConditions[L, 14] < 11)
								{
									if (arrByteConditions[L, 14] <= 7)
									{
										arrExpectedType[L] = 10;
									}
								}
								else
								{
									arrExpectedType[L] = 14;
								}
							}
							else
							{
								arrExpectedType[L] = 14;
							}
						}
						else
						{
							arrExpectedType[L] = 14;
						}
					}

					// Catch-all: confirmed table paragraphs and column-14 values 8 to 10 reach
					// here still at 0 and become 14, so no paragraph in range keeps type 0.
					if (arrExpectedType[L] == 0)
					{
						arrExpectedType[L] = 14;
					}
				}

				jx.TraceLeave(nameof(ApplyParagraphLogic), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrLowerAndUpperTableBounds), nameof(arrByteConditions), nameof(arrIntegerConditions), nameof(arrExpectedType), nameof(arrBooleanFormattedLikeParagraph) }, new object[] { arrLowerAndUpperTableBounds, arrByteConditions, arrIntegerConditions, arrExpectedType, arrBooleanFormattedLikeParagraph });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(ApplyParagraphLogic), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Applies the paragraph logic2.
		/// </summary>
		/// <param name="intParagraphFontSize">Size of the int paragraph font.</param>
		/// <param name="intParagraphHeadingLevel">The int paragraph heading level.</param>
		/// <param name="intParagraphListLevel">The int paragraph list level.</param>
		/// <param name="intParagraphFirstLineIndent">The int paragraph first line indent.</param>
		/// <param name="bytNumberingCheck">The byt numbering check.</param>
		/// <param name="intParagraphJustification">The int paragraph justification.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="arrBooleanFormattedLikeParagraph">The array boolean formatted like paragraph.</param>
		public static void ApplyParagraphLogic2(
			ref int[] intParagraphFontSize,
			ref int[] intParagraphHeadingLevel,
			ref int[] intParagraphListLevel,
			ref int[] intParagraphFirstLineIndent,
			ref int[] bytNumberingCheck,
			ref int[] intParagraphJustification,
			int intNumberofParagraphs,
			ref int[] arrConfirmedType,
			int[,] arrByteConditions,
			int[,] arrIntegerConditions,
			ref int[] arrExpectedType,
			ref bool[] arrBooleanFormattedLikeParagraph
			)
		{
			// Builds up to seven format profiles. Each round asks
			// fnDetermineMostFrequentIntegerFast for the most common byte columns 11, 12, 13, 5
			// and 16 and integer column 4 over type-10 paragraphs at table number 0, stores them
			// at index L of the six profile arrays, flags every paragraph matching that profile,
			// and moves flagged type-10 paragraphs to 23. Since those leave type 10, the next
			// round's modes come from the rest, so later rounds describe less common formats. The
			// six arrays need at least seven entries.
			jx.TraceEnter(
				nameof(ApplyParagraphLogic2),
				null,
				new[] { nameof(intParagraphFontSize), nameof(intParagraphHeadingLevel), nameof(intParagraphListLevel), nameof(intParagraphFirstLineIndent), nameof(bytNumberingCheck), nameof(intParagraphJustification), nameof(intNumberofParagraphs), nameof(arrConfirmedType), nameof(arrByteConditions), nameof(arrIntegerConditions), nameof(arrExpectedType), nameof(arrBooleanFormattedLikeParagraph) },
				new object[] { intParagraphFontSize, intParagraphHeadingLevel, intParagraphListLevel, intParagraphFirstLineIndent, bytNumberingCheck, intParagraphJustification, intNumberofParagraphs, arrConfirmedType, arrByteConditions, arrIntegerConditions, arrExpectedType, arrBooleanFormattedLikeParagraph }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 0; L < 7; L++)
				{
					intParagraphFontSize[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 11, 10, arrIntegerConditions, 0);
					intParagraphHeadingLevel[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 12, 10, arrIntegerConditions, 0);
					intParagraphListLevel[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 13, 10, arrIntegerConditions, 0);
					// Integer column 4 is read from arrIntegerConditions, the other five from
					// arrByteConditions; both are int[,] with the same row index, so either can
					// serve as the source.
					intParagraphFirstLineIndent[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrIntegerConditions, 4, 10, arrIntegerConditions, 0);
					bytNumberingCheck[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 5, 10, arrIntegerConditions, 0);

					if (L >= 2 && bytNumberingCheck[L] > 0)
					{
						for (int K = 1; K <= L - 1; K++)
						{
							if (bytNumberingCheck[K] > 0 && bytNumberingCheck[K] != bytNumberingCheck[L])
							{
								break;
							}
						}
					}
					intParagraphJustification[L] = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 16, 10, arrIntegerConditions, 0);

					for (int K = 1; K <= intNumberofParagraphs; K++)
					{
						// A paragraph joins the profile when not yet flagged, its byte columns 13,
						// 12 and 11 equal the profile's list level, heading level and font size,
						// and its column 10 is 19 to 25 or exactly 32.
						if (((arrBooleanFormattedLikeParagraph[K] == false) && arrByteConditions[K, 13] == intParagraphListLevel[L] && arrByteConditions[K, 12] == intParagraphHeadingLevel[L] && arrByteConditions[K, 11] == intParagraphFontSize[L] && arrByteConditions[K, 10] > 18 && (arrByteConditions[K, 10] < 26 || arrByteConditions[K, 10] == 32)))
						{
							// It must also share numbering (column 5) and justification (column
							// 16), with a first-line indent within one unit either way: a profile
							// indent of 18 accepts 17, 18 or 19 but not 20.
							if (arrByteConditions[K, 5] == bytNumberingCheck[L] && arrByteConditions[K, 16] == intParagraphJustification[L] && arrIntegerConditions[K, 4] - intParagraphFirstLineIndent[L] < 2 && arrIntegerConditions[K, 4] - intParagraphFirstLineIndent[L] > -2)
							{
								arrBooleanFormattedLikeParagraph[K] = true;
							}
						}
					}
					// Stops two short of the end because one rule looks two paragraphs ahead.
					// Flagged type-10 paragraphs get expected 23 and confirmed 10.
					for (int K = 1; K <= intNumberofParagraphs - 2; K++)
					{
						if (arrExpectedType[K] == 10 && arrBooleanFormattedLikeParagraph[K])
						{
							arrExpectedType[K] = 23;
							arrConfirmedType[K] = 10;
						}

						// A flagged type-14 paragraph with column 10 equal to 0, 32 or 27 is
						// promoted the same way when column 14 is 2 or 3, when column 14 is 5 and
						// the next paragraph is type 6, when byte column 1 is 3, or when column 1
						// is at least 1 and column 14 lies from 1 to 10.
						if (arrExpectedType[K] == 14 && arrBooleanFormattedLikeParagraph[K])
						{
							if (((arrByteConditions[K, 10] == 0) || arrByteConditions[K, 10] == 32 || arrByteConditions[K, 10] == 27))
							{
								if (arrByteConditions[K, 14] == 2)
								{
									arrExpectedType[K] = 23;
									arrConfirmedType[K] = 10;
								}
								else if (arrByteConditions[K, 14] == 3)
								{
									arrExpectedType[K] = 23;
									arrConfirmedType[K] = 10;
								}
								else if (((arrByteConditions[K, 14] == 5)))
								{
									if (arrExpectedType[K + 1] == 6)
									{
										arrExpectedType[K] = 23;
										arrConfirmedType[K] = 10;
									}
									else if (((arrExpectedType[K + 2] == 6) && ParagraphTypes.IsBlank(arrExpectedType[K + 2])))
									{
										arrExpectedType[K] = 23;
										arrConfirmedType[K] = 10;
									}
								}

								if (arrByteConditions[K, 1] == 3)
								{
									arrExpectedType[K] = 23;
									arrConfirmedType[K] = 10;
								}
								else if (((arrByteConditions[K, 1] >= 1 && arrByteConditions[K, 14] >= 1 && arrByteConditions[K, 14] < 11)))
								{
									arrExpectedType[K] = 23;
									arrConfirmedType[K] = 10;
								}
							}
						}
					}
				}

				jx.TraceLeave(nameof(ApplyParagraphLogic2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(intParagraphFontSize), nameof(intParagraphHeadingLevel), nameof(intParagraphListLevel), nameof(intParagraphFirstLineIndent), nameof(bytNumberingCheck), nameof(intParagraphJustification), nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrBooleanFormattedLikeParagraph) }, new object[] { intParagraphFontSize, intParagraphHeadingLevel, intParagraphListLevel, intParagraphFirstLineIndent, bytNumberingCheck, intParagraphJustification, arrConfirmedType, arrExpectedType, arrBooleanFormattedLikeParagraph });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(ApplyParagraphLogic2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Gets the heading levels.
		/// </summary>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrBlnHeadInStyle">The array BLN head in style.</param>
		/// <param name="intParagraphHeadingLevel">The int paragraph heading level.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="strHeading1to9">The string heading1to9.</param>
		public static void GetHeadingLevels(
			int intNumberofParagraphs,
			ref int[] arrExpectedType,
			int[,] arrByteConditions,
			bool[] arrBlnHeadInStyle,
			int[] intParagraphHeadingLevel,
			string[,] arrStringConditions,
			ref string[] strHeading1to9
			)
		{
			// Records, for each heading level up to 9 that no format profile uses, the string
			// column 4 of the first type-14 paragraph outside tables whose arrBlnHeadInStyle flag
			// is set and whose byte column 12 holds that level. A filled slot is never
			// overwritten, so the first such paragraph in document order wins. strHeading1to9
			// needs at least ten entries; arrExpectedType is only read.
			jx.TraceEnter(
				nameof(GetHeadingLevels),
				null,
				new[] { nameof(intNumberofParagraphs), nameof(arrExpectedType), nameof(arrByteConditions), nameof(arrBlnHeadInStyle), nameof(intParagraphHeadingLevel), nameof(arrStringConditions), nameof(strHeading1to9) },
				new object[] { intNumberofParagraphs, arrExpectedType, arrByteConditions, arrBlnHeadInStyle, intParagraphHeadingLevel, arrStringConditions, strHeading1to9 }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] == 14 && arrByteConditions[L, 2] == 0)
					{
						if (arrBlnHeadInStyle[L] == true)
						{
							var lngThisParaHeadLevel = arrByteConditions[L, 12];
							var blnSameAsUsedHeadLevel = false;
							// The level is skipped as soon as any profile in
							// intParagraphHeadingLevel uses it.
							for (int N = 0; N < intParagraphHeadingLevel.Length; N++)
							{
								if (intParagraphHeadingLevel[N] == lngThisParaHeadLevel)
								{
									blnSameAsUsedHeadLevel = true;
								}
							}

							if (blnSameAsUsedHeadLevel == false)
							{
								var strTT = arrStringConditions[L, 4];
								if (((lngThisParaHeadLevel <= 9) && strHeading1to9[lngThisParaHeadLevel] != strTT) && string.IsNullOrEmpty(strHeading1to9[lngThisParaHeadLevel]))
								{
									strHeading1to9[lngThisParaHeadLevel] = strTT;
								}
							}
						}
					}
				}

				jx.TraceLeave(nameof(GetHeadingLevels), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrExpectedType), nameof(strHeading1to9) }, new object[] { arrExpectedType, strHeading1to9 });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(GetHeadingLevels), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Gets the boxes.
		/// </summary>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrLngInABorder">The array LNG in a border.</param>
		/// <param name="arrBorderColour">Colour of the array border.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="arrFigurePoints">The array figure points.</param>
		/// <param name="lngCountBoxes">The long count boxes.</param>
		public static void GetBoxes(
			int intNumberofParagraphs,
			ref int[] arrLngInABorder,
			bool[] arrBorderColour,
			int[] arrExpectedType,
			int[] arrFigurePoints,
			ref int lngCountBoxes
			)
		{
			// Numbers bordered runs. Each paragraph that starts a run (arrLngInABorder 1 after a
			// 0) may add one to lngCountBoxes, and each bordered paragraph is then overwritten
			// with the current count; the paragraphs after a start then see a non-zero predecessor
			// and take the same number. lngCountBoxes is ref, so numbering continues from the
			// caller's value. The scan stops three short of the end because it looks three ahead.
			jx.TraceEnter(
				nameof(GetBoxes),
				null,
				new[] { nameof(intNumberofParagraphs), nameof(arrLngInABorder), nameof(arrBorderColour), nameof(arrExpectedType), nameof(arrFigurePoints), nameof(lngCountBoxes) },
				new object[] { intNumberofParagraphs, arrLngInABorder, arrBorderColour, arrExpectedType, arrFigurePoints, lngCountBoxes }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 1; L <= (intNumberofParagraphs - 3); L++)
				{
					if (arrLngInABorder[L] == 1)
					{
						if (arrLngInABorder[L - 1] == 0)
						{
							// Looks at the next one to three paragraphs: the first one outside the
							// border ends the run, a bordered blank keeps the look going, and any
							// other bordered paragraph counts a box at once.
							for (int j = 1; j <= 3; j++)
							{
								if (arrLngInABorder[L + j] == 0)
								{
									// When the run ends within three paragraphs, a start with
									// arrBorderColour set clears the run instead: its paragraphs
									// go back to 0 and are not numbered.
									if (arrBorderColour[L] == true)
									{
										for (int x = 0; x <= j - 1; x++)
										{
											arrLngInABorder[L + x] = 0;
										}
									}
									else if (((arrExpectedType[L]) == 14) || arrExpectedType[L] >= 100 || ParagraphTypes.IsBlank(arrExpectedType[L]))
									{
										// Otherwise, for a start of type 14, 100 and above, or
										// blank, a box counts only when some paragraph within
										// seven either side has figure point 30; near either end
										// of the document, where that window would leave the
										// array, it counts without the check.
										if (L + 7 <= intNumberofParagraphs && L - 7 > 0)
										{
											for (int p = L - 7; p <= L + 7; p++)
											{
												if (arrFigurePoints[p] == 30)
												{
													lngCountBoxes += 1;
													break;
												}
											}
										}
										else
										{
											lngCountBoxes += 1;
										}
									}
									else
									{
										lngCountBoxes += 1;
									}

									break;
								}
								else if (((ParagraphTypes.IsBlank(arrExpectedType[L + j]))) == true)
								{
									// Three bordered blanks in a row also count as a box.
									if (j == 3)
									{
										lngCountBoxes += 1;
									}
								}
								else
								{
									lngCountBoxes += 1;
									break;
								}
							}
						}

						// If the start was not counted and no box has been counted yet,
						// lngCountBoxes is 0 and the paragraph is cleared, so the next bordered
						// paragraph becomes a new run start; with earlier boxes it takes the
						// previous box number.
						if (arrLngInABorder[L] != 0)
						{
							arrLngInABorder[L] = lngCountBoxes;
						}
					}
				}

				jx.TraceLeave(nameof(GetBoxes), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrLngInABorder), nameof(lngCountBoxes) }, new object[] { arrLngInABorder, lngCountBoxes });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(GetBoxes), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}

		}

		/// <summary>
		/// Gets the bullets.
		/// </summary>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="arrPreviousNonBlanks">The array previous non blanks.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrLngInABorder">The array LNG in a border.</param>
		public static void GetBullets(
			int intNumberofParagraphs,
			ref int[] arrExpectedType,
			int[,] arrPreviousNonBlanks,
			ref int[,] arrByteConditions,
			int[] arrLngInABorder
			)
		{
			// Demotes a lone type-6 paragraph to 14 and clears its byte column 5. Only the first
			// of a run is tested (its previous non-blank from intPreviousNonBlank is not 6), and
			// only when seven paragraphs follow. If the next non-blank, non-16 paragraph within
			// six is also 6 nothing changes; otherwise it is demoted when it or that next
			// paragraph lies in a table, when it is bordered but one of the two paragraphs before
			// it is not, or when the next one is bordered.
			jx.TraceEnter(
				nameof(GetBullets),
				null,
				new[] { nameof(intNumberofParagraphs), nameof(arrExpectedType), nameof(arrPreviousNonBlanks), nameof(arrByteConditions), nameof(arrLngInABorder) },
				new object[] { intNumberofParagraphs, arrExpectedType, arrPreviousNonBlanks, arrByteConditions, arrLngInABorder }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// Starts at 2 so the border test can read L - 2.
				for (int L = 2; L <= intNumberofParagraphs; L++)
				{
					if (((arrExpectedType[L] == 6) && arrPreviousNonBlanks[L, 0] != 6 && L + 7 <= intNumberofParagraphs))
					{
						// Defaults to the very next paragraph when the six ahead are all blank or
						// type 16.
						int lngSpotOfNextValue = L + 1;
						for (int K = L + 1; K <= L + 6; K++)
						{
							if ((!ParagraphTypes.IsBlank(arrExpectedType[K]) && arrExpectedType[K] != 16))
							{
								lngSpotOfNextValue = K;
								break;
							}
						}

						if (arrExpectedType[lngSpotOfNextValue] != 6)
						{
							if (arrByteConditions[lngSpotOfNextValue, 2] > 0)
							{
								arrExpectedType[L] = 14;
								arrByteConditions[L, 5] = 0;
							}
							else if (arrByteConditions[L, 2] > 0)
							{
								arrExpectedType[L] = 14;
								arrByteConditions[L, 5] = 0;
							}
							else if (arrLngInABorder[L] > 0)
							{
								if (arrLngInABorder[L - 2] == 0 || arrLngInABorder[L - 1] == 0)
								{
									arrExpectedType[L] = 14;
									arrByteConditions[L, 5] = 0;
								}
							}
							else if (arrLngInABorder[lngSpotOfNextValue] > 0)
							{
								arrExpectedType[L] = 14;
								arrByteConditions[L, 5] = 0;
							}
						}
					}
				}

				jx.TraceLeave(nameof(GetBullets), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrExpectedType), nameof(arrByteConditions) }, new object[] { arrExpectedType, arrByteConditions });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(GetBullets), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Fns the determine most frequent integer fast.
		/// </summary>
		/// <param name="fnNumberOfParagraphs">The fn number of paragraphs.</param>
		/// <param name="fnarrExpected">The fnarr expected.</param>
		/// <param name="fnByteConditions">The fn byte conditions.</param>
		/// <param name="intConditionToCheck">The int condition to check.</param>
		/// <param name="intExpectedType">Type of the int expected.</param>
		/// <param name="fnArrayIntegerConditions">The fn array integer conditions.</param>
		/// <param name="fnTableNumber">The fn table number.</param>
		public static int fnDetermineMostFrequentIntegerFast(
			int fnNumberOfParagraphs,
			int[] fnarrExpected,
			int[,] fnByteConditions,
			int intConditionToCheck,
			int intExpectedType,
			int[,] fnArrayIntegerConditions,
			int fnTableNumber
			)
		{
			// Returns the most common value of column intConditionToCheck among paragraphs of
			// expected type intExpectedType whose table number equals fnTableNumber, or 0 when
			// none matches. Ties go to the value met first, because only a strictly higher count
			// replaces the best. Example: matching values 12, 12, 11 among six paragraphs return
			// 12 with a count of 2.
			jx.TraceEnter(
				nameof(fnDetermineMostFrequentIntegerFast),
				null,
				new[] { nameof(fnNumberOfParagraphs), nameof(fnarrExpected), nameof(fnByteConditions), nameof(intConditionToCheck), nameof(intExpectedType), nameof(fnArrayIntegerConditions), nameof(fnTableNumber) },
				new object[] { fnNumberOfParagraphs, fnarrExpected, fnByteConditions, intConditionToCheck, intExpectedType, fnArrayIntegerConditions, fnTableNumber }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// Remembers values already counted so each distinct value is counted once; only
				// values 1 to 999 are remembered, so 0, negatives and larger values are counted
				// again at each occurrence, giving the same counts.
				var blnFoundToSearch = new bool[1000];
				// Once a value is held by more than half the paragraph count no other can beat it,
				// so the outer loop stops early.
				int lngHalfCheck = fnNumberOfParagraphs / 2;
				var lngBestCount = 0;
				var lngReturnValue = 0;
				var lngCount = 0;
				var lngStart = 0;
				var lngParaEnd = 0;
				var lngEnd = 0;
				// For a table, the search range shrinks to the first and last paragraphs of that
				// table with the wanted type; for table 0 it covers every paragraph.
				if (fnTableNumber > 0)
				{
					for (var ll = 1; ll <= fnNumberOfParagraphs; ll++)
					{
						if (fnarrExpected[ll] == intExpectedType && fnArrayIntegerConditions[ll, 9] == fnTableNumber)
						{
							lngStart = ll;
							break;
						}
					}

					for (var ll = 1; ll <= fnNumberOfParagraphs; ll++)
					{
						lngEnd = fnNumberOfParagraphs - ll + 1;
						if (fnarrExpected[lngEnd] == intExpectedType && fnArrayIntegerConditions[lngEnd, 9] == fnTableNumber)
						{
							lngParaEnd = lngEnd;
							break;
						}
					}
				}
				else
				{
					lngStart = 1;
					lngParaEnd = fnNumberOfParagraphs;
				}

				for (var ll = lngStart; ll <= lngParaEnd; ll++)
				{
					if (fnarrExpected[ll] == intExpectedType && fnArrayIntegerConditions[ll, 9] == fnTableNumber)
					{
						lngCount = 0;
						var lngWantedToCheckValue = 0;
						var blnHasValueAlreadyBeenUsed = false;
						if ((fnByteConditions[ll, intConditionToCheck] > 0 && fnByteConditions[ll, intConditionToCheck] < blnFoundToSearch.Length))
						{
							if (blnFoundToSearch[fnByteConditions[ll, intConditionToCheck]] == false)
							{
								blnFoundToSearch[fnByteConditions[ll, intConditionToCheck]] = true;
							}
							else
							{
								blnHasValueAlreadyBeenUsed = true;
							}
						}
						if (blnHasValueAlreadyBeenUsed == false)
						{
							for (var kk = lngStart; kk <= lngParaEnd; kk++)
							{
								if ((fnarrExpected[kk] == intExpectedType && fnByteConditions[ll, intConditionToCheck] == fnByteConditions[kk, intConditionToCheck]))
								{
									++lngCount;
									lngWantedToCheckValue = fnByteConditions[ll, intConditionToCheck];
								}
							}

							if (lngCount > lngBestCount)
							{
								lngReturnValue = lngWantedToCheckValue;
								lngBestCount = lngCount;
								if (lngBestCount > lngHalfCheck)
								{
									break;
								}
							}
						}
					}
				}

				var result = lngReturnValue;
				jx.TraceLeave(nameof(fnDetermineMostFrequentIntegerFast), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(fnDetermineMostFrequentIntegerFast), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Ints the previous non blank.
		/// </summary>
		/// <param name="ArrExpected">The arr expected.</param>
		/// <param name="lngParasTotalCount">The long paras total count.</param>
		public static int[,] intPreviousNonBlank(
				int[] ArrExpected,
				int lngParasTotalCount
				)
		{
			// Row L of the result holds the type and index of the nearest non-blank paragraph
			// before L, looking at indexes L - 1 down to 0, and stays (0, 0) when all of them are
			// blank. Example: types [0, 14, B, B, 7] with B blank give row 4 = (14, 1) and row 5 =
			// (7, 4). The result has one more row than ArrExpected, so row lngParasTotalCount fits
			// even when it equals ArrExpected.Length.
			jx.TraceEnter(
				nameof(intPreviousNonBlank),
				null,
				new[] { nameof(ArrExpected), nameof(lngParasTotalCount) },
				new object[] { ArrExpected, lngParasTotalCount }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int[,] arrReturnValue = new int[ArrExpected.Length + 1, 2];
				for (int L = 1; L <= lngParasTotalCount; L++)
				{
					if (ParagraphTypes.IsBlank(ArrExpected[L - 1]))
					{
						for (int K = 2; K <= L; K++)
						{
							if (ParagraphTypes.IsNotBlank(ArrExpected[L - K]))
							{
								arrReturnValue[L, 0] = ArrExpected[L - K];
								arrReturnValue[L, 1] = L - K;
								break;
							}
						}
					}
					else
					{
						arrReturnValue[L, 0] = ArrExpected[L - 1];
						arrReturnValue[L, 1] = L - 1;
					}
				}

				var result = arrReturnValue;
				jx.TraceLeave(nameof(intPreviousNonBlank), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(intPreviousNonBlank), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Fns the group expected types.
		/// </summary>
		/// <param name="ArrExpected">The array expected.</param>
		/// <param name="InfoOnPrevious">The info on previous.</param>
		public static int[,] fnGroupExpectedTypes(
					int[] ArrExpected,
					int[,] InfoOnPrevious
						)
		{
			// Splits the paragraphs into groups of one folded type and returns per row: column 0
			// the group's type, column 1 its first index, column 2 its last index, column 3 the
			// ordinal of that group among groups of the same type. A new group starts at a
			// non-blank paragraph whose folded type differs from that of its previous non-blank,
			// taken from InfoOnPrevious; blanks and same-type paragraphs join the open group.
			jx.TraceEnter(
				nameof(fnGroupExpectedTypes),
				null,
				new[] { nameof(ArrExpected), nameof(InfoOnPrevious) },
				new object[] { ArrExpected, InfoOnPrevious }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// Rows 0 to Length - 2 are processed; the last element of ArrExpected is reached
				// only by look-ahead.
				int lngUpperNumber = ArrExpected.Length - 2;
				int lngMaxType = 0;
				int[,] arrReturnValue = new int[lngUpperNumber + 1, 9];
				for (int L = 1; L <= lngUpperNumber; L++)
				{
					if (lngMaxType < ArrExpected[L])
					{
						lngMaxType = ArrExpected[L];
					}
				}
				// arrCounter counts groups per folded type, so column 3 numbers the groups of each
				// type 1, 2, 3 in document order.
				var arrCounter = new int[lngMaxType + 1];
				var arrDuplicate = new int[ArrExpected.Length];
				for (int L = 0; L < ArrExpected.Length; L++)
				{
					arrDuplicate[L] = ArrExpected[L];
				}

				for (int L = 1; L <= lngUpperNumber; L++)
				{
					// Folds the codes 31 to 41 (34 to 7, 35 to 6, the rest to 12) together with 9
					// and 16, so the finer codes TableSort writes fall into a few groups; the
					// previous-non-blank types are folded the same way below.
					if (arrDuplicate[L] == 9)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 16)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 31)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 32)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 33)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 34)
					{
						arrDuplicate[L] = 7;
					}
					else if (arrDuplicate[L] == 35)
					{
						arrDuplicate[L] = 6;
					}
					else if (arrDuplicate[L] == 36)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 37)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 38)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 39)
					{
						arrDuplicate[L] = 12;
					}
					else if (arrDuplicate[L] == 40)
					{
						arrDuplicate[L] = 12;
					}

					else if (arrDuplicate[L] == 41)
					{
						arrDuplicate[L] = 12;
					}
				}
				// Works on copies, so neither ArrExpected nor InfoOnPrevious is changed.
				var arrPrevious = new int[InfoOnPrevious.GetUpperBound(0) + 1, 2];
				for (int L = 0; L <= InfoOnPrevious.GetUpperBound(0); L++)
				{
					for (int K = 0; K <= 1; K++)
					{
						arrPrevious[L, K] = InfoOnPrevious[L, K];
					}
				}

				for (int L = 1; L <= lngUpperNumber; L++)
				{
					if (arrPrevious[L, 0] == 9)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 16)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 31)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 32)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 33)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 34)
					{
						arrPrevious[L, 0] = 7;
					}
					else if (arrPrevious[L, 0] == 35)
					{
						arrPrevious[L, 0] = 6;
					}
					else if (arrPrevious[L, 0] == 36)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 37)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 38)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 39)
					{
						arrPrevious[L, 0] = 12;
					}
					else if (arrPrevious[L, 0] == 40)
					{
						arrPrevious[L, 0] = 12;
					}

					else if (arrPrevious[L, 0] == 41)
					{
						arrPrevious[L, 0] = 12;
					}
				}

				int lngColourCount = 0;

				int lngCounter = 0;
				int lngThisType = 0;
				for (int L = 0; L <= lngUpperNumber; L++)
				{
					// A new group: the rows of the group just closed (lngColourCount of them,
					// counting back from L - 1) get L - 1 as their last index, then this row opens
					// a group and bumps the count for its type. Example with folded types [14, 14,
					// B, 7]: reaching 7 at index 3 closes rows 0 to 2 with last index 2 and opens
					// a group whose column 3 is 1 if it is the first 7 group.
					if (arrDuplicate[L] != arrPrevious[L, 0] && ParagraphTypes.IsNotBlank(arrDuplicate[L]))
					{
						if (lngColourCount > 0)
						{
							for (int K = 1; K <= lngColourCount; K++)
							{
								arrReturnValue[L - K, 2] = L - 1;
							}
						}

						lngCounter = L;
						lngColourCount = 1;
						lngThisType = arrDuplicate[L];
						arrReturnValue[L, 0] = lngThisType;
						arrReturnValue[L, 1] = lngCounter;
						arrCounter[arrDuplicate[L]] += 1;
						arrReturnValue[L, 3] = arrCounter[arrDuplicate[L]];
					}
					else if ((ParagraphTypes.IsBlank(arrDuplicate[L]) == true))
					{
						// A blank joins the open group with its type, start and ordinal.
						lngColourCount += 1;
						arrReturnValue[L, 0] = lngThisType;
						arrReturnValue[L, 1] = lngCounter;
						arrReturnValue[L, 3] = arrCounter[arrDuplicate[lngCounter]];

						// A blank between two paragraphs folded to 12 clears the next paragraph's
						// previous type, forcing that paragraph to open a new group, so two 12
						// groups separated by a blank stay apart.
						if (arrReturnValue[L, 0] == 12 && arrDuplicate[L + 1] == 12)
						{
							arrPrevious[L + 1, 0] = 0;
						}

						// At the last row the open group is closed, writing L - 1 as the last
						// index into the rows before L.
						if (L == lngUpperNumber)
						{
							if (lngColourCount > 0)
							{
								for (int K = 1; K <= lngColourCount; K++)
								{
									if (L - K > -1)
									{
										arrReturnValue[L - K, 2] = L - 1;
									}
								}
							}
						}
					}
					else
					{
						++lngColourCount;
						arrReturnValue[L, 0] = lngThisType;
						arrReturnValue[L, 1] = lngCounter;
						arrReturnValue[L, 3] = arrCounter[arrDuplicate[lngCounter]];

						if (L == lngUpperNumber)
						{
							if (lngColourCount > 0)
							{
								for (int K = 1; K <= lngColourCount; K++)
								{
									arrReturnValue[L - K, 2] = L - 1;
								}
							}
						}
					}
				}
				var result = arrReturnValue;
				jx.TraceLeave(nameof(fnGroupExpectedTypes), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(fnGroupExpectedTypes), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Gets the first word code.
		/// </summary>
		/// <param name="strFirstWordToTest">The string first word to test.</param>
		/// <param name="blnOnlyWantNumbers">if set to <c>true</c> [BLN only want numbers].</param>
		public static int GetFirstWordCode(
					string strFirstWordToTest,
					bool blnOnlyWantNumbers = false
					)
		{
			// Codes the case of a word: 0 for null or empty (and for any non-numeric word when
			// blnOnlyWantNumbers is true), 1 for numeric, 2 when upper-casing changes nothing
			// ("HELLO", "A-B"), 3 when lower-casing changes nothing ("hello"), and for mixed words
			// 4, 2, 3 or 5 from the first two characters. QuickTables uses the numbers-only form,
			// so byte column 20 holds only 0 or 1.
			jx.TraceEnter(
				nameof(GetFirstWordCode),
				null,
				new[] { nameof(strFirstWordToTest), nameof(blnOnlyWantNumbers) },
				new object[] { strFirstWordToTest, blnOnlyWantNumbers }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int intReturnValue = 5;
				if (string.IsNullOrEmpty(strFirstWordToTest))
				{
					intReturnValue = 0;
				}
				else if (strFirstWordToTest.IsNumeric() == true)
				{
					intReturnValue = 1;
				}
				else if (blnOnlyWantNumbers == true)
				{
					intReturnValue = 0;
				}
				else if (strFirstWordToTest.ToUpper() == strFirstWordToTest)
				{
					intReturnValue = 2;
				}
				else if (strFirstWordToTest.ToLower() == strFirstWordToTest)
				{
					intReturnValue = 3;
				}
				else
				{
					// Mixed case: a capital then a lower-case character gives 4 ("Hello",
					// "McDonald"), two capitals give 2 ("ABc"), a lower-case start gives 3
					// ("hELLO"), and a digit start gives 5 ("1St").
					string strTwoDigitWord = strFirstWordToTest.Substring(0, 1);
					string strTwoDigitCheck = string.Empty;
					if (strFirstWordToTest.Length > 1)
					{
						strTwoDigitCheck = strFirstWordToTest.Substring(1, 1);
					}
					else
					{
						strTwoDigitCheck = strTwoDigitWord;
					}
					if (strTwoDigitWord.IsNumeric() == true)
					{
						intReturnValue = 5;
					}
					else if (strTwoDigitWord.ToUpper() == strTwoDigitWord)
					{
						if (strTwoDigitCheck.ToLower() == strTwoDigitCheck)
						{
							intReturnValue = 4;
						}
						else if (strTwoDigitCheck.ToUpper() == strTwoDigitCheck)
						{
							intReturnValue = 2;
						}
						else
						{
							intReturnValue = 5;
						}
					}
					else if (strTwoDigitWord.ToLower() == strTwoDigitWord)
					{
						intReturnValue = 3;
					}
					else
					{
						intReturnValue = 5;
					}
				}
				var result = intReturnValue;
				jx.TraceLeave(nameof(GetFirstWordCode), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(GetFirstWordCode), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Pages the breaks between two paras.
		/// </summary>
		/// <param name="arrPageBreakParas">The fn LNG page break paras.</param>
		/// <param name="ParaLow">The lng para low.</param>
		/// <param name="ParaHigh">The lng para high.</param>
		public static bool PageBreaksBetweenTwoParas(
						int[] arrPageBreakParas,
						int ParaLow,
						int ParaHigh
						)
		{
			// True when a page break lies between ParaLow and ParaHigh. Any positive entry
			// strictly between them counts; at ParaLow only a value above 2 counts, at ParaHigh
			// only a value of 1. Example: 2 at ParaLow and 1 at ParaHigh with zeros between give
			// true from ParaHigh; a 3 at ParaLow gives true at once. ParaLow above ParaHigh gives
			// false, and when the two are equal only the ParaLow rule applies.
			jx.TraceEnter(
				nameof(PageBreaksBetweenTwoParas),
				null,
				new[] { nameof(arrPageBreakParas), nameof(ParaLow), nameof(ParaHigh) },
				new object[] { arrPageBreakParas, ParaLow, ParaHigh }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				bool blnReturnValue = false;
				for (var kk = ParaLow; kk <= ParaHigh; kk++)
				{
					if (arrPageBreakParas[kk] > 0)
					{
						blnReturnValue = true;
						// blnReturnValue is set first and taken back when an end paragraph's value
						// falls outside its rule, so the loop goes on.
						if (kk == ParaLow)
						{
							if (arrPageBreakParas[kk] > 2)
							{
								break;
							}
							else
							{
								blnReturnValue = false;
							}
						}
						else if (kk == ParaHigh)
						{
							if (arrPageBreakParas[kk] <= 1)
							{
								break;
							}
							else
							{
								blnReturnValue = false;
							}
						}
						else
						{
							break;
						}
					}
				}

				var result = blnReturnValue;
				jx.TraceLeave(nameof(PageBreaksBetweenTwoParas), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(PageBreaksBetweenTwoParas), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Determines whether [is it a reference].
		/// </summary>
		/// <param name="strTextToCheck">The string text to check.</param>
		public static bool IsItAReference(
					string strTextToCheck)
		{
			// Counts bracketed numbers such as "[12]": one is enough for a paragraph shorter than
			// 320 characters, while a longer one needs more than three. Example: a 400-character
			// paragraph with two marks gives false, with four gives true. A null text makes
			// Regex.Matches throw ArgumentNullException.
			jx.TraceEnter(
				nameof(IsItAReference),
				null,
				new[] { nameof(strTextToCheck) },
				new object[] { strTextToCheck }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				bool blnReturnValue = false;
				int intReferenceMarkCount = Regex.Matches(strTextToCheck, "\\[\\d+\\]").Count;
				if (intReferenceMarkCount > 0)
				{
					if (strTextToCheck.Length < 320)
					{
						blnReturnValue = true;
					}
					else if (intReferenceMarkCount > 3)
					{
						blnReturnValue = true;
					}
				}

				var result = blnReturnValue;
				jx.TraceLeave(nameof(IsItAReference), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
				return result;
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(IsItAReference), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Quicks the tables.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="intNumberOfTablesInDoc">The int number of tables in document.</param>
		/// <param name="arrTableFormat">The array table format.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		/// <param name="arrStringFromRangeFirstWord">The array string from range first word.</param>
		public static void QuickTables(
					ref int[] arrConfirmedType,
					ref int[] arrExpectedType,
					int intNumberofParagraphs,
					int intNumberOfTablesInDoc,
					ref int[,] arrTableFormat,
					int[,] arrIntegerConditions,
					int[,] arrByteConditions,
					int[] arrCountWordsPerPara,
					string[] arrStringFromRangeFirstWord
					)
		{
			// Prepares table data: the largest integer columns 1 and 2 per table go into
			// arrTableFormat columns 21 and 22; tables where one of those never exceeds 1 get
			// paragraphs beyond the first retyped 12; and per table the most common byte columns
			// 10, 11 and 16 and integer columns 12 and 10 among its type-12 paragraphs go into
			// columns 3, 4, 13, 19 and 20, which HeaderSort compares against. Then byte column 20
			// is set for every paragraph and some type-14 paragraphs become 28.
			jx.TraceEnter(
				nameof(QuickTables),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(intNumberOfTablesInDoc), nameof(arrTableFormat), nameof(arrIntegerConditions), nameof(arrByteConditions), nameof(arrCountWordsPerPara), nameof(arrStringFromRangeFirstWord) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, intNumberOfTablesInDoc, arrTableFormat, arrIntegerConditions, arrByteConditions, arrCountWordsPerPara, arrStringFromRangeFirstWord }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				if (intNumberOfTablesInDoc > 0)
				{
					var tempLngTable = 0;
					for (int L = 1; L <= intNumberofParagraphs; L++)
					{
						// arrTableFormat needs a row for every table number found in integer
						// column 9.
						if (arrIntegerConditions[L, 9] > 0)
						{
							tempLngTable = arrIntegerConditions[L, 9];
							if (arrIntegerConditions[L, 1] > arrTableFormat[tempLngTable, 21])
							{
								arrTableFormat[tempLngTable, 21] = arrIntegerConditions[L, 1];
							}

							if (arrIntegerConditions[L, 2] > arrTableFormat[tempLngTable, 22])
							{
								arrTableFormat[tempLngTable, 22] = arrIntegerConditions[L, 2];
							}
						}
					}

					for (int L = 1; L <= intNumberofParagraphs; L++)
					{
						if (arrIntegerConditions[L, 9] > 0)
						{
							tempLngTable = arrIntegerConditions[L, 9];

							// A table whose integer column 1 never exceeds 1 turns type-14
							// paragraphs with column 2 above 1 into 12, provided column 2 exceeds
							// 1 somewhere in it; the mirror rule applies when column 2 never
							// exceeds 1. A paragraph at (1, 1) stays 14 in both cases.
							if (arrTableFormat[tempLngTable, 21] == 1)
							{
								if (arrTableFormat[tempLngTable, 22] > 1 && arrIntegerConditions[L, 2] > 1 && arrExpectedType[L] == 14)
								{
									arrExpectedType[L] = 12;
								}
							}
							else if (((arrTableFormat[tempLngTable, 22] == 1) && arrTableFormat[tempLngTable, 21] > 1 && arrIntegerConditions[L, 1] > 1 && arrExpectedType[L] == 14))
							{
								arrExpectedType[L] = 12;
							}
						}
					}

					// Runs after the retyping above so the per-table modes see the new 12s; table
					// numbers are taken as 1 to intNumberOfTablesInDoc.
					for (int L = 1; L <= intNumberOfTablesInDoc; L++)
					{
						var lngTableSizeAppliesToThisTable = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 11, 12, arrIntegerConditions, L);
						var lngTableStyleAppliesToThisTable = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 10, 12, arrIntegerConditions, L);
						var lngTableJustificationAppliesToThisTable = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrByteConditions, 16, 12, arrIntegerConditions, L);
						// Heading level and the column-20 value come from integer columns 12 and
						// 10, passed as the source array in place of the byte conditions.
						var lngTableHeadingLevel = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrIntegerConditions, 12, 12, arrIntegerConditions, L);
						var lngTableFigureLevel = fnDetermineMostFrequentIntegerFast(intNumberofParagraphs, arrExpectedType, arrIntegerConditions, 10, 12, arrIntegerConditions, L);
						arrTableFormat[L, 3] = lngTableStyleAppliesToThisTable;
						arrTableFormat[L, 4] = lngTableSizeAppliesToThisTable;
						arrTableFormat[L, 13] = lngTableJustificationAppliesToThisTable;
						arrTableFormat[L, 19] = lngTableHeadingLevel;
						arrTableFormat[L, 20] = lngTableFigureLevel;
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					// Byte column 20 becomes 1 for a numeric first word and 0 otherwise; Headers2,
					// NumberingCheck and HeadersInARow test byte column 20, so this must run
					// before them.
					arrByteConditions[L, 20] = GetFirstWordCode(arrStringFromRangeFirstWord[L], true);

					// A type-14 paragraph outside tables with byte column 19 equal to 1 and fewer
					// than 60 words becomes 28; this part runs even when the document has no
					// tables.
					if (arrExpectedType[L] == 14 && arrByteConditions[L, 2] == 0 && arrByteConditions[L, 19] == 1 && arrCountWordsPerPara[L] < 60)
					{
						arrExpectedType[L] = 28;
					}
				}

				jx.TraceLeave(nameof(QuickTables), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrTableFormat) }, new object[] { arrConfirmedType, arrExpectedType, arrTableFormat });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(QuickTables), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Headers the sort.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrBooleanFormattedLikeParagraph">The array boolean formatted like paragraph.</param>
		/// <param name="intParagraphFontSize">Size of the int paragraph font.</param>
		/// <param name="arrLngHighestColumnPerTable">The array LNG highest column per table.</param>
		/// <param name="arrBlnNumbersInTable">The array BLN numbers in table.</param>
		/// <param name="arrTableFormat">The array table format.</param>
		/// <param name="intNumberOfParagraphFormats">The int number of paragraph formats.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="arrIntegerHeaderDescriptions">The array integer header descriptions.</param>
		/// <param name="arrLngHighestRowPerTable">The array LNG highest row per table.</param>
		/// <param name="arrLowerAndUpperTableBounds">The array lower and upper table bounds.</param>
		/// <param name="intParagraphJustification">The int paragraph justification.</param>
		/// <param name="bytNumberingCheck">The byt numbering check.</param>
		/// <param name="intParagraphHeadingLevel">The int paragraph heading level.</param>
		/// <param name="lngCountHeader">The long count header.</param>
		/// <param name="intParagraphListLevel">The int paragraph list level.</param>
		/// <param name="arrHeaderPerPara">The array header per para.</param>
		public static void HeaderSort(
						ref int[] arrConfirmedType,
						ref int[] arrExpectedType,
						int intNumberofParagraphs,
						int[,] arrIntegerConditions,
						int[,] arrByteConditions,
						bool[] arrBooleanFormattedLikeParagraph,
						int[] intParagraphFontSize,
						int[] arrLngHighestColumnPerTable,
						bool[] arrBlnNumbersInTable,
						int[,] arrTableFormat,
						int intNumberOfParagraphFormats,
						string[,] arrStringConditions,
						ref int[,] arrIntegerHeaderDescriptions,
						int[] arrLngHighestRowPerTable,
						int[,] arrLowerAndUpperTableBounds,
						int[] intParagraphJustification,
						int[] bytNumberingCheck,
						int[] intParagraphHeadingLevel,
						ref int lngCountHeader,
						int[] intParagraphListLevel,
						ref int[] arrHeaderPerPara
					)
		{
			// Three jobs per paragraph. Neighbouring type-14 paragraphs whose numbering differs
			// from a profile with their font size become runs of 7; table paragraphs are retyped
			// between 14, 12 and 9 with confirmed flags; and each remaining body candidate gets a
			// header description in arrIntegerHeaderDescriptions and a header id in
			// arrHeaderPerPara, equal signatures sharing an id. It reads arrTableFormat columns 3,
			// 4, 19 and 20 from QuickTables, table ends from ApplyParagraphLogic and the profile
			// arrays from ApplyParagraphLogic2, so those must run first.
			jx.TraceEnter(
				nameof(HeaderSort),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrIntegerConditions), nameof(arrByteConditions), nameof(arrBooleanFormattedLikeParagraph), nameof(intParagraphFontSize), nameof(arrLngHighestColumnPerTable), nameof(arrBlnNumbersInTable), nameof(arrTableFormat), nameof(intNumberOfParagraphFormats), nameof(arrStringConditions), nameof(arrIntegerHeaderDescriptions), nameof(arrLngHighestRowPerTable), nameof(arrLowerAndUpperTableBounds), nameof(intParagraphJustification), nameof(bytNumberingCheck), nameof(intParagraphHeadingLevel), nameof(lngCountHeader), nameof(intParagraphListLevel), nameof(arrHeaderPerPara) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrIntegerConditions, arrByteConditions, arrBooleanFormattedLikeParagraph, intParagraphFontSize, arrLngHighestColumnPerTable, arrBlnNumbersInTable, arrTableFormat, intNumberOfParagraphFormats, arrStringConditions, arrIntegerHeaderDescriptions, arrLngHighestRowPerTable, arrLowerAndUpperTableBounds, intParagraphJustification, bytNumberingCheck, intParagraphHeadingLevel, lngCountHeader, intParagraphListLevel, arrHeaderPerPara }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				var arrHeaderTrackingA = new double[intNumberofParagraphs + 1];
				// The largest of the profile font sizes; below, a paragraph with an all-zero
				// description enters its size in the signature only when it is bigger than this.
				var lngMostPopularSize = intParagraphFontSize.Max();
				var arrHeaderTrackingB = new double[intNumberofParagraphs + 1];
				// Stops one short of the end because the next paragraph is read.
				for (int L = 1; L <= intNumberofParagraphs - 1; L++)
				{
					if (arrExpectedType[L] == 14)
					{
						// The partner is the next paragraph, or the one after it when the next is
						// blank.
						int lngOffset = 2;
						if (ParagraphTypes.IsNotBlank(arrExpectedType[L + 1]))
						{
							lngOffset = 1;
						}

						// Both must be type 14, not flagged by the profiles, outside tables,
						// numbered (byte column 5 above 0) and at list level below 2 (column 13).
						if (L + lngOffset <= intNumberofParagraphs && arrExpectedType[L + lngOffset] == 14 && arrBooleanFormattedLikeParagraph[L] == false && arrBooleanFormattedLikeParagraph[L + lngOffset] == false && arrByteConditions[L, 2] == 0 && arrByteConditions[L + lngOffset, 2] == 0 && arrByteConditions[L, 5] > 0 && arrByteConditions[L + lngOffset, 5] > 0 && arrByteConditions[L, 13] < 2 && arrByteConditions[L + lngOffset, 13] < 2)
						{
							// Both labels in string column 3 must agree on IsNumeric, so a numeric
							// label is never paired with a non-numeric one.
							var blnTestParaANumeric = arrStringConditions[L, 3].IsNumeric();
							if (arrStringConditions[L + lngOffset, 3].IsNumeric() == blnTestParaANumeric)
							{
								bool blnFound = false;
								// blnFound needs a profile with L's font size but different
								// numbering; then both become 7 and the run grows up to 25
								// paragraphs forward and 10 backward over type-14 or type-10
								// paragraphs that pass the same tests, passing blanks and stopping
								// at anything else.
								for (int x = 0; x < intNumberOfParagraphFormats; x++)
								{
									if (arrByteConditions[L, 5] != bytNumberingCheck[x] && arrByteConditions[L, 11] == intParagraphFontSize[x])
									{
										blnFound = true;
										break;
									}
								}

								if (blnFound)
								{
									arrExpectedType[L] = 7;
									arrExpectedType[L + lngOffset] = 7;
									for (int K = lngOffset + 1; K <= 25; K++)
									{
										if (L + K > intNumberofParagraphs)
										{
											break;
										}

										if (arrExpectedType[L + K] == 14 || arrExpectedType[L + K] == 10)
										{
											if (arrBooleanFormattedLikeParagraph[L + K] || arrByteConditions[L + K, 2] != 0 || arrByteConditions[L + K, 5] <= 0 || arrByteConditions[L + K, 13] >= 2)
											{
												break;
											}

											arrExpectedType[L + K] = 7;
										}
										else if (!ParagraphTypes.IsBlank(arrExpectedType[L + K]))
										{
											break;
										}
									}
									for (int K = 1; K <= 10; K++)
									{
										if (arrExpectedType[L - K] == 14 || arrExpectedType[L - K] == 10)
										{
											if (arrBooleanFormattedLikeParagraph[L - K] || arrByteConditions[L - K, 2] != 0 || arrByteConditions[L - K, 5] <= 0 || arrByteConditions[L - K, 13] >= 2)
											{
												break;
											}

											arrExpectedType[L - K] = 7;
										}
										else if (!ParagraphTypes.IsBlank(arrExpectedType[L - K]))
										{
											break;
										}
									}
								}
							}
						}
					}

					if (arrByteConditions[L, 2] >= 1)
					{
						if (arrExpectedType[L] != 16)
						{
							// Table paragraphs other than types 16, 8, 6 and blank: an unconfirmed
							// 12 is first reset to 14, then retyped 12 when byte columns 10 and 11
							// and integer column 12 equal the table's modes, the type is not 25 to
							// 27, and either integer column 10 equals the table's column-20 mode
							// or both integer columns 1 and 2 exceed 1. Byte column 6 equal to 4
							// blocks this only at (1, 1).
							if (arrExpectedType[L] != 8 && arrExpectedType[L] != 6 && ((ParagraphTypes.IsNotBlank(arrExpectedType[L]) == true)))
							{
								if (arrExpectedType[L] == 12 && arrConfirmedType[L] != 12)
								{
									arrExpectedType[L] = 14;
								}
								if (arrByteConditions[L, 10] == arrTableFormat[arrIntegerConditions[L, 9], 3] && arrByteConditions[L, 11] == arrTableFormat[arrIntegerConditions[L, 9], 4])
								{
									if (arrByteConditions[L, 6] != 4 || (arrByteConditions[L, 6] == 4 && (arrIntegerConditions[L, 1] != 1 || arrIntegerConditions[L, 2] != 1)))
									{
										if (arrIntegerConditions[L, 12] == arrTableFormat[arrIntegerConditions[L, 9], 19] && arrExpectedType[L] != 25 && arrExpectedType[L] != 26 && arrExpectedType[L] != 27)
										{
											if (arrIntegerConditions[L, 10] == arrTableFormat[arrIntegerConditions[L, 9], 20])
											{
												arrExpectedType[L] = 12;
											}
											else if (arrIntegerConditions[L, 1] > 1 && arrIntegerConditions[L, 2] > 1)
											{
												arrExpectedType[L] = 12;
											}
										}
									}
								}
							}

							// What stays 14 inside a table becomes 9, and is confirmed 9 when
							// integer column 1 or 2 is 1, or when one of the four paragraphs above
							// shares column 1, has column 2 one lower and is already confirmed 9.
							// Example: (3, 2) is confirmed when (3, 1) within four paragraphs
							// above is.
							if (arrExpectedType[L] == 14)
							{
								arrExpectedType[L] = 9;
								if (arrIntegerConditions[L, 1] == 1 || arrIntegerConditions[L, 2] == 1)
								{
									arrConfirmedType[L] = 9;
								}
								else
								{
									for (int K = 1; K <= 4; K++)
									{
										if ((arrIntegerConditions[L - K, 2] == arrIntegerConditions[L, 2] - 1 && arrIntegerConditions[L - K, 1] == arrIntegerConditions[L, 1] && arrConfirmedType[L - K] == 9))
										{
											arrConfirmedType[L] = 9;
											break;
										}
									}
								}
							}
							// A 12 at integer column 2 equal to 1, in a table whose
							// arrLngHighestColumnPerTable entry exceeds 2, becomes 9 when every
							// later paragraph up to the table's last that shares its column 1 and
							// is not numeric is a blank with a numeric neighbour.
							if (arrIntegerConditions[L, 2] == 1 && arrExpectedType[L] == 12 && arrConfirmedType[L] != 9 && !arrBlnNumbersInTable[L] && arrLngHighestColumnPerTable[arrIntegerConditions[L, 9]] > 2)
							{
								var blnAllHeaderFormat = true;
								for (int K = L + 1; K <= arrLowerAndUpperTableBounds[arrIntegerConditions[L, 9], 1]; K++)
								{
									if (arrIntegerConditions[K, 1] == arrIntegerConditions[L, 1] && !arrBlnNumbersInTable[K])
									{
										if (!ParagraphTypes.IsBlank(arrExpectedType[K]) || (!arrBlnNumbersInTable[K + 1] && !arrBlnNumbersInTable[K - 1]))
										{
											blnAllHeaderFormat = false;
											break;
										}
									}
								}
								if (blnAllHeaderFormat)
								{
									arrExpectedType[L] = 9;
								}
							}
							// The mirror test for integer column 1 equal to 1: it becomes 9 when
							// every later paragraph up to the table's last that shares its column
							// 2 is numeric.
							if (arrIntegerConditions[L, 1] == 1 && arrExpectedType[L] == 12 && arrConfirmedType[L] != 9 && !arrBlnNumbersInTable[L] && arrLngHighestRowPerTable[arrIntegerConditions[L, 9]] > 2)
							{
								var blnAllHeaderFormat = true;
								for (int K = L + 1; K <= arrLowerAndUpperTableBounds[arrIntegerConditions[L, 9], 1]; K++)
								{
									if (arrIntegerConditions[K, 2] == arrIntegerConditions[L, 2] && !arrBlnNumbersInTable[K])
									{
										blnAllHeaderFormat = false;
										break;
									}
								}
								if (blnAllHeaderFormat)
								{
									arrExpectedType[L] = 9;
								}
							}
							// When paragraph L - 3 is 9 or 6, in the same table and at the same
							// integer columns 1 and 2, the four paragraphs L - 3 to L all become
							// 12 in both arrays.
							if (arrExpectedType[L] == 9 || arrConfirmedType[L] == 9)
							{
								if (L - 3 > 1)
								{
									if (arrExpectedType[L - 3] == 9 || arrExpectedType[L - 3] == 6)
									{
										if (arrByteConditions[L - 3, 2] > 0 && arrIntegerConditions[L - 3, 9] == arrIntegerConditions[L, 9] && arrIntegerConditions[L - 3, 1] == arrIntegerConditions[L, 1] && arrIntegerConditions[L - 3, 2] == arrIntegerConditions[L, 2])
										{
											for (int K = 0; K <= 3; K++)
											{
												arrExpectedType[L - K] = 12;
												arrConfirmedType[L - K] = 12;
											}
										}
									}
								}
							}
							// A 9 sharing integer columns 1 and 2 with the paragraph before
							// becomes 12 when that paragraph is 12 or 6 and integer column 10 is
							// 0; after a blank, when one of L - 2 to L - 5, still at the same
							// columns, is 12 or 9; otherwise when the previous is 9 or 6 and byte
							// column 1 is 3.
							if (((arrExpectedType[L] == 9 || arrConfirmedType[L] == 9) && ((arrIntegerConditions[L - 1, 1] == arrIntegerConditions[L, 1] && arrIntegerConditions[L - 1, 2] == arrIntegerConditions[L, 2]))))
							{
								if ((arrExpectedType[L - 1] == 12 || arrExpectedType[L - 1] == 6))
								{
									if (arrIntegerConditions[L, 10] == 0)
									{
										arrExpectedType[L] = 12;
										arrConfirmedType[L] = 12;
									}
								}
								else if (ParagraphTypes.IsBlank(arrExpectedType[L - 1]))
								{
									if (L > 5)
									{
										for (int K = 2; K <= 5; K++)
										{
											if (arrIntegerConditions[L - K, 1] != arrIntegerConditions[L, 1] || arrIntegerConditions[L - K, 2] != arrIntegerConditions[L, 2])
											{
												break;
											}

											if (arrExpectedType[L - K] == 12 || arrExpectedType[L - K] == 9)
											{
												arrExpectedType[L] = 12;
												arrConfirmedType[L] = 12;
												break;
											}
										}
									}
								}
								else
								{
									if ((arrExpectedType[L - 1] == 9 || arrExpectedType[L - 1] == 6) && arrByteConditions[L, 1] == 3)
									{
										arrExpectedType[L] = 12;
										arrConfirmedType[L] = 12;
									}
								}
							}
						}
					}
					else if (arrExpectedType[L] == 14 || arrExpectedType[L] == 10 || arrConfirmedType[L] == 10)
					{
						// Body candidates (type 14 or 10, or confirmed 10) get a description, but
						// a profile-flagged paragraph only when it is type 14; every other
						// paragraph gets column 0 equal to 0.
						if (!arrBooleanFormattedLikeParagraph[L] || arrExpectedType[L] == 14)
						{
							if (arrByteConditions[L, 10] > 0 && arrByteConditions[L, 10] < 32)
							{
								// Description column 1 keeps byte column 10 when it is 1 to 31.
								arrIntegerHeaderDescriptions[L, 1] = arrByteConditions[L, 10];
							}
							// Sorts the caller's intParagraphHeadingLevel in place each time, so
							// its last element is the largest profile heading level; column 5
							// keeps byte column 12 only when it is below that.
							System.Array.Sort(intParagraphHeadingLevel);
							if (arrByteConditions[L, 12] < intParagraphHeadingLevel[intParagraphHeadingLevel.GetUpperBound(0)])
							{
								arrIntegerHeaderDescriptions[L, 5] = arrByteConditions[L, 12];
							}
							bool blnHeaderIsFormattedLikeParas = false;
							// Column 9 keeps the list level (byte column 13) only when no profile
							// has it.
							for (int K = 0; K < intNumberOfParagraphFormats; K++)
							{
								if (arrByteConditions[L, 13] == intParagraphListLevel[K])
								{
									blnHeaderIsFormattedLikeParas = true;
									break;
								}
							}
							if (blnHeaderIsFormattedLikeParas == false)
							{
								arrIntegerHeaderDescriptions[L, 9] = arrByteConditions[L, 13];
							}
							blnHeaderIsFormattedLikeParas = false;
							// Column 12 becomes 1 as soon as one profile's numbering differs from
							// byte column 5, so it stays 0 only when every profile's numbering
							// equals it.
							for (int K = 0; K < intNumberOfParagraphFormats; K++)
							{
								if (arrByteConditions[L, 5] != bytNumberingCheck[K])
								{
									blnHeaderIsFormattedLikeParas = true;
									break;
								}
							}
							if (blnHeaderIsFormattedLikeParas)
							{
								arrIntegerHeaderDescriptions[L, 12] = 1;
							}
							blnHeaderIsFormattedLikeParas = false;
							// Likewise for justification: when it differs from some profile,
							// column 13 records 1 for justification 1 and 0 otherwise.
							for (int K = 0; K < intNumberOfParagraphFormats; K++)
							{
								if (arrByteConditions[L, 16] != intParagraphJustification[K])
								{
									blnHeaderIsFormattedLikeParas = true;
									break;
								}
							}
							if (blnHeaderIsFormattedLikeParas == true)
							{
								if (arrByteConditions[L, 16] == 1)
								{
									arrIntegerHeaderDescriptions[L, 13] = 1;
								}
								else
								{
									arrIntegerHeaderDescriptions[L, 13] = 0;
								}
							}
							blnHeaderIsFormattedLikeParas = false;
							// Columns 15, 19 and 20 flag byte column 6 equal to 4, integer column
							// 12 above 1, and byte column 6 equal to 6, 7 or 10; column 20 is left
							// out of the signature but Headers2 reads it.
							if (arrByteConditions[L, 6] == 4)
							{
								arrIntegerHeaderDescriptions[L, 15] = 1;
							}
							if (arrIntegerConditions[L, 12] > 1)
							{
								arrIntegerHeaderDescriptions[L, 19] = 1;
							}
							if (arrByteConditions[L, 6] == 6 || arrByteConditions[L, 6] == 7 || arrByteConditions[L, 6] == 10)
							{
								arrIntegerHeaderDescriptions[L, 20] = 1;
							}
							// The signature joins the decimal text of columns 1, 5, 9, 12, 13, 15
							// and 19; if that is not all zeros, font size (byte column 11) and
							// integer column 3 are appended. Every '0' character is then removed
							// and the rest parsed as a number. Example: 23, 0, 0, 1, 0, 0, 0 with
							// size 12 and column 3 equal to 5 give "23001000125", then 231125.
							var strHeaderA = Convert.ToString(arrIntegerHeaderDescriptions[L, 1]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 5]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 9]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 12]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 13]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 15]) + Convert.ToString(arrIntegerHeaderDescriptions[L, 19]);
							if (Convert.ToDouble(strHeaderA) != 0)
							{
								strHeaderA += Convert.ToString(arrByteConditions[L, 11]);
								strHeaderA += Convert.ToString(arrIntegerConditions[L, 3]);
							}
							else
							{
								if (arrByteConditions[L, 11] > lngMostPopularSize)
								{
									strHeaderA += Convert.ToString(arrByteConditions[L, 11]);
								}
							}
							strHeaderA = strHeaderA.Replace("0", string.Empty);
							arrHeaderTrackingA[L] = Convert.ToDouble(strHeaderA);
							var blnNewHeader = true;
							// Looks for an identical signature in arrHeaderTrackingB, which is
							// indexed by header id; a match reuses that id, otherwise the next id
							// is issued. lngCountHeader is ref, so ids continue from the caller's
							// count.
							for (int x = 0; x <= L - 1; x++)
							{
								if (arrHeaderTrackingA[L] == arrHeaderTrackingB[x])
								{
									blnNewHeader = false;
									arrHeaderPerPara[L] = x;
									break;
								}
							}
							if (blnNewHeader)
							{
								lngCountHeader += 1;
								arrHeaderPerPara[L] = lngCountHeader;
								arrHeaderTrackingB[lngCountHeader] = arrHeaderTrackingA[L];
							}
							// Column 0 grades the description: 0 for a zero signature, 1 when byte
							// column 1 is at most 1, the paragraph is not confirmed 10 and byte
							// column 4 is 1, and 2 otherwise.
							if (arrHeaderTrackingA[L] > 0)
							{
								if (arrByteConditions[L, 1] <= 1)
								{
									if (arrConfirmedType[L] != 10)
									{
										if (arrByteConditions[L, 4] == 1)
										{
											arrIntegerHeaderDescriptions[L, 0] = 1;
										}
										else
										{
											arrIntegerHeaderDescriptions[L, 0] = 2;
										}
									}
									else
									{
										arrIntegerHeaderDescriptions[L, 0] = 2;
									}
								}
								else
								{
									arrIntegerHeaderDescriptions[L, 0] = 2;
								}
							}
							else
							{
								arrIntegerHeaderDescriptions[L, 0] = 0;
							}
						}
						else
						{
							arrIntegerHeaderDescriptions[L, 0] = 0;
						}
					}
					else
					{
						arrIntegerHeaderDescriptions[L, 0] = 0;
					}
				}

				jx.TraceLeave(nameof(HeaderSort), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrIntegerHeaderDescriptions), nameof(lngCountHeader), nameof(arrHeaderPerPara) }, new object[] { arrConfirmedType, arrExpectedType, arrIntegerHeaderDescriptions, lngCountHeader, arrHeaderPerPara });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(HeaderSort), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Numbereds the list.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		/// <param name="arrHeaderPerPara">The array header per para.</param>
		/// <param name="arrIntegerHeaderDescriptions">The array integer header descriptions.</param>
		/// <param name="lngCountHeader">The long count header.</param>
		public static void NumberedList(
					ref int[] arrConfirmedType,
					ref int[] arrExpectedType,
					int intNumberofParagraphs,
					int[,] arrIntegerConditions,
					int[,] arrByteConditions,
					string[,] arrStringConditions,
					int[] arrCountWordsPerPara,
					int[] arrHeaderPerPara,
					ref int[,] arrIntegerHeaderDescriptions,
					int lngCountHeader
					)
		{
			// Finds numbered lists and trims header status. The first pass tracks whether recent
			// paragraphs allow a list and, once they do, turns pairs of paragraphs with list kind
			// 3 (StartListNumberingGatherManual) and a digit-led label into runs of 7. The second
			// pass sends isolated 7s back to 14. Finally, for each header id or group code held by
			// a paragraph with byte column 1 equal to 3, long or byte-column-10 0/32 paragraphs
			// sharing it lose header status.
			jx.TraceEnter(
				nameof(NumberedList),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrIntegerConditions), nameof(arrByteConditions), nameof(arrStringConditions), nameof(arrCountWordsPerPara), nameof(arrHeaderPerPara), nameof(arrIntegerHeaderDescriptions), nameof(lngCountHeader) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrIntegerConditions, arrByteConditions, arrStringConditions, arrCountWordsPerPara, arrHeaderPerPara, arrIntegerHeaderDescriptions, lngCountHeader }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				var blnTwoPreviousNumbered = false;
				var blnOnePreviousNumbered = false;
				var blnActiveList = false;
				for (int L = 1; L < intNumberofParagraphs; L++)
				{
					if (blnOnePreviousNumbered)
					{
						if (arrExpectedType[L] != 7 && arrExpectedType[L] != 4)
						{
							// A start needs list kind 3 in byte column 5 and a label in string
							// column 3 whose first character is a digit, and the same for the next
							// paragraph or, after a blank, the one after; both become 7 in both
							// arrays.
							if (arrByteConditions[L, 5] == 3)
							{
								if (!string.IsNullOrEmpty(arrStringConditions[L, 3]))
								{
									if (arrStringConditions[L, 3][0].IsNumeric())
									{
										int lngNumberedListCounter = 2;
										if (ParagraphTypes.IsNotBlank(arrExpectedType[L + 1]))
										{
											lngNumberedListCounter = 1;
										}

										if (arrByteConditions[L + lngNumberedListCounter, 5] == 3 && !string.IsNullOrEmpty(arrStringConditions[L + lngNumberedListCounter, 3]) && arrStringConditions[L + lngNumberedListCounter, 3][0].IsNumeric())
										{
											arrExpectedType[L] = 7;
											arrConfirmedType[L] = 7;
											arrExpectedType[L + lngNumberedListCounter] = 7;
											arrConfirmedType[L + lngNumberedListCounter] = 7;
											blnActiveList = true;
											// Extends the run up to ten paragraphs from L over
											// list-kind-3 paragraphs with digit labels, passing
											// blanks and stopping at the first other paragraph or
											// non-digit label.
											for (int K = lngNumberedListCounter + 1; K <= 10; K++)
											{
												if (arrByteConditions[L + K, 5] == 3)
												{
													if (string.IsNullOrEmpty(arrStringConditions[L + K, 3]) || !arrStringConditions[L + K, 3][0].IsNumeric())
													{
														break;
													}
													arrExpectedType[L + K] = 7;
													arrConfirmedType[L + K] = 7;
												}
												else if (((ParagraphTypes.IsBlank(arrExpectedType[L + K]))) != true)
												{
													break;
												}
											}
										}
									}
									else
									{
										blnActiveList = false;
									}
								}
								else
								{
									blnActiveList = false;
								}
							}
							else
							{
								blnActiveList = false;
							}
						}
						else
						{
							blnActiveList = false;
						}
					}

					// While no list is active the flags track context: a type-10 or type-23
					// paragraph with byte column 5 equal to 0 sets blnTwoPreviousNumbered the
					// first time and blnOnePreviousNumbered the second; after either, a type-14
					// paragraph with byte column 10 of 0 or 32 and column 5 of 0 also sets
					// blnOnePreviousNumbered. A type-14 paragraph with another column-10 value, or
					// any other non-blank type, clears both; blanks leave them alone.
					if (!blnActiveList)
					{
						if (arrExpectedType[L] == 10 || arrExpectedType[L] == 23)
						{
							if (arrByteConditions[L, 5] == 0)
							{
								if (blnTwoPreviousNumbered)
								{
									blnOnePreviousNumbered = true;
								}
								else
								{
									blnTwoPreviousNumbered = true;
								}
							}
							else
							{
								blnOnePreviousNumbered = false;
								blnTwoPreviousNumbered = false;
							}
						}
						else if (!ParagraphTypes.IsBlank(arrExpectedType[L]))
						{
							if (arrExpectedType[L] == 14)
							{
								if ((blnTwoPreviousNumbered == true || blnOnePreviousNumbered == true))
								{
									if (arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32)
									{
										if (arrByteConditions[L, 5] == 0)
										{
											blnOnePreviousNumbered = true;
										}
									}
									else
									{
										blnOnePreviousNumbered = false;
										blnTwoPreviousNumbered = false;
									}
								}
								else
								{
									blnOnePreviousNumbered = false;
									blnTwoPreviousNumbered = false;
								}
							}
							else
							{
								blnOnePreviousNumbered = false;
								blnTwoPreviousNumbered = false;
							}
						}
					}
				}

				// A 7 with no 7 on either side stays only when a 7 sits two away with a blank
				// between; otherwise it returns to 14. Example: 7, blank, 7 keeps both, while 7,
				// 14, 7 drops both.
				for (int L = 1; L < intNumberofParagraphs; L++)
				{
					if (((arrExpectedType[L] == 7) && arrExpectedType[L + 1] != 7 && (arrExpectedType[L - 1] != 7)))
					{
						if (arrExpectedType[L + 2] == 7)
						{
							if (!ParagraphTypes.IsBlank(arrExpectedType[L + 1]))
							{
								arrExpectedType[L] = 14;
							}
						}
						else if (arrExpectedType[L - 2] == 7)
						{
							if (!ParagraphTypes.IsBlank(arrExpectedType[L - 1]))
							{
								arrExpectedType[L] = 14;
							}
						}
						else
						{
							arrExpectedType[L] = 14;
						}
					}
				}

				var arrNumberChecker = new int[intNumberofParagraphs + 1];
				var lngNumberTrackerCount = 0;
				var strNumbersAddressed = ",";
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrIntegerHeaderDescriptions[L, 0] >= 1 || arrExpectedType[L] >= 100)
					{
						if (arrByteConditions[L, 1] == 3)
						{
							if (arrExpectedType[L] < 100)
							{
								var strA = "," + Convert.ToString(arrHeaderPerPara[L]) + ",";
								if (((strNumbersAddressed.IndexOf(strA) == -1)))
								{
									strNumbersAddressed = strNumbersAddressed + Convert.ToString(arrHeaderPerPara[L]) + ",";
									++lngNumberTrackerCount;
									arrNumberChecker[lngNumberTrackerCount] = arrHeaderPerPara[L];
								}
							}
							else
							{
								var strA = "," + Convert.ToString(arrExpectedType[L]) + ",";
								if (((strNumbersAddressed.IndexOf(strA) == -1)))
								{
									strNumbersAddressed = strNumbersAddressed + Convert.ToString(arrExpectedType[L]) + ",";
									++lngNumberTrackerCount;
									arrNumberChecker[lngNumberTrackerCount] = arrExpectedType[L];
								}
							}
						}
					}
				}

				for (int L = 1; L <= lngNumberTrackerCount; L++)
				{
					for (int K = 1; K <= intNumberofParagraphs; K++)
					{
						if (arrExpectedType[K] >= 100)
						{
							if (arrNumberChecker[L] == arrExpectedType[K])
							{
								if (((arrByteConditions[K, 10] == 0 || arrByteConditions[K, 10] == 32)) && (arrCountWordsPerPara[K] > 8))
								{
									arrExpectedType[K] = 14;
								}
							}
						}
						else if (arrHeaderPerPara[K] == arrNumberChecker[L])
						{
							if (arrIntegerHeaderDescriptions[K, 0] != 0)
							{
								if (((arrCountWordsPerPara[K] > 8)))
								{
									arrIntegerHeaderDescriptions[K, 0] = 0;
								}
								else if (((arrByteConditions[K, 10] == 0 || arrByteConditions[K, 10] == 32)))
								{
									arrIntegerHeaderDescriptions[K, 0] = 0;
								}
							}
						}
					}
				}

				jx.TraceLeave(nameof(NumberedList), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrIntegerHeaderDescriptions) }, new object[] { arrConfirmedType, arrExpectedType, arrIntegerHeaderDescriptions });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(NumberedList), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Headerses the2.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		/// <param name="arrHeaderPerPara">The array header per para.</param>
		/// <param name="arrIntegerHeaderDescriptions">The array integer header descriptions.</param>
		/// <param name="lngCountHeader">The long count header.</param>
		/// <param name="arrStringFromRangeFirstWord">The array string from range first word.</param>
		/// <param name="arrStringSplitFirstWord">The array string split first word.</param>
		/// <param name="bytNumberingCheck">The byt numbering check.</param>
		/// <param name="arrBooleanFormattedLikeParagraph">The array boolean formatted like paragraph.</param>
		/// <param name="intParagraphFontSize">Size of the int paragraph font.</param>
		/// <param name="intNumberOfParagraphFormats">The int number of paragraph formats.</param>
		public static void Headers2(
			ref int[] arrConfirmedType,
			ref int[] arrExpectedType,
			int intNumberofParagraphs,
			int[,] arrIntegerConditions,
			int[,] arrByteConditions,
			string[,] arrStringConditions,
			int[] arrCountWordsPerPara,
			int[] arrHeaderPerPara,
			ref int[,] arrIntegerHeaderDescriptions,
			int lngCountHeader,
			string[] arrStringFromRangeFirstWord,
			string[] arrStringSplitFirstWord,
			int[] bytNumberingCheck,
			bool[] arrBooleanFormattedLikeParagraph,
			int[] intParagraphFontSize,
			int intNumberOfParagraphFormats)
		{
			jx.TraceEnter(
				nameof(Headers2),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrIntegerConditions), nameof(arrByteConditions), nameof(arrStringConditions), nameof(arrCountWordsPerPara), nameof(arrHeaderPerPara), nameof(arrIntegerHeaderDescriptions), nameof(lngCountHeader), nameof(arrStringFromRangeFirstWord), nameof(arrStringSplitFirstWord), nameof(bytNumberingCheck), nameof(arrBooleanFormattedLikeParagraph), nameof(intParagraphFontSize), nameof(intNumberOfParagraphFormats) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrIntegerConditions, arrByteConditions, arrStringConditions, arrCountWordsPerPara, arrHeaderPerPara, arrIntegerHeaderDescriptions, lngCountHeader, arrStringFromRangeFirstWord, arrStringSplitFirstWord, bytNumberingCheck, arrBooleanFormattedLikeParagraph, intParagraphFontSize, intNumberOfParagraphFormats }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				var intHighestHeadingValue = intNumberofParagraphs + 1;
				if ((110 + lngCountHeader + 22 > intNumberofParagraphs))
				{
					intHighestHeadingValue = 110 + lngCountHeader + 22 + 1;
				}

				var arrHeaderChecker = new int[intHighestHeadingValue];
				var arrParaNumberChecker = new int[intNumberofParagraphs + 1];
				int lngHasAlreadyAppliedHeaderedFormattedHeadings = 0;
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] >= 100)
					{
						var strChecker = Convert.ToString(arrExpectedType[L]) + Convert.ToString(arrByteConditions[L, 16]) + Convert.ToString(arrByteConditions[L, 11]) + Convert.ToString(arrByteConditions[L, 10]) + Convert.ToString(arrByteConditions[L, 13]);
						arrParaNumberChecker[L] = Convert.ToInt32(strChecker);
						if (arrHeaderChecker[arrExpectedType[L]] == 0)
						{
							arrHeaderChecker[arrExpectedType[L]] = arrParaNumberChecker[L];
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] >= 100)
					{
						if (arrParaNumberChecker[L] != arrHeaderChecker[arrExpectedType[L]])
						{
							for (int K = 110 + lngCountHeader + 2; K <= 110 + lngCountHeader + 2 + lngHasAlreadyAppliedHeaderedFormattedHeadings; K++)
							{
								if (arrHeaderChecker[K] == arrParaNumberChecker[L])
								{
									arrExpectedType[L] = K;
									arrHeaderChecker[K] = arrParaNumberChecker[L];
									break;
								}
								else if (arrHeaderChecker[K] == 0)
								{
									arrExpectedType[L] = K;
									arrHeaderChecker[K] = arrParaNumberChecker[L];
									lngHasAlreadyAppliedHeaderedFormattedHeadings += 1;
									break;
								}
							}
						}
					}
				}
				var blnFormattedLikeParagraph = new bool[intNumberofParagraphs + 1];
				int lngHighestTypeValueSoFar = 0;
				var lngSmallestFontSizeInDoc = intParagraphFontSize.Min();
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrIntegerHeaderDescriptions[L, 0] == 1)
					{
						if (arrByteConditions[L, 19] == 0)
						{
							if (arrByteConditions[L, 10] > 24)
							{
								arrExpectedType[L] = 110 + arrHeaderPerPara[L];
							}
							else
							{
								arrExpectedType[L] = 110 + lngCountHeader + lngHasAlreadyAppliedHeaderedFormattedHeadings + 22 + arrHeaderPerPara[L];
								blnFormattedLikeParagraph[L] = true;
								if (arrExpectedType[L] > lngHighestTypeValueSoFar)
								{
									lngHighestTypeValueSoFar = arrExpectedType[L];
								}
							}
						}
					}
					else if (arrExpectedType[L] == 14)
					{
						if ((arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32) && (arrByteConditions[L, 1] == 0 || arrByteConditions[L, 1] == 2) && (arrIntegerHeaderDescriptions[L, 20] == 1 && arrByteConditions[L, 11] >= lngSmallestFontSizeInDoc))
						{
							arrExpectedType[L] = 110 + lngCountHeader + 1;
						}
					}
					else if (arrExpectedType[L] >= 100 && arrByteConditions[L, 10] <= 24)
					{
						arrExpectedType[L] = 110 + lngCountHeader + lngHasAlreadyAppliedHeaderedFormattedHeadings + 22 + arrHeaderPerPara[L] + lngCountHeader + arrExpectedType[L] - 100;
						blnFormattedLikeParagraph[L] = true;
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrIntegerHeaderDescriptions[L, 0] >= 1)
					{
						if ((arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32) && (arrByteConditions[L, 1] >= 1 && arrBooleanFormattedLikeParagraph[L] && arrExpectedType[L] > 110))
						{
							if (arrByteConditions[L, 6] == 2)
							{
								if (arrByteConditions[L, 1] == 2)
								{
									arrExpectedType[L] = 10;
								}
								else
								{
									arrExpectedType[L] = 14;
								}
							}
							else
							{
								arrExpectedType[L] = 14;
							}
						}
					}
					else if (arrExpectedType[L] == 14)
					{
						if (arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32)
						{
							if (arrByteConditions[L, 6] == 2 && arrByteConditions[L, 1] == 2)
							{
								arrExpectedType[L] = 10;
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] > 110 || arrExpectedType[L] == 14)
					{
						if (arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32)
						{
							if (arrByteConditions[L, 14] == 5 && arrByteConditions[L, 6] < 4 && arrCountWordsPerPara[L] > 7)
							{
								arrExpectedType[L] = 10;
							}
						}
					}
				}

				var intEmergencyCounter = 0;
				for (int L = 1; L <= intNumberofParagraphs - 2; L++)
				{
					if (arrExpectedType[L] >= 100 && arrExpectedType[L] < 1000)
					{
						if (arrExpectedType[L + 1] == arrExpectedType[L])
						{
							if (((arrExpectedType[L + 2] == arrExpectedType[L]) && arrByteConditions[L, 5] >= 1 && arrByteConditions[L, 13] < 2))
							{
								intEmergencyCounter = arrExpectedType[L];
								for (int K = 0; K <= 25; K++)
								{
									if (arrExpectedType[L + K] != intEmergencyCounter)
									{
										break;
									}

									arrExpectedType[L + K] = 7;
								}
							}
						}
						else if (L + 4 <= arrExpectedType.GetUpperBound(0) && ParagraphTypes.IsBlank(arrExpectedType[L + 1]) && arrExpectedType[L + 2] == arrExpectedType[L] && arrExpectedType[L + 4] == arrExpectedType[L] && arrByteConditions[L, 5] >= 1)
						{
							intEmergencyCounter = arrExpectedType[L];
							for (int K = 0; K <= 50; K++)
							{
								if (arrExpectedType[L + K] != intEmergencyCounter && !ParagraphTypes.IsBlank(arrExpectedType[L + K]))
								{
									break;
								}

								if (arrExpectedType[L + K] == intEmergencyCounter)
								{
									arrExpectedType[L + K] = 7;
								}
								else if (!ParagraphTypes.IsBlank(arrExpectedType[L + K]))
								{
									break;
								}
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs - 2; L++)
				{
					if ((arrByteConditions[L, 5] != arrByteConditions[L + 1, 5]) || ((arrByteConditions[L, 5] == arrByteConditions[L + 2, 5]) && ParagraphTypes.IsBlank(arrExpectedType[L + 1])))
					{
						if (arrConfirmedType[L] == 10)
						{
							if (arrConfirmedType[L + 1] == 10 || ((ParagraphTypes.IsBlank(arrConfirmedType[L + 1]) && arrConfirmedType[L + 2] == 10)))
							{
								for (int x = 0; x < intNumberOfParagraphFormats; x++)
								{
									if (arrByteConditions[L, 5] == bytNumberingCheck[x])
									{
										if (arrByteConditions[L + 1, 5] <= 0)
										{
											break;
										}

										for (int K = 1; K <= 25; K++)
										{
											// Index 17 here is a paragraph position, not a type
											// code.
											if (arrExpectedType[L + K] == arrExpectedType[L + 1] || arrExpectedType[L + K] == 14 || arrExpectedType[L + K] == 7)
											{
												if (arrByteConditions[L + K, 5] != arrByteConditions[L + 1, 5])
												{
													break;
												}
												else
												{
													arrExpectedType[L + K] = 7;
													arrConfirmedType[L + K] = 7;
												}
											}
											else if (arrExpectedType.GetUpperBound(0) >= 17 && (arrExpectedType[L + K] != arrExpectedType[17]))
											{
												break;
											}
										}
									}

									if (arrByteConditions[L + 1, 5] == bytNumberingCheck[x])
									{
										break;
									}
								}
							}
						}
					}
				}
				for (int L = 1; L <= intNumberofParagraphs - 2; L++)
				{
					if (arrExpectedType[L] >= 100 && arrExpectedType[L] < 1000)
					{
						if (((arrExpectedType[L + 1] == arrExpectedType[L]) && arrExpectedType[L + 2] == arrExpectedType[L]))
						{
							intEmergencyCounter = arrExpectedType[L];
							for (int K = 0; K <= 25; K++)
							{
								if (arrExpectedType[L + K] != intEmergencyCounter || arrStringSplitFirstWord[L].IndexOf(".") <= -1 || arrStringSplitFirstWord[L].IndexOf(".") >= arrStringSplitFirstWord[L].Length - 1)
								{
									break;
								}
								else
								{
									arrExpectedType[L + K] = 14;
								}
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs - 2; L++)
				{
					if (arrExpectedType[L] >= 100 && arrExpectedType[L] < 110 && arrExpectedType[L + 1] == arrExpectedType[L] && arrExpectedType[L + 2] == arrExpectedType[L])
					{
						intEmergencyCounter = arrExpectedType[L];
						for (int K = 0; K <= 25; K++)
						{
							if (arrExpectedType[L + K] == intEmergencyCounter)
							{
								if (arrByteConditions[L + K, 14] != 2)
								{
									break;
								}

								if (arrByteConditions[L + K, 10] == 0 || arrByteConditions[L + K, 10] == 32)
								{
									arrExpectedType[L + K] = 10;
								}
							}
							else if (!ParagraphTypes.IsBlank(arrExpectedType[L]))
							{
								break;
							}
						}
					}
				}

				var arrSubHeaderNumberChecker = new int[intNumberofParagraphs + 1];
				var intFirstParaWithSubForm = 200;
				if (lngHighestTypeValueSoFar > intNumberofParagraphs)
				{
					if ((lngHighestTypeValueSoFar + 20 > 200))
					{
						intFirstParaWithSubForm = lngHighestTypeValueSoFar + 20;
					}
				}
				else if (intNumberofParagraphs > 100)
				{
					if ((intNumberofParagraphs + 20 > 200))
					{
						intFirstParaWithSubForm = intNumberofParagraphs + 20;
					}
				}
				for (int x = 0; x < arrExpectedType.GetUpperBound(0); x++)
				{
					if (arrExpectedType[x] >= intFirstParaWithSubForm)
					{
						intFirstParaWithSubForm = arrExpectedType[x] + 1;
					}
				}
				var arrSubHeaderChecker = new int[intFirstParaWithSubForm];
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] >= 100)
					{
						if (arrByteConditions[L, 20] == 1)
						{
							if ((arrStringSplitFirstWord[L].IndexOf(":") == -1))
							{
								if ((arrStringSplitFirstWord[L].IndexOf(".") > -1))
								{
									var strAA = arrStringSplitFirstWord[L].Split('.');
									int lngChangeFormatA = 0;
									if (string.IsNullOrEmpty(strAA[strAA.GetUpperBound(0)]))
									{
										lngChangeFormatA = 1;
									}

									arrSubHeaderNumberChecker[L] = strAA.GetUpperBound(0) - lngChangeFormatA + 2;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
								else
								{
									arrSubHeaderNumberChecker[L] = 1;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
							}
							else
							{
								arrSubHeaderNumberChecker[L] = 1;
								arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
								if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
								{
									arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
								}
							}
						}
						else if (!string.IsNullOrEmpty(arrStringFromRangeFirstWord[L]))
						{
							if (arrStringFromRangeFirstWord[L].Length == 1 || arrStringFromRangeFirstWord[L].AllRomanNumerals(false))
							{
								if ((arrStringSplitFirstWord[L].IndexOf(".") > -1))
								{
									var strAA = arrStringSplitFirstWord[L].Split('.');
									int lngChangeFormatA = 0;
									if (string.IsNullOrEmpty(strAA[strAA.GetUpperBound(0)]))
									{
										lngChangeFormatA = 1;
									}

									arrSubHeaderNumberChecker[L] = strAA.GetUpperBound(0) - lngChangeFormatA + 2;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
								else if ((arrStringSplitFirstWord[L].IndexOf(")") > -1 || arrStringSplitFirstWord[L].IndexOf(":") > -1))
								{
									arrSubHeaderNumberChecker[L] = 10;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
								else if (arrStringSplitFirstWord[L].Length == 1 && arrStringSplitFirstWord[L][0].IsUppercase())
								{
									arrSubHeaderNumberChecker[L] = 1;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
								else
								{
									arrSubHeaderNumberChecker[L] = 0;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
							}
							else
							{
								var blnIsBullet = false;
								if (arrStringSplitFirstWord[L].Length < 7)
								{
									if (arrStringSplitFirstWord[L].Substring(0, 1) == "(" && arrStringSplitFirstWord[L].Substring(arrStringSplitFirstWord[L].Length - 1, 1) == ")")
									{
										var strChecker = arrStringSplitFirstWord[L].Replace("(", string.Empty);
										strChecker = strChecker.Replace(")", string.Empty);
										if (strChecker.IsNumeric())
										{
											blnIsBullet = true;
										}
										else if (strChecker.Length == 1)
										{
											blnIsBullet = true;
										}
									}
								}
								if (blnIsBullet == false)
								{
									arrSubHeaderNumberChecker[L] = 0;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
								else
								{
									arrSubHeaderNumberChecker[L] = 20;
									arrSubHeaderNumberChecker[L] = Convert.ToInt32(arrSubHeaderNumberChecker[L] + Convert.ToString(arrExpectedType[L]));
									if (arrSubHeaderChecker[arrExpectedType[L]] == 0)
									{
										arrSubHeaderChecker[arrExpectedType[L]] = arrSubHeaderNumberChecker[L];
									}
								}
							}
						}
					}
				}
				int intNumberOfClashes = 0;

				var lngStartFormatCell = 110 + lngCountHeader + lngHasAlreadyAppliedHeaderedFormattedHeadings + 2;
				lngHighestTypeValueSoFar += 1;
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] >= 100 && arrSubHeaderNumberChecker[L] != arrSubHeaderChecker[arrExpectedType[L]])
					{
						if (blnFormattedLikeParagraph[L] == false)
						{
							for (int K = lngStartFormatCell; K <= lngStartFormatCell + intNumberOfClashes; K++)
							{
								if (K <= intNumberofParagraphs)
								{
									if (arrSubHeaderChecker[K] == arrSubHeaderNumberChecker[L])
									{
										arrExpectedType[L] = K;
										arrSubHeaderChecker[K] = arrSubHeaderNumberChecker[L];
										break;
									}
									else if (((arrSubHeaderChecker[K] == 0)))
									{
										if (intNumberOfClashes >= 20)
										{
											break;
										}
										else
										{
											arrSubHeaderChecker[K] = arrSubHeaderNumberChecker[L];
											arrExpectedType[L] = K;
											intNumberOfClashes += 1;
											break;
										}
									}
								}
							}
						}
						else if (lngHighestTypeValueSoFar > 1)
						{
							for (int K = lngHighestTypeValueSoFar; K <= lngHighestTypeValueSoFar + intNumberOfClashes; K++)
							{
								if (arrSubHeaderChecker[K] == arrSubHeaderNumberChecker[L])
								{
									arrExpectedType[L] = K;
									arrSubHeaderChecker[K] = arrSubHeaderNumberChecker[L];
									break;
								}
								else if (arrSubHeaderChecker[K] == 0)
								{
									if (intNumberOfClashes >= 20)
									{
										break;
									}
									arrSubHeaderChecker[K] = arrSubHeaderNumberChecker[L];
									arrExpectedType[L] = K;
									intNumberOfClashes += 1;
									break;
								}
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (blnFormattedLikeParagraph[L])
					{
						arrExpectedType[L] = arrExpectedType[L] + intNumberOfClashes;
					}
				}

				var intHighestVal = 0;
				for (int L = 0; L < arrExpectedType.GetUpperBound(0); L++)
				{
					if (arrExpectedType[L] > 99 && arrExpectedType[L] < 1000)
					{
						if (arrExpectedType[L] > intHighestVal)
						{
							intHighestVal = arrExpectedType[L];
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if ((arrExpectedType[L] == 14 && arrByteConditions[L, 1] == 0))
					{
						if (arrByteConditions[L, 6] == 10 || arrByteConditions[L, 6] == 6 || arrByteConditions[L, 6] == 7)
						{
							var testA = L;
							// testA is the current paragraph index, so this tests paragraph L.
							if (arrByteConditions[testA, 14] == 0 || arrByteConditions[testA, 14] == 5 || arrByteConditions[testA, 14] == 11)
							{
								arrExpectedType[L] = intHighestVal + 1;
							}
						}
					}
				}
				jx.TraceLeave(nameof(Headers2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrIntegerHeaderDescriptions) }, new object[] { arrConfirmedType, arrExpectedType, arrIntegerHeaderDescriptions });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(Headers2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Insertses the2.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrIntegerConditions">The array integer conditions.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="arrInsertsFound">The array inserts found.</param>
		/// <param name="lngTotalInserts">The LNG total inserts.</param>
		/// <param name="arrTopAndBottomOfInserts">The array top and bottom of inserts.</param>
		/// <param name="arrBoxTableOrFigureNumber">The array box table or figure number.</param>
		/// <param name="arrLngInABorder">The array LNG in a border.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		/// <param name="arrPreviousNonBlanks">The array previous non blanks.</param>
		/// <param name="arrBlnPageBreakInPara">The array BLN page break in para.</param>
		/// <param name="arrStringSplitFirstWord">The array string split first word.</param>
		/// <param name="arrBlnIllustrates">The array BLN illustrates.</param>
		/// <param name="arrStringFromRangeFirstWord">The array string from range first word.</param>
		/// <param name="arrStringSplitLastWord">The array string split last word.</param>
		/// <param name="arrLngHighestColumnPerTable">The array LNG highest column per table.</param>
		/// <param name="arrLngHighestRowPerTable">The array LNG highest row per table.</param>
		/// <param name="arrIntSignsOfReference">The array int signs of reference.</param>
		/// <param name="blnCheckNextCondition">if set to <c>true</c> [BLN check next condition].</param>
		public static void Inserts2(
			ref int[] arrConfirmedType,
			ref int[] arrExpectedType,
			int intNumberofParagraphs,
			int[,] arrIntegerConditions,
			int[,] arrByteConditions,
			string[,] arrStringConditions,
			ref bool[,] arrInsertsFound,
			int lngTotalInserts,
			int[,] arrTopAndBottomOfInserts,
			int[] arrBoxTableOrFigureNumber,
			int[] arrLngInABorder,
			int[] arrCountWordsPerPara,
			int[,] arrPreviousNonBlanks,
			int[] arrBlnPageBreakInPara,
			string[] arrStringSplitFirstWord,
			bool[] arrBlnIllustrates,
			string[] arrStringFromRangeFirstWord,
			string[] arrStringSplitLastWord,
			int[] arrLngHighestColumnPerTable,
			int[] arrLngHighestRowPerTable,
			int[] arrIntSignsOfReference,
			bool blnCheckNextCondition)
		{
			jx.TraceEnter(
				nameof(Inserts2),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrIntegerConditions), nameof(arrByteConditions), nameof(arrStringConditions), nameof(arrInsertsFound), nameof(lngTotalInserts), nameof(arrTopAndBottomOfInserts), nameof(arrBoxTableOrFigureNumber), nameof(arrLngInABorder), nameof(arrCountWordsPerPara), nameof(arrPreviousNonBlanks), nameof(arrBlnPageBreakInPara), nameof(arrStringSplitFirstWord), nameof(arrBlnIllustrates), nameof(arrStringFromRangeFirstWord), nameof(arrStringSplitLastWord), nameof(arrLngHighestColumnPerTable), nameof(arrLngHighestRowPerTable), nameof(arrIntSignsOfReference), nameof(blnCheckNextCondition) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrIntegerConditions, arrByteConditions, arrStringConditions, arrInsertsFound, lngTotalInserts, arrTopAndBottomOfInserts, arrBoxTableOrFigureNumber, arrLngInABorder, arrCountWordsPerPara, arrPreviousNonBlanks, arrBlnPageBreakInPara, arrStringSplitFirstWord, arrBlnIllustrates, arrStringFromRangeFirstWord, arrStringSplitLastWord, arrLngHighestColumnPerTable, arrLngHighestRowPerTable, arrIntSignsOfReference, blnCheckNextCondition }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				var blnAbove = false;
				var blnCheckNextConditionAtStart = blnCheckNextCondition;
				var strListOfTitles = Core.DataTypes.GlobalVars.TableWords.fnTableTitles;
				var strUserTitle = "," + strListOfTitles.ToUpper() + ",";
				for (int L = 1; L <= lngTotalInserts; L++)
				{
					if ((!arrInsertsFound[L, 1] && !arrInsertsFound[L, 2]))
					{
						var lngType = arrBoxTableOrFigureNumber[L];
						var lngStart = arrTopAndBottomOfInserts[L, 1];
						blnCheckNextCondition = blnCheckNextConditionAtStart;
						for (int K = lngStart - 2; K <= lngStart + 2; K++)
						{
							if (arrExpectedType[K] >= 100)
							{
								var blnLocatedInPlace = false;
								if (K == lngStart - 2)
								{
									if (ParagraphTypes.IsBlank(arrExpectedType[lngStart - 1]))
									{
										blnLocatedInPlace = true;
									}
								}
								else if (K == lngStart - 1)
								{
									blnLocatedInPlace = true;
								}
								else if (K == lngStart)
								{
									blnLocatedInPlace = true;
								}
								else if (K == lngStart + 1)
								{
									if (lngType == 3 || lngType == 1)
									{
										if (ParagraphTypes.IsBlank(arrExpectedType[lngStart]))
										{
											blnLocatedInPlace = true;
										}
									}
									else
									{
										blnLocatedInPlace = true;
									}
								}
								else if (K == lngStart + 2)
								{
									if (ParagraphTypes.IsBlank(arrExpectedType[lngStart + 1]))
									{
										blnLocatedInPlace = true;
									}

									if (blnLocatedInPlace)
									{
										if (lngType == 3 || lngType == 1)
										{
											if (ParagraphTypes.IsBlank(arrExpectedType[lngStart]))
											{
												blnLocatedInPlace = true;
											}
											else
											{
												blnLocatedInPlace = false;
											}
										}
									}
								}

								if (blnLocatedInPlace)
								{
									if (arrByteConditions[K, 5] == 0)
									{
										if (lngType == 1)
										{
											if (arrByteConditions[K, 2] != 0)
											{
												// blnCheckNextCondition is cleared for the rest of
												// this insert once a caption candidate is numbered or
												// lies inside a table or border.
												blnCheckNextCondition = false;
											}

											if (arrLngInABorder[K] != 0)
											{
												blnCheckNextCondition = false;
											}
										}
									}
									else
									{
										blnCheckNextCondition = false;
									}

									if (blnCheckNextCondition && arrExpectedType[K] != 16)
									{
										if (arrLngInABorder[K] != arrLngInABorder[lngStart])
										{
											if (arrLngInABorder[K] != 0)
											{
												blnAbove = false;
											}
											else
											{
												blnAbove = true;
											}
										}
										else
										{
											blnAbove = true;
										}

										if (blnAbove)
										{
											if (arrStringFromRangeFirstWord[K].IsNotEmpty() && (arrStringSplitLastWord[K].ToUpper().IndexOf("REFERENCES") == -1 && arrByteConditions[K, 1] != 3 && arrExpectedType[K] != 25 && arrExpectedType[K] != 27 && arrExpectedType[K] != 26 && !PageBreaksBetweenTwoParas(arrBlnPageBreakInPara, K, lngStart) && !arrStringSplitFirstWord[K].IsStarterNumber() && arrBlnIllustrates[K] == false))
											{
												arrExpectedType[K] = 8;
												arrConfirmedType[K] = 8;
												arrInsertsFound[L, 1] = true;
												if (strUserTitle.IndexOf("," + arrStringFromRangeFirstWord[arrPreviousNonBlanks[K, 1]] + ",") > -1)
												{
													K = arrPreviousNonBlanks[K, 1];
													if (PageBreaksBetweenTwoParas(arrBlnPageBreakInPara, K, lngStart) == false && arrCountWordsPerPara[K] < 18)
													{
														blnCheckNextCondition = false;
														if (arrByteConditions[K, 10] != 0 && arrByteConditions[K, 10] != 32)
														{
															blnCheckNextCondition = true;
														}
														else if (arrByteConditions[K, 14] == 0 || arrByteConditions[K, 14] == 11)
														{
															blnCheckNextCondition = true;
														}

														if (blnCheckNextCondition == true && arrExpectedType[K] >= 100 && arrByteConditions[K, 5] == 0 && !arrStringSplitFirstWord[K].IsStarterNumber())
														{
															arrExpectedType[K] = 8;
															arrConfirmedType[K] = 8;
															arrInsertsFound[L, 1] = true;
															break;
														}
													}
												}
												break;
											}
										}
									}
								}
							}
						}
					}
				}
				for (int L = 1; L <= lngTotalInserts; L++)
				{
					var blnInPlaceCondition = false;
					var blnSecondCondition = false;
					var lngInserSecondCheckStart = 0;
					if ((arrInsertsFound[L, 1] == false))
					{
						blnInPlaceCondition = true;
					}
					else if (arrBoxTableOrFigureNumber[L] == 1)
					{
						lngInserSecondCheckStart = arrTopAndBottomOfInserts[L, 1];
						int lngHold = arrPreviousNonBlanks[lngInserSecondCheckStart, 1];
						if (("," + Core.DataTypes.GlobalVars.TableWords.fnTableTitles + ",").IndexOf("," + arrStringFromRangeFirstWord[lngHold] + ",") > -1)
						{
							blnSecondCondition = true;
							blnInPlaceCondition = true;
						}
					}
					if ((blnInPlaceCondition && !arrInsertsFound[L, 2]))
					{
						var lngType = arrBoxTableOrFigureNumber[L];
						lngInserSecondCheckStart = arrTopAndBottomOfInserts[L, 1];
						if ((lngType == 1))
						{
							for (int K = lngInserSecondCheckStart; K <= lngInserSecondCheckStart + 1; K++)
							{
								blnInPlaceCondition = false;
								if (arrExpectedType[K] == 9)
								{
									blnInPlaceCondition = true;
								}
								else if (arrExpectedType[K] == 12)
								{
									if ((arrByteConditions[K, 10] < 18 && arrByteConditions[K, 10] != 0))
									{
										blnInPlaceCondition = true;
									}
									else if ((arrByteConditions[K, 10] > 26 && arrByteConditions[K, 10] != 32))
									{
										blnInPlaceCondition = true;
									}
								}

								if ((blnInPlaceCondition == true))
								{
									blnInPlaceCondition = true;
									if ((K == lngInserSecondCheckStart + 1 && ParagraphTypes.IsNotBlank(arrExpectedType[lngInserSecondCheckStart - 1]) && ParagraphTypes.IsNotBlank(arrExpectedType[K - 1])))
									{
										blnInPlaceCondition = false;
									}

									if (blnInPlaceCondition == true)
									{
										blnInPlaceCondition = false;
										if (arrLngHighestRowPerTable[arrIntegerConditions[K, 9]] == 1 && arrLngHighestColumnPerTable[arrIntegerConditions[K, 9]] == 1)
										{
											blnInPlaceCondition = true;
										}

										if ((blnInPlaceCondition == false && arrLngHighestColumnPerTable[arrIntegerConditions[K, 9]] == 1 && arrLngHighestRowPerTable[arrIntegerConditions[K, 9]] <= 2))
										{
											blnInPlaceCondition = true;
										}
										if (((blnInPlaceCondition == false) && arrIntegerConditions[K, 1] == 1 && arrIntegerConditions[K, 2] == 1 && arrLngHighestColumnPerTable[arrIntegerConditions[K, 9]] > 1))
										{
											for (int Z = 1; Z <= 3; Z++)
											{
												if (arrExpectedType[K + Z] == 16)
												{
													blnInPlaceCondition = true;
													break;
												}
												else if (arrIntegerConditions[K + Z, 1] == 1)
												{
													if (arrIntegerConditions[K + Z, 2] != 1)
													{
														break;
													}
												}
												else
												{
													if (arrIntegerConditions[K + Z, 1] != 2)
													{
														break;
													}
													else if (arrIntegerConditions[K + Z, 2] == 1)
													{
														blnInPlaceCondition = true;
														break;
													}
												}
											}
										}
										if (blnInPlaceCondition && arrStringFromRangeFirstWord[K].IsNotEmpty() && (arrByteConditions[K, 1] != 3 && arrExpectedType[K] != 25 && arrExpectedType[K] != 27 && arrExpectedType[K] != 26 && !arrStringSplitFirstWord[K].IsStarterNumber() && arrBlnIllustrates[K] == false))
										{
											arrExpectedType[K] = 8;
											arrConfirmedType[K] = 8;
											arrInsertsFound[L, 1] = true;
											if (blnSecondCondition)
											{
												lngInserSecondCheckStart = arrTopAndBottomOfInserts[L, 1];
												K = arrPreviousNonBlanks[lngInserSecondCheckStart, 1];
												arrExpectedType[K] = 14;
												arrConfirmedType[K] = 14;
											}
											break;
										}
									}
								}
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrConfirmedType[L] == 0 && (arrExpectedType[L] > 0))
					{
						arrConfirmedType[L] = arrExpectedType[L];
					}
				}
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] > 110 || arrExpectedType[L] == 14)
					{
						bool blnIsListCell = false;
						if (arrByteConditions[L, 10] == 0)
						{
							blnIsListCell = true;
						}
						else if (arrByteConditions[L, 10] == 32)
						{
							blnIsListCell = true;
						}
						else if (arrByteConditions[L, 10] == 27)
						{
							blnIsListCell = true;
						}
						if (((blnIsListCell == true)) && arrIntSignsOfReference[L] == 0 && !string.IsNullOrEmpty(arrStringFromRangeFirstWord[L]))
						{
							int lngInCheckA = Convert.ToInt32(Convert.ToChar(arrStringFromRangeFirstWord[L].Substring(0, 1)));
							if (arrStringFromRangeFirstWord[L].Length == 1 || lngInCheckA == 39)
							{
								if (arrByteConditions[L, 6] != 4)
								{
									bool blnTrulyALIst = false;
									if (lngInCheckA > 8215)
									{
										if (lngInCheckA < 8222)
										{
											blnTrulyALIst = true;
										}
									}
									else if (lngInCheckA == 34)
									{
										blnTrulyALIst = true;
									}
									else if (lngInCheckA == 39)
									{
										blnTrulyALIst = true;
									}

									if (blnTrulyALIst == true)
									{
										arrExpectedType[L] = 10;
										arrConfirmedType[L] = 10;
									}
								}
							}
						}
					}
				}
				jx.TraceLeave(nameof(Inserts2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(arrInsertsFound) }, new object[] { arrConfirmedType, arrExpectedType, arrInsertsFound });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(Inserts2), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Numberings the check.
		/// </summary>
		/// <param name="arrFnExpectedType">Type of the arr fn expected.</param>
		/// <param name="arrFnConfirmedType">Type of the arr fn confirmed.</param>
		/// <param name="intFnNumberOfParagraphs">The int fn number of paragraphs.</param>
		/// <param name="arrFnByteConditions">The arr fn byte conditions.</param>
		/// <param name="arrFnStringSplitFirstWord">The arr fn string split first word.</param>
		/// <param name="arrFnStringFromRangeFirstWord">The arr fn string from range first word.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		public static void NumberingCheck(
							ref int[] arrFnExpectedType,
							ref int[] arrFnConfirmedType,
							int intFnNumberOfParagraphs,
							int[,] arrFnByteConditions,
							string[] arrFnStringSplitFirstWord,
							string[] arrFnStringFromRangeFirstWord,
							int[,] arrByteConditions,
							int[] arrCountWordsPerPara
							)
		{
			jx.TraceEnter(
				nameof(NumberingCheck),
				null,
				new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType), nameof(intFnNumberOfParagraphs), nameof(arrFnByteConditions), nameof(arrFnStringSplitFirstWord), nameof(arrFnStringFromRangeFirstWord), nameof(arrByteConditions), nameof(arrCountWordsPerPara) },
				new object[] { arrFnExpectedType, arrFnConfirmedType, intFnNumberOfParagraphs, arrFnByteConditions, arrFnStringSplitFirstWord, arrFnStringFromRangeFirstWord, arrByteConditions, arrCountWordsPerPara }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				var blnActive = false;
				int lngCount = 0;

				var lngToCheck = 0;
				bool blnCheckHadASupportingBullet = false;
				bool blnOneWasBullet = false;
				for (int N = 1; N <= intFnNumberOfParagraphs; N++)
				{
					if ((ParagraphTypes.IsBlank(arrFnExpectedType[N]) || (arrFnExpectedType[N] > 110 || arrFnExpectedType[N] == 10 || arrFnExpectedType[N] == 14 || arrFnExpectedType[N] == 23)))
					{
						if (arrFnByteConditions[N, 20] == 1)
						{
							bool blnCheckA = false;
							if (arrFnStringSplitFirstWord[N].IndexOf(".") > -1)
							{
								if (arrFnStringSplitFirstWord[N].IndexOf(".") == arrFnStringSplitFirstWord[N].Length - 1)
								{
									blnCheckA = true;
								}
								else if (arrFnStringSplitFirstWord[N].IndexOf(")") == arrFnStringSplitFirstWord[N].Length - 1)
								{
									blnCheckA = true;
								}
							}
							else if (arrFnStringSplitFirstWord[N].IndexOf(":") == -1)
							{
								blnCheckA = true;
							}
							if (!blnCheckA)
							{
								if (blnActive == true && ((lngCount > 2)))
								{
									if (blnOneWasBullet)
									{
										for (int K = 1; K <= lngCount; K++)
										{
											if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
											{
												arrFnExpectedType[N - K] = 7;
												arrFnConfirmedType[N - K] = 7;
											}
										}
									}
								}
								lngCount = 0;
								blnActive = false;
							}
							else
							{
								if (blnActive == false)
								{
									try
									{
										if ((arrFnStringFromRangeFirstWord[N].IndexOf("/") != 0))
										{
											lngToCheck = Convert.ToInt32(arrFnStringFromRangeFirstWord[N]);
											blnActive = true;
											++lngCount;
											if ((arrByteConditions[N, 2] > 0))
											{
												blnCheckHadASupportingBullet = true;
											}

											lngCount = 1;
											blnOneWasBullet = false;
										}
										else
										{
											lngCount = 0;
											blnActive = false;
										}
									}
									catch (FormatException)
									{
										lngCount = 0;
										blnActive = false;
									}
								}
								else if ((arrFnStringFromRangeFirstWord[N].IndexOf("/") != 0))
								{
									if ((Convert.ToInt32(arrFnStringFromRangeFirstWord[N]) == lngToCheck + 1))
									{
										lngCount++;
										blnOneWasBullet = true;
										lngToCheck = Convert.ToInt32(arrFnStringFromRangeFirstWord[N]);
									}
									else
									{
										if (((lngCount > 2)))
										{
											if (blnOneWasBullet)
											{
												for (int K = 1; K <= lngCount; K++)
												{
													if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
													{
														arrFnExpectedType[N - K] = 7;
														arrFnConfirmedType[N - K] = 7;
													}
												}
											}
										}

										lngCount = 0;
										blnActive = false;
									}
								}
								else
								{
									lngCount = 0;
									blnActive = false;
								}
							}
						}
						else
						{
							if (ParagraphTypes.IsBlank(arrFnExpectedType[N]) == true && ((blnCheckHadASupportingBullet == true && arrByteConditions[N, 2] > 0) || (blnCheckHadASupportingBullet == false && arrByteConditions[N, 2] == 0)))
							{
								lngCount++;
							}
							else
							{
								if (blnActive == true && ((lngCount > 2)))
								{
									if (blnOneWasBullet)
									{
										for (int K = 1; K <= lngCount; K++)
										{
											if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
											{
												arrFnExpectedType[N - K] = 7;
												arrFnConfirmedType[N - K] = 7;
											}
										}
									}
								}
								lngCount = 0;
								blnActive = false;
							}
						}
					}
					else
					{
						if (blnActive == true && ((lngCount > 2)))
						{
							if (blnOneWasBullet)
							{
								for (int K = 1; K <= lngCount; K++)
								{
									if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
									{
										arrFnExpectedType[N - K] = 7;
										arrFnConfirmedType[N - K] = 7;
									}
								}
							}
						}
						lngCount = 0;
						blnActive = false;
					}
				}

				lngToCheck = 0;
				blnActive = false;
				for (int N = 1; N <= intFnNumberOfParagraphs; N++)
				{
					if ((ParagraphTypes.IsBlank(arrFnExpectedType[N]) || (arrFnExpectedType[N] > 110 || arrFnExpectedType[N] == 10 || arrFnExpectedType[N] == 14 || arrFnExpectedType[N] == 23)))
					{
						bool blnCheckA = false;
						string strFirstWordTest = string.Empty;
						if (!string.IsNullOrEmpty(arrFnStringFromRangeFirstWord[N]))
						{
							strFirstWordTest = string.Copy(arrFnStringFromRangeFirstWord[N]);
							strFirstWordTest = strFirstWordTest.Replace("(", string.Empty);
							strFirstWordTest = strFirstWordTest.Replace(")", string.Empty);

							if (strFirstWordTest.Length == 1)
							{
								blnCheckA = true;
							}
						}
						if (blnCheckA == true)
						{
							bool blnCheckB = false;
							int lngCheckC = Convert.ToInt32(Convert.ToChar(strFirstWordTest.Substring(0, 1)));

							char lngCheckD = strFirstWordTest[0];

							if ((lngCheckD.IsUppercase() == true))
							{
								blnCheckB = true;
							}
							else if (((lngCheckD.IsLowercase() == true)))
							{
								blnCheckB = true;
							}
							else if (((((((lngCheckC == 21 || lngCheckC == 45) || lngCheckC == 8226) || lngCheckC == 9632) || lngCheckC == 61623))))
							{
								blnCheckB = true;
							}
							if (blnCheckB == true)
							{
								if (blnActive == false)
								{
									blnActive = true;
									++lngCount;
									if ((arrByteConditions[N, 2] > 0))
									{
										blnCheckHadASupportingBullet = true;
									}

									lngToCheck = lngCheckC;
									blnOneWasBullet = false;
									lngCount = 1;
								}
								else
								{
									if ((lngCheckC == 8226))
									{
										lngToCheck = 8225;
									}
									else if ((lngCheckC == 9632))
									{
										lngToCheck = 9631;
									}
									else if ((lngCheckC == 45))
									{
										lngToCheck = 44;
									}
									else if ((lngCheckC == 21))
									{
										lngToCheck = 20;
									}
									else if ((lngCheckC == 61623))
									{
										lngToCheck = 61622;
									}
									if ((Convert.ToInt32(Convert.ToChar(strFirstWordTest.Substring(0, 1))) == lngToCheck + 1))
									{
										lngCount++;
										blnOneWasBullet = true;
										lngToCheck = Convert.ToInt32(Convert.ToChar(strFirstWordTest.Substring(0, 1)));
									}
									else
									{
										if (((lngCount > 2)))
										{
											if (blnOneWasBullet)
											{
												for (int K = 1; K <= lngCount; K++)
												{
													if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
													{
														arrFnExpectedType[N - K] = 7;
														arrFnConfirmedType[N - K] = 7;
													}
												}
											}
										}

										lngCount = 0;
										blnActive = false;
									}
								}
							}
							else if (blnActive)
							{
								if (lngCount > 2)
								{
									if (blnOneWasBullet)
									{
										for (int K = 1; K <= lngCount; K++)
										{
											if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
											{
												arrFnExpectedType[N - K] = 7;
												arrFnConfirmedType[N - K] = 7;
											}
										}
									}
								}

								lngCount = 0;
								blnActive = false;
							}
						}
						else if (ParagraphTypes.IsBlank(arrFnExpectedType[N]))
						{
							lngCount += 1;
						}
						else if (blnActive)
						{
							if (((lngCount > 2)))
							{
								if (blnOneWasBullet)
								{
									for (int K = 1; K <= lngCount; K++)
									{
										if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
										{
											arrFnExpectedType[N - K] = 7;
											arrFnConfirmedType[N - K] = 7;
										}
									}
								}
							}
							lngCount = 0;
							blnActive = false;
						}
					}
					else if (blnActive == true)
					{
						if (((lngCount > 2)))
						{
							if (blnOneWasBullet)
							{
								for (int K = 1; K <= lngCount; K++)
								{
									if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
									{
										arrFnExpectedType[N - K] = 7;
										arrFnConfirmedType[N - K] = 7;
									}
								}
							}
						}
						lngCount = 0;
						blnActive = false;
					}
				}

				lngToCheck = 0;
				blnActive = false;
				for (int N = 1; N <= intFnNumberOfParagraphs; N++)
				{
					if ((ParagraphTypes.IsBlank(arrFnExpectedType[N]) || (arrFnExpectedType[N] > 110 || arrFnExpectedType[N] == 10 || arrFnExpectedType[N] == 14 || arrFnExpectedType[N] == 23)))
					{
						bool blnCheckA = false;
						string strFirstWordTest = string.Empty;
						if (!string.IsNullOrEmpty(arrFnStringFromRangeFirstWord[N]))
						{
							strFirstWordTest = string.Copy(arrFnStringFromRangeFirstWord[N]).Replace("(", string.Empty).Replace(")", string.Empty);
							if ((strFirstWordTest.AllRomanNumerals(false) == true))
							{
								blnCheckA = true;
							}
						}
						if ((blnCheckA == true))
						{
							int lngCheckC = strFirstWordTest.RomanToArabic();

							if (blnActive == false)
							{
								blnActive = true;
								++lngCount;
								if ((arrByteConditions[N, 2] > 0))
								{
									blnCheckHadASupportingBullet = true;
								}

								lngToCheck = lngCheckC;
								blnOneWasBullet = false;
								lngCount = 1;
							}
							else if ((lngCheckC == lngToCheck + 1))
							{
								lngCount++;
								blnOneWasBullet = true;
								lngToCheck = lngCheckC;
							}
							else
							{
								if (((lngCount > 2)))
								{
									if (blnOneWasBullet)
									{
										for (int K = 1; K <= lngCount; K++)
										{
											if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
											{
												arrFnExpectedType[N - K] = 7;
												arrFnConfirmedType[N - K] = 7;
											}
										}
									}
								}
								lngCount = 0;
								blnActive = false;
							}
						}
						else if ((ParagraphTypes.IsBlank(arrFnExpectedType[N]) == true))
						{
							lngCount += 1;
						}
						else if (((blnActive == true)))
						{
							if (((lngCount > 2)))
							{
								if (blnOneWasBullet)
								{
									for (int K = 1; K <= lngCount; K++)
									{
										if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
										{
											arrFnExpectedType[N - K] = 7;
											arrFnConfirmedType[N - K] = 7;
										}
									}
								}
							}
							lngCount = 0;
							blnActive = false;
						}
					}
					else if ((blnActive == true))
					{
						if (((lngCount > 2)))
						{
							if (blnOneWasBullet)
							{
								for (int K = 1; K <= lngCount; K++)
								{
									if (ParagraphTypes.IsNotBlank(arrFnExpectedType[N - K]))
									{
										arrFnExpectedType[N - K] = 7;
										arrFnConfirmedType[N - K] = 7;
									}
								}
							}
						}
						lngCount = 0;
						blnActive = false;
					}
				}
				for (int N = 3; N <= intFnNumberOfParagraphs; N++)
				{
					if (((arrFnExpectedType[N] == 14)))
					{
						bool blnCheckA = false;
						if (((arrByteConditions[N, 5] == 2)))
						{
							if (arrByteConditions[N - 1, 5] == 2)
							{
								blnCheckA = true;
							}
							else if (ParagraphTypes.IsBlank(arrFnExpectedType[N - 1]) && arrByteConditions[N - 2, 5] == 2)
							{
								blnCheckA = true;
							}
						}
						if (((blnCheckA == true)))
						{
							if (((arrByteConditions[N, 10] == 0) || arrByteConditions[N, 10] == 32))
							{
								if (((arrByteConditions[N, 14] == 2)))
								{
									arrFnExpectedType[N] = 10;
									arrFnConfirmedType[N] = 10;
								}
							}
						}
					}
				}

				for (int N = 1; N < intFnNumberOfParagraphs; N++)
				{
					if (arrFnExpectedType[N] == 14)
					{
						if (arrByteConditions[N, 10] == 0 || arrByteConditions[N, 10] == 32)
						{
							if (arrByteConditions[N, 6] == 2)
							{
								if (arrByteConditions[N, 14] == 5)
								{
									arrFnConfirmedType[N] = 10;
									arrFnExpectedType[N] = 10;
								}
								else if (arrCountWordsPerPara[N] > 20)
								{
									arrFnConfirmedType[N] = 10;
									arrFnExpectedType[N] = 10;
								}
								else if ((arrFnExpectedType[N - 1] == 6 && arrFnExpectedType[N + 1] == 6 || arrFnExpectedType[N - 1] == 7 && arrFnExpectedType[N + 1] == 7))
								{
									if ((arrCountWordsPerPara[N] > 5 && arrFnStringSplitFirstWord[N][0].IsLowercase() == true && (arrByteConditions[N - 1, 14] == 0 || arrByteConditions[N - 1, 14] == 11)))
									{
										arrFnConfirmedType[N] = 10;
										arrFnExpectedType[N] = 10;
									}
								}
								else if ((arrFnExpectedType[N + 1] == 6 || arrFnExpectedType[N + 1] == 7))
								{
									if ((arrByteConditions[N, 14] == 0 || arrByteConditions[N, 14] == 11))
									{
										arrFnConfirmedType[N] = 10;
										arrFnExpectedType[N] = 10;
									}
								}
							}
						}
					}
				}

				jx.TraceLeave(nameof(NumberingCheck), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType) }, new object[] { arrFnExpectedType, arrFnConfirmedType });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(NumberingCheck), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Bullets the check.
		/// </summary>
		/// <param name="arrFnExpectedType">Type of the arr fn expected.</param>
		/// <param name="arrFnConfirmedType">Type of the arr fn confirmed.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="intFnNumberOfParagraphs">The int fn number of paragraphs.</param>
		/// <param name="arrFnStringSplitFirstWord">The arr fn string split first word.</param>
		/// <param name="arrStringConditions">The array string conditions.</param>
		/// <param name="arrIntSignsOfReference">The array int signs of reference.</param>
		public static void BulletCheck(
					int[] arrFnExpectedType,
					int[] arrFnConfirmedType,
					int[,] arrByteConditions,
					int intFnNumberOfParagraphs,
					string[] arrFnStringSplitFirstWord,
					string[,] arrStringConditions,
					int[] arrIntSignsOfReference
					)
		{
			jx.TraceEnter(
				nameof(BulletCheck),
				null,
				new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType), nameof(arrByteConditions), nameof(intFnNumberOfParagraphs), nameof(arrFnStringSplitFirstWord), nameof(arrStringConditions), nameof(arrIntSignsOfReference) },
				new object[] { arrFnExpectedType, arrFnConfirmedType, arrByteConditions, intFnNumberOfParagraphs, arrFnStringSplitFirstWord, arrStringConditions, arrIntSignsOfReference }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int M = 1; M <= intFnNumberOfParagraphs; M++)
				{
					string strFirstWord = arrFnStringSplitFirstWord[M];

					if (((arrFnExpectedType[M] == 7) && arrFnConfirmedType[M] == 7) && (strFirstWord.IsSpecialCharacters(arrStringConditions[M, 0], 7) && !strFirstWord.IsTextWrappedInBrackets() && !strFirstWord.IsRomanNumeralsWrappedInBrackets() && !arrStringConditions[M, 3].IsTextWrappedInBrackets() && !arrStringConditions[M, 3].IsRomanNumeralsWrappedInBrackets()))
					{
						arrFnConfirmedType[M] = arrFnExpectedType[M] = 6;
					}
					else if (((arrFnExpectedType[M] == 14)) && ((arrFnConfirmedType[M] == 14)) && arrIntSignsOfReference[M] < 2)
					{
						if (strFirstWord == arrStringConditions[M, 0])
						{
							arrFnConfirmedType[M] = arrFnExpectedType[M] = 14;
						}
						else
						{
							arrFnConfirmedType[M] = arrFnExpectedType[M] = strFirstWord.TryGetBulletNumberFromUnknownParagraph(arrFnStringSplitFirstWord, M, arrFnExpectedType, arrStringConditions);
						}
					}
				}

				jx.TraceLeave(nameof(BulletCheck), null, timestamp, Stopwatch.GetTimestamp(), null, null);
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(BulletCheck), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// References the check.
		/// </summary>
		/// <param name="arrFnExpectedType">Type of the arr fn expected.</param>
		/// <param name="arrFnConfirmedType">Type of the arr fn confirmed.</param>
		/// <param name="intFnNumberOfParagraphs">The int fn number of paragraphs.</param>
		/// <param name="arrFnByteConditions">The arr fn byte conditions.</param>
		/// <param name="arrfnIntSignsOfReference">The arrfn int signs of reference.</param>
		public static void ReferenceCheck(
					ref int[] arrFnExpectedType,
					ref int[] arrFnConfirmedType,
					int intFnNumberOfParagraphs,
					int[,] arrFnByteConditions,
					int[] arrfnIntSignsOfReference)
		{
			jx.TraceEnter(
				nameof(ReferenceCheck),
				null,
				new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType), nameof(intFnNumberOfParagraphs), nameof(arrFnByteConditions), nameof(arrfnIntSignsOfReference) },
				new object[] { arrFnExpectedType, arrFnConfirmedType, intFnNumberOfParagraphs, arrFnByteConditions, arrfnIntSignsOfReference }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				int lngHasReferenceStarted = 0;
				int lngPossibleEndHolder = 0;
				for (int L = 1; L <= intFnNumberOfParagraphs; L++)
				{
					bool blnCheckA = false;

					if (arrFnExpectedType[L] > 110)
					{
						blnCheckA = true;
					}
					else if (arrFnExpectedType[L] == 14)
					{
						blnCheckA = true;
					}
					else if (arrFnExpectedType[L] == 4)
					{
						blnCheckA = true;
					}
					else if (arrFnExpectedType[L] == 6)
					{
						blnCheckA = true;
					}

					int lngBackCounter = 0;
					if (blnCheckA)
					{
						if (arrFnExpectedType[L - 1] == arrFnExpectedType[L] || arrFnExpectedType[L - 1] == 24)
						{
							lngBackCounter = 1;
						}
						else if (ParagraphTypes.IsBlank(arrFnExpectedType[L - 1]))
						{
							if (arrFnExpectedType[L - 2] == arrFnExpectedType[L] || arrFnExpectedType[L - 2] == 24)
							{
								lngBackCounter = 2;
							}
						}
					}

					if (lngBackCounter > 0 && arrfnIntSignsOfReference[L] > 0 && arrfnIntSignsOfReference[L - lngBackCounter] > 0)
					{
						if (arrFnByteConditions[L, 10] == 0 || arrFnByteConditions[L, 10] == 32 || arrFnByteConditions[L, 10] == 27)
						{
							int lngThisType = arrFnExpectedType[L];
							if (lngThisType != 14)
							{
								lngHasReferenceStarted = lngThisType;
							}

							if (lngPossibleEndHolder == 0)
							{
								lngPossibleEndHolder = L;
							}

							arrFnExpectedType[L] = 24;
							arrFnExpectedType[L - lngBackCounter] = 24;
							arrFnConfirmedType[L] = 24;
							arrFnConfirmedType[L - lngBackCounter] = 24;

							int lngForwardCheck = 0;
							if (L + 20 < arrFnExpectedType.GetUpperBound(0))
							{
								lngForwardCheck = 20;
							}
							else
							{
								lngForwardCheck = arrFnExpectedType.GetUpperBound(0) - L;
							}
							for (int K = 1; K <= lngForwardCheck; K++)
							{
								if (arrFnExpectedType[L + K] == lngThisType)
								{
									if (arrfnIntSignsOfReference[L + K] > 0)
									{
										arrFnConfirmedType[L + K] = 24;
										arrFnExpectedType[L + K] = 24;
									}
								}
								else if (!ParagraphTypes.IsBlank(arrFnExpectedType[L + K]))
								{
									break;
								}
							}
						}
					}
				}

				if (lngHasReferenceStarted > 0)
				{
					for (int C = lngPossibleEndHolder; C <= intFnNumberOfParagraphs; C++)
					{
						if (arrFnExpectedType[C] == 14 || arrFnExpectedType[C] == lngHasReferenceStarted || arrFnExpectedType[C] == 4 || arrFnExpectedType[C] == 6)
						{
							if (arrfnIntSignsOfReference[C] > 0)
							{
								if (arrFnByteConditions[C, 10] == 0 || arrFnByteConditions[C, 10] == 32 || arrFnByteConditions[C, 10] == 27)
								{
									arrFnConfirmedType[C] = 24;
									arrFnExpectedType[C] = 24;
								}
							}
						}
					}
				}
				jx.TraceLeave(nameof(ReferenceCheck), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType) }, new object[] { arrFnExpectedType, arrFnConfirmedType });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(ReferenceCheck), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Headerses the in a row.
		/// </summary>
		/// <param name="arrFnExpectedType">Type of the arr fn expected.</param>
		/// <param name="arrFnConfirmedType">Type of the arr fn confirmed.</param>
		/// <param name="intFnNumberOfParagraphs">The int fn number of paragraphs.</param>
		/// <param name="arrFnByteConditions">The arr fn byte conditions.</param>
		/// <param name="arrFnStringSplitFirstWord">The arr fn string split first word.</param>
		public static void HeadersInARow(
					ref int[] arrFnExpectedType,
					ref int[] arrFnConfirmedType,
					int intFnNumberOfParagraphs,
					int[,] arrFnByteConditions,
					string[] arrFnStringSplitFirstWord)
		{
			jx.TraceEnter(
				nameof(HeadersInARow),
				null,
				new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType), nameof(intFnNumberOfParagraphs), nameof(arrFnByteConditions), nameof(arrFnStringSplitFirstWord) },
				new object[] { arrFnExpectedType, arrFnConfirmedType, intFnNumberOfParagraphs, arrFnByteConditions, arrFnStringSplitFirstWord }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int M = 3; M <= intFnNumberOfParagraphs; M++)
				{
					if (arrFnExpectedType[M - 2] >= 100 && arrFnExpectedType[M - 1] >= 100 && arrFnExpectedType[M - 1] == arrFnExpectedType[M - 2] && arrFnExpectedType[M] >= 100 && arrFnExpectedType[M] == arrFnExpectedType[M - 2])
					{
						if (arrFnByteConditions[M, 10] == 0 || arrFnByteConditions[M, 10] == 32)
						{
							if (arrFnByteConditions[M - 2, 1] == 0 && arrFnByteConditions[M - 1, 1] == 0 && arrFnByteConditions[M, 1] == 0)
							{
								bool blnCheckDone = false;
								var lngType = arrFnExpectedType[M];
								arrFnExpectedType[M - 2] = arrFnExpectedType[M - 1] = arrFnExpectedType[M] = arrFnConfirmedType[M - 2] = arrFnConfirmedType[M - 1] = arrFnConfirmedType[M] = 14;
								for (int K = 1; K <= 10; K++)
								{
									if (arrFnExpectedType[M + K] != lngType)
									{
										break;
									}

									arrFnExpectedType[M + K] = 14;
									arrFnConfirmedType[M + K] = 14;
									if (K == 2)
									{
										blnCheckDone = true;
										break;
									}
								}

								if (blnCheckDone)
								{
									for (int H = 3; H <= intFnNumberOfParagraphs; H++)
									{
										if (arrFnExpectedType[H] == lngType)
										{
											arrFnExpectedType[H] = arrFnConfirmedType[H] = 14;
										}
									}
								}
							}
						}
					}
				}

				for (int L = 1; L <= intFnNumberOfParagraphs; L++)
				{
					if (arrFnExpectedType[L] == 14)
					{
						if (arrFnByteConditions[L, 10] == 0 || arrFnByteConditions[L, 10] == 32)
						{
							if (arrFnByteConditions[L, 20] == 1)
							{
								bool blnCheckA = false;
								if ((arrFnStringSplitFirstWord[L].IndexOf(".") > 0 && arrFnStringSplitFirstWord[L].IndexOf(".") < arrFnStringSplitFirstWord[L].Length - 1))
								{
									blnCheckA = true;
								}

								if (((blnCheckA == true) && arrFnByteConditions[L, 1] > 0 && arrFnByteConditions[L, 6] == 2 && arrFnConfirmedType[L] == 14))
								{
									arrFnExpectedType[L] = 10;
									arrFnConfirmedType[L] = 10;
								}
							}
						}
					}
				}
				bool blnIsrTRUEBlock = false;
				int intStartOfArrayCheck = 0;
				int intNumberOfParasInStyle = 0;
				int lngStyleToCheck = 0;
				for (int L = 1; L <= intFnNumberOfParagraphs; L++)
				{
					if (!blnIsrTRUEBlock)
					{
						if (arrFnExpectedType[L] >= 100)
						{
							blnIsrTRUEBlock = true;
							lngStyleToCheck = arrFnExpectedType[L];
							intStartOfArrayCheck = L;
							intNumberOfParasInStyle = 1;
						}
					}
					else if (arrFnExpectedType[L] == lngStyleToCheck)
					{
						intNumberOfParasInStyle++;
					}
					else if (arrFnExpectedType[L] != 24 && arrFnExpectedType[L] != 28 && !ParagraphTypes.IsBlank(arrFnExpectedType[L]))
					{
						if (((intNumberOfParasInStyle > 2)))
						{
							if (intNumberOfParasInStyle > 5)
							{
								for (int K = 3; K <= intFnNumberOfParagraphs; K++)
								{
									if (arrFnExpectedType[K] == lngStyleToCheck)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
								}
							}

							for (int K = intStartOfArrayCheck; K < L; K++)
							{
								if (arrFnExpectedType[K] == lngStyleToCheck)
								{
									arrFnExpectedType[K] = 14;
									arrFnConfirmedType[K] = 14;
								}
							}
						}
						else if (intNumberOfParasInStyle == 2)
						{
							for (int K = intStartOfArrayCheck; K < L; K++)
							{
								if (arrFnByteConditions[K, 10] == 0 || arrFnByteConditions[K, 10] == 32)
								{
									if (arrFnExpectedType[K] == lngStyleToCheck)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
								}
							}
						}
						if (arrFnExpectedType[L] >= 100)
						{
							blnIsrTRUEBlock = true;
							lngStyleToCheck = arrFnExpectedType[L];
							intStartOfArrayCheck = L;
							intNumberOfParasInStyle = 1;
						}
						else
						{
							blnIsrTRUEBlock = false;
							lngStyleToCheck = 0;
							intStartOfArrayCheck = 0;
							intNumberOfParasInStyle = 0;
						}
					}
				}

				int lngFirstChecker = 0;
				int lngSecondChecker = 0;
				int lngThirdChecker = 0;
				int lngFourthChecker = 0;

				for (int L = 1; L <= intFnNumberOfParagraphs; L++)
				{
					if (!blnIsrTRUEBlock)
					{
						if (arrFnExpectedType[L] >= 100)
						{
							if ((arrFnByteConditions[L, 10] == 0 || arrFnByteConditions[L, 10] == 32))
							{
								blnIsrTRUEBlock = true;
								lngFirstChecker = arrFnExpectedType[L];
								intStartOfArrayCheck = L;
								intNumberOfParasInStyle = 1;
							}
							else
							{
								blnIsrTRUEBlock = false;
								lngFirstChecker = 0;
								lngSecondChecker = 0;
								lngThirdChecker = 0;
								lngFourthChecker = 0;
								intStartOfArrayCheck = 0;
								intNumberOfParasInStyle = 0;
							}
						}
						else
						{
							blnIsrTRUEBlock = false;
							lngFirstChecker = 0;
							lngSecondChecker = 0;
							lngThirdChecker = 0;
							lngFourthChecker = 0;
							intStartOfArrayCheck = 0;
							intNumberOfParasInStyle = 0;
						}
					}
					else if (arrFnExpectedType[L] == lngFirstChecker)
					{
						intNumberOfParasInStyle++;
					}
					else if ((arrFnExpectedType[L] == lngSecondChecker))
					{
						intNumberOfParasInStyle++;
					}
					else if ((arrFnExpectedType[L] == lngThirdChecker))
					{
						intNumberOfParasInStyle++;
					}
					else if ((arrFnExpectedType[L] == lngFourthChecker))
					{
						intNumberOfParasInStyle++;
					}
					else if ((((((arrFnExpectedType[L] != 24 && arrFnExpectedType[L] != 28) && !ParagraphTypes.IsBlank(arrFnExpectedType[L])))) == true))
					{
						if (((arrFnExpectedType[L]) >= 100) == true)
						{
							if ((arrFnByteConditions[L, 10] == 0 || arrFnByteConditions[L, 10] == 32))
							{
								blnIsrTRUEBlock = true;
								if ((lngFirstChecker == 0))
								{
									intNumberOfParasInStyle = 1;
									lngFirstChecker = arrFnExpectedType[L];
									intStartOfArrayCheck = L;
								}
								else if ((lngSecondChecker == 0))
								{
									intNumberOfParasInStyle++;
									lngSecondChecker = arrFnExpectedType[L];
								}
								else if ((lngThirdChecker == 0))
								{
									intNumberOfParasInStyle++;
									lngThirdChecker = arrFnExpectedType[L];
								}
								else if ((lngFourthChecker == 0))
								{
									intNumberOfParasInStyle++;
									lngFourthChecker = arrFnExpectedType[L];
								}
							}
							else
							{
								if (intNumberOfParasInStyle > 3)
								{
									if ((intNumberOfParasInStyle > 5))
									{
										for (int K = 1; K <= intFnNumberOfParagraphs; K++)
										{
											if (arrFnExpectedType[K] == lngFirstChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngSecondChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngThirdChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngFourthChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
										}
									}

									for (int K = intStartOfArrayCheck; K < L; K++)
									{
										if (arrFnExpectedType[K] == lngFirstChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngSecondChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngThirdChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngFourthChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
									}
								}
								else if (intNumberOfParasInStyle == 3)
								{
									for (int K = intStartOfArrayCheck; K < L; K++)
									{
										if (arrFnByteConditions[K, 10] == 0 || arrFnByteConditions[K, 10] == 32)
										{
											if (arrFnExpectedType[K] == lngFirstChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngSecondChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngThirdChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
											else if (arrFnExpectedType[K] == lngFourthChecker)
											{
												arrFnExpectedType[K] = 14;
												arrFnConfirmedType[K] = 14;
											}
										}
									}
								}

								blnIsrTRUEBlock = false;
								lngFirstChecker = 0;
								lngSecondChecker = 0;
								lngThirdChecker = 0;
								lngFourthChecker = 0;
								intStartOfArrayCheck = 0;
								intNumberOfParasInStyle = 0;
							}
						}
						else
						{
							if ((intNumberOfParasInStyle > 3))
							{
								if ((intNumberOfParasInStyle > 5))
								{
									for (int K = 1; K <= intFnNumberOfParagraphs; K++)
									{
										if (arrFnExpectedType[K] == lngFirstChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngSecondChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngThirdChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if (arrFnExpectedType[K] == lngFourthChecker)
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
									}
								}

								for (int K = intStartOfArrayCheck; K < L; K++)
								{
									if (arrFnExpectedType[K] == lngFirstChecker)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
									else if (arrFnExpectedType[K] == lngSecondChecker)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
									else if (arrFnExpectedType[K] == lngThirdChecker)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
									else if (arrFnExpectedType[K] == lngFourthChecker)
									{
										arrFnExpectedType[K] = 14;
										arrFnConfirmedType[K] = 14;
									}
								}
							}
							else if ((intNumberOfParasInStyle == 3))
							{
								for (int K = intStartOfArrayCheck; K < L; K++)
								{
									if ((arrFnByteConditions[K, 10] == 0 || arrFnByteConditions[K, 10] == 32))
									{
										if ((arrFnExpectedType[K] == lngFirstChecker))
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if ((arrFnExpectedType[K] == lngSecondChecker))
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if ((arrFnExpectedType[K] == lngThirdChecker))
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
										else if ((arrFnExpectedType[K] == lngFourthChecker))
										{
											arrFnExpectedType[K] = 14;
											arrFnConfirmedType[K] = 14;
										}
									}
								}
							}

							blnIsrTRUEBlock = false;
							lngFirstChecker = 0;
							lngSecondChecker = 0;
							lngThirdChecker = 0;
							lngFourthChecker = 0;
							intStartOfArrayCheck = 0;
							intNumberOfParasInStyle = 0;
						}
					}
				}

				jx.TraceLeave(nameof(HeadersInARow), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrFnExpectedType), nameof(arrFnConfirmedType) }, new object[] { arrFnExpectedType, arrFnConfirmedType });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(HeadersInARow), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Numbereds the headings.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrCountWordsPerPara">The array count words per para.</param>
		public static void NumberedHeadings(
					ref int[] arrConfirmedType,
					ref int[] arrExpectedType,
					int intNumberofParagraphs,
					int[,] arrByteConditions,
					int[] arrCountWordsPerPara
					)
		{
			jx.TraceEnter(
				nameof(NumberedHeadings),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrByteConditions), nameof(arrCountWordsPerPara) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrByteConditions, arrCountWordsPerPara }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (((arrExpectedType[L] == 14)) || arrExpectedType[L] > 110)
					{
						if (arrByteConditions[L, 5] >= 1)
						{
							if ((((arrByteConditions[L, 10] == 0) || arrByteConditions[L, 10] == 32)))
							{
								if ((((arrByteConditions[L, 6] == 2)) && ((arrByteConditions[L, 14] == 2))) && arrCountWordsPerPara[L] > 10)
								{
									int lngStyleWantedInList = arrExpectedType[L];
									int lngNumberOfJumpsToCheck = 2;
									if (ParagraphTypes.IsNotBlank(arrExpectedType[L + 1]))
									{
										lngNumberOfJumpsToCheck = 1;
									}

									if (arrExpectedType[L + lngNumberOfJumpsToCheck] == 10 && (arrByteConditions[L, 13] == arrByteConditions[L + lngNumberOfJumpsToCheck, 13]))
									{
										arrExpectedType[L] = 10;
										arrConfirmedType[L] = 10;
										int lngForwardListChecker = L + lngNumberOfJumpsToCheck;

										for (int K = lngForwardListChecker; K <= lngForwardListChecker + 20; K++)
										{
											if (!ParagraphTypes.IsBlank(arrExpectedType[K]))
											{
												if ((((arrByteConditions[L, 5] != arrByteConditions[K, 5]) || (arrByteConditions[L, 13] != arrByteConditions[K, 13]))))
												{
													break;
												}
												else if ((arrExpectedType[K] != 10))
												{
													if (((arrExpectedType[K] == lngStyleWantedInList) && ((arrByteConditions[K, 10] == 0 || arrByteConditions[K, 10] == 32)) && (arrByteConditions[K, 6] == 2 && arrByteConditions[K, 14] == 2)))
													{
														arrExpectedType[K] = 10;
														arrConfirmedType[K] = 10;
													}
													else
													{
														break;
													}
												}
											}
										}
										for (int K = 1; K <= 20; K++)
										{
											int lngBackChecker = L - K;
											if (!ParagraphTypes.IsBlank(arrExpectedType[lngBackChecker]))
											{
												if (((arrByteConditions[L, 5] != arrByteConditions[lngBackChecker, 5])) || ((arrByteConditions[L, 13] != arrByteConditions[lngBackChecker, 13])) || arrExpectedType[lngBackChecker] != lngStyleWantedInList || ((arrByteConditions[lngBackChecker, 10] != 0 && arrByteConditions[lngBackChecker, 10] != 32))
													|| ((arrByteConditions[lngBackChecker, 6] != 2 || arrByteConditions[lngBackChecker, 14] != 2)))
												{
													break;
												}
												else
												{
													arrExpectedType[lngBackChecker] = 10;
													arrConfirmedType[lngBackChecker] = 10;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrExpectedType[L] > 110)
					{
						if (arrByteConditions[L, 5] >= 1)
						{
							if ((((arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32))))
							{
								if ((arrByteConditions[L, 6] == 2))
								{
									int HolderA = 2;
									if (ParagraphTypes.IsNotBlank(arrExpectedType[L + 1]))
									{
										HolderA = 1;
									}

									if ((arrExpectedType[L + HolderA] == 14 || arrExpectedType[L + HolderA] > 110))
									{
										if (arrByteConditions[L + HolderA, 10] == 0 || arrByteConditions[L + HolderA, 10] == 32)
										{
											if ((arrByteConditions[L + HolderA, 5] == 0 && arrByteConditions[L + HolderA, 6] == 2))
											{
												int HolderB = HolderA + 2;
												if (ParagraphTypes.IsNotBlank(arrExpectedType[L + HolderA + 1]))
												{
													HolderB = HolderA + 1;
												}

												if (arrExpectedType[L + HolderB] == arrExpectedType[L])
												{
													int HolderC = arrExpectedType[L];
													int HolderD = arrExpectedType[L + HolderA];
													arrExpectedType[L] = 14;
													arrExpectedType[L + HolderA] = 14;
													arrConfirmedType[L] = 14;
													arrConfirmedType[L + HolderA] = 14;
													arrExpectedType[L + HolderB] = 14;
													arrConfirmedType[L + HolderB] = 14;
													int HolderE = L + HolderB;
													for (int K = 1; K <= 20; K++)
													{
														if (arrExpectedType[HolderE + K] == HolderC || arrExpectedType[HolderE + K] == HolderD)
														{
															if ((arrByteConditions[HolderE + K, 6] == 2))
															{
																arrExpectedType[HolderE + K] = 14;
																arrConfirmedType[HolderE + K] = 14;
															}
														}
														else if ((arrExpectedType[HolderE + K] == 14))
														{
															if (((arrByteConditions[HolderE + K, 10] != 0 && arrByteConditions[HolderE + K, 10] != 32)))
															{
																break;
															}
														}
														else if (!ParagraphTypes.IsBlank(arrExpectedType[HolderE + K]))
														{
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

				jx.TraceLeave(nameof(NumberedHeadings), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType) }, new object[] { arrConfirmedType, arrExpectedType });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(NumberedHeadings), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Tables the sort.
		/// </summary>
		/// <param name="arrConfirmedType">Type of the array confirmed.</param>
		/// <param name="arrExpectedType">Type of the array expected.</param>
		/// <param name="intNumberofParagraphs">The int numberof paragraphs.</param>
		/// <param name="arrByteConditions">The array byte conditions.</param>
		/// <param name="arrStringSplitLastWord">The array string split last word.</param>
		/// <param name="arrUcaseFirstWordFromSplit">The array ucase first word from split.</param>
		/// <param name="arrBlnMiddlePageBreakInPara">The array BLN middle page break in para.</param>
		/// <param name="arrPreviousNonBlanks">The array previous non blanks.</param>
		/// <param name="arrBlnNumbersInTable">The array BLN numbers in table.</param>
		/// <param name="arrLngInABorder">The array LNG in a border.</param>
		public static void TableSort(
					ref int[] arrConfirmedType,
					ref int[] arrExpectedType,
					int intNumberofParagraphs,
					int[,] arrByteConditions,
					string[] arrStringSplitLastWord,
					string[] arrUcaseFirstWordFromSplit,
					bool[] arrBlnMiddlePageBreakInPara,
					int[,] arrPreviousNonBlanks,
					bool[] arrBlnNumbersInTable,
					int[] arrLngInABorder
					)
		{
			jx.TraceEnter(
				nameof(TableSort),
				null,
				new[] { nameof(arrConfirmedType), nameof(arrExpectedType), nameof(intNumberofParagraphs), nameof(arrByteConditions), nameof(arrStringSplitLastWord), nameof(arrUcaseFirstWordFromSplit), nameof(arrBlnMiddlePageBreakInPara), nameof(arrPreviousNonBlanks), nameof(arrBlnNumbersInTable), nameof(arrLngInABorder) },
				new object[] { arrConfirmedType, arrExpectedType, intNumberofParagraphs, arrByteConditions, arrStringSplitLastWord, arrUcaseFirstWordFromSplit, arrBlnMiddlePageBreakInPara, arrPreviousNonBlanks, arrBlnNumbersInTable, arrLngInABorder }
			);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrByteConditions[L, 2] > 0)
					{
						if (arrConfirmedType[L] == 6)
						{
							arrConfirmedType[L] = 31;
						}
						else if (arrConfirmedType[L] == 33)
						{
							arrConfirmedType[L] = 33;
						}
						else if ((arrConfirmedType[L] == 12 || arrConfirmedType[L] == 9) && arrByteConditions[L, 1] == 3)
						{
							arrConfirmedType[L] = 32;
						}
					}
					else if (arrConfirmedType[L] == 6)
					{
						if (arrByteConditions[L, 1] == 3)
						{
							if (((arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32)))
							{
								arrConfirmedType[L] = 35;
							}
						}
					}
					else if (arrConfirmedType[L] == 7)
					{
						if (arrByteConditions[L, 1] == 3)
						{
							if (((arrByteConditions[L, 10] == 0 || arrByteConditions[L, 10] == 32)))
							{
								arrConfirmedType[L] = 34;
							}
						}
					}
				}
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrLngInABorder[L] > 0)
					{
						if (((arrExpectedType[L] > 110)))
						{
							arrConfirmedType[L] = 14;
							arrExpectedType[L] = 14;
						}
					}
				}
				for (int L = 2; L <= intNumberofParagraphs - 2; L++)
				{
					if (arrConfirmedType[L] > 110 && arrByteConditions[L, 10] == 32)
					{
						bool blnCheckA = false;
						for (int K = L - 2; K <= L + 2; K++)
						{
							if (arrConfirmedType[K] == 28)
							{
								blnCheckA = true;
								break;
							}
						}

						if (blnCheckA == true)
						{
							for (int K = L - 2; K <= L + 2; K++)
							{
								if ((arrConfirmedType[K] == arrConfirmedType[L]) || (arrConfirmedType[K] == 14) || (ParagraphTypes.IsBlank(arrConfirmedType[K])) || (arrConfirmedType[K] == 28))
								{
									blnCheckA = true;
								}
								else
								{
									blnCheckA = false;
									break;
								}
							}

							if (blnCheckA == true)
							{
								arrConfirmedType[L] = 28;
							}
						}
					}
				}

				string strTableAutoText = ",PAIRED ACRMS,PAIRED ABBRS,BIBLIOGRAPHY,";
				var strTableAutoTextTitle = strTableAutoText + "REFERENCES,";
				var strOutsideWords = ",TRANSLATIONS,REFERENCES,TABLE ACRONYMS,CHRONOLOGY,ABBS USED,ABBREVIATIONS,WORD LIST,ACRONYMS,DEFINITION,GLOSSARY ";
				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrConfirmedType[L] == 9)
					{
						if (arrByteConditions[L, 5] == 4)
						{
							arrConfirmedType[L] = 6;
						}
						else
						{
							string strWord = arrUcaseFirstWordFromSplit[L];
							strWord = strWord.Replace(":", string.Empty);

							if (!string.IsNullOrEmpty(strWord))
							{
								if (strTableAutoText.IndexOf("," + strWord + ",") > -1)
								{
									arrConfirmedType[L] = 12;
								}
							}
						}
					}

					else if (arrConfirmedType[L] >= 100)
					{
						string strC = arrUcaseFirstWordFromSplit[L];
						strC = strC.Replace(":", string.Empty);
						if (((strC != string.Empty)) && strTableAutoText.IndexOf("," + strC + ",") > -1)
						{
							arrConfirmedType[L] = 14;
						}

						if (strOutsideWords.IndexOf("," + arrStringSplitLastWord[L].ToUpper() + ",") > -1)
						{
							arrConfirmedType[L] = 14;
						}
						if (((arrBlnMiddlePageBreakInPara[L] == true)))
						{
							arrConfirmedType[L] = 14;
						}
					}
					else if ((arrConfirmedType[L] == 8))
					{
						string strC = arrUcaseFirstWordFromSplit[L];
						strC = strC.Replace(":", string.Empty);

						if (!string.IsNullOrEmpty(strC))
						{
							if (strTableAutoTextTitle.IndexOf("," + strC + ",") > -1)
							{
								if (strC != "REFERENCES")
								{
									arrConfirmedType[L] = 14;
								}
								else if (arrUcaseFirstWordFromSplit[L].Substring(arrUcaseFirstWordFromSplit[L].Length - 1, 1) == ":")
								{
									arrConfirmedType[L] = 14;
								}
							}
							else if (strC.Substring(0, 1) == "(" && arrPreviousNonBlanks[L, 0] != 8 && arrStringSplitLastWord[L].Substring(arrStringSplitLastWord[L].Length - 1, 1) == ")")
							{
								arrConfirmedType[L] = 14;
							}
						}
					}
				}

				for (int L = 1; L <= intNumberofParagraphs; L++)
				{
					if (arrConfirmedType[L] == 9)
					{
						if (arrByteConditions[L, 10] > 0 && arrByteConditions[L, 10] <= 24)
						{
							arrConfirmedType[L] = 40;
						}
						else if (arrByteConditions[L, 10] == 32 || arrByteConditions[L, 10] == 25)
						{
							arrConfirmedType[L] = 36;
						}
						else if (arrByteConditions[L, 10] == 27 || arrByteConditions[L, 10] == 28)
						{
							arrConfirmedType[L] = 38;
						}
						else if (arrByteConditions[L, 10] == 29 || arrByteConditions[L, 10] == 30)
						{
							arrConfirmedType[L] = 37;
						}
						else if (arrByteConditions[L, 10] == 26 || arrByteConditions[L, 10] == 31)
						{
							arrConfirmedType[L] = 39;
						}

						arrExpectedType[L] = arrConfirmedType[L];
					}
					else if ((arrBlnNumbersInTable[L]))
					{
						arrConfirmedType[L] = 41;
						arrExpectedType[L] = 41;
					}
				}

				jx.TraceLeave(nameof(TableSort), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(arrConfirmedType), nameof(arrExpectedType) }, new object[] { arrConfirmedType, arrExpectedType });
			}
			catch (Exception e)
			{
				jx.TraceLeave(nameof(TableSort), null, timestamp, Stopwatch.GetTimestamp(), new[] { nameof(Exception) }, new object[] { e });
				throw;
			}
		}
	}
}
