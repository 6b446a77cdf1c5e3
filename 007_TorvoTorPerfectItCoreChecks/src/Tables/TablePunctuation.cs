/*
 * Flags table paragraphs whose punctuation style differs from the rest of their row, their column,
 * or their run of grouped paragraphs. It also supplies the fix text, option text and summary for
 * those findings. GetInitialList works over per-paragraph arrays indexed from 1. It finds each
 * table's first and last paragraph, gives every cell paragraph a style code from its word count,
 * length and punctuation type, and then decides for each table whether to compare along rows or
 * along columns. Lines and runs that hold both end-group and continue-group members are written to
 * the two ref output arrays, with the minority members marked. The overrides turn the recorded fix
 * codes into button text, a fix string and a summary sentence.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using System;
using static TorvoTor.PerfectIt.Core.DataTypes.ParagraphTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
	public class TablePunctuation : PerfectItTest
	{
		/// <summary>
		/// Registers the check with the base class under CheckTypes.TablePunc.
		/// </summary>
		public TablePunctuation() : base(Configuration.CheckTypes.TablePunc) { }

		private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(TablePunctuation));

		/// <summary>
		/// Takes per-paragraph arrays indexed from 1 (expected code, text, word count, punctuation
		/// type, numeric flag, column, row, place in table and first words) plus the table count.
		/// The passes run in a fixed order, and each one reads what the earlier passes filled in:
		/// table bounds, styles, multi-paragraph cells, column balancing, orientation, and finally
		/// groups. Results come back through the ref arrays. arrInt receives arrGroupedDash and
		/// arrString receives arrRow, each with one row per paragraph.
		/// </summary>
		public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, int[] ArrExpected, string[] arrDocumentText, int[] lngRangeCountWords, int[] ArrPunctuationType, bool[] blnNumeric, int[] arrColumnNumber, int[] arrRowNumber, int[] arrPlaceInTable, string[] arrStringFirstWords, int intNumberOfTablesInDoc)
		{
			int[] ArrExpectedGrouped;
			string[] arrTableText;
			bool[] blnHasNum;
			bool[,] blnHasWord;
			int[,] arrParaLoc, arrRowCountColCount;
			int rowSlot, colSlot;
			bool blnNumTab, blnHasNoPunctuationPara;
			int lngTableTot, intTableIndex;
			int[] arrParaSize, arrParaState, arrParaTable, arrParaStyle, arrParaGroup;
			bool[] blnTabHasTablePara, blnByRow, blnFin;
			string strTableText, strFirstWords;
			int intClosedSlot, intOpenSlot, intHeadingSlot;
			int[,] arrColCount, arrDist, arrGrouped, arrGroupedDash;
			string[,] arrRow;
			bool blnColHasNums, blnExitFind, blnGoOut;
			int intDistCount, intGroupEnd, intGroupCont, intCurrent, intOffset, intGroupCount;

			// Codes 36 to 40 all collapse to 9 and code 41 collapses to 12, so later tests for 9
			// or 12 also catch them. For example, 38 becomes 9. Index 0 is never copied and stays
			// 0.
			ArrExpectedGrouped = new int[ArrExpected.Length];
			for (int para = 1; para <= ArrExpected.GetUpperBound(0); para++)
			{
				if (ArrExpected[para] >= 36 && ArrExpected[para] <= 40)
					ArrExpectedGrouped[para] = 9;
				else if (ArrExpected[para] == 41)
					ArrExpectedGrouped[para] = 12;
				else
					ArrExpectedGrouped[para] = ArrExpected[para];
			}

			PunctuationSigns punctuationSigns = new PunctuationSigns();
			string[] Issuestr = punctuationSigns.PunctuationSymbols(false);

			// Per-table arrays are sized one past the table count so that tables can be indexed
			// from 1. In the two-column arrays, slot 1 (rowSlot) holds rows or the first
			// paragraph, and slot 2 (colSlot) holds columns or the last paragraph.
			arrTableText = new string[intNumberOfTablesInDoc + 1];
			blnHasNum = new bool[intNumberOfTablesInDoc + 1];
			blnHasWord = new bool[intNumberOfTablesInDoc + 1, 3];
			arrParaLoc = new int[intNumberOfTablesInDoc + 1, 3];
			arrRowCountColCount = new int[intNumberOfTablesInDoc + 1, 3];
			rowSlot = 1;
			colSlot = 2;
			blnHasNoPunctuationPara = false;
			// Set when any paragraph, index 0 included, has code 16. Later it raises the
			// look-ahead used when following a code along rows from 4 paragraphs to 6.
			for (int para = 0; para < ArrExpected.Length; para++)
			{
				if (ArrExpected[para] == 16)
				{
					blnHasNoPunctuationPara = true;
					break;
				}
			}

			if (intNumberOfTablesInDoc > 0)
			{
				// Paragraphs 1 to Length - 2 are scanned, so the last index of ArrExpected is
				// never treated as a table paragraph here.
				lngTableTot = ArrExpected.Length - 2;
				arrParaSize = new int[lngTableTot + 1];
				arrParaState = new int[lngTableTot + 1];
				arrParaTable = new int[lngTableTot + 1];
				arrParaStyle = new int[lngTableTot + 1];
				blnTabHasTablePara = new bool[lngTableTot + 1];
				intTableIndex = 0;
				// Each pass resets progress with its total and then ticks once per item.
				UpdateProgress(0, lngTableTot, 20, 0);
				for (int para = 1; para <= lngTableTot; para++)
				{
					UpdateProgress(1, 0, 0, 0);
					blnNumTab = false;
					// Sets arrParaState to 0 outside tables, 1 for a paragraph at place 1, 2 for
					// the first paragraph of a new table, and 3 for a table's last paragraph.
					// Other place values get 4 and also set blnTabHasTablePara.
					if (arrPlaceInTable[para] > 0)
					{
						if (arrPlaceInTable[para] == 1)
						{
							if (!string.IsNullOrEmpty(arrDocumentText[para]))
							{
								strTableText = arrDocumentText[para];
								arrParaSize[para] = TextAdjuster.GetParaSize(strTableText, 0);
							}
							arrParaState[para] = 1;
							// A new table opens at row and column 1 or less, but only when the
							// previous paragraph is outside any table and not flagged. Consecutive
							// table paragraphs therefore never open a second table.
							if (arrRowNumber[para] <= 1 && arrColumnNumber[para] <= 1 && arrParaState[para - 1] == 0 && !blnTabHasTablePara[para - 1])
							{
								arrParaState[para] = 2;
								blnNumTab = true;
							}
							if (blnNumTab)
							{
								intTableIndex++;
								arrParaLoc[intTableIndex, 1] = para;
							}
							else
							{
								// The opening paragraph of a table feeds none of these flags. A
								// grouped code 9 in row 1 beyond column 1 sets the row-word flag.
								// One in column 1 below row 1 sets the column-word flag.
								if (arrRowNumber[para] == 1)
								{
									if (arrColumnNumber[para] > 1 && ArrExpectedGrouped[para] == 9)
										blnHasWord[intTableIndex, rowSlot] = true;
								}
								else if (arrColumnNumber[para] == 1 && arrRowNumber[para] > 1 && ArrExpectedGrouped[para] == 9)
								{
									blnHasWord[intTableIndex, colSlot] = true;
								}
								if (blnNumeric[para])
									blnHasNum[intTableIndex] = true;
							}
							arrParaTable[para] = intTableIndex;
							// The highest row and column seen double as the table's row and column
							// counts.
							if (arrRowNumber[para] > arrRowCountColCount[intTableIndex, rowSlot])
								arrRowCountColCount[intTableIndex, rowSlot] = arrRowNumber[para];
							if (arrColumnNumber[para] > arrRowCountColCount[intTableIndex, colSlot])
								arrRowCountColCount[intTableIndex, colSlot] = arrColumnNumber[para];
							arrTableText[intTableIndex] = arrTableText[intTableIndex] + ",," + arrDocumentText[para] + ",,";
						}
						else
						{
							arrParaState[para] = 4;
							blnTabHasTablePara[para] = true;
						}
					}
					else
					{
						arrParaState[para] = 0;
						// The first non-table paragraph after a table closes it. The previous
						// paragraph becomes the table's last one, or the paragraph before that
						// when the previous one has code 16, and it is marked state 3.
						if (para > 1 && arrParaState[para - 1] > 0)
						{
							if (ArrExpected[para - 1] == 16)
							{
								arrParaLoc[intTableIndex, 2] = para - 2;
								arrParaState[para - 2] = 3;
							}
							else
							{
								arrParaLoc[intTableIndex, 2] = para - 1;
								arrParaState[para - 1] = 3;
							}
						}
					}
				}

				// Shrinks the table count to the number of tables actually opened, so later loops
				// over tables visit only recorded ones.
				if (intTableIndex <= intNumberOfTablesInDoc)
					intNumberOfTablesInDoc = intTableIndex;

				UpdateProgress(0, lngTableTot, 20, 0);
				strFirstWords = string.Empty;
				// The second pass gives each table paragraph a style code. Numeric text gets 1 and
				// text under two words gets 0. Short text gets 2, 4 or 0, and size 3 text gets 6
				// or 10. Punctuation types 2 to 7 give 3, a numeric first or last word gives 9,
				// and everything else gets 8.
				for (int para = 1; para <= lngTableTot; para++)
				{
					UpdateProgress(1, 0, 0, 0);
					int intStyle = 0;
					if (arrParaState[para] > 0 && arrParaStyle[para] != 12)
					{
						int intWords = lngRangeCountWords[para];
						strTableText = string.Empty;
						int intLength = 0;
						if (!string.IsNullOrEmpty(arrDocumentText[para]))
						{
							strTableText = arrDocumentText[para];
							intLength = strTableText.Length;
						}
						bool blnFind = false;
						// Two or three words always count as short. Four words count only under 14
						// characters. Five words count only under 15 characters with punctuation
						// type 1 or more but not 11. Six or more words count only under 8
						// characters. For example, four words in 17 characters are not short.
						if (intWords >= 2)
						{
							if (intWords < 5)
							{
								if (intLength < 14)
									blnFind = true;
								else if (intWords < 4)
									blnFind = true;
							}
							else if (intWords == 5)
							{
								if (ArrPunctuationType[para] >= 1 && ArrPunctuationType[para] != 11)
								{
									if (intLength < 15)
										blnFind = true;
									else if (intWords < 5)
										blnFind = true;
								}
							}
							else if (intLength < 8)
							{
								blnFind = true;
							}
						}
						if (blnNumeric[para])
							intStyle = 1;
						else if (intWords < 2)
							intStyle = 0;
						else if (blnFind)
						{
							// Short text with punctuation type 11 gets 4 only when it is longer
							// than 3 characters, and 0 otherwise. Other short text gets 2.
							if (ArrPunctuationType[para] == 11)
							{
								if (intLength > 3)
									intStyle = 4;
								else
									intStyle = 0;
							}
							else
								intStyle = 2;
						}
						else if (arrParaSize[para] == 3)
						{
							if (ArrPunctuationType[para] != 11)
								intStyle = 6;
							else
								intStyle = 10;
						}
						else if (ArrPunctuationType[para] == 2)
							intStyle = 3;
						else if (ArrPunctuationType[para] > 2 && ArrPunctuationType[para] < 8)
							intStyle = 3;
						else if (arrStringFirstWords[para].IsNumeric())
							intStyle = 9;
						else
						{
							// Splitting with an empty separator array splits on white space, so
							// this tests the last word of the text. Style 9 results when IsNumeric
							// accepts that word.
							string str = "";
							string[] strParts = strTableText.Split(str.ToCharArray());
							if (strParts[strParts.GetUpperBound(0)].IsNumeric())
								intStyle = 9;
							else
								intStyle = 8;
						}

						arrParaStyle[para] = intStyle;
					}
				}

				UpdateProgress(0, lngTableTot, 20, 0);
				// This pass handles cells that hold several paragraphs. para qualifies when it
				// shares its row and column with the previous paragraph but not with the next,
				// making it the last paragraph of such a cell. The walk then runs backwards
				// through that cell only.
				for (int para = 2; para <= lngTableTot - 2; para++)
				{
					UpdateProgress(1, 0, 0, 0);
					if (arrParaState[para] > 0 && arrColumnNumber[para] == arrColumnNumber[para - 1] && arrRowNumber[para] == arrRowNumber[para - 1])
					{
						if (arrColumnNumber[para] != arrColumnNumber[para + 1] || arrRowNumber[para] != arrRowNumber[para + 1])
						{
							int intCount = 0;
							int intRow = arrRowNumber[para];
							int intCol = arrColumnNumber[para];
							for (int back = 0; back <= para; back++)
							{
								int cell = para - back;
								if (arrColumnNumber[cell] != intCol || arrRowNumber[cell] != intRow)
									break;
								// Among non-blank paragraphs, the first of styles 2, 3, 6, 8 or 10
								// keeps its style and later ones become 12. Style 0 turns every
								// earlier paragraph of the cell to 12. Any other style turns the
								// whole cell to 12 and ends the walk.
								if (IsNotBlank(ArrExpected[cell]))
								{
									if (arrParaStyle[cell] == 3 ||
											arrParaStyle[cell] == 8 ||
											arrParaStyle[cell] == 2 ||
											arrParaStyle[cell] == 10 ||
											arrParaStyle[cell] == 6)
									{
										intCount++;
										if (intCount > 1)
											arrParaStyle[cell] = 12;
									}
									else if (arrParaStyle[cell] == 0)
									{
										for (int back2 = 1; back2 <= para; back2++)
										{
											cell = para - back2;
											if (arrColumnNumber[cell] != intCol || arrRowNumber[cell] != intRow)
												break;
											arrParaStyle[cell] = 12;
										}
									}
									else
									{
										for (int back2 = 0; back2 <= para; back2++)
										{
											cell = para - back2;
											if (arrColumnNumber[cell] != intCol || arrRowNumber[cell] != intRow)
												break;
											arrParaStyle[cell] = 12;
										}
										break;
									}
								}
								// The whole cell is also folded into 12 when the walk reaches the
								// cell's eighth paragraph or counts a sixth paragraph of those
								// five styles.
								if (back == 7 || intCount == 6)
								{
									for (int back2 = 0; back2 <= para; back2++)
									{
										cell = para - back2;
										if (arrColumnNumber[cell] != intCol || arrRowNumber[cell] != intRow)
											break;
										arrParaStyle[cell] = 12;
									}
									break;
								}
							}
						}
					}
				}

				// For tables with more than four rows, each column gets three counts. Grouped code
				// 9 paragraphs go in intHeadingSlot, styles 3 and 8 in intClosedSlot, and styles 6
				// and 10 in intOpenSlot. arrColCount is reallocated for each such table and sized
				// by its column count.
				intClosedSlot = 1;
				intOpenSlot = 2;
				intHeadingSlot = 3;
				arrColCount = new int[intNumberOfTablesInDoc + 1, 6];
				for (int table = 1; table <= intNumberOfTablesInDoc; table++)
				{
					blnColHasNums = false;
					if (arrRowCountColCount[table, rowSlot] > 4)
					{
						blnColHasNums = true;
						arrColCount = new int[arrRowCountColCount[table, colSlot] + 1, 6];

						for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
						{
							if (ArrExpectedGrouped[para] == 9)
								arrColCount[arrColumnNumber[para], intHeadingSlot]++;
							else if (arrParaStyle[para] == 3)
								arrColCount[arrColumnNumber[para], intClosedSlot]++;
							else if (arrParaStyle[para] == 8)
								arrColCount[arrColumnNumber[para], intClosedSlot]++;
							else if (arrParaStyle[para] == 6)
								arrColCount[arrColumnNumber[para], intOpenSlot]++;
							else if (arrParaStyle[para] == 10)
								arrColCount[arrColumnNumber[para], intOpenSlot]++;
						}
					}
					else
						blnColHasNums = false;

					if (blnColHasNums)
					{
						for (int column = 1; column <= arrRowCountColCount[table, colSlot]; column++)
						{
							int intTarget = 0;
							// The base is the row count less the column's code 9 paragraphs. When
							// neither count equals it exactly and one exceeds 80 percent by
							// integer division, the other kind becomes the target. For example, 9
							// closed of 10 rows gives 90, so open paragraphs are targeted, while 8
							// of 10 gives exactly 80 and changes nothing.
							int intRows = arrRowCountColCount[table, rowSlot] - arrColCount[column, intHeadingSlot];
							if (intRows != arrColCount[column, intClosedSlot] && intRows != arrColCount[column, intOpenSlot] && intRows != 0)
							{
								if ((arrColCount[column, intClosedSlot] * 100) / intRows > 80)
									intTarget = intOpenSlot;
								else if ((arrColCount[column, intOpenSlot] * 100) / intRows > 80)
									intTarget = intClosedSlot;
							}

							if (intTarget != 0)
							{
								// A targeted paragraph flips to the majority kind: 6 to 3, 10 to
								// 8, and the reverse for the other target. It keeps its style if
								// another non-9 paragraph in the same row already has that style.
								for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
								{
									if (column == arrColumnNumber[para] && ArrExpectedGrouped[para] != 9)
									{
										blnColHasNums = false;
										if (arrParaStyle[para] != 13)
										{
											if (arrParaStyle[para] == 3)
											{
												if (intTarget == intClosedSlot)
													blnColHasNums = true;
											}
											else if (arrParaStyle[para] == 8)
											{
												if (intTarget == intClosedSlot)
													blnColHasNums = true;
											}
											else if (arrParaStyle[para] == 6)
											{
												if (intTarget == intOpenSlot)
													blnColHasNums = true;
											}
											else if (arrParaStyle[para] == 10)
											{
												if (intTarget == intOpenSlot)
													blnColHasNums = true;
											}
										}
										if (blnColHasNums)
										{
											int intRow = arrRowNumber[para];
											for (int other = arrParaLoc[table, 1]; other <= arrParaLoc[table, 2]; other++)
											{
												if (intRow == arrRowNumber[other] && other != para && ArrExpectedGrouped[other] != 9 && arrParaStyle[other] == arrParaStyle[para])
												{
													blnColHasNums = false;
													break;
												}
											}
											if (blnColHasNums)
											{
												if (arrParaStyle[para] == 3)
													arrParaStyle[para] = 6;
												else if (arrParaStyle[para] == 8)
													arrParaStyle[para] = 10;
												else if (arrParaStyle[para] == 6)
													arrParaStyle[para] = 3;
												else if (arrParaStyle[para] == 10)
													arrParaStyle[para] = 8;
											}
										}
									}
								}
							}
						}
					}
				}

				// blnByRow chooses row-wise comparison for each table. One row means by row and
				// one column means by column. Otherwise the header-word flags decide, and failing
				// that up to four passes over style sets. A table that nothing decides stays
				// false, which means by column.
				blnByRow = new bool[intNumberOfTablesInDoc + 1];

				UpdateProgress(0, intNumberOfTablesInDoc, 20, 0);
				for (int table = 1; table <= intNumberOfTablesInDoc; table++)
				{
					UpdateProgress(1, 0, 0, 0);
					blnExitFind = false;
					if (arrRowCountColCount[table, rowSlot] == 1)
					{
						blnExitFind = true;
						blnByRow[table] = true;
					}
					else if (arrRowCountColCount[table, colSlot] == 1)
					{
						blnExitFind = true;
						blnByRow[table] = false;
					}
					if (!blnExitFind)
					{
						// With only column-header words, the table is compared by column when it
						// has at most two columns, and by row otherwise. With only row-header
						// words, it is compared by row when it has at most two rows, and by column
						// otherwise. Both or neither fall through to the passes.
						if (blnHasWord[table, colSlot])
						{
							if (!blnHasWord[table, rowSlot])
							{
								blnExitFind = true;
								if (arrRowCountColCount[table, colSlot] <= 2)
									blnByRow[table] = false;
								else
									blnByRow[table] = true;
							}
						}
						else if (blnHasWord[table, rowSlot])
						{
							blnExitFind = true;
							if (arrRowCountColCount[table, rowSlot] <= 2)
								blnByRow[table] = true;
							else
								blnByRow[table] = false;
						}
					}

					if (!blnExitFind)
					{
						// Pass 1 runs only for tables holding a numeric paragraph and looks at
						// style 1. Pass 2 looks at style 4, pass 3 at styles 3, 8 and 2, and pass
						// 4 at styles 12, 6 and 10.
						for (int pass = 1; pass <= 4; pass++)
						{
							bool blnMatchFound = false;
							if (pass == 1)
							{
								if (blnHasNum[table])
									blnMatchFound = true;
							}
							else
								blnMatchFound = true;
							if (blnMatchFound)
							{
								bool blnBeginEnd = false;
								bool blnFound = false;
								for (int cell = arrParaLoc[table, 1]; cell <= arrParaLoc[table, 2]; cell++)
								{
									blnMatchFound = false;
									if (pass == 1)
									{
										if (arrParaStyle[cell] == 1)
											blnMatchFound = true;
									}
									else if (pass == 2)
									{
										if (arrParaStyle[cell] == 4)
											blnMatchFound = true;
									}
									else if (pass == 3)
									{
										if (arrParaStyle[cell] == 3)
											blnMatchFound = true;
										else if (arrParaStyle[cell] == 8)
											blnMatchFound = true;
										else if (arrParaStyle[cell] == 2)
											blnMatchFound = true;
									}
									else if (pass == 4)
									{
										if (arrParaStyle[cell] == 12)
											blnMatchFound = true;
										else if (arrParaStyle[cell] == 6)
											blnMatchFound = true;
										else if (arrParaStyle[cell] == 10)
											blnMatchFound = true;
									}
									if (blnMatchFound)
									{
										// A matching cell in row 2 beyond column 1 sets blnFound
										// when every other paragraph below row 1 in its column is
										// in the same style set. A matching cell in column 2, in
										// row 3 or later, sets blnBeginEnd when every other
										// paragraph beyond column 1 in its row is in the set. With
										// no such others, neither flag is set.
										if (arrRowNumber[cell] == 2)
										{
											if (arrColumnNumber[cell] > 1)
											{
												for (int other = arrParaLoc[table, 1]; other <= arrParaLoc[table, 2]; other++)
												{
													if (arrColumnNumber[other] == arrColumnNumber[cell] && arrRowNumber[other] > 1 && other != cell)
													{
														if (pass == 1)
														{
															if (arrParaStyle[other] == 1)
																blnFound = true;
															else
															{
																blnFound = false;
																break;
															}
														}
														else if (pass == 2)
														{
															if (arrParaStyle[other] == 4)
																blnFound = true;
															else
															{
																blnFound = false;
																break;
															}
														}
														else if (pass == 3)
														{
															if (arrParaStyle[other] == 3)
																blnFound = true;
															else if (arrParaStyle[other] == 8)
																blnFound = true;
															else if (arrParaStyle[other] == 2)
																blnFound = true;
															else
															{
																blnFound = false;
																break;
															}
														}
														else if (pass == 4)
														{
															if (arrParaStyle[other] == 12)
																blnFound = true;
															else if (arrParaStyle[other] == 6)
																blnFound = true;
															else if (arrParaStyle[other] == 10)
																blnFound = true;
															else
															{
																blnFound = false;
																break;
															}
														}
													}
												}
											}
										}
										else if (arrColumnNumber[cell] == 2 && arrRowNumber[cell] > 1)
										{
											for (int other = arrParaLoc[table, 1]; other <= arrParaLoc[table, 2]; other++)
											{
												if (arrRowNumber[other] == arrRowNumber[cell] && arrColumnNumber[other] > 1 && other != cell)
												{
													if (pass == 1)
													{
														if (arrParaStyle[other] == 1)
															blnBeginEnd = true;
														else
														{
															blnBeginEnd = false;
															break;
														}
													}
													else if (pass == 2)
													{
														if (arrParaStyle[other] == 4)
															blnBeginEnd = true;
														else
														{
															blnBeginEnd = false;
															break;
														}
													}
													else if (pass == 3)
													{
														if (arrParaStyle[other] == 3)
															blnBeginEnd = true;
														else if (arrParaStyle[other] == 8)
															blnBeginEnd = true;
														else if (arrParaStyle[other] == 2)
															blnBeginEnd = true;
														else
														{
															blnBeginEnd = false;
															break;
														}
													}
													else if (pass == 4)
													{
														if (arrParaStyle[other] == 12)
															blnBeginEnd = true;
														else if (arrParaStyle[other] == 6)
															blnBeginEnd = true;
														else if (arrParaStyle[other] == 10)
															blnBeginEnd = true;
														else
														{
															blnBeginEnd = false;
															break;
														}
													}
												}
											}
										}
									}
									// The first cell to succeed ends the search. A column that
									// agrees means the table is compared by column, and a row that
									// agrees means it is compared by row.
									if (blnFound)
									{
										blnExitFind = true;
										blnByRow[table] = false;
										break;
									}
									if (blnBeginEnd)
									{
										blnExitFind = true;
										blnByRow[table] = true;
										break;
									}
								}
							}
							if (blnExitFind)
								break;
						}
					}
				}

				// Each table contributes one arrDist line per row when compared by row, and one
				// per column otherwise. For example, a table with 4 rows and 3 columns that is
				// compared by row adds 4 lines.
				intDistCount = 0;
				for (int table = 1; table <= intNumberOfTablesInDoc; table++)
				{
					if (blnByRow[table])
						intDistCount = intDistCount + arrRowCountColCount[table, rowSlot];
					else
						intDistCount = intDistCount + arrRowCountColCount[table, colSlot];
				}

				// The arrDist columns are: 1 orientation slot, 2 line number within its table, 3
				// and 4 the first and last paragraph of the line's range, 5 and 6 the end-group
				// and continue-group counts, 7 table, and 8 cell-start count. arrGrouped holds ten
				// rows per table, covering codes 36 to 40 for each of two halves.
				arrDist = new int[intDistCount + 1, 9];
				arrGrouped = new int[intNumberOfTablesInDoc * 10 + 1, 8];
				arrParaGroup = new int[lngTableTot + 1];
				blnFin = new bool[lngTableTot + 1];
				arrGroupedDash = new int[lngTableTot + 1, 4];
				arrRow = new string[lngTableTot + 1, 4];
				intGroupEnd = 1;
				intGroupCont = 2;
				intCurrent = 0;
				intOffset = 0;
				intGroupCount = 0;
				UpdateProgress(0, intNumberOfTablesInDoc, 20, 0);
				for (int table = 1; table <= intNumberOfTablesInDoc; table++)
				{
					UpdateProgress(1, 0, 0, 0);
					// intOffset is the number of lines used by earlier tables, so line n of this
					// table is arrDist row intOffset + n.
					int intLines = 0;
					if (blnByRow[table])
						intLines = arrRowCountColCount[table, rowSlot];
					else
						intLines = arrRowCountColCount[table, colSlot];

					for (int line = intOffset + 1; line <= intOffset + intLines; line++)
					{
						if (blnByRow[table])
							arrDist[line, 1] = rowSlot;
						else
							arrDist[line, 1] = colSlot;
						arrDist[line, 2] = line - intOffset;
						arrDist[line, 7] = table;
					}

					// Column 8 counts the paragraphs in each line that open a new cell. By row,
					// that happens when the column rose from the previous paragraph, when the
					// previous paragraph has code 16, or when the column wrapped back to 1. By
					// column, it happens when the column differs from the previous paragraph, or
					// from the one before that when the previous paragraph has grouped code 16.
					for (int line = intOffset + 1; line <= intOffset + intLines; line++)
					{
						for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
						{
							blnGoOut = false;
							if (blnByRow[table])
							{
								if (arrRowNumber[para] + intOffset == line)
									blnGoOut = true;
							}
							else if (arrColumnNumber[para] + intOffset == line)
								blnGoOut = true;
							if (blnGoOut)
							{
								if (blnByRow[table])
								{
									if (arrColumnNumber[para] >= (arrColumnNumber[para - 1] + 1) || ArrExpected[para - 1] == 16 || (arrColumnNumber[para] == 1 && arrColumnNumber[para - 1] > 1))
										arrDist[line, 8] = arrDist[line, 8] + 1;
								}
								else if (ArrExpectedGrouped[para - 1] == 16)
								{
									if (arrColumnNumber[para] != arrColumnNumber[para - 2])
										arrDist[line, 8] = arrDist[line, 8] + 1;
								}
								else if (arrColumnNumber[para] != arrColumnNumber[para - 1])
									arrDist[line, 8] = arrDist[line, 8] + 1;
							}
						}
					}
					// When the counts differ and the last line has the fewest, no cell before
					// position intStart may open a range. For example, counts 3, 3, 2 give
					// intStart = 3 - 2 + 1 = 2. Otherwise intStart is 1.
					int intMin = arrDist[intOffset + 1, 8];
					int intMax = intMin;
					for (int line = intOffset + 1; line <= intOffset + intLines; line++)
					{
						if (arrDist[line, 8] < intMin)
							intMin = arrDist[line, 8];
						if (arrDist[line, 8] > intMax)
							intMax = arrDist[line, 8];
					}
					int intStart = 0;
					if (intMin != intMax)
					{
						if (arrDist[intOffset + intLines, 8] == intMin)
							intStart = intMax - intMin + 1;
						else if (arrDist[intOffset + intLines, 8] == intMax)
							intStart = 1;
						else
							intStart = 1;
					}
					else
						intStart = 1;
					for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
					{
						// In a table with more than one column, blnFin marks a grouped code 12 or
						// blank paragraph in column 1 that is followed by a code 16 paragraph. It
						// also marks a code 12 paragraph just before such a blank one. Later,
						// blnFin excuses these paragraphs in column-wise tables.
						if (ArrExpectedGrouped[para] == 12 || IsBlank(ArrExpectedGrouped[para]))
						{
							if (ArrExpectedGrouped[para + 1] == 16 && arrColumnNumber[para] == 1 && arrRowCountColCount[table, colSlot] > 1)
							{
								blnFin[para] = true;
								if (IsBlank(ArrExpectedGrouped[para]) && ArrExpectedGrouped[para - 1] == 12)
									blnFin[para - 1] = true;
							}
						}
						// The first grouped code 12 paragraph at or past intStart opens its line's
						// range in column 3, and each later code 12 paragraph of that line moves
						// the end in column 4. A line with only one such paragraph keeps an end of
						// 0, so its range is empty.
						bool blnSkip = false;
						if (blnByRow[table])
						{
							if (arrDist[intOffset + arrRowNumber[para], 3] == 0)
								blnSkip = true;
						}
						else if (arrDist[intOffset + arrColumnNumber[para], 3] == 0)
							blnSkip = true;
						if (blnSkip)
						{
							if (ArrExpectedGrouped[para] == 12)
							{
								if (blnByRow[table])
								{
									if (arrColumnNumber[para] >= intStart)
										arrDist[intOffset + arrRowNumber[para], 3] = para;
								}
								else if (arrRowNumber[para] >= intStart)
									arrDist[intOffset + arrColumnNumber[para], 3] = para;
							}
						}
						else if (ArrExpectedGrouped[para] == 12)
						{
							if (blnByRow[table])
								arrDist[intOffset + arrRowNumber[para], 4] = para;
							else
								arrDist[intOffset + arrColumnNumber[para], 4] = para;
						}
					}
					// Each line is evaluated once, starting from the paragraph that opened its
					// range, and only that line's paragraphs are walked.
					for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
					{
						blnGoOut = false;
						if (blnByRow[table])
						{
							if (arrDist[intOffset + arrRowNumber[para], 3] == para)
							{
								blnGoOut = true;
								intCurrent = intOffset + arrRowNumber[para];
							}
						}
						else if (arrDist[intOffset + arrColumnNumber[para], 3] == para)
						{
							blnGoOut = true;
							intCurrent = intOffset + arrColumnNumber[para];
						}
						if (blnGoOut)
						{
							bool blnCont = false;
							bool blnEnd = false;
							bool blnCon = false;
							bool blnRun = false;
							int intStartCount = 0;
							for (int cell = arrDist[intCurrent, 3]; cell <= arrDist[intCurrent, 4]; cell++)
							{
								blnGoOut = false;
								if (blnByRow[table])
								{
									if (arrRowNumber[cell] == arrDist[intCurrent, 2])
										blnGoOut = true;
								}
								else if (arrColumnNumber[cell] == arrDist[intCurrent, 2])
									blnGoOut = true;
								if (blnGoOut)
								{
									bool blnProceed = false;
									// Setting blnProceed abandons the line and clears its range.
									// This happens on a second style 1, on a style 4 after a style
									// 1, or on a style 12 or 6 once a style 1 or 4 has been seen.
									if (arrParaStyle[cell] == 1)
									{
										if (intStartCount > 0)
											blnProceed = true;
										else
										{
											intStartCount++;
											blnRun = true;
										}
									}
									else if (arrParaStyle[cell] == 12)
										blnCont = true;
									else if (arrParaStyle[cell] == 6)
										blnCont = true;
									else if (arrParaStyle[cell] == 4)
									{
										if (blnRun)
											blnProceed = true;
										else
											intStartCount++;
									}
									if (blnCont && intStartCount > 0)
										blnProceed = true;
									if (!blnProceed)
									{
										// Only punctuation types 2 and 11 can join a group; every
										// other paragraph is sorted to 13.
										if (ArrPunctuationType[cell] == 2 || ArrPunctuationType[cell] == 11)
										{
											blnGoOut = false;
											if (arrParaStyle[cell] == 4)
												strFirstWords = arrDocumentText[cell];
											// By row, a candidate is consistent when all other
											// paragraphs in its column with the same grouped code
											// share its style. A style 4 candidate is also
											// consistent when it meets one with identical text
											// before any differing style. By column, only a style
											// 4 with identical text in its row is consistent.
											// Consistent paragraphs, and blnFin ones in
											// column-wise tables, go to 13.
											for (int other = arrParaLoc[table, 1]; other <= arrParaLoc[table, 2]; other++)
											{
												if (blnByRow[table])
												{
													if (arrColumnNumber[other] != arrColumnNumber[cell] || ArrExpectedGrouped[other] != ArrExpectedGrouped[cell] || other == cell)
														continue;
													if (arrParaStyle[cell] == 4 && strFirstWords == arrDocumentText[other])
													{
														blnGoOut = true;
														break;
													}
													else if (arrParaStyle[other] == arrParaStyle[cell])
														blnGoOut = true;
													else
													{
														blnGoOut = false;
														break;
													}
												}
												else if (arrRowNumber[other] == arrRowNumber[cell] && ArrExpectedGrouped[other] == ArrExpectedGrouped[cell] && other != cell && arrParaStyle[cell] == 4 && strFirstWords == arrDocumentText[other])
												{
													blnGoOut = true;
													break;
												}
											}
											if (blnFin[cell] && !blnByRow[table])
												blnGoOut = true;
											if (!blnGoOut)
											{
												if (IsNotBlank(ArrExpected[cell]))
												{
													// Non-blank grouped code 12 paragraphs other than
													// style 1 are sorted into groups. Styles 2, 3 and 6
													// join the end group and raise column 5. Styles 4, 8
													// and 10 join the continue group and raise column 6.
													// Styles 9 and 12 go to 13.
													if (ArrExpectedGrouped[cell] == 12 && arrParaStyle[cell] != 1)
													{
														if (arrParaStyle[cell] == 9)
															arrParaGroup[cell] = 13;
														else if (arrParaStyle[cell] == 12)
															arrParaGroup[cell] = 13;
														else if (arrParaStyle[cell] == 2 || arrParaStyle[cell] == 3 || arrParaStyle[cell] == 6)
														{
															arrParaGroup[cell] = intGroupEnd;
															blnEnd = true;
															arrDist[intCurrent, 5] = arrDist[intCurrent, 5] + 1;
														}
														else if (arrParaStyle[cell] == 4 || arrParaStyle[cell] == 8 || arrParaStyle[cell] == 10)
														{
															arrParaGroup[cell] = intGroupCont;
															arrDist[intCurrent, 6] = arrDist[intCurrent, 6] + 1;
															blnCon = true;
														}
													}
												}
												else
													arrParaGroup[cell] = 13;
											}
											else
												arrParaGroup[cell] = 13;
										}
										else
											arrParaGroup[cell] = 13;
									}
									else
									{
										arrDist[intCurrent, 3] = 0;
										arrDist[intCurrent, 4] = 0;
										break;
									}
								}
							}

							// A line survives only when each group has at least one member.
							// Otherwise its range is cleared, so the output stage skips it.
							if (!blnEnd)
							{
								arrDist[intCurrent, 3] = 0;
								arrDist[intCurrent, 4] = 0;
							}
							else if (!blnCon)
							{
								arrDist[intCurrent, 3] = 0;
								arrDist[intCurrent, 4] = 0;
							}
						}
					}

					// For each code from 36 to 40, both halves record the code, the first
					// paragraph in column 3, the latest later paragraph in column 4, and the
					// table. For example, code 38 in table 2 uses rows 13 and 18. A code seen only
					// once keeps an end of 0, which gives an empty range that is then cleared.
					for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
					{
						if (ArrExpected[para] >= 36 && ArrExpected[para] <= 40)
						{
							intCurrent = ((table - 1) * 10) + ArrExpected[para] - 35;
							arrGrouped[intCurrent, 1] = ArrExpected[para];
							arrGrouped[intCurrent + 5, 1] = ArrExpected[para];
							if (arrGrouped[intCurrent, 3] == 0)
							{
								arrGrouped[intCurrent, 3] = para;
								arrGrouped[intCurrent + 5, 3] = para;
							}
							else
							{
								arrGrouped[intCurrent, 4] = para;
								arrGrouped[intCurrent + 5, 4] = para;
							}
							arrGrouped[intCurrent, 7] = table;
							arrGrouped[intCurrent + 5, 7] = table;
						}
					}
					// Half 1 follows the code along rows and half 2 along columns. Each trims its
					// range to an unbroken run and then sorts the members as the line pass does.
					for (int half = 1; half <= 2; half++)
					{
						int intShift = 0;
						if (half == 2)
							intShift = 5;
						for (int intType = 36; intType <= 40; intType++)
						{
							bool blnJoin = false;
							int intSemiCount = 0;
							bool blnGroupEnd = false;
							bool blnGroupCont = false;
							intCurrent = ((table - 1) * 10) + intType - 35 + intShift;
							int intRun = 0;
							for (int para = arrGrouped[intCurrent, 3]; para <= arrGrouped[intCurrent, 4]; para++)
							{
								if (ArrExpected[para] == intType)
								{
									bool blnStop = false;
									if (half == 1)
									{
										// Half 1 accepts a paragraph whose row is one past the run
										// so far. When at least intAhead paragraphs remain in
										// range, the first of the next six paragraphs that sits in
										// a later column must carry the same code; if it does not,
										// the range ends just before this paragraph. Each step of
										// the run moves half 2's start to the next paragraph. A
										// gap in rows ends the range at once.
										if (arrRowNumber[para] != intRun)
										{
											if (arrRowNumber[para] == intRun + 1)
											{
												int intAhead = 6;
												if (!blnHasNoPunctuationPara)
													intAhead = 4;
												if ((para + intAhead) <= arrGrouped[intCurrent, 4])
												{
													for (int step = 1; step <= 6; step++)
													{
														if (arrColumnNumber[para + step] > arrColumnNumber[para])
														{
															if (ArrExpected[para + step] == intType)
															{
																intRun++;
																arrGrouped[intCurrent + 5, 3] = para + 1;
															}
															else
																arrGrouped[intCurrent, 4] = para - 1;
															break;
														}
													}
													if (arrGrouped[intCurrent, 4] == para - 1)
														blnStop = true;
												}
												else
												{
													intRun++;
													arrGrouped[intCurrent + 5, 3] = para + 1;
												}
											}
											else
											{
												arrGrouped[intCurrent, 4] = para - 1;
												blnStop = true;
											}
										}
									}
									else if (arrColumnNumber[para] != intRun)
									{
										// Half 2 accepts a paragraph whose column is one past the
										// run, provided the next paragraph in a later row carries
										// the same code. The first paragraph accepted becomes the
										// range start. A column gap after the run has begun, or
										// any miss below row 1, ends the range. A miss in row 1
										// before any run moves the start past that paragraph.
										if (arrColumnNumber[para] == intRun + 1)
										{
											for (int next = para + 1; next <= arrGrouped[intCurrent, 4]; next++)
											{
												if (arrRowNumber[next] > arrRowNumber[para])
												{
													if (ArrExpected[next] == intType)
													{
														if (intRun == 0)
															arrGrouped[intCurrent, 3] = para;
														intRun++;
													}
													else
														arrGrouped[intCurrent, 4] = para - 1;
													break;
												}
											}
											if (arrGrouped[intCurrent, 4] == para - 1)
												blnStop = true;
										}
										else if (intRun > 0 || arrRowNumber[para] > 1)
										{
											arrGrouped[intCurrent, 4] = para - 1;
											blnStop = true;
										}
										else
											arrGrouped[intCurrent, 3] = para + 1;
									}
									if (blnStop)
										break;

									// Only paragraphs from the range start onwards are sorted. A
									// style 12 or 6 together with a style 4 anywhere in the run
									// abandons the range, whichever of them comes first.
									if (para >= arrGrouped[intCurrent, 3])
									{
										bool blnGood = false;
										if (arrParaStyle[para] == 12)
											blnJoin = true;
										else if (arrParaStyle[para] == 6)
											blnJoin = true;
										else if (arrParaStyle[para] == 4)
											intSemiCount++;
										if (blnJoin && intSemiCount > 0)
											blnGood = true;
										if (!blnGood)
										{
											if (ArrPunctuationType[para] == 2 || ArrPunctuationType[para] == 11)
											{
												if (IsNotBlank(ArrExpected[para]))
												{
													// Styles 1, 9 and 12 go to 13. The other styles
													// split into end and continue groups as in the line
													// pass, counted in columns 5 and 6.
													if (arrParaStyle[para] == 1)
														arrParaGroup[para] = 13;
													else if (arrParaStyle[para] == 9)
														arrParaGroup[para] = 13;
													else if (arrParaStyle[para] == 12)
														arrParaGroup[para] = 13;
													else if (arrParaStyle[para] == 2 || arrParaStyle[para] == 3 || arrParaStyle[para] == 6)
													{
														arrParaGroup[para] = intGroupEnd;
														blnGroupEnd = true;
														arrGrouped[intCurrent, 5] = arrGrouped[intCurrent, 5] + 1;
													}
													else if (arrParaStyle[para] == 4 || arrParaStyle[para] == 8 || arrParaStyle[para] == 10)
													{
														arrParaGroup[para] = intGroupCont;
														arrGrouped[intCurrent, 6] = arrGrouped[intCurrent, 6] + 1;
														blnGroupCont = true;
													}
												}
												else
													arrParaGroup[para] = 13;
											}
											else
												arrParaGroup[para] = 13;
										}
										else
										{
											arrGrouped[intCurrent, 3] = 0;
											arrGrouped[intCurrent, 4] = 0;
											break;
										}
									}
								}
							}
							// As with lines, a range is kept only when both groups have members.
							if (!blnGroupEnd)
							{
								arrGrouped[intCurrent, 3] = 0;
								arrGrouped[intCurrent, 4] = 0;
							}
							else if (!blnGroupCont)
							{
								arrGrouped[intCurrent, 3] = 0;
								arrGrouped[intCurrent, 4] = 0;
							}
						}
					}
					// Each surviving range writes its coded paragraphs to the outputs. arrRow gets
					// the text in column 0 and the message in column 3. arrGroupedDash gets the
					// arrGrouped row in column 0, the paragraph's own code in column 1 and the
					// majority code in column 2. Half 2 runs later, so its values replace those of
					// half 1 for a paragraph that is in both.
					for (int half = 1; half <= 2; half++)
					{
						int intShift = 0;
						if (half == 2)
							intShift = 5;
						for (int intType = 36; intType <= 40; intType++)
						{
							intCurrent = ((table - 1) * 10) + intType + intShift - 35;
							if (arrGrouped[intCurrent, 3] > 0)
							{
								intGroupCount++;
								for (int para = arrGrouped[intCurrent, 3]; para <= arrGrouped[intCurrent, 4]; para++)
								{
									if (ArrExpected[para] == intType)
									{
										arrRow[para, 0] = arrDocumentText[para];
										arrRow[para, 3] = "THE FOLLOWING NUMBERS DO NOT FOLLOW A SIMILAR PATTERN";
										// When continue members win or tie, 11 is the majority and
										// the end members are the ones marked "WITH A."; for
										// example, 3 continue and 2 end members mark the two end
										// paragraphs. Otherwise 2 is the majority and continue
										// members are marked. Members sorted to 13 still get text,
										// message and column 2, but no group index.
										if (arrGrouped[intCurrent, 6] >= arrGrouped[intCurrent, 5])
										{
											arrGroupedDash[para, 2] = 11;
											if (arrParaGroup[para] == intGroupEnd)
											{
												arrGroupedDash[para, 0] = intCurrent;
												arrRow[para, 1] = "WITH A.";
												arrGroupedDash[para, 1] = 2;
											}
											else if (arrParaGroup[para] == intGroupCont)
											{
												arrGroupedDash[para, 0] = intCurrent;
												arrGroupedDash[para, 1] = 11;
											}
										}
										else
										{
											arrGroupedDash[para, 2] = 2;
											if (arrParaGroup[para] == intGroupCont)
											{
												arrGroupedDash[para, 0] = intCurrent;
												arrRow[para, 1] = "WITH A.";
												arrGroupedDash[para, 1] = 11;
											}
											else if (arrParaGroup[para] == intGroupEnd)
											{
												arrGroupedDash[para, 0] = intCurrent;
												arrGroupedDash[para, 1] = 2;
											}
										}
									}
								}
							}
						}
					}
					// Surviving lines write their grouped code 12 paragraphs in the same way. Here
					// arrGroupedDash column 0 holds the arrDist line, and the message depends on
					// the table's orientation.
					for (int para = arrParaLoc[table, 1]; para <= arrParaLoc[table, 2]; para++)
					{
						blnGoOut = false;
						if (blnByRow[table])
						{
							if (arrDist[intOffset + arrRowNumber[para], 3] == para)
							{
								blnGoOut = true;
								intCurrent = intOffset + arrRowNumber[para];
							}
						}
						else if (arrDist[intOffset + arrColumnNumber[para], 3] == para)
						{
							blnGoOut = true;
							intCurrent = intOffset + arrColumnNumber[para];
						}
						if (blnGoOut && arrDist[intCurrent, 3] > 0)
						{
							intGroupCount++;
							for (int cell = arrDist[intCurrent, 3]; cell <= arrDist[intCurrent, 4]; cell++)
							{
								if (ArrExpectedGrouped[cell] == 12)
								{
									blnGoOut = false;
									if (blnByRow[table])
									{
										if (arrRowNumber[cell] == arrDist[intCurrent, 2])
											blnGoOut = true;
									}
									else if (arrColumnNumber[cell] == arrDist[intCurrent, 2])
										blnGoOut = true;
									if (blnGoOut)
									{
										arrRow[cell, 0] = arrDocumentText[cell];
										if (blnByRow[table])
											arrRow[cell, 3] = "THE FOLLOWING WORDS DO NOT FOLLOW A SIMILAR PATTERN";
										else
											arrRow[cell, 3] = "THE FOLLOWING COLUMN DOES NOT FOLLOW A SIMILAR PATTERN";
										if (arrDist[intCurrent, 6] >= arrDist[intCurrent, 5])
										{
											arrGroupedDash[cell, 2] = 11;
											if (arrParaGroup[cell] == intGroupEnd)
											{
												arrGroupedDash[cell, 0] = intCurrent;
												arrRow[cell, 1] = "WITH A.";
												arrGroupedDash[cell, 1] = 2;
											}
											else if (arrParaGroup[cell] == intGroupCont)
											{
												arrGroupedDash[cell, 0] = intCurrent;
												arrGroupedDash[cell, 1] = 11;
											}
										}
										else
										{
											arrGroupedDash[cell, 2] = 2;
											if (arrParaGroup[cell] == intGroupCont)
											{
												arrGroupedDash[cell, 0] = intCurrent;
												arrRow[cell, 1] = "WITH A.";
												arrGroupedDash[cell, 1] = 11;
											}
											else if (arrParaGroup[cell] == intGroupEnd)
											{
												arrGroupedDash[cell, 0] = intCurrent;
												arrGroupedDash[cell, 1] = 2;
											}
										}
									}
								}
							}
						}
					}
					// Advances the offset by this table's line count so the next table's lines
					// follow on in arrDist.
					if (blnByRow[table])
						intOffset += arrRowCountColCount[table, rowSlot];
					else
						intOffset += arrRowCountColCount[table, colSlot];
				}
				// The outputs are assigned only when the table count passed in is above zero. The
				// method itself always returns an empty string.
				arrInt = arrGroupedDash;
				arrString = arrRow;
			}

			return String.Empty;
		}

		/// <summary>
		/// A null or empty word gives a lone ".", and a word with no "." gets "." appended.
		/// Otherwise the word is scanned from its end, rebuilding the suffix, and the last
		/// character that CharExtensions.IsPunctuation accepts is removed. If that method accepts
		/// ".", then "Total." becomes "Total". When no character is accepted, the word comes back
		/// unchanged.
		/// </summary>
		public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
		{
			string fixedOldWord = string.Empty;
			if (string.IsNullOrEmpty(oldWord))
				fixedOldWord = ".";
			else if (oldWord.IndexOf(".") == -1)
				fixedOldWord = oldWord + ".";
			else
			{
				for (int i = oldWord.Length - 1; i >= 0; i--)
				{
					if (CharExtensions.IsPunctuation(Convert.ToChar(oldWord.Substring(i, 1))))
					{
						fixedOldWord = oldWord.Substring(0, i) + fixedOldWord;
						break;
					}
					else
						fixedOldWord = oldWord.Substring(i, 1) + fixedOldWord;
				}
			}

			return fixedOldWord;
		}

		public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			// Uses FixCode to index the names list from PresentPunctuationNames for main
			// locations, and ReverseFixCode for all others. WrapOldResult sets both codes.
			PunctuationSigns punctuationSigns = new PunctuationSigns();
			string[] Issuestr = punctuationSigns.PresentPunctuationNames();

			string retString;

			if (locationType.IsMain)
				retString = Issuestr[textResult.FixCode];
			else
				retString = Issuestr[textResult.ReverseFixCode];

			return retString;
		}

		public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			return string.Empty;
		}

		public override string GetResultSummaryString(Issue textResult)
		{
			// Only the first main location's button texts are read, so MainLocations must hold at
			// least one entry. Null texts are replaced with empty strings before ToLower is called
			// on them below.
			string MainOptionText = textResult.MainLocations[0].TopOptionButtonText;
			string ReverseOptionText = textResult.MainLocations[0].BottomOptionButtonText;

			if (string.IsNullOrEmpty(MainOptionText))
				MainOptionText = string.Empty;

			if (string.IsNullOrEmpty(ReverseOptionText))
				ReverseOptionText = string.Empty;

			string mainPhrase, reversePhrase, mainNumb, reverseNumb;

			// Each count appends "s" both after the number and after "table number" once it
			// exceeds 1. The reverse count leads the sentence with the top button text, and the
			// main count follows with the bottom button text.
			if (textResult.ReverseLocationsCount > 1)
			{
				mainPhrase = "s";
				mainNumb = "s";
			}
			else
			{
				mainPhrase = "";
				mainNumb = "";
			}

			if (textResult.MainLocationsCount > 1)
			{
				reversePhrase = "s";
				reverseNumb = "s";
			}
			else
			{
				reversePhrase = "";
				reverseNumb = "";
			}

			return textResult.ReverseLocationsCount.ToString() + mainNumb + " table number" +
				   mainPhrase + " in your document " + MainOptionText.ToLower() + " " +
				   textResult.MainLocationsCount.ToString() + reverseNumb + " table number" +
				   reversePhrase + " " + ReverseOptionText.ToLower() + " the document.";
		}

		public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
		{
			// Returns a new array of the same length in which codes 31 and 32 become 12 and all
			// other codes pass through unchanged.
			var retArray = new int[paragraphTypes.Length];

			for (int x = 0; x <= paragraphTypes.GetUpperBound(0); x++)
				retArray[x] = (paragraphTypes[x] == 32 || paragraphTypes[x] == 31) ? 12 : paragraphTypes[x];

			return retArray;
		}

		public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
		{
			base.WrapOldResult(newResult, oldResult, oldArrayIndex);

			// The fix codes come from columns 2 and 1 of the old result row. They must be set
			// before the default button texts are built below, because GetOptionButtonString looks
			// them up.
			newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2);
			newResult.ReverseFixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 1);

			newResult.DefaultTopOptionButtonText = GetOptionButtonString(LocationTypes.Main, null, newResult, string.Empty, string.Empty);
			// Bespoke results get an empty bottom default. Null draftData is passed because
			// GetOptionButtonString does not read it.
			newResult.DefaultBottomOptionButtonText = newResult.Bespoke ? string.Empty : GetOptionButtonString(LocationTypes.Reverse, null, newResult, string.Empty, string.Empty);

			return newResult;
		}
	}
}
