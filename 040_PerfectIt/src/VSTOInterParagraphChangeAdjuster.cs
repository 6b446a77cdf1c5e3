/*
 * Carries paragraph-type classifications from profile data over to the paragraphs of the current
 * Word document when paragraphs have been added or removed. AdjustFor first reads each document
 * paragraph's word count, upper-cased first word, table count and list type, and records its
 * character bounds in sections. It then matches profile paragraphs to document paragraphs in
 * several passes: a sequential pass whose alignment shifts toward the count difference, gap
 * filling between matched neighbours, a three-paragraph window search, and a search up to two
 * positions either side. Assigned types are checked against paragraph features, defaults are
 * filled in, and blank runs are filled when enough agreeing paragraphs follow. All arrays are
 * indexed from 1.
 */
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static LanguageExt.Prelude;
using NLog;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.Core.Staging;
using TorvoTor.PerfectIt.Core.Support;
using TorvoTor.PerfectIt.DataTypes.ParagraphTypes;
using TorvoTor.PerfectIt.DataTypes.Sections;
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace PerfectIt
{
	public class VSTOInterParagraphChangeAdjuster : IInterParagraphChangeAdjuster
	{
		private readonly Microsoft.Office.Interop.Word.Document _docTesting;
		public VSTOInterParagraphChangeAdjuster(Microsoft.Office.Interop.Word.Document docTesting)
		{
			Log.Trace(nameof(docTesting), docTesting);
			long ts = System.Diagnostics.Stopwatch.GetTimestamp();
			
			try
			{
				_docTesting = docTesting;
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
				throw;
			}
		}

		static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(VSTOInterParagraphChangeAdjuster));
		public (ParagraphAdjustmentData, SectionsData) AdjustFor(ParagraphAdjustmentData data, SectionsData sections)
		{
			Log.Trace(nameof(data), data, nameof(sections), sections);
			long ts = System.Diagnostics.Stopwatch.GetTimestamp();
			
			try
			{
				int paraCount = _docTesting.Paragraphs.Count;
				int dataParaCount = data.ExpectedTypes.Length() - 2; //this is the unchanged count from Build Profile (not necessarily same as the current document being used)
				// Positive when the document has fewer paragraphs than the profile and negative
				// when it has more; for example, profile 10 and document 8 give 2.
				int paraCountChange = dataParaCount - paraCount;
				// The sequential and gap-fill passes walk only up to the shorter of the two
				// counts.
				int compareParaCount = dataParaCount <= paraCount ? dataParaCount : paraCount;

				int[] expectedTypes = data.ExpectedTypes.ToArray();
				int[] wordCountsPerParagraph = data.WordCountPerParagraph.ToArray();
				string[] upperCaseFirstWords = data.UpperCaseFirstWords.ToArray();
				int[] figurePoints = data.FigurePoints.ToArray();
				int[] simpleHeadingCases = data.SimpleHeadingCase.ToArray();

				// Index 0 of each per-paragraph array stays unused. The three result arrays get
				// one extra slot so that reading i + 1 at the last paragraph stays in range.
				bool[] noTextList = new bool[paraCount + 1];
				int[] hasTable = new int[paraCount + 1];
				int[] emptyBorder = new int[paraCount + 1];
				int[] hasListType = new int[paraCount + 1];
				string[] upperFirstWords = new string[paraCount + 1];
				int[] pointsArray = new int[paraCount + 2];
				string[] wordsToAddToRevisionQueue = new string[paraCount + 1];
				int[] figurePointsArray = new int[paraCount + 2];
				int[] simpleHeadingsArray = new int[paraCount + 2];
				int[] wordCounts = new int[paraCount + 1];

				// indexFor[profileIndex, 1] holds the document paragraph matched to that profile
				// paragraph, with 0 meaning unmatched. It is sized for the larger count, and only
				// column 1 is used.
				int[,] indexFor = paraCount > dataParaCount ? new int[paraCount + 1, 3] : new int[dataParaCount + 1, 3];

				int paragraphOffset = 0;
				foreach (Microsoft.Office.Interop.Word.Paragraph p in _docTesting.Paragraphs)
				{
					paragraphOffset += 1; //to keep the current position with paragraphs

					var r = p.Range;
					var paraText = r.Text;

					if (!string.IsNullOrEmpty(p.Range.Text))
					{
						var splitParaText = p.Range.Text.Trim().Split(' ');
						// Stores the number of single-space-separated pieces minus one, so "Total
						// cost" gives 1; repeated spaces add empty pieces and raise the value.
						wordCounts[paragraphOffset] = splitParaText.Length - 1;  //added because sometimes wordcount is off slightly
					}
					
					TextBounds paragraphBounds = TextBounds.New(p.Range.Start, p.Range.End);
					// Records each paragraph's start and end character positions under its 1-based
					// key in the returned sections, replacing any entry with the same key.
					sections = SectionsData.paragraphRanges.Update(_ => _.AddOrUpdate(ParagraphKey.New(paragraphOffset), paragraphBounds), sections);

					if (!string.IsNullOrEmpty(paraText))
					{
						// The raw text is kept before cleanup and returned as
						// WordsToAddToRevisionsQueue.
						wordsToAddToRevisionQueue[paragraphOffset] = string.Copy(paraText);
						paraText = TextAdjuster.CleanUpParaText(paraText, false);
					}

					if (!string.IsNullOrEmpty(paraText))
					{
						var splitParaText = paraText.Split();
						var strFirstWordFromSplit = TextAdjuster.GetStrFirstWordFromSplit(splitParaText);
						// Stored upper-case for the plain string equality checks against
						// UpperCaseFirstWords.
						upperFirstWords[paragraphOffset] = strFirstWordFromSplit.ToUpper();
					}
					else
					{
						// A paragraph that is empty after cleanup is flagged as textless; both the
						// type checks and the default fill read this flag.
						noTextList[paragraphOffset] = true;
					}

					hasTable[paragraphOffset] = r.Tables.Count;
					if (hasTable[paragraphOffset] == 0)
					{
						if (r.Borders.OutsideLineStyle == WdLineStyle.wdLineStyleSingle) // if no table...
						{
							if (r.Borders.OutsideColorIndex == WdColorIndex.wdAuto)
							{
								emptyBorder[paragraphOffset] = 1;

							}
						}
					}

					// Stores the WdListType as an int; the values tested below are 0 (no
					// numbering), 2 (bullet) and 6 (picture bullet).
					hasListType[paragraphOffset] = (int)r.ListFormat.ListType;
				}

				int actualNum = 0;
				int numChange = 0;
				bool forcedMughog = false;

				// Sequential pass: document paragraph i is compared with profile paragraph i +
				// numChange, where numChange is the current alignment shift.
				for (int vbnet_index = 1; vbnet_index <= compareParaCount; vbnet_index++)
				{
					// The shift changes on the iteration after the mismatch that set the flag,
					// moving one step toward paraCountChange without passing it. For example, with
					// paraCountChange 1 and a mismatch at document paragraph 4, document paragraph
					// 5 is compared with profile paragraph 6.
					if (forcedMughog == true)
					{
						if (paraCountChange > 0)
						{
							if (numChange < paraCountChange)
							{
								numChange++;
							}
						}
						else if (numChange > paraCountChange)
						{
							numChange--;
						}
						forcedMughog = false;
					}

					actualNum = vbnet_index + numChange;
					if (actualNum <= dataParaCount)
					{
						// A match needs both an equal word count and an equal first word; the
						// profile's type, heading case and figure points are then copied to the
						// document paragraph.
						if (wordCountsPerParagraph[actualNum] == wordCounts[vbnet_index])
						{
							if (upperCaseFirstWords[actualNum] == upperFirstWords[vbnet_index])
							{
								pointsArray[vbnet_index] = expectedTypes[actualNum];
								simpleHeadingsArray[vbnet_index] = simpleHeadingCases[actualNum];
								figurePointsArray[vbnet_index] = figurePoints[actualNum];
								indexFor[actualNum, 1] = vbnet_index;
							}
						}
						else if (upperCaseFirstWords[actualNum] != upperFirstWords[vbnet_index])
						{
							// Only a paragraph that differs in both word count and first word,
							// while the totals differ, moves the alignment. A word-count change
							// alone leaves the alignment unchanged.
							if (paraCountChange != 0)
							{
								forcedMughog = true;
							}
						}
					}

				}

				// Gap fill: an unmatched profile paragraph takes the document slot left between
				// its matched neighbours.
				for (int vbnet_index = 1; vbnet_index <= compareParaCount; vbnet_index++)
				{
					if (indexFor[vbnet_index, 1] < 1)
					{
						for (int vbnet_k = 1; vbnet_k <= 5; vbnet_k++)
						{

							if (vbnet_index + vbnet_k <= dataParaCount)
							{

								if (vbnet_index - 1 > 0)
								{
									var vbnet_i = indexFor[vbnet_index + vbnet_k, 1];
									var vbnet_j = indexFor[vbnet_index - 1, 1];

									if (vbnet_j > 0)
									{
										if (vbnet_i > 0)
										{

											// If profile i-1 matched document j and profile i+k
											// matched document j+1+k, exactly one slot is left for
											// profile i. For example, profile 4→4 and profile 6→6
											// with k = 1 give 6 == 4+1+1, so profile 5 takes
											// document 5 without any text comparison.
											if (vbnet_i == vbnet_j + 1 + vbnet_k)
											{
												figurePointsArray[vbnet_j + 1] = figurePoints[vbnet_index];
												simpleHeadingsArray[vbnet_j + 1] = simpleHeadingCases[vbnet_index];
												pointsArray[vbnet_j + 1] = expectedTypes[vbnet_index];
												indexFor[vbnet_index, 1] = vbnet_j + 1;
												break;
											}

										}
									}
								}
								else
								{
									// Profile paragraph 1 has no earlier neighbour, so no gap fill
									// is tried for it.
									break;
								}
							}
							else
							{
								break;
							}
						}
					}
				}

				bool foundIndex = false;
				int numRemain = 0;
				int mugIndex = 0;
				int indexUsed = 0;
				bool foundIndex2 = false;

				for (int vbnet_index = 1; vbnet_index <= dataParaCount; vbnet_index++)
				{
					if (indexFor[vbnet_index, 1] < 1)
					{
						numRemain += 1;
					}
				}

				// The window search is skipped when nothing is unmatched, or when the unmatched
				// count equals paraCountChange, the number of paragraphs the document has fewer
				// than the profile.
				if ((numRemain == 0) || (numRemain == paraCountChange))
				{
					foundIndex = false;
				}
				else
				{
					foundIndex = true;
				}

				if (foundIndex)
				{
					mugIndex = 0;
					for (int vbnet_index = 1; vbnet_index <= dataParaCount; vbnet_index++)
					{
						if (indexFor[vbnet_index, 1] < 1)
						{
							// Walks back to the nearest matched earlier profile paragraph;
							// mugIndex becomes that paragraph's document index and anchors the
							// search below.
							for (int vbnet_i = 1; vbnet_i <= vbnet_index; vbnet_i++)
							{
								int previousIndex = vbnet_index - vbnet_i;
								mugIndex = indexFor[previousIndex, 1];
								if (mugIndex < 1)
								{
								}
								else
								{
									break;
								}
							}
							if (mugIndex > 0)
							{
								// Finds the next matched profile paragraph at or after this one.
								// The window search runs only if more than two positions separate
								// the two.
								for (int vbnet_i = vbnet_index; vbnet_i <= dataParaCount; vbnet_i++)
								{
									if (indexFor[vbnet_i, 1] < 1)
									{
									}
									else
									{
										indexUsed = vbnet_i;
										break;
									}
								}
								if (indexUsed - vbnet_index > 2)
								{
									for (int vbnet_i = vbnet_index; vbnet_i <= indexUsed - 2; vbnet_i++)
									{
										int numFound = 0;
										int numConst = 0;
										int offsetUsed = 0;
										// Tries document offsets 0 to 15 past mugIndex. A window
										// succeeds when three consecutive unmatched profile
										// paragraphs agree in word count and first word with three
										// consecutive document paragraphs; any failing member
										// resets the count and moves on to the next offset.
										for (int vbnet_j = 0; vbnet_j <= 15; vbnet_j++)
										{
											numConst = vbnet_j;
											for (int vbnet_k = 0; vbnet_k <= 2; vbnet_k++)
											{
												if (indexFor[vbnet_i + vbnet_k, 1] < 1)
												{
													// Keeps the document index inside wordCounts; a
													// window that runs past the last paragraph fails.
													if (mugIndex + vbnet_j + vbnet_k <= wordCounts.GetUpperBound(0))
													{
														if (wordCountsPerParagraph[vbnet_i + vbnet_k] == wordCounts[mugIndex + vbnet_j + vbnet_k])
														{
															if (upperCaseFirstWords[vbnet_i + vbnet_k] == upperFirstWords[mugIndex + vbnet_j + vbnet_k])
															{
																numFound += 1;
																foundIndex2 = true;
																if (numFound == 3)
																{
																	break;
																}
															}

															else
															{
																numFound = 0;
																foundIndex2 = false;
																break;
															}
														}
														else
														{
															numFound = 0;
															foundIndex2 = false;
															break;
														}
													}
													else
													{
														numFound = 0;
														foundIndex2 = false;
														break;
													}
												}
												else
												{
													numFound = 0;
													foundIndex2 = false;
													break;
												}
											}
											if (foundIndex2 && numFound == 3)
											{
												break;
											}
										}
										// After a full window, numConst still holds the winning
										// offset. The three profile paragraphs go to document
										// paragraphs mugIndex+numConst through +2, except slots
										// that already have a type, and the search for this run
										// ends. For example, mugIndex 10 and offset 2 map profile
										// 7, 8, 9 to document 12, 13, 14.
										if (foundIndex2)
										{
											for (int vbnet_j = 0; vbnet_j <= 2; vbnet_j++)
											{
												if (pointsArray[mugIndex + numConst + vbnet_j] < 1)
												{
													pointsArray[mugIndex + numConst + vbnet_j] = expectedTypes[vbnet_i + vbnet_j];
													figurePointsArray[mugIndex + numConst + vbnet_j] = figurePoints[vbnet_i + vbnet_j];
													simpleHeadingsArray[mugIndex + numConst + vbnet_j] = simpleHeadingCases[vbnet_i + vbnet_j];
													indexFor[vbnet_i + vbnet_j, 1] = mugIndex + numConst + vbnet_j;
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

				// Last matching pass: each still-untyped document paragraph is compared with
				// unmatched profile paragraphs up to two positions either side. Every agreeing
				// candidate is copied in, so a later offset overrides an earlier one.
				for (int vbnet_i = 1; vbnet_i <= compareParaCount; vbnet_i++)
				{
					if (pointsArray[vbnet_i] < 1)
					{
						for (int vbnet_j = -2; vbnet_j <= 2; vbnet_j++)
						{
							if (vbnet_i - vbnet_j > 0)
							{
								if (vbnet_i + vbnet_j <= dataParaCount & vbnet_i + vbnet_j >= 0)
								{
									if (indexFor[vbnet_i + vbnet_j, 1] < 1)
									{
										if (wordCountsPerParagraph[vbnet_i + vbnet_j] == wordCounts[vbnet_i])
										{
											if (upperCaseFirstWords[vbnet_i + vbnet_j] == upperFirstWords[vbnet_i])
											{
												pointsArray[vbnet_i] = expectedTypes[vbnet_i + vbnet_j];
												figurePointsArray[vbnet_i] = figurePoints[vbnet_i + vbnet_j];
												simpleHeadingsArray[vbnet_i] = simpleHeadingCases[vbnet_i + vbnet_j];
												indexFor[vbnet_i + vbnet_j, 1] = vbnet_i;
											}
										}
									}
								}
							}
						}
					}
				}

				// Checks each assigned type against what the paragraph actually contains, and
				// clears the type, heading case and figure points when they contradict.
				for (int vbnet_i = 1; vbnet_i <= paraCount; vbnet_i++)
				{
                    bool validateEP = true;
					switch (pointsArray[vbnet_i])
					{
						// Type 6 is kept only on bulleted or picture-bulleted list paragraphs.
						case 6:
							if (hasListType[vbnet_i] == 2)
							{
							}
							else if (hasListType[vbnet_i] == 6)
							{
							}
							else
							{
								validateEP = false;
							}

							break;
						case 7:
							if (noTextList[vbnet_i])
								validateEP = false;
							break;
						case 8:
							if (noTextList[vbnet_i])
								validateEP = false;
							break;
						// Type 9 needs both a table and text.
						case 9:
							if (hasTable[vbnet_i] == 0)
								validateEP = false; 
							if (noTextList[vbnet_i])
								validateEP = false; 
							break;
						case 10:
							if (hasTable[vbnet_i] > 0) //table, then cannot be a header
							{
								validateEP = false;
							}
							else if (hasListType[vbnet_i] == 2)
							{
								validateEP = false;
							}
							else if ((noTextList[vbnet_i]))
							{
								validateEP = false;
							}
							break;
						case 12:
							if (hasTable[vbnet_i] == 0)
							{
								validateEP = false;
							}
							break;
						// Type 17 is kept only on paragraphs without text, which is also the
						// default given to such paragraphs below.
						case 17:
							if (!(noTextList[vbnet_i]))
							{
								validateEP = false;
							}
							break;
						case 31:
							// figure caption
							if (hasTable[vbnet_i] == 0)
							{
								validateEP = false;
							}
							else if (hasListType[vbnet_i] == 0)
							{
								validateEP = false;
							}
							break;
						case 32:
							// table caption
							if (hasTable[vbnet_i] == 0)
							{
								validateEP = false;
							}
							else if (noTextList[vbnet_i])
							{
								validateEP = false;
							}
							break;
						case 33:
							if (hasTable[vbnet_i] == 0)
							{
								validateEP = false;
							}
							break;
						case 34:
							// in head or footer
							if (noTextList[vbnet_i])
							{
								validateEP = false;
							}
							break;
						case 35:
							if (hasListType[vbnet_i] == 0)
							{
								validateEP = false;
							}
							else if (noTextList[vbnet_i])
							{
								validateEP = false;
							}
							break;
						case 36:
						case 37:
						case 38:
						case 39:
						case 40:
						case 41:
							if (hasTable[vbnet_i] == 0)
							{
								validateEP = false;
							}
							break;
						default:

							// Codes above 100 only require the paragraph to have text.
							if (pointsArray[vbnet_i] > 100)
							{
								if (noTextList[vbnet_i])
								{
									validateEP = false;
								}
							}

							break;
					}

					if (!validateEP)
					{
						pointsArray[vbnet_i] = 0;
						simpleHeadingsArray[vbnet_i] = 0;
						figurePointsArray[vbnet_i] = 0;
					}

				}
				
				// Gives defaults to paragraphs still untyped: 17 for textless paragraphs outside
				// tables, and 6 for bulleted or picture-bulleted lists, which overrides 17.
				for (int vbnet_i = 1; vbnet_i <= paraCount; vbnet_i++)
				{
					if (pointsArray[vbnet_i] < 1)
					{
						if (hasTable[vbnet_i] == 0)
						{
							if (noTextList[vbnet_i])
							{
								pointsArray[vbnet_i] = 17;
							}
						}
						if (hasListType[vbnet_i] == 2)
						{
							pointsArray[vbnet_i] = 6;
						}
						else if (hasListType[vbnet_i] == 6)
						{
							pointsArray[vbnet_i] = 6;
						}
						if (pointsArray[vbnet_i] < 1)
						{
							// A table paragraph takes its neighbours' type when both agree. At
							// paragraph 1 the empty slot 0 blocks this, and at the last paragraph
							// the extra slot reads as 0.
							if (hasTable[vbnet_i] > 0)
							{
								if (pointsArray[vbnet_i - 1] > 0)
								{
									if (pointsArray[vbnet_i - 1] == pointsArray[vbnet_i + 1])
									{
										pointsArray[vbnet_i] = pointsArray[vbnet_i - 1];
									}
								}
							}
						}
					}
				}

				// The current document's first words, word counts and raw texts replace the
				// profile's values in the returned data.
				data = data.With(
					ParagraphText: Seq(upperFirstWords),
					WordCountPerParagraph: Seq(wordCounts),
					WordsToAddToRevisionsQueue: Seq(wordsToAddToRevisionQueue)
				);

				// Compares by position, document paragraph i against profile paragraph i, ignoring
				// the shifts found above.
				int pointCount = Math.Min(pointsArray.Length, expectedTypes.Length);
				for (int vbnet_i = 1; vbnet_i < pointCount; vbnet_i++)
				{
					// A blank run is considered only where the profile expects a type and the
					// position before the run already agrees with the profile.
					if (pointsArray[vbnet_i] == 0 && expectedTypes[vbnet_i] != 0 && pointsArray[vbnet_i - 1] == expectedTypes[vbnet_i - 1])
					{
						int endBlankIndex = vbnet_i;
						while (endBlankIndex < pointCount && pointsArray[endBlankIndex] == 0 && expectedTypes[endBlankIndex] != 0)
						{
							endBlankIndex++;
						}
						int possibleAnchorIndex = endBlankIndex;
						// Counts the agreeing positions after the run, up to six. For example,
						// blanks at 20 and 21 give endBlankIndex 22; if 22 to 26 agree, the count
						// reaches 27 and positions 20 to 22 are filled, but if only 22 to 25 agree
						// it stops at 26 and nothing changes.
						while (possibleAnchorIndex < pointCount && pointsArray[possibleAnchorIndex] == expectedTypes[possibleAnchorIndex] && possibleAnchorIndex < endBlankIndex + 6)
						{
							possibleAnchorIndex++;
						}
						if (possibleAnchorIndex >= endBlankIndex + 5)
						{
							// if at least five matching paragraphs follow the blanks, fill blanks accordingly
							for (; vbnet_i <= endBlankIndex; vbnet_i++)
							{
								// The fill reuses the outer counter, so the outer loop resumes
								// past the run. endBlankIndex already agrees, so rewriting it
								// changes nothing.
								pointsArray[vbnet_i] = expectedTypes[vbnet_i];
							}
						}
						else
						{
							// otherwise, do nothing and leave blanks exposed
						}
					}
				}

				// Only now are the final types, figure points and heading cases written back,
				// after all passes and checks.
				data = data.With(PointsArray: Seq(pointsArray), FigurePoints: Seq(figurePointsArray), SimpleHeadingsArray: Seq(simpleHeadingsArray));

				return (data, sections);
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
				throw;
			}
		}
	}
}
