/*
 * Splits document text into paragraphs, classifies them, and removes reference sections from the
 * text. Per paragraph index, GetFirstWords and then CheckForAbbreviationHeaders work on one shared
 * GatherFromStringData, and the second reads the text and word split the first leaves there. The
 * reference methods build a per-paragraph flag array, extend it by style, and then cut the flagged
 * or '|'-listed text out of the document. IsItALegalDocument works on its own and scores
 * glossary-style headings.
 */
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.Utilities.Regex;
using System;
using System.Text.RegularExpressions;
using static TorvoTor.PerfectIt.Core.PerfectItConstants;

namespace TorvoTor.PerfectIt.Core.Gather
{
	public static class GatherFromString
	{
		[Trace(Tracing.All)]
		public static string[] SplitTextToParagraphs(string docText)
		{
			// Existing '¬' characters become spaces first, so only vertical tabs still left after
			// the lineFeedAndVerticalTab replacement, which become '¬', act as split points.
			return docText.Replace('¬', ' ').Replace(lineFeedAndVerticalTab, standardLineFeed).Replace('\u000B', '¬').Replace(lineFeed, standardLineFeed).Split('¬');
		}

		/// <summary>
		/// Returns true at once for a heading in the short list (abbreviations, acronyms,
		/// definitions, glossary, nomenclature, units), or once three distinct headings from the
		/// long list have been seen.
		/// </summary>
		[Trace(Tracing.All)]
		public static bool IsItALegalDocument(string docText)
		{
			bool retValue;
			var fullGlossaryDetailsListOfResults = false;
			var strGlossaryDetailsKeyWords = "Abbreviation|Abbreviations|ACRONYM|ACRONYMS|Definition|Definitions|Glossary|Nomenclature|nomenclature|Units|Table of Abbreviations|List of Abbreviations|List of abbreviations|List of terms|Terms|List of definitions|List of units|Defined terms|Units used in this report|Abbreviations and acronyms|Acronyms|Table of Terms|Table of terms|List of symbols|Units used in this circular|Defined Terms|Table of Units|Table of Definitions|Abbreviations and short forms|Measures and abbreviations|List of abbreviations and definitions|Abbreviations and Acronyms|KEY ITEMS AND TERMS|Schedule of terms and abbreviations|Key items and terms|Key Items and Terms";
			string strGlossaryDetailsKeySentences = "Abbreviations|ACRONYMS|Definitions|Glossary|Nomenclature|Units";

			var arrGlossaryDetailsKeyWords = strGlossaryDetailsKeyWords.Split('|');
			arrGlossaryDetailsKeyWords = ArrayAdjuster.SortItRevOneD(arrGlossaryDetailsKeyWords);

			// Because RegexOptions.Multiline is not set, '^' matches only the start of the string.
			// Otherwise a match follows '>', may have a '¬' or '+' and a number plus any one
			// character or ')', then the keyword, an optional 's' and a '¬'.
			var strGlossaryDetailsKeyWordsRegex = @"(^|>)\s*(¬|\+)?(\d+\s*(.|\)))?\s*(";
			strGlossaryDetailsKeyWordsRegex += RegexGenerator.OptimizeRegex(arrGlossaryDetailsKeyWords, 1, false, false).RemoveLastDelimiter('|');
			strGlossaryDetailsKeyWordsRegex += @")s?\s*¬";

			var matchCollectionAllTheResults = System.Text.RegularExpressions.Regex.Matches(docText, strGlossaryDetailsKeyWordsRegex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

			// Both lists become '¬'-delimited lowercase strings, so a "¬text¬" lookup only hits a
			// whole entry: "units" does not hit inside "table of units".
			strGlossaryDetailsKeyWords = "¬" + strGlossaryDetailsKeyWords.ToLower().Replace('|', '¬') + "¬";
			strGlossaryDetailsKeySentences = "¬" + strGlossaryDetailsKeySentences.ToLower().Replace('|', '¬') + "¬";
			var markPoints = 0;
			var listOfKeyWords = "¬";

			foreach (Match item in matchCollectionAllTheResults)
			{
				var strText = item.Value.ToLower().TrimEnd('¬').Trim();
				if (strGlossaryDetailsKeySentences.IndexOf("¬" + strText + "¬") > -1)
				{
					fullGlossaryDetailsListOfResults = true;
					break;
				}

				if (strGlossaryDetailsKeyWords.IndexOf("¬" + strText + "¬") <= -1)
				{
					continue;
				}

				if (listOfKeyWords.IndexOf("¬" + strText + "¬") > -1)
				{
					continue;
				}

				listOfKeyWords += strText + "¬";
				// Points count the distinct long-list headings already seen. The first distinct
				// heading moves points from 0 to 1, the second from 1 to 2, and the third returns
				// true.
				if (markPoints >= 2)
				{
					fullGlossaryDetailsListOfResults = true;
					break;
				}

				markPoints += 1;
			}

			retValue = fullGlossaryDetailsListOfResults;
			return retValue;
		}

		/// <summary>
		/// Fills data.strParaText and data.arrSplitEachPara, which CheckForAbbreviationHeaders then
		/// reads, so it must run first for each index. A null paragraph throws, because Split is
		/// called on it.
		/// </summary>
		[Trace(Tracing.All)]
		public static GatherFromStringData GetFirstWords(GatherFromStringData data, int aParaNumber)
		{
			data.strParaText = data.arrDocumentParas[aParaNumber];
			data.arrSplitEachPara = data.strParaText.Split(' ');
			// The count comes from the raw text before cleanup and equals the number of spaces: "a
			// b c" gives 2.
			data.arrCountWordsPerPara[aParaNumber] = data.arrSplitEachPara.Length - 1;

			if (!string.IsNullOrEmpty(data.strParaText))
			{
				data.strParaText = TextAdjuster.CleanUpParaText(data.strParaText, false);
			}

			// If cleanup leaves nothing, the paragraph is marked BlankPara and its first word
			// stays unset.
			if (!string.IsNullOrEmpty(data.strParaText))
			{
				data.arrSplitEachPara = data.strParaText.Split(' ');
				data.arrStrFirstWordsSplit[aParaNumber] = TextAdjuster.GetStrFirstWordFromSplit(data.arrSplitEachPara);
			}
			else
			{
				data.arrExpectedPara[aParaNumber] = (int)ParagraphTypes.ExpectedType.BlankPara;
			}

			return data;
		}

		/// <summary>
		/// Builds a GatherParagraphs view from the raw arrays and delegates to the overload below.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static GatherFromStringData CheckForAbbreviationHeaders(GatherFromStringData data, int[,] arrByteConditions, int aParaNumber, bool[] arrBlnNumbersInTable, ref int lngLocateAbbrevHeader, ref int lngLocateGlossary, ref int lngReferenceHeaderParagraphNumber, ref int lngReferenceSecondHeaderParagraphNumber)
		{
			return CheckForAbbreviationHeaders(data, GatherParagraphs.FromByteConditions(arrByteConditions).WithNumberInTable(arrBlnNumbersInTable), aParaNumber, ref lngLocateAbbrevHeader, ref lngLocateGlossary, ref lngReferenceHeaderParagraphNumber, ref lngReferenceSecondHeaderParagraphNumber);
		}

		/// <summary>
		/// Overwrites the paragraph's type with any positive CheckKeyWords result. Paragraphs that
		/// are blank, flagged as a number in a table, or have two or more multiples are left
		/// unchanged.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static GatherFromStringData CheckForAbbreviationHeaders(GatherFromStringData data, GatherParagraphs paragraphs, int aParaNumber, ref int lngLocateAbbrevHeader, ref int lngLocateGlossary, ref int lngReferenceHeaderParagraphNumber, ref int lngReferenceSecondHeaderParagraphNumber)
		{
			if ((int)paragraphs[aParaNumber].MultiplesInParagraph < 2 && ParagraphTypes.IsNotBlank(data.arrExpectedPara[aParaNumber]) && !paragraphs[aParaNumber].NumberInTable)
			{
				var blnOkToPerformTable = true;

				// Two consecutive detected headings are skipped. The test starts at index 2, so
				// the pair at 0 and 1 is never tested.
				if (aParaNumber > 1)
				{
					if (data.arrExpectedPara[aParaNumber] == ParagraphTypes.intExpectedPerfectItDetectedHeadingBase &&
						data.arrExpectedPara[aParaNumber - 1] == ParagraphTypes.intExpectedPerfectItDetectedHeadingBase)
					{
						blnOkToPerformTable = false;
					}
				}

				if (blnOkToPerformTable)
				{
					var intOtherSplitCheck = 0;

					var strCheckThisPartOfText = data.arrSplitEachPara[0].CleanStartStringOfAllPunc();
					strCheckThisPartOfText = strCheckThisPartOfText.CleanEndStringOfAllPunc();

					// A leading number such as "3." gives way to the next word, or to the one
					// after it if a double space left an empty token. With an empty second token
					// and no third, the first token is used again.
					if (strCheckThisPartOfText.IsStarterNumber() && data.arrSplitEachPara.GetLength(0) > 1)
					{
						if (!string.IsNullOrEmpty(data.arrSplitEachPara[1]))
						{
							intOtherSplitCheck = 1;
						}
						else if (data.arrSplitEachPara.GetLength(0) > 2)
						{
							intOtherSplitCheck = 2;
						}

						strCheckThisPartOfText = data.arrSplitEachPara[intOtherSplitCheck].CleanStartStringOfAllPunc();
						strCheckThisPartOfText = strCheckThisPartOfText.CleanEndStringOfAllPunc();
					}

					strCheckThisPartOfText = strCheckThisPartOfText.ToUpper();
					// The upper-casing is written into data, so it persists after this call.
					data.strParaText = data.strParaText.ToUpper();

					var matchCollectionTableHeadings = System.Text.RegularExpressions.Regex.Matches(data.strParaText, "[^ ]+");

					foreach (Match match in matchCollectionTableHeadings)
					{
						// The ref counters are the caller's variables, so whatever CheckKeyWords
						// writes to them carries into later paragraphs. When several words return
						// a positive value, the last one wins.
						var datCheck = GatherMethods.CheckKeyWords(match.Value, strCheckThisPartOfText, data.strParaText.Length, data.strParaText, ref lngLocateAbbrevHeader, ref lngLocateGlossary, ref lngReferenceHeaderParagraphNumber, aParaNumber, data.arrExpectedPara.GetLength(0), ref lngReferenceSecondHeaderParagraphNumber);

						if (datCheck > 0)
						{
							data.arrExpectedPara[aParaNumber] = datCheck;
						}
					}
				}
			}

			return data;
		}

		/// <summary>
		/// Flags paragraphs of a references section in an array sized to arrExpectedPara. The array
		/// stays all false when there are no paragraph strings or no start is found.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static bool[] MakeDocArryToRemoveReferencesList(int[] arrExpectedPara, string[] arrParagraphStrings, int[] arrSignsOfReference)
		{
			var lngRefsSectionHeader = 0;
			var lngSecondRefHeader = 0;
			var arrParasToRemoveForRefs = new bool[arrExpectedPara.GetLength(0)];

			if (arrParagraphStrings == null || arrParagraphStrings.Length == 0)
			{
				return arrParasToRemoveForRefs;
			}

			// Index 0 doubles as "not found", so a header at paragraph 0 is ignored. A third or
			// later header replaces the first: headers at 5, 40 and 90 give starts 90 and 40.
			for (var i = 0; i <= arrExpectedPara.GetUpperBound(0); i++)
			{
				if (arrExpectedPara[i] == (int)ParagraphTypes.ExpectedType.ReferencesHeader)
				{
					if (lngRefsSectionHeader == 0)
					{
						lngRefsSectionHeader = i;
					}
					else if (lngSecondRefHeader == 0)
					{
						lngSecondRefHeader = i;
					}
					else
					{
						lngRefsSectionHeader = i;
					}
				}
			}

			// Without a references header, the fallback takes the first TOC header past paragraph
			// 60 whose next 20 paragraphs are all TOC headers, blanks, references, bullets or
			// plain paragraphs, or carry a reference sign. The header is also taken if that run
			// reaches the end of the array.
			if (lngRefsSectionHeader == 0)
			{
				var lngStoreRefsTitle = 0;

				for (var i = 0; i <= arrExpectedPara.GetUpperBound(0); i++)
				{
					if (lngRefsSectionHeader > 0)
					{
						break;
					}

					if (arrExpectedPara[i] == (int)ParagraphTypes.ExpectedType.TOCHeader)
					{
						lngStoreRefsTitle = i;
						if (i > 60)
						{
							for (var j = i + 1; j <= i + 20; j++)
							{
								if (j < arrExpectedPara.GetUpperBound(0))
								{
									if (arrExpectedPara[j] != (int)ParagraphTypes.ExpectedType.TOCHeader && !ParagraphTypes.IsBlank(arrExpectedPara[j]) && arrExpectedPara[j] != (int)ParagraphTypes.ExpectedType.Reference && arrExpectedPara[j] != (int)ParagraphTypes.ExpectedType.Bullet && arrExpectedPara[j] != (int)ParagraphTypes.ExpectedType.Paragraph && (j >= arrSignsOfReference.GetUpperBound(0) || arrSignsOfReference[j] <= 0))
									{
										break;
									}

									if (j != i + 20)
									{
										continue;
									}

									lngRefsSectionHeader = lngStoreRefsTitle;
									break;
								}

								lngRefsSectionHeader = lngStoreRefsTitle;
							}
						}
					}
				}
			}

			if (lngRefsSectionHeader > 0)
			{
				// The window widens with document size: 300 paragraphs, 500 past 3000, and 700
				// past 5000.
				var intTopValueForLoop = 300;

				if (arrParagraphStrings.GetUpperBound(0) > 3000)
				{
					intTopValueForLoop = 500;
					if (arrParagraphStrings.GetUpperBound(0) > 5000)
					{
						intTopValueForLoop = 700;
					}
				}

				if (arrExpectedPara != null)
				{
					var lngCountOtherTypes = 0;
					for (var b = 1; b <= 2; b++)
					{
						var intLocateBackwardsTitle = lngRefsSectionHeader;
						if (b == 2)
						{
							if (lngSecondRefHeader <= 0)
							{
								break;
							}

							lngCountOtherTypes = 0;
							intLocateBackwardsTitle = lngSecondRefHeader;
						}

						for (var i = intLocateBackwardsTitle; i <= arrParagraphStrings.GetUpperBound(0); i++)
						{
							//To save time we can check linearly - each paragraph in the range of the reference 
							//section till we are above the maximum range.
							if (i < intLocateBackwardsTitle + intTopValueForLoop)
							{
								if (string.IsNullOrEmpty(arrParagraphStrings[i]))
								{
									continue;
								}

								// Paragraphs of 20 characters or fewer are skipped. Once more than
								// five non-Paragraph, non-reference entries have been counted, the
								// rest of the window is skipped, and pass 2 restarts the count.
								if (arrParagraphStrings[i].Length <= 20 || lngCountOtherTypes > 5 || i > arrExpectedPara.GetUpperBound(0))
								{
									continue;
								}

								// A paragraph is flagged for a references or TOC header type, a
								// positive reference sign, or text that IsItAReference accepts.
								if (arrExpectedPara[i] == (int) ParagraphTypes.ExpectedType.ReferencesHeader ||
								    arrExpectedPara[i] == (int) ParagraphTypes.ExpectedType.TOCHeader ||
								    i <= arrSignsOfReference.GetUpperBound(0) && arrSignsOfReference[i] > 0)
								{
									arrParasToRemoveForRefs[i] = true;
								}
								else if (GatherMethods.IsItAReference(arrParagraphStrings[i]))
								{
									arrParasToRemoveForRefs[i] = true;
								}
								else if (arrExpectedPara[i] != (int) ParagraphTypes.ExpectedType.Paragraph)
								{
									lngCountOtherTypes += 1;
								}
							}
						}
					}
				}
			}

			return arrParasToRemoveForRefs;
		}

		/// <summary>
		/// Flags every paragraph whose style exactly equals styleToRemove, over the shorter array,
		/// and changes the passed array in place.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static bool[] AddStyleExclusionToArrayOfParasToRemove(bool[] arrParasToRemoveForRefs, string[] arrParaListOfStyles, string styleToRemove)
		{
			var total = Math.Min(arrParasToRemoveForRefs.Length, arrParaListOfStyles.Length);
			for (var i = 0; i < total; i++)
			{
				if (!arrParasToRemoveForRefs[i] && !string.IsNullOrEmpty(arrParaListOfStyles[i]) && arrParaListOfStyles[i] == styleToRemove)
				{
					arrParasToRemoveForRefs[i] = true;
				}
			}
			return arrParasToRemoveForRefs;
		}

		/// <summary>
		/// Returns the text without the flagged paragraphs, plus the removed paragraphs each
		/// followed by '¬'. An empty text gives two empty strings.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static (string, string) RemoveRefsFromText(string docText, bool[] arrParasToRemoveForRefs, string[] arrParagraphStrings)
		{
			var strToRemove = string.Empty;
			var strRemovedText = string.Empty;
			if (string.IsNullOrEmpty(docText))
			{
				return (strToRemove, strRemovedText);
			}

			strToRemove = string.Copy(docText);
			for (var i = 0; i <= arrParasToRemoveForRefs.GetUpperBound(0); i++)
			{
				if (!arrParasToRemoveForRefs[i])
				{
					continue;
				}
				// Replace removes every occurrence, so identical text elsewhere goes too. An empty
				// or null entry removes nothing but still adds a '¬'.
				strToRemove = string.IsNullOrEmpty(arrParagraphStrings[i]) ? strToRemove : strToRemove.Replace(arrParagraphStrings[i], string.Empty);
				strRemovedText += arrParagraphStrings[i] + "¬";
			}

			return (strToRemove, strRemovedText);
		}

		/// <summary>
		/// Removes every occurrence of each non-empty '|'-separated piece in order, so an earlier
		/// removal can change what a later piece matches. A null text gives an empty string.
		/// </summary>
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static string RemoveRefsWithDelimitedString(string docText, string delimitedTextToRemove)
		{
			string strToRemove;

			if (string.IsNullOrEmpty(docText) || string.IsNullOrEmpty(delimitedTextToRemove))
			{
				return docText ?? string.Empty;
			}

			strToRemove = string.Copy(docText);

			var arrReferencesToRemove = delimitedTextToRemove.Split('|');

			for (var i = 0; i <= arrReferencesToRemove.GetUpperBound(0); i++)
			{
				if (!string.IsNullOrEmpty(arrReferencesToRemove[i]))
				{
					strToRemove = strToRemove.Replace(arrReferencesToRemove[i], string.Empty);
				}
			}
			return strToRemove;
		}
	}
}
