using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using System;
using System.Text.RegularExpressions;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    /// <summary>
    /// Table Headers
    /// </summary>
    public class TableHeaders : PerfectItTest
    {
        /// <summary>
        /// One logger shared by every instance. Each public method below logs its arguments on
        /// entry and its result or exception on exit.
        /// </summary>
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(TableHeaders));

        //The engine (c# code behind the rule) for Found/Missing Table Headers

        #region Member Variables

        /// <summary>
        /// Title paragraph found for each table header (column 1)
        /// </summary>
        public int[,] arrTableHeaderTracker;


        /// <summary>
        /// Figure markers supplied by the document reader, if any
        /// </summary>
        public int[] arrAsposeFigures;

        #endregion Member Variables

        /// <summary>
        /// Creates the check for Found/Missing Table Headers.
        /// </summary>
        /// <param name="checkType">the type of check</param>
        public TableHeaders(CheckType checkType)
          : base(checkType)
        {
            // Apart from the entry and exit traces, construction adds nothing to what the base
            // constructor does with checkType.
            _log.TraceEnter(new[]
            {
                nameof(checkType)
            }, checkType);

            try
            {
            }
            catch (Exception ex)
            {
                // Logs the exception, then rethrows it with a bare throw so the caller keeps the
                // original stack trace.
                _log.TraceLeave(ex, new[]
                {
                    nameof(ex)
                }, ex);
                throw;
            }

            _log.TraceLeave();
        }


        /// <summary>
        /// Works out the title paragraph of each table and whether it is above or below the table.
        /// </summary>
        /// <returns>string GetInitialList</returns>
        public string GetInitialList
        (
          ref string[,] arrString,
          ref int[,] arrInt,
          int[] ArrExpected,
          string[] arrDocumentText,
          int[] arrTrackGraphics,
          int[] arrColumnNumber,
          int[] arrRowNumber,
          int[] arrLngRangeEnd,
          int[] arrPlaceInTable,
          int[] arrLngInABorder,
          bool[] arrBorderColour,
          bool blnNeedBookmarks,
          CheckId FunctionChooser
        )
        {
            // Logs every argument on entry. The exit trace at the end logs the two ref arrays
            // after they have been replaced.
            _log.TraceEnter(new[]
            {
                nameof(arrString),
                nameof(arrInt),
                nameof(ArrExpected),
                nameof(arrDocumentText),
                nameof(arrTrackGraphics),
                nameof(arrColumnNumber),
                nameof(arrRowNumber),
                nameof(arrLngRangeEnd),
                nameof(arrPlaceInTable),
                nameof(arrLngInABorder),
                nameof(arrBorderColour),
                nameof(blnNeedBookmarks),
                nameof(FunctionChooser)
            }, arrString, arrInt, ArrExpected, arrDocumentText, arrTrackGraphics, arrColumnNumber, arrRowNumber, arrLngRangeEnd, arrPlaceInTable, arrLngInABorder, arrBorderColour, blnNeedBookmarks, FunctionChooser);

            try
            {
                // All working state is local and is rebuilt on every call; only
                // arrTableHeaderTracker and the two ref arrays outlive it. Arrays indexed by
                // paragraph use slots 1 to lngMax and leave slot 0 at its default, and several
                // index-1 lookups depend on that.
                int[] arrPlaceInTableTrial;
                bool blnHeaders;
                string strComment;
                int lngMax;
                // Filled by GatherMethods.intPreviousNonBlank. Column 1 is used as the paragraph
                // number of an earlier non-blank paragraph, and column 0 is compared with
                // paragraph types.
                int[,] arrPnbs;
                // arrTables maps a table-cell paragraph to its table number. arrTableRows, indexed
                // by table number, counts the row and column steps seen in that table.
                // arrPageNumber holds one more than the position of a page break inside a
                // paragraph, or 0 when there is none.
                int[] arrGraphics, arrPageNumber, arrTables, arrTableRows;
                string[] arrWords;
                int[] lngWords;
                int lngGraphics;
                bool blnTracked;
                int lngTitleFirstWord;
                int lngCurrentFigure;
                int lngTableCount;
                int lngParaText;
                bool blnField;
                int[] arrFigureList;
                int lngBorderCount;
                bool[] arrHeaderChosen, arrHeaderByBorder;
                int[] arrHeaderTypeTracker;
                // Both are indexed by unit number. arrHeaderTracker holds the first (column 1) and
                // last (column 2) paragraph of each unit. arrTitleTracker holds the candidate
                // title found before or at the unit's start (column 1) and the one found after its
                // end (column 2). A value of 0 means none.
                int[,] arrHeaderTracker, arrTitleTracker;
                // arrCurrentHeader marks each unit's first paragraph with its kind: 1 for a table,
                // 2 for a picture marker line, 3 for a bordered block. arrTitleOwner gives, for
                // each paragraph, the unit that last claimed it as a title.
                int[] arrCurrentHeader, arrTitleOwner;
                int lngCurrentHeader, lngLastHeader, lngHeaderType;
                // arrTrackingWholeTable flags a unit whose title before it is shared with the unit
                // ahead, or which follows a key note. arrHeaderDiscarded flags units that are to
                // be dropped.
                bool[] arrTrackingWholeTable, arrHeaderDiscarded;
                int[,] arrTableHeaderPreferences;
                string[,] arrHeaderText;
                int lngSearchPara, lngPreviousText;
                bool blnBlanksOK, blnSearchAgain, blnTitleNear, blnCheckPara;
                int lngNextParaText;
                bool[] arrCommentedTitle;
                // arrChosenTitle is the settled title paragraph of each unit. arrTitleScores[1]
                // and arrTitleScores[2] total the evidence for titles above and titles below; slot
                // 0 is unused.
                int[] arrChosenTitle, arrTitleScores;
                bool blnTogetherTable;
                int lngOtherSide, lngFoundHeader, lngTitleSide;
                // Hold 1 and 2 in order of preference. The side (above or below) with the higher
                // score comes first, and ties go to above.
                int lngFirstHeaderRowSignal, lngSecondHeaderRowSignal;
                bool blnNoScores;
                int lngRealFirstRow;
                int lngTableHeaderScore1, lngTableHeaderScore2;
                int[] arrHeaderForPara;
                bool[] arrHeaderMissing;
                int lngHeaderPara;
                int lngHeaderPosition;
                bool blnIncludeHeader;
                string strSignOffs;
                string strSamf, strStmf;
                string strPositionWord, strAboveWord, strBelowWord;
                bool blnAboveConsistent, blnBelowConsistent, blnPositionConsistent;
                int lngBelowMissingState, lngAboveMissingState;
                bool blnCheckWord;
                bool blnBelowWordsMatch, blnAboveWordsMatch;
                string strCleanText, strHeaderText;
                int lngPositionCount, lngMissingCount, lngFoundCount;
                string strFirstWord;

                // will copy any existing table header choice into local variable
                arrPlaceInTableTrial = new int[arrPlaceInTable.GetUpperBound(0) + 1];
                // Starts at 1, so slot 0 keeps 0. A table whose first cell is paragraph 1
                // therefore still passes the "previous paragraph not in a table" test below. The
                // copy is edited below, and the caller's arrPlaceInTable is left unchanged.
                for (int index = 1; index <= arrPlaceInTable.GetUpperBound(0); index++)
                {
                    arrPlaceInTableTrial[index] = arrPlaceInTable[index];
                }
                // True only for the consistency check. When false, as for the missing-titles
                // check, units with no title are still reported at their own first paragraph and
                // marked missing.
                blnHeaders = (int)FunctionChooser == Configuration.CheckBuiltInId.TableTitlesConsistency;
                // Upper-cased because arrWords holds upper-cased first words. The padding added by
                // ReturnPhraseWithSpaces lets strComment.IndexOf(ReturnPhraseWithSpaces(word)) >
                // -1 work as a whole-word test of whether a paragraph starts with a table-title
                // word.
                strComment = ReturnPhraseWithSpaces(GlobalVars.TableWords.fnTableTitles.ToUpper());
                // The last two slots of ArrExpected fall outside every loop. With a length of 12,
                // paragraphs 1 to 10 are checked and the working arrays get 11 slots.
                lngMax = ArrExpected.Length - 2;
                arrPnbs = GatherMethods.intPreviousNonBlank(ArrExpected, lngMax);
                arrGraphics = new int[lngMax + 1];
                arrPageNumber = new int[lngMax + 1];
                arrTables = new int[lngMax + 1];
                arrTableRows = new int[lngMax + 1];
                arrWords = new string[lngMax + 1];
                lngWords = new int[lngMax + 1];
                lngGraphics = 0;
                // Counts the graphics. Without figure markers the count is the upper bound of
                // arrTrackGraphics; otherwise it is the number of non-zero markers from slot 1 on.
                if (arrAsposeFigures == null)
                {
                    lngGraphics = arrTrackGraphics.GetUpperBound(0);
                }
                else
                {
                    for (int index = 1; index < arrAsposeFigures.Length; index++)
                    {
                        if (arrAsposeFigures[index] != 0)
                        {
                            lngGraphics++;
                        }
                    }
                }
                // blnTracked lets the main loop stop calling GatherMethods.addToGraphicsArray once
                // every graphic has been placed; with no graphics it never calls it.
                blnTracked = false;
                if (lngGraphics > 0)
                {
                    blnTracked = true;
                }
                // Split() with no arguments splits on whitespace, and GetUpperBound gives the
                // piece count minus one, so a ten-piece paragraph stores 9. Paragraphs beyond
                // arrDocumentText, or with no text, keep 0.
                for (int index = 1; index <= lngMax; index++)
                {
                    if (index < arrDocumentText.Length && !string.IsNullOrEmpty(arrDocumentText[index]))
                    {
                        var words = arrDocumentText[index].Split();
                        lngWords[index] = words.GetUpperBound(0);
                    }
                }
                lngTitleFirstWord = 0;
                // Finds the first below-title paragraph with more than 8 in lngWords, which means
                // at least ten pieces. If there is none, lngTitleFirstWord stays 0 and the unit
                // scans later start at paragraph 3.
                for (int index = 1; index <= lngMax; index++)
                {
                    if (ArrExpected[index] == (int)ParagraphType.TableTitleBelow && lngWords[index] > 8)
                    {
                        lngTitleFirstWord = index;
                        break;
                    }
                }

                lngCurrentFigure = 0;
                lngTableCount = 0;
                // Each progress pass is set up with a call of this form and then advanced by one
                // parameterless UpdateProgress() call per loop iteration.
                UpdateProgress(0, lngMax, 30);
                // Main gathering loop. For every paragraph it records the first word, may move
                // lngTitleFirstWord on, places graphics, records page breaks and numbers table
                // cells.
                for (int index = 1; index <= lngMax; index++)
                {
                    UpdateProgress();
                    // work out first word if paragraph has text
                    if (index < arrDocumentText.Length && !string.IsNullOrEmpty(arrDocumentText[index]))
                    {
                        // arrWords gets the upper-cased first word of the cleaned text. Paragraphs
                        // whose text is empty before or after cleaning keep null, which many later
                        // tests check with IsNullOrEmpty.
                        var crampedText = TextAdjuster.CleanUpParaText(arrDocumentText[index]);
                        if (!string.IsNullOrEmpty(crampedText))
                        {
                            var crampedWords = crampedText.Split();
                            arrWords[index] = TextAdjuster.GetStrFirstWordFromSplit(crampedWords).ToUpper();
                        }
                    }
                    // Must run after arrWords[index] is filled above, because the second test
                    // reads it. When the chosen long below-title contains the strSAMF phrase or
                    // starts with a listed title word, lngTitleFirstWord moves to the next
                    // qualifying paragraph. The loop reaches that paragraph later and may move it
                    // again, so skips can chain; if no later paragraph qualifies, the value stays
                    // where it is.
                    if (index == lngTitleFirstWord && index < arrDocumentText.Length)
                    {
                        // The padded phrase is used as a regular expression pattern and matched
                        // without regard to case.
                        if (Regex.Matches(arrDocumentText[index], ReturnPhraseWithSpaces(GlobalVars.TableWords.strSAMF), RegexOptions.IgnoreCase).Count > 0)
                        {
                            for (int index2 = lngTitleFirstWord + 1; index2 <= lngMax; index2++)
                            {
                                if (ArrExpected[index2] == (int)ParagraphType.TableTitleBelow && lngWords[index2] > 8)
                                {
                                    lngTitleFirstWord = index2;
                                    break;
                                }
                            }
                        }
                        else if (GlobalVars.Phrases.strTitleWords.IndexOf(arrWords[index]) > -1)
                        {
                            for (int index2 = lngTitleFirstWord + 1; index2 <= lngMax; index2++)
                            {
                                if (ArrExpected[index2] == (int)ParagraphType.TableTitleBelow && lngWords[index2] > 8)
                                {
                                    lngTitleFirstWord = index2;
                                    break;
                                }
                            }
                        }
                    }
                    // work out a list of graphics for use with other headers and borders
                    if (arrAsposeFigures == null)
                    {
                        // arrGraphics is built only when no figure markers were supplied. It is
                        // filled from arrTrackGraphics using this paragraph's end position, and
                        // lngCurrentFigure advances through the tracked graphics by reference.
                        if (blnTracked)
                        {
                            if (GatherMethods.addToGraphicsArray(arrTrackGraphics, arrGraphics, arrLngRangeEnd[index], ref lngCurrentFigure, index))
                            {
                                // stop checking again when possible
                                if (lngCurrentFigure > lngGraphics)
                                {
                                    // Once lngCurrentFigure passes the graphics count, there is
                                    // nothing left to place.
                                    blnTracked = false;
                                }
                            }
                        }
                    }

                    // record page break positions
                    if (index < arrDocumentText.Length && !string.IsNullOrEmpty(arrDocumentText[index]))
                    {
                        // Character 12 is the form feed that Word documents use as a page break.
                        // The stored value is its position plus one, so 0 means no break and 1
                        // means the paragraph starts with one; the picture-marker title rules test
                        // for 1.
                        lngParaText = arrDocumentText[index].IndexOf(Convert.ToString(Convert.ToChar(12)));
                        if (lngParaText > -1)
                        {
                            arrPageNumber[index] = lngParaText + 1;
                        }
                    }

                    // set up a list of tables
                    if (arrPlaceInTableTrial[index] == 1 || arrPlaceInTableTrial[index] == 3)
                    {
                        // Only cells marked 1 or 3 are numbered here. A row-1, column-1 cell whose
                        // previous paragraph is outside any table opens a new table and is
                        // re-marked 2, which the unit scan below treats as a table start.
                        blnField = false;
                        if (arrRowNumber[index] == 1 & arrColumnNumber[index] == 1)
                        {
                            if (arrPlaceInTableTrial[index - 1] == 0)
                            {
                                blnField = true;
                                arrPlaceInTableTrial[index] = 2;
                            }
                        }
                        if (blnField)
                        {
                            // Table numbers run from 1 in document order, and arrTableRows starts
                            // at 1 for the first cell.
                            lngTableCount++;
                            arrTables[index] = lngTableCount;
                            arrTableRows[lngTableCount] = 1;
                        }
                        else
                        {
                            // A later cell joins the current table, and each step to the next row
                            // or the next column adds one. For a 2 by 2 table read r1c1, r1c2,
                            // r2c1, r2c2, the count ends at 4; later rules compare this count with
                            // 2 and 3.
                            arrTables[index] = lngTableCount;
                            if (arrRowNumber[index] == arrRowNumber[index - 1] + 1)
                            {
                                // next row of the table
                                arrTableRows[lngTableCount] += 1;
                            }
                            else
                            {
                                if (arrColumnNumber[index] == arrColumnNumber[index - 1] + 1)
                                {
                                    // next column of the table
                                    arrTableRows[lngTableCount] += 1;
                                }
                            }
                        }
                    }
                }

                // Figure markers, when supplied, replace the graphics list built above. Later
                // tests compare its entries with 30.
                arrFigureList = arrGraphics;
                if (arrAsposeFigures != null)
                {
                    arrFigureList = arrAsposeFigures;
                }

                // number the bordered blocks of text
                lngBorderCount = 0;
                // Renumbers arrLngInABorder in place, so the caller's array changes too: each
                // paragraph of a bordered block gets its block number. Stopping at lngMax - 3
                // keeps index + 3 in range, and paragraphs past that point keep the values they
                // came with.
                for (int index = 1; index <= lngMax - 3; index++)
                {
                    if (arrLngInABorder[index] == 1)
                    {
                        // Only the first paragraph of a bordered run decides whether a new block
                        // is counted. The rest of the run reuses lngBorderCount, so a run that is
                        // not counted takes the previous block's number, or 0 when no block has
                        // been counted yet.
                        if (arrLngInABorder[index - 1] == 0)
                        {
                            // Looks up to three paragraphs ahead to see how the run ends.
                            for (int index2 = 1; index2 <= 3; index2++)
                            {
                                // The run ends within three paragraphs.
                                if (arrLngInABorder[index + index2] == 0)
                                {
                                    // Clears the whole short run, from index to index + index2 -
                                    // 1, so none of it is numbered.
                                    if (arrBorderColour[index])
                                    {
                                        // shaded rather than bordered, so not a block
                                        for (int index3 = 0; index3 <= index2 - 1; index3++)
                                        {
                                            arrLngInABorder[index + index3] = 0;
                                        }
                                        break; // for index2
                                    }
                                    // A short run that starts with a table note, a blank, or a
                                    // paragraph type numbered 100 or above is counted only when a
                                    // figure-list entry of 30 lies within seven paragraphs on
                                    // either side. When that 15-paragraph window does not fit
                                    // inside 1 to lngMax, the run is counted anyway.
                                    if (ArrExpected[index] == (int)ParagraphType.TableNote || ArrExpected[index] >= 100 || ParagraphTypes.IsBlank(ArrExpected[index]))
                                    {
                                        if (index + 7 <= lngMax && index - 7 > 0)
                                        {
                                            for (int index3 = index - 7; index3 <= index + 7; index3++)
                                            {
                                                if (arrFigureList[index3] == 30)
                                                {
                                                    lngBorderCount++;
                                                    break; // for index3
                                                }
                                            }
                                            break; // for index2
                                        }
                                        lngBorderCount++;
                                        break; // for index2
                                    }
                                    lngBorderCount++;
                                    break; // for index2
                                }
                                // The run goes on. Blank bordered paragraphs keep the lookahead
                                // going, and a run whose next three paragraphs are all bordered
                                // blanks is counted at the third.
                                if (ParagraphTypes.IsBlank(ArrExpected[index + index2]))
                                {
                                    if (index2 == 3)
                                    {
                                        lngBorderCount++;
                                    }
                                }
                                else
                                {
                                    // A bordered paragraph with content follows, so the run is
                                    // counted as a block.
                                    lngBorderCount++;
                                    break; // for index2
                                }
                            }
                        }
                        // Paragraphs cleared as shading stay 0; every other bordered paragraph
                        // takes the current block number.
                        if (arrLngInABorder[index] != 0)
                        {
                            arrLngInABorder[index] = lngBorderCount;
                        }
                    }
                }

                // These arrays have lngMax + 1 slots. The ones indexed by unit number fit, because
                // each unit starts at a different paragraph.
                arrHeaderChosen = new bool[lngMax + 1];
                arrHeaderByBorder = new bool[lngMax + 1];
                arrHeaderTypeTracker = new int[lngMax + 1];
                arrHeaderTracker = new int[lngMax + 1, 3];
                arrTitleTracker = new int[lngMax + 1, 3];
                arrCurrentHeader = new int[lngMax + 1];
                arrTitleOwner = new int[lngMax + 1];
                // Unit scanning starts at the long below-title unless that title lies beyond the
                // first third of the document or was not found; in either of those cases it starts
                // at 3. With lngMax 30, a title at 12 gives 3 and a title at 7 gives 7.
                if (lngTitleFirstWord > 0)
                {
                    if (lngTitleFirstWord >= lngMax / 3)
                    {
                        lngTitleFirstWord = 3;
                    }
                }
                else
                {
                    lngTitleFirstWord = 3;
                }
                lngCurrentHeader = 0;
                // Numbers units in document order, so unit h - 1 is always the one just before
                // unit h; the title rules rely on this. The bound lngMax - 2 keeps index + 1 in
                // range.
                for (int index = lngTitleFirstWord; index < lngMax - 1; index++)
                {
                    // Outside tables, a bordered run (kind 3) starts where the previous paragraph
                    // is unbordered and ends where the next one is unbordered. A figure-list entry
                    // of 30 outside a border starts a one-paragraph kind 2 unit.
                    if (arrPlaceInTableTrial[index] == 0)
                    {
                        if (arrLngInABorder[index] > 0)
                        {
                            if (arrLngInABorder[index - 1] == 0)
                            {
                                lngCurrentHeader++;
                                arrCurrentHeader[index] = 3;
                                arrHeaderTypeTracker[lngCurrentHeader] = 3;
                                arrHeaderTracker[lngCurrentHeader, 1] = index;
                            }
                            if (arrLngInABorder[index + 1] == 0)
                            {
                                arrHeaderTracker[lngCurrentHeader, 2] = index;
                            }
                        }
                        else
                        {
                            //this flags picture marker lines
                            if (arrFigureList[index] == 30)
                            {
                                lngCurrentHeader++;
                                arrCurrentHeader[index] = 2;
                                arrHeaderTypeTracker[lngCurrentHeader] = 2;
                                arrHeaderTracker[lngCurrentHeader, 1] = index;
                                arrHeaderTracker[lngCurrentHeader, 2] = index;
                            }
                        }
                    }
                    else if (arrPlaceInTableTrial[index] == 2)
                    {
                        // Inside tables, a cell marked 2 starts a kind 1 unit and each cell marked
                        // 3 moves its end. A table with no cell marked 3 keeps an end of 0.
                        lngCurrentHeader++;
                        arrCurrentHeader[index] = 1;
                        arrHeaderTypeTracker[lngCurrentHeader] = 1;
                        arrHeaderTracker[lngCurrentHeader, 1] = index;
                    }
                    else if (arrPlaceInTableTrial[index] == 3)
                    {
                        arrHeaderTracker[lngCurrentHeader, 2] = index;

                    }
                    // A 30 entry met while the current unit is a table or bordered block flags
                    // that unit. The title-position rules later treat a flagged unit like a
                    // picture.
                    if (arrFigureList[index] == 30)
                    {
                        if (arrHeaderTypeTracker[lngCurrentHeader] == 1 || arrHeaderTypeTracker[lngCurrentHeader] == 3)
                        {
                            arrHeaderByBorder[lngCurrentHeader] = true;
                        }
                    }
                }
                // Unit arrays are sized by the unit count. arrTableHeaderPreferences and
                // arrHeaderText are indexed by paragraph and are what the caller gets back.
                lngLastHeader = lngCurrentHeader;
                lngHeaderType = 0;
                arrTableHeaderTracker = new int[lngLastHeader + 1, 3];
                arrTrackingWholeTable = new bool[lngLastHeader + 1];
                arrHeaderDiscarded = new bool[lngLastHeader + 1];
                arrTableHeaderPreferences = new int[lngMax + 1, 3];
                arrHeaderText = new string[lngMax + 1, 3];
                // With no units, the all-zero preferences and the empty text array are returned as
                // they are.
                if (lngLastHeader > 0)
                {
                    lngCurrentHeader = 0;
                    lngSearchPara = 0;
                    lngPreviousText = 0;
                    UpdateProgress(0, lngMax, 30);
                    //work out original preferred table title position
                    for (int index = lngTitleFirstWord; index < lngMax - 1; index++)
                    {
                        UpdateProgress();
                        // Walks the same range as the unit scan, so lngCurrentHeader counts the
                        // same units in the same order as the numbering did.
                        if (arrCurrentHeader[index] > 0)
                        {
                            lngHeaderType = arrCurrentHeader[index];
                            lngCurrentHeader++;
                            // Tries the paragraph after the start (index2 = -1), then the start
                            // itself (0), then the paragraph before it (1), and stops at the first
                            // candidate that is accepted or rejected. The paragraph after is tried
                            // only when both the start and the paragraph before it are blank.
                            for (int index2 = -1; index2 <= 1; index2++)
                            {
                                blnBlanksOK = true;
                                if (index2 == -1)
                                {
                                    blnBlanksOK = false;
                                    if (ParagraphTypes.IsBlank(ArrExpected[index]) && ParagraphTypes.IsBlank(ArrExpected[index - 1]))
                                    {
                                        blnBlanksOK = true;
                                    }
                                }
                                if (blnBlanksOK && ArrExpected[index - index2] == (int)ParagraphType.TableTitleAbove)
                                {
                                    // The candidate is at or before the start.
                                    if (index >= index - index2)
                                    {
                                        // A page break between the candidate and the start skips
                                        // the paragraph before. For the start itself, it skips
                                        // only when the start's first word is not a listed title
                                        // word.
                                        if (GatherMethods.PageBreaksBetweenTwoParas(arrPageNumber, index - index2, index) && (index != index - index2 || strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[index - index2])) <= -1))
                                        {
                                            continue; // for index2
                                        }
                                        // When arrPnbs marks the text before the candidate as a
                                        // title, a later unit accepts the candidate only if that
                                        // earlier title is claimed and is the previous unit's
                                        // title after; otherwise the search ends with no title.
                                        // The first unit accepts the candidate either way.
                                        if (arrPnbs[index - index2, 0] == (int)ParagraphType.TableTitleAbove)
                                        {
                                            if (lngCurrentHeader > 1)
                                            {
                                                if (arrTitleOwner[arrPnbs[index - index2, 1]] == 0 || arrTitleTracker[lngCurrentHeader - 1, 2] != arrPnbs[index - index2, 1])
                                                {
                                                    break; // for index2
                                                }
                                                arrTitleTracker[lngCurrentHeader, 1] = index - index2;
                                                arrTitleOwner[index - index2] = lngCurrentHeader;
                                                break; // for index2
                                            }
                                            arrTitleTracker[lngCurrentHeader, 1] = index - index2;
                                            arrTitleOwner[index - index2] = lngCurrentHeader;
                                            break; // for index2
                                        }
                                        // The candidate is accepted as the title before the unit.
                                        arrTitleTracker[lngCurrentHeader, 1] = index - index2;
                                        arrTitleOwner[index - index2] = lngCurrentHeader;
                                        break; // for index2
                                    }
                                    // The candidate is after the start. With no page break between
                                    // them, the candidate is rejected when the text before it is a
                                    // title, and the first clause of the test also rejects some
                                    // picture markers. Otherwise a picture marker takes it as its
                                    // title after, and other units take it as their title before.
                                    // With a page break, the next offset is tried.
                                    if (!GatherMethods.PageBreaksBetweenTwoParas(arrPageNumber, index, index - index2))
                                    {
                                        if ((index2 == -1 && lngHeaderType == 2 && arrPnbs[index, 1] == (int)ParagraphType.TableTitleAbove) || arrPnbs[index - index2, 0] == (int)ParagraphType.TableTitleAbove)
                                        {
                                            break; // for index2
                                        }
                                        if (index2 == -1 && lngHeaderType == 2)
                                        {
                                            arrTitleTracker[lngCurrentHeader, 2] = index - index2;
                                            arrTitleOwner[index - index2] = lngCurrentHeader;
                                            break; // for index2
                                        }
                                        arrTitleTracker[lngCurrentHeader, 1] = index - index2;
                                        arrTitleOwner[index - index2] = lngCurrentHeader;
                                        break; // for index2
                                    }
                                }
                            } // next
                            //try again
                            if (arrTitleTracker[lngCurrentHeader, 1] == 0)
                            {
                                // A second attempt for units still without a title before. Step 1
                                // looks at the previous non-blank paragraph. Step 2 runs only when
                                // step 1 claimed a title that does not start with a listed title
                                // word, and it looks just above that title.
                                blnSearchAgain = true;
                                lngSearchPara = index;
                                for (int index2 = 1; index2 <= 2; index2++)
                                {
                                    if (blnSearchAgain)
                                    {
                                        blnSearchAgain = false;
                                        if (index2 == 2)
                                        {
                                            // Step 2 gives up when the text above the earlier
                                            // candidate is more than two paragraphs away. With the
                                            // candidate at 20, text at 17 stops the search and
                                            // text at 18 is tried.
                                            if (arrPnbs[lngSearchPara, 1] < lngPreviousText - 2)
                                            {
                                                break; // for index2
                                            }
                                            lngPreviousText = arrPnbs[lngSearchPara, 1];
                                        }
                                        else
                                        {
                                            // For tables and bordered blocks, a blank start
                                            // followed by a title uses that title instead. A
                                            // previous text more than five paragraphs back ends
                                            // the search: with the start at 30, text at 24 stops
                                            // it and text at 25 is tried.
                                            lngPreviousText = arrPnbs[lngSearchPara, 1];
                                            if (lngHeaderType != 2)
                                            {
                                                if (ParagraphTypes.IsBlank(ArrExpected[lngSearchPara]) && ArrExpected[lngPreviousText] != (int)ParagraphType.TableTitleAbove && ArrExpected[lngSearchPara + 1] == (int)ParagraphType.TableTitleAbove)
                                                {
                                                    lngPreviousText = lngSearchPara + 1;
                                                }
                                                //need to avoid getting into previous table
                                                if (lngPreviousText < lngSearchPara - 5)
                                                {
                                                    break; // for index2
                                                }
                                            }
                                        }
                                        // A title counts as near when no page break separates it
                                        // from the start. A picture marker behind a page break can
                                        // still count, but only if two things hold. First, the
                                        // title is next to the marker, or no break lies before the
                                        // paragraph just ahead of the marker. Second, the marker
                                        // begins with the break and has no first word or a
                                        // one-character one, or the title starts with a listed
                                        // title word.
                                        if (ArrExpected[lngPreviousText] == (int)ParagraphType.TableTitleAbove)
                                        {
                                            blnTitleNear = false;
                                            if (!GatherMethods.PageBreaksBetweenTwoParas(arrPageNumber, lngPreviousText, index))
                                            {
                                                blnTitleNear = true;
                                            }
                                            else if (lngHeaderType == 2)
                                            {
                                                blnTitleNear = false;
                                                if (index - lngPreviousText <= 1)
                                                {
                                                    blnTitleNear = true;
                                                }
                                                else if (!GatherMethods.PageBreaksBetweenTwoParas(arrPageNumber, lngPreviousText, index - 1))
                                                {
                                                    blnTitleNear = true;
                                                }
                                                if (blnTitleNear)
                                                {
                                                    blnTitleNear = false;
                                                    if (arrPageNumber[index] == 1)
                                                    {
                                                        if (string.IsNullOrEmpty(arrWords[index]))
                                                        {
                                                            blnTitleNear = true;
                                                        }
                                                        else if (arrWords[index].Length <= 1)
                                                        {
                                                            blnTitleNear = true;
                                                        }
                                                        else if (strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[lngPreviousText])) != -1)
                                                        {
                                                            blnTitleNear = true;
                                                        }
                                                    }
                                                }
                                            }
                                            if (blnTitleNear)
                                            {
                                                //not the title of the table above
                                                if (arrTitleTracker[lngCurrentHeader - 1, 1] != lngPreviousText)
                                                {
                                                    // If this unit already has a title before that lies
                                                    // lower than the candidate, which can happen in step
                                                    // 2, the candidate replaces it only when it starts
                                                    // with a listed title word. The old title is then
                                                    // released.
                                                    if (arrTitleTracker[lngCurrentHeader, 1] > 0 && arrTitleTracker[lngCurrentHeader, 1] > lngPreviousText)
                                                    {
                                                        if (strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[lngPreviousText])) != -1)
                                                        {
                                                            arrTitleOwner[arrTitleTracker[lngCurrentHeader, 1]] = 0;
                                                            arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                            arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                        }
                                                    }
                                                    else if (lngHeaderType != 2)
                                                    {
                                                        // Tables and bordered blocks take the near title.
                                                        arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                        arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                    }
                                                    else
                                                    {
                                                        // Handles a picture marker close behind the previous
                                                        // unit: within 3 paragraphs, or within 7 with only
                                                        // blanks and titles from the previous start to this
                                                        // one, both included. In that case, when the
                                                        // previous unit's title is directly above the
                                                        // candidate, the first-word tests below decide; in
                                                        // every other case the marker takes the candidate.
                                                        blnTitleNear = false;
                                                        if (arrHeaderTracker[lngCurrentHeader, 1] - arrHeaderTracker[lngCurrentHeader - 1, 1] < 3)
                                                        {
                                                            blnTitleNear = true;
                                                        }
                                                        else if (arrHeaderTracker[lngCurrentHeader, 1] - arrHeaderTracker[lngCurrentHeader - 1, 1] < 7)
                                                        {
                                                            for (int index3 = arrHeaderTracker[lngCurrentHeader - 1, 1]; index3 <= arrHeaderTracker[lngCurrentHeader, 1]; index3++)
                                                            {
                                                                if (ParagraphTypes.IsNotBlank(ArrExpected[index3]) && ArrExpected[index3] != (int)ParagraphType.TableTitleAbove)
                                                                {
                                                                    break; // for index3
                                                                }
                                                                if (index3 == arrHeaderTracker[lngCurrentHeader, 1])
                                                                {
                                                                    blnTitleNear = true;
                                                                }
                                                            }
                                                        }
                                                        if (blnTitleNear)
                                                        {
                                                            if (arrTitleTracker[lngCurrentHeader - 1, 1] == arrPnbs[lngPreviousText, 1])
                                                            {
                                                                if (strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[arrPnbs[lngPreviousText, 1]])) != 0)
                                                                {
                                                                    if (strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[lngPreviousText])) != 0)
                                                                    {
                                                                        arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                                        arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                                    arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                                arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                            arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                        }
                                                    }
                                                    // A claimed candidate whose first word is not a
                                                    // listed title word sends step 2 to look above it.
                                                    if (!string.IsNullOrEmpty(arrWords[lngPreviousText]) && strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[lngPreviousText])) == -1)
                                                    {
                                                        blnSearchAgain = true;
                                                        lngSearchPara = lngPreviousText;
                                                    }
                                                }
                                                else if (index2 == 1)
                                                {
                                                    // The candidate is already the previous unit's title
                                                    // before. In step 1 this unit shares it and is
                                                    // flagged, so it is dropped later unless it also
                                                    // finds a title after.
                                                    arrTitleOwner[arrTitleTracker[lngCurrentHeader, 1]] = arrTitleOwner[arrTitleTracker[lngCurrentHeader - 1, 1]];
                                                    arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                    arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                    arrTrackingWholeTable[lngCurrentHeader] = true;
                                                }
                                                else if (arrTitleTracker[lngCurrentHeader, 1] == 0)
                                                {
                                                    // Step 2 shares the title in the same way, but only
                                                    // if step 1 left the unit without a title before.
                                                    arrTitleOwner[arrTitleTracker[lngCurrentHeader, 1]] = arrTitleOwner[arrTitleTracker[lngCurrentHeader - 1, 1]];
                                                    arrTitleTracker[lngCurrentHeader, 1] = lngPreviousText;
                                                    arrTitleOwner[lngPreviousText] = lngCurrentHeader;
                                                    arrTrackingWholeTable[lngCurrentHeader] = true;
                                                }
                                            }
                                        }
                                        else if (ArrExpected[lngPreviousText] >= (int)ParagraphType.TablePicture && ArrExpected[lngPreviousText] <= (int)ParagraphType.TablePictureAbove)
                                        {
                                            // A picture-type paragraph just above a table or
                                            // bordered block causes the unit to be discarded.
                                            if (lngHeaderType == 1 || lngHeaderType == 3)
                                            {
                                                arrHeaderDiscarded[lngCurrentHeader] = true;
                                            }
                                        }
                                        else if (ArrExpected[lngPreviousText] == (int)ParagraphType.TableNote && GlobalVars.Phrases.strWordsForKey.IndexOf(ReturnPhraseWithSpaces(arrWords[lngPreviousText])) != -1)
                                        {
                                            // A table note just above that starts with a key word
                                            // also flags the unit, so the unit too needs a title
                                            // after to survive.
                                            arrTrackingWholeTable[lngCurrentHeader] = true;
                                        }
                                    }
                                }
                            }
                        }
                        // At the unit's last paragraph, which for a picture marker is also its
                        // first, looks for a title after it.
                        if (arrHeaderTracker[lngCurrentHeader, 2] == index)
                        {
                            // Tries offsets -1 to 3 from the end. Offset -1 is used only when the
                            // end is blank and the unit spans more than one paragraph. Offset 2 is
                            // used only when the paragraph after the end is blank or a list
                            // paragraph; otherwise the search stops there. Offset 3 is used only
                            // when the paragraph two after the end is blank or the one after is a
                            // list paragraph, and the one two after is not a below-title. Offsets
                            // at or before the unit start never count.
                            for (int index2 = -1; index2 <= 3; index2++)
                            {
                                blnCheckPara = true;
                                if (index2 == 2)
                                {
                                    blnCheckPara = false;
                                    if (!ParagraphTypes.IsBlank(ArrExpected[index + 1]) && ArrExpected[index + 1] != (int)ParagraphType.ListPara)
                                    {
                                        break; // for index2
                                    }
                                    blnCheckPara = true;
                                }
                                else if (index2 == -1)
                                {
                                    blnCheckPara = false;
                                    if (ParagraphTypes.IsBlank(ArrExpected[index]) && index > arrHeaderTracker[lngCurrentHeader, 1])
                                    {
                                        blnCheckPara = true;
                                    }
                                }
                                else if (index2 == 3)
                                {
                                    blnCheckPara = false;
                                    if (ParagraphTypes.IsBlank(ArrExpected[index + 2]) || ArrExpected[index + 1] == (int)ParagraphType.ListPara)
                                    {
                                        if (ArrExpected[index + 2] != (int)ParagraphType.TableTitleBelow)
                                        {
                                            blnCheckPara = true;
                                        }
                                    }
                                }
                                if (index + index2 <= arrHeaderTracker[lngCurrentHeader, 1])
                                {
                                    blnCheckPara = false;
                                }
                                // The first title found this way becomes the title after.
                                if (blnCheckPara && ArrExpected[index + index2] == (int)ParagraphType.TableTitleAbove)
                                {
                                    arrTitleTracker[lngCurrentHeader, 2] = index + index2;
                                    arrTitleOwner[index + index2] = lngCurrentHeader;
                                    break; // for index2
                                }
                            } // next
                            // Fallback: scans forward for the next text paragraph, skipping
                            // blanks, paragraphs with no first word, list paragraphs and, for
                            // picture markers, the marker itself. Bordered paragraphs and table
                            // cells are skipped only at the end itself, and cells marked 4 are
                            // skipped anywhere; meeting any other bordered paragraph or cell stops
                            // the scan with no result. Reaching lngMax uses lngMax.
                            if (arrTitleTracker[lngCurrentHeader, 2] == 0)
                            {
                                lngNextParaText = 0;
                                for (int index2 = 0; index2 <= lngMax - index; index2++)
                                {
                                    if (index + index2 < lngMax)
                                    {
                                        if (arrLngInABorder[index + index2] > 0)
                                        {
                                            if (index2 <= 0)
                                            {
                                                continue; // for index2
                                            }
                                            break; // for index2
                                        }
                                        if (arrPlaceInTableTrial[index + index2] > 0)
                                        {
                                            if (arrPlaceInTableTrial[index + index2] == 4 || index2 <= 0)
                                            {
                                                continue; // for index2
                                            }
                                            break; // for index2
                                        }
                                        if (ParagraphTypes.IsBlank(ArrExpected[index + index2]) || string.IsNullOrEmpty(arrWords[index + index2]) || ArrExpected[index + index2] == (int)ParagraphType.ListPara || (index2 == 0 && lngHeaderType == 2))
                                        {
                                            continue; // for index2
                                        }
                                        lngNextParaText = index + index2;
                                        break; // for index2
                                    }
                                    lngNextParaText = lngMax;
                                    break; // for index2
                                }
                                // The paragraph found becomes the title after when it is a title,
                                // no page break lies between, and it is not already the unit's
                                // title before.
                                if (lngNextParaText > 0 && ArrExpected[lngNextParaText] == (int)ParagraphType.TableTitleAbove && !GatherMethods.PageBreaksBetweenTwoParas(arrPageNumber, index, lngNextParaText) && arrTitleTracker[lngCurrentHeader, 1] != lngNextParaText)
                                {
                                    arrTitleTracker[lngCurrentHeader, 2] = lngNextParaText;
                                    arrTitleOwner[lngNextParaText] = lngCurrentHeader;
                                }
                            }
                        }
                    }

                    // titles already commented as belonging to other tables
                    arrCommentedTitle = new bool[lngMax + 1];
                    // Flags claimed titles that start with a listed title word. Such titles weigh
                    // 10 in the scores below; other titles weigh 1.
                    for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                    {
                        if (arrTitleOwner[index] > 0 && !string.IsNullOrEmpty(arrWords[index]) && strComment.IndexOf(ReturnPhraseWithSpaces(arrWords[index])) > -1)
                        {
                            arrCommentedTitle[index] = true;
                        }
                    }

                    // Drops a title after that does not lie below the title before. For example,
                    // when both searches found paragraph 40, column 2 goes back to 0.
                    for (int index = 1; index <= lngLastHeader; index++)
                    {
                        if (arrTitleTracker[index, 2] != 0 && arrTitleTracker[index, 2] <= arrTitleTracker[index, 1])
                        {
                            arrTitleTracker[index, 2] = 0;
                        }
                    }
                    arrChosenTitle = new int[lngLastHeader + 1];
                    arrTitleScores = new int[3];
                    // Removes discarded units, and units that share a title with the unit ahead
                    // but found no title after, by zeroing their kind and range. Kind 0 keeps them
                    // out of the final title choice, while their entries in arrTitleTracker stay
                    // as they are.
                    for (int index = 1; index <= lngLastHeader; index++)
                    {
                        if (arrHeaderDiscarded[index])
                        {
                            arrHeaderTypeTracker[index] = 0;
                            arrHeaderTracker[index, 1] = 0;
                            arrHeaderTracker[index, 2] = 0;
                        }
                        else if (arrTrackingWholeTable[index] && arrTitleTracker[index, 2] == 0)
                        {
                            arrHeaderTypeTracker[index] = 0;
                            arrHeaderTracker[index, 1] = 0;
                            arrHeaderTracker[index, 2] = 0;
                        }
                    }
                    // When two neighbouring units have the same title pair, the earlier one is
                    // dropped if they share any title, or if they have no titles and start on
                    // adjacent paragraphs.
                    for (int index = 2; index <= lngLastHeader; index++)
                    {
                        if (arrHeaderTypeTracker[index] != 0 && arrTitleTracker[index, 1] == arrTitleTracker[index - 1, 1] && arrTitleTracker[index, 2] == arrTitleTracker[index - 1, 2])
                        {
                            if (arrTitleTracker[index, 1] != 0 || arrTitleTracker[index - 1, 2] != 0)
                            {
                                arrTitleTracker[index - 1, 1] = 0;
                                arrTitleTracker[index - 1, 2] = 0;
                                arrHeaderDiscarded[index - 1] = true;
                            }
                            else if (arrHeaderTracker[index, 1] - arrHeaderTracker[index - 1, 1] == 1)
                            {
                                arrTitleTracker[index - 1, 1] = 0;
                                arrTitleTracker[index - 1, 2] = 0;
                                arrHeaderDiscarded[index - 1] = true;
                            }
                        }
                    }
                    UpdateProgress(0, lngMax, 20);
                    // Consecutive picture markers that are close together may be parts of one
                    // picture. They count as together when their starts are under 3 apart, or
                    // under 6 apart with only blanks from one start to the other.
                    for (int index = 2; index <= lngLastHeader; index++)
                    {
                        UpdateProgress();
                        if (arrHeaderTypeTracker[index] == 2 && arrHeaderTypeTracker[index - 1] == 2)
                        {
                            //picture marker lines close together - check if they belong to the same table
                            blnTogetherTable = false;
                            if (arrHeaderTracker[index, 1] - arrHeaderTracker[index - 1, 1] < 3)
                            {
                                blnTogetherTable = true;
                            }
                            else if (arrHeaderTracker[index, 1] - arrHeaderTracker[index - 1, 1] < 6)
                            {
                                for (int index2 = arrHeaderTracker[index - 1, 1]; index2 <= arrHeaderTracker[index, 1]; index2++)
                                {
                                    if (ParagraphTypes.IsNotBlank(ArrExpected[index2]))
                                    {
                                        break; // for index2
                                    }
                                    if (index2 == arrHeaderTracker[index, 1])
                                    {
                                        blnTogetherTable = true;
                                    }
                                }
                            }
                            if (blnTogetherTable)
                            {
                                // If the later marker has no titles, the earlier marker is dropped
                                // when only blanks and titles lie between them, or when both
                                // starts are the same paragraph.
                                if (arrTitleTracker[index, 1] == 0 && arrTitleTracker[index, 2] == 0)
                                {
                                    if (arrHeaderTracker[index, 1] != arrHeaderTracker[index - 1, 1])
                                    {
                                        blnTogetherTable = true;
                                        for (int index2 = arrHeaderTracker[index - 1, 1] + 1; index2 <= arrHeaderTracker[index, 1] - 1; index2++)
                                        {
                                            if (ParagraphTypes.IsNotBlank(ArrExpected[index2]) && ArrExpected[index2] != (int)ParagraphType.TableTitleAbove)
                                            {
                                                blnTogetherTable = false;
                                                break; // for index2
                                            }
                                        }
                                        if (blnTogetherTable)
                                        {
                                            arrHeaderDiscarded[index - 1] = true;
                                        }
                                    }
                                    else
                                    {
                                        arrHeaderDiscarded[index - 1] = true;
                                    }
                                }
                                // If the later marker survives and the earlier one has no titles,
                                // the earlier one is dropped unless a below-title lies between
                                // them. With starts only one apart the loop is empty and nothing
                                // is dropped.
                                if (!arrHeaderDiscarded[index] && arrTitleTracker[index - 1, 1] == 0 && arrTitleTracker[index - 1, 2] == 0)
                                {
                                    if (arrHeaderTracker[index, 1] != arrHeaderTracker[index - 1, 1])
                                    {
                                        for (int index2 = arrHeaderTracker[index - 1, 1] + 1; index2 <= arrHeaderTracker[index, 1] - 1; index2++)
                                        {
                                            if (ArrExpected[index2] == (int)ParagraphType.TableTitleBelow)
                                            {
                                                break; // for index2
                                            }
                                            if (arrHeaderTracker[index, 1] - 1 == index2)
                                            {
                                                arrHeaderDiscarded[index - 1] = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        arrHeaderDiscarded[index - 1] = true;
                                    }
                                }
                            }
                        }
                    }

                    // Applies the discards from the two loops above.
                    for (int index = 1; index <= lngLastHeader; index++)
                    {
                        if (arrHeaderDiscarded[index])
                        {
                            arrHeaderTypeTracker[index] = 0;
                            arrHeaderTracker[index, 1] = 0;
                            arrHeaderTracker[index, 2] = 0;
                        }
                    }

                    // score titles that only one table can own
                    lngOtherSide = 0;
                    // Scores titles claimed by exactly one side of one unit. A second reference
                    // breaks out before the last iteration, where the scoring test sits, so shared
                    // titles are left to the pairing rules.
                    for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                    {
                        if (arrTitleOwner[index] > 0)
                        {
                            lngFoundHeader = 0;
                            lngTitleSide = 0;
                            for (int index2 = 1; index2 <= lngLastHeader; index2++)
                            {
                                if (arrTitleTracker[index2, 1] == index)
                                {
                                    if (lngFoundHeader != 0)
                                    {
                                        break; // for index2
                                    }
                                    lngFoundHeader = index2;
                                    lngTitleSide = 1;
                                    lngOtherSide = 2;
                                }
                                if (arrTitleTracker[index2, 2] == index)
                                {
                                    if (lngFoundHeader != 0)
                                    {
                                        break; // for index2
                                    }
                                    lngFoundHeader = index2;
                                    lngTitleSide = 2;
                                    lngOtherSide = 1;
                                }
                                if (index2 == lngLastHeader && lngFoundHeader > 0)
                                {
                                    // The unit takes this title when its other side is empty, or
                                    // when this title starts with a listed title word and the
                                    // other does not. The side gains 10 for a listed-word title
                                    // and 1 otherwise. Example: unit 2 with title before 20
                                    // (listed word) and title after 25 (not listed) chooses 20 and
                                    // adds 10 to arrTitleScores[1]; at 25 the test fails.
                                    if (arrTitleTracker[lngFoundHeader, lngOtherSide] == 0 || (arrCommentedTitle[index] && !arrCommentedTitle[arrTitleTracker[lngFoundHeader, lngOtherSide]]))
                                    {
                                        arrChosenTitle[lngFoundHeader] = index;
                                        if (arrCommentedTitle[index])
                                        {
                                            arrTitleScores[lngTitleSide] = arrTitleScores[lngTitleSide] + 10;
                                        }
                                        else
                                        {
                                            arrTitleScores[lngTitleSide] = arrTitleScores[lngTitleSide] + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // blnNoScores is taken before the pairing loop adds points. Ties go to above.
                    lngFirstHeaderRowSignal = 0;
                    lngSecondHeaderRowSignal = 0;
                    blnNoScores = arrTitleScores[1] + arrTitleScores[2] == 0;
                    if (arrTitleScores[1] >= arrTitleScores[2])
                    {
                        lngFirstHeaderRowSignal = 1;
                        lngSecondHeaderRowSignal = 2;
                    }
                    else
                    {
                        lngFirstHeaderRowSignal = 2;
                        lngSecondHeaderRowSignal = 1;
                    }
                    UpdateProgress(0, lngMax, 20);
                    // either both should be counted because there is no line between or make sure they are a match
                    for (int index = 1; index <= lngLastHeader - 1; index++)
                    {
                        UpdateProgress();
                        // For a unit with no chosen title, finds the next unit that has any title,
                        // skipping untitled ones and going no further than the last unit.
                        if (arrChosenTitle[index] == 0)
                        {
                            lngRealFirstRow = index + 1;
                            for (int index2 = lngRealFirstRow; index2 <= lngLastHeader - 2; index2++)
                            {
                                if (arrTitleTracker[index2, 1] != 0 || arrTitleTracker[index2, 2] != 0)
                                {
                                    break; // for index2
                                }
                                lngRealFirstRow++;
                            }
                            // Both units are still open and a single title sits between them, as
                            // this unit's title after and the next unit's title before.
                            if (arrChosenTitle[lngRealFirstRow] == 0 && arrTitleTracker[index, 2] == arrTitleTracker[lngRealFirstRow, 1] && arrTitleTracker[lngRealFirstRow, 1] != 0)
                            {
                                // When this unit has no title before, both units take their titles
                                // after, provided the next unit has one and both titles carry the
                                // same listed-word flag. The below score gains 10 if the title is
                                // flagged, otherwise 1.
                                if (arrTitleTracker[index, 1] == 0)
                                {
                                    if (arrTitleTracker[lngRealFirstRow, 2] > 0 && arrCommentedTitle[arrTitleTracker[index, 2]] == arrCommentedTitle[arrTitleTracker[lngRealFirstRow, 2]])
                                    {
                                        arrChosenTitle[index] = arrTitleTracker[index, 2];
                                        arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 2];
                                        if (arrCommentedTitle[arrTitleTracker[index, 2]])
                                        {
                                            arrTitleScores[2] += 10;
                                        }
                                        else
                                        {
                                            arrTitleScores[2]++;
                                        }
                                    }
                                }
                                else if (arrTitleTracker[lngRealFirstRow, 2] == 0 && arrTitleTracker[index, 1] > 0 && arrCommentedTitle[arrTitleTracker[index, 1]] == arrCommentedTitle[arrTitleTracker[lngRealFirstRow, 1]])
                                {
                                    // Otherwise, when the next unit has no title after and this
                                    // unit's title before has the same flag as the shared title,
                                    // both units take their titles before and the above score
                                    // grows. Example: unit 3 with 30 and 50 and unit 4 with 50 and
                                    // 0 give unit 3 paragraph 30 and unit 4 paragraph 50.
                                    arrChosenTitle[index] = arrTitleTracker[index, 1];
                                    arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 1];
                                    if (arrCommentedTitle[arrTitleTracker[index, 1]])
                                    {
                                        arrTitleScores[1] = arrTitleScores[1] + 10;
                                    }
                                    else
                                    {
                                        arrTitleScores[1]++;
                                    }
                                    // The unit before may then take its own title before, when its
                                    // title after is this unit's title before and its title before
                                    // is not the title after of the unit two back.
                                    if (index > 2 && arrChosenTitle[index - 1] == 0 && arrTitleTracker[index - 1, 2] == arrTitleTracker[index, 1] && arrTitleTracker[index - 1, 1] != 0 && arrTitleTracker[index - 1, 1] != arrTitleTracker[index - 2, 2])
                                    {
                                        arrChosenTitle[index - 1] = arrTitleTracker[index - 1, 1];
                                    }
                                }
                            }
                        }
                    }
                    lngTableHeaderScore1 = 0;
                    lngTableHeaderScore2 = 0;
                    // The side order is recomputed from the scores the pairing added only if no
                    // unique title scored earlier; otherwise the first order stands.
                    if (blnNoScores)
                    {
                        if (arrTitleScores[1] >= arrTitleScores[2])
                        {
                            lngFirstHeaderRowSignal = 1;
                            lngSecondHeaderRowSignal = 2;
                        }
                        else
                        {
                            lngFirstHeaderRowSignal = 2;
                            lngSecondHeaderRowSignal = 1;
                        }
                    }
                    // A second pairing pass for units still open, this time deciding who gets
                    // every shared title.
                    for (int index = 1; index <= lngLastHeader - 1; index++)
                    {
                        if (arrChosenTitle[index] == 0)
                        {
                            lngRealFirstRow = index + 1;
                            for (int index2 = lngRealFirstRow; index2 <= lngLastHeader - 2; index2++)
                            {
                                if (arrTitleTracker[index2, 1] != 0 || arrTitleTracker[index2, 2] != 0)
                                {
                                    break; // for index2
                                }
                                lngRealFirstRow++;
                            }
                            if (arrChosenTitle[lngRealFirstRow] == 0 && arrTitleTracker[index, 2] == arrTitleTracker[lngRealFirstRow, 1])
                            {
                                // A shared title that starts with a listed title word goes the way
                                // of the majority. Above gives it to the next unit as its title
                                // before; below gives it to this unit as its title after. The
                                // other unit takes its remaining side if it has one.
                                if (arrCommentedTitle[arrTitleTracker[index, 2]])
                                {
                                    if (lngFirstHeaderRowSignal == 1)
                                    {
                                        arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 1];
                                        if (arrTitleTracker[index, 1] != 0)
                                        {
                                            arrChosenTitle[index] = arrTitleTracker[index, 1];
                                        }
                                    }
                                    else
                                    {
                                        arrChosenTitle[index] = arrTitleTracker[index, 2];
                                        if (arrTitleTracker[lngRealFirstRow, 2] != 0)
                                        {
                                            arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 2];
                                        }
                                    }
                                }
                                else
                                {
                                    // the closer table gets the title
                                    lngTableHeaderScore1 = arrTitleTracker[index, 2] - arrHeaderTracker[index, 2];
                                    // Otherwise the nearer unit wins, and tables get a
                                    // one-paragraph advantage. Example: a table ending at 40, a
                                    // title at 42 and the next unit at 45 give 1 against 3, so the
                                    // table takes 42; with the title at 44 it is 3 against 1 and
                                    // the next unit takes it.
                                    lngTableHeaderScore2 = arrHeaderTracker[lngRealFirstRow, 1] - arrTitleTracker[lngRealFirstRow, 1];
                                    if (arrHeaderTypeTracker[index] == 1)
                                    {
                                        lngTableHeaderScore1--;
                                    }
                                    // The unit that loses keeps its other side if it has one; if
                                    // it has none, its link to the shared title is cleared.
                                    if (lngTableHeaderScore1 > lngTableHeaderScore2)
                                    {
                                        arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 1];
                                        if (arrTitleTracker[index, 1] != 0)
                                        {
                                            arrChosenTitle[index] = arrTitleTracker[index, 1];
                                        }
                                        else
                                        {
                                            arrTitleTracker[index, 2] = 0;
                                        }
                                    }
                                    else
                                    {
                                        arrChosenTitle[index] = arrTitleTracker[index, 2];
                                        if (arrTitleTracker[lngRealFirstRow, 2] != 0)
                                        {
                                            arrChosenTitle[lngRealFirstRow] = arrTitleTracker[lngRealFirstRow, 2];
                                        }
                                        else
                                        {
                                            arrTitleTracker[lngRealFirstRow, 1] = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Any unit still open with titles on both sides takes this title if it lies on
                    // the majority side, and otherwise takes its other title. Titles referenced
                    // more than once are again skipped.
                    for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                    {
                        if (arrTitleOwner[index] > 0)
                        {
                            lngFoundHeader = 0;
                            lngTitleSide = 0;
                            for (int index2 = 1; index2 <= lngLastHeader; index2++)
                            {
                                if (arrTitleTracker[index2, 1] == index)
                                {
                                    if (lngFoundHeader != 0)
                                    {
                                        break; // for index2
                                    }
                                    lngFoundHeader = index2;
                                    lngTitleSide = 1;
                                    lngOtherSide = 2;
                                }
                                if (arrTitleTracker[index2, 2] == index)
                                {
                                    if (lngFoundHeader != 0)
                                    {
                                        break; // for index2
                                    }
                                    lngFoundHeader = index2;
                                    lngTitleSide = 2;
                                    lngOtherSide = 1;
                                }
                                if (index2 == lngLastHeader && lngFoundHeader > 0 && arrChosenTitle[lngFoundHeader] == 0 && arrTitleTracker[lngFoundHeader, lngOtherSide] != 0)
                                {
                                    if (lngTitleSide == lngFirstHeaderRowSignal)
                                    {
                                        arrChosenTitle[lngFoundHeader] = index;
                                    }
                                    else
                                    {
                                        arrChosenTitle[lngFoundHeader] = arrTitleTracker[lngFoundHeader, lngOtherSide];
                                    }
                                }
                            }
                        }
                    }
                    // now have an overall list of 'preferred table titles'
                    arrHeaderForPara = new int[lngMax + 1];
                    arrHeaderMissing = new bool[lngMax + 1];
                    // Each surviving unit gets one title paragraph: the chosen title, else the one
                    // on its majority side, else the one on the other side. In the missing check,
                    // a unit with none uses its own first paragraph, marked missing.
                    for (int index = 1; index <= lngLastHeader; index++)
                    {
                        if (arrHeaderTypeTracker[index] != 0)
                        {
                            lngHeaderPara = 0;
                            if (arrChosenTitle[index] > 0)
                            {
                                lngHeaderPara = arrChosenTitle[index];
                            }
                            else if (arrTitleTracker[index, lngFirstHeaderRowSignal] > 0)
                            {
                                lngHeaderPara = arrTitleTracker[index, lngFirstHeaderRowSignal];
                            }
                            else if (arrTitleTracker[index, lngSecondHeaderRowSignal] > 0)
                            {
                                lngHeaderPara = arrTitleTracker[index, lngSecondHeaderRowSignal];
                            }
                            else if (!blnHeaders)
                            {
                                lngHeaderPara = arrHeaderTracker[index, 1];
                                arrHeaderMissing[lngHeaderPara] = true;
                            }
                            // Marks the paragraph as a chosen title and maps it back to its unit.
                            // If two units choose the same paragraph, the later unit keeps the
                            // mapping. arrTableHeaderTracker records only real titles.
                            if (!blnHeaders)
                            {
                                arrHeaderChosen[lngHeaderPara] = true;
                                arrHeaderForPara[lngHeaderPara] = index;
                                if (!arrHeaderMissing[lngHeaderPara])
                                {
                                    arrTableHeaderTracker[index, 1] = lngHeaderPara;
                                }
                            }
                            else if (lngHeaderPara != 0)
                            {
                                // In the consistency check, units with no title are left out.
                                arrHeaderChosen[lngHeaderPara] = true;
                                arrHeaderForPara[lngHeaderPara] = index;
                                arrTableHeaderTracker[index, 1] = lngHeaderPara;
                            }
                        }
                    }
                    lngHeaderPosition = 0;
                    blnIncludeHeader = false;
                    strSignOffs = GlobalVars.Phrases.strSignOffs;
                    // Positions and texts are worked out only when bookmarks are needed. Otherwise
                    // all preferences stay 0, the filters below change nothing, and every text
                    // stays null.
                    if (blnNeedBookmarks)
                    {
                        // Working copies of the figure and table word lists; the loop below may
                        // alter them.
                        strSamf = GlobalVars.Phrases.strWordsForFigure;
                        strStmf = GlobalVars.Phrases.strWordsForTable;
                        strPositionWord = string.Empty;
                        strAboveWord = string.Empty;
                        strBelowWord = string.Empty;
                        blnAboveConsistent = true;
                        blnBelowConsistent = true;
                        blnPositionConsistent = true;
                        lngBelowMissingState = 0;
                        lngAboveMissingState = 0;
                        // For each chosen title of a table with more than 2 row or column steps
                        // that starts with a table word, removes line breaks from strSamf and
                        // appends another copy of the table word list to strStmf.
                        for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                        {
                            if (arrHeaderChosen[index])
                            {
                                lngCurrentHeader = arrHeaderForPara[index];
                                lngHeaderType = arrHeaderTypeTracker[lngCurrentHeader];
                                if (lngHeaderType == 1 && arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] > 2 && !string.IsNullOrEmpty(arrWords[index]) && GlobalVars.Phrases.strWordsForTable.IndexOf(ReturnPhraseWithSpaces(arrWords[index])) > -1)
                                {
                                    strSamf = strSamf.Replace(Environment.NewLine, string.Empty);
                                    strStmf += GlobalVars.Phrases.strWordsForTable;
                                }
                            }
                        }
                        // Two passes over titles whose word needs checking: titles of non-table
                        // units, of tables with at most 2 steps, or of 3-step tables flagged by a
                        // 30 entry. A title qualifies when its first word passes
                        // CheckTitleIsReallyATable against strStmf, or, in the missing check, when
                        // it has no first word.
                        blnCheckWord = false;
                        for (int passes = 1; passes < 3; passes++)
                        {
                            // Pass 2 is skipped when above and below agree and either both are
                            // inconsistent, or both are consistent and the last title seen in pass
                            // 1 qualified. blnCheckWord still holds the value from that last
                            // title.
                            if (passes == 2 && blnAboveConsistent == blnBelowConsistent && (blnCheckWord || !(blnAboveConsistent & blnBelowConsistent)))
                            {
                                break; // for pass
                            }
                            for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                            {
                                if (arrHeaderChosen[index])
                                {
                                    lngCurrentHeader = arrHeaderForPara[index];
                                    lngHeaderType = arrHeaderTypeTracker[lngCurrentHeader];
                                    blnCheckWord = false;
                                    if (lngHeaderType != 1)
                                    {
                                        if (!string.IsNullOrEmpty(arrWords[index]))
                                        {
                                            if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strStmf))
                                            {
                                                blnCheckWord = true;
                                            }
                                        }
                                        else if (!blnHeaders)
                                        {
                                            blnCheckWord = true;
                                        }
                                    }
                                    else if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] <= 2)
                                    {
                                        if (!string.IsNullOrEmpty(arrWords[index]))
                                        {
                                            if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strStmf))
                                            {
                                                blnCheckWord = true;
                                            }
                                        }
                                        else if (!blnHeaders)
                                        {
                                            blnCheckWord = true;
                                        }
                                    }
                                    else if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] == 3 && arrHeaderByBorder[lngCurrentHeader])
                                    {
                                        if (!string.IsNullOrEmpty(arrWords[index]))
                                        {
                                            if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strStmf))
                                            {
                                                blnCheckWord = true;
                                            }
                                        }
                                        else if (!blnHeaders)
                                        {
                                            blnCheckWord = true;
                                        }
                                    }
                                    if (blnCheckWord)
                                    {
                                        if (passes == 1)
                                        {
                                            // Pass 1, consistency check: collects the first word
                                            // of below titles (picture markers and flagged units)
                                            // and of above titles. Any differing word marks its
                                            // side inconsistent.
                                            if (blnHeaders)
                                            {
                                                if (lngHeaderType == 2 || arrHeaderByBorder[lngCurrentHeader])
                                                {
                                                    if (string.IsNullOrEmpty(strBelowWord))
                                                    {
                                                        strBelowWord = arrWords[index];
                                                    }
                                                    else if (strBelowWord != arrWords[index])
                                                    {
                                                        blnBelowConsistent = false;
                                                    }
                                                }
                                                else if (string.IsNullOrEmpty(strAboveWord))
                                                {
                                                    strAboveWord = arrWords[index];
                                                }
                                                else if (strAboveWord != arrWords[index])
                                                {
                                                    blnAboveConsistent = false;
                                                }
                                            }
                                            else if (lngHeaderType == 2 || arrHeaderByBorder[lngCurrentHeader])
                                            {
                                                // Pass 1, missing check: state 0 means not yet seen,
                                                // 1 means the first title was missing and 2 means it
                                                // was found. A later title that disagrees marks the
                                                // side inconsistent; for example, missing then found
                                                // gives state 1 and then false.
                                                if (lngBelowMissingState == 0)
                                                {
                                                    if (arrHeaderMissing[index])
                                                    {
                                                        lngBelowMissingState = 1;
                                                    }
                                                    else
                                                    {
                                                        lngBelowMissingState = 2;
                                                    }
                                                }
                                                else if (arrHeaderMissing[index])
                                                {
                                                    if (lngBelowMissingState == 2)
                                                    {
                                                        blnBelowConsistent = false;
                                                    }
                                                }
                                                else if (lngBelowMissingState == 1)
                                                {
                                                    blnBelowConsistent = false;
                                                }
                                            }
                                            else if (lngAboveMissingState == 0)
                                            {
                                                if (arrHeaderMissing[index])
                                                {
                                                    lngAboveMissingState = 1;
                                                }
                                                else
                                                {
                                                    lngAboveMissingState = 2;
                                                }
                                            }
                                            else if (arrHeaderMissing[index])
                                            {
                                                if (lngAboveMissingState == 2)
                                                {
                                                    blnAboveConsistent = false;
                                                }
                                            }
                                            else if (lngAboveMissingState == 1)
                                            {
                                                blnAboveConsistent = false;
                                            }
                                        }
                                        else if (lngHeaderType == 2 || arrHeaderByBorder[lngCurrentHeader])
                                        {
                                            // Pass 2 unchooses qualifying titles on a side that
                                            // stayed consistent, so those titles give no
                                            // preference.
                                            if (blnBelowConsistent)
                                            {
                                                arrHeaderChosen[index] = false;
                                            }
                                        }
                                        else if (blnAboveConsistent)
                                        {
                                            arrHeaderChosen[index] = false;
                                        }
                                    }
                                }
                            } // next
                        }
                        // Consistency check only: a second word test by position, again in two
                        // passes.
                        if (blnHeaders)
                        {
                            strPositionWord = string.Empty;
                            strBelowWord = string.Empty;
                            blnBelowWordsMatch = true;
                            blnAboveWordsMatch = true;
                            for (int passes = 1; passes <= 2; passes++)
                            {
                                if (passes == 2)
                                {
                                    if (blnPositionConsistent)
                                    {
                                        if (blnBelowConsistent)
                                        {
                                            break; // for pass
                                        }
                                    }
                                }
                                for (int index = lngTitleFirstWord; index <= lngMax - 2; index++)
                                {
                                    if (arrHeaderChosen[index])
                                    {
                                        lngCurrentHeader = arrHeaderForPara[index];
                                        lngHeaderType = arrHeaderTypeTracker[lngCurrentHeader];
                                        // Default position by kind: tables above (1), picture
                                        // markers and bordered blocks below (2).
                                        if (lngHeaderType == 1)
                                        {
                                            lngHeaderPosition = 1;
                                        }
                                        else if (lngHeaderType == 2)
                                        {
                                            lngHeaderPosition = 2;
                                        }
                                        else if (lngHeaderType == 3)
                                        {
                                            lngHeaderPosition = 2;
                                        }
                                        blnCheckWord = false;
                                        if (!string.IsNullOrEmpty(arrWords[index]))
                                        {
                                            blnCheckWord = true;
                                            // A table title with a figure word stays above only
                                            // for tables with more than 3 steps, or with exactly 3
                                            // and no 30 entry; otherwise it is below, and so is a
                                            // table title without a figure word. Other titles are
                                            // below when their first word is a table word and
                                            // above otherwise.
                                            if (lngHeaderPosition == 1)
                                            {
                                                if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strSamf))
                                                {
                                                    if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] > 3)
                                                    {
                                                        lngHeaderPosition = 1;
                                                    }
                                                    else if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] == 3)
                                                    {
                                                        if (arrHeaderByBorder[lngCurrentHeader])
                                                        {
                                                            lngHeaderPosition = 2;
                                                        }
                                                        else
                                                        {
                                                            lngHeaderPosition = 1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lngHeaderPosition = 2;
                                                    }
                                                }
                                                else
                                                {
                                                    lngHeaderPosition = 2;
                                                }
                                            }
                                            else if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strStmf))
                                            {
                                                lngHeaderPosition = 2;
                                            }
                                            else
                                            {
                                                lngHeaderPosition = 1;
                                            }
                                        }
                                        if (blnCheckWord)
                                        {
                                            if (passes == 1)
                                            {
                                                // Pass 1, below. The first word is stored. A
                                                // different word not in the key words list sets
                                                // blnBelowWordsMatch false and blnBelowConsistent
                                                // true, and the pass goes on only while above words
                                                // still match. A different key word, while below
                                                // words still match, is stored in strPositionWord
                                                // and sets blnBelowConsistent false.
                                                if (lngHeaderPosition == 2)
                                                {
                                                    if (string.IsNullOrEmpty(strBelowWord))
                                                    {
                                                        strBelowWord = arrWords[index];
                                                    }
                                                    else if (strBelowWord != arrWords[index])
                                                    {
                                                        if (GlobalVars.Phrases.strWordsForKey.IndexOf(arrWords[index]) == -1)
                                                        {
                                                            blnBelowWordsMatch = false;
                                                            blnBelowConsistent = true;
                                                            if (blnAboveWordsMatch)
                                                            {
                                                                continue; // for index
                                                            }
                                                            break; // for index
                                                        }
                                                        if (blnBelowWordsMatch)
                                                        {
                                                            strPositionWord = arrWords[index];
                                                            blnBelowConsistent = false;
                                                        }
                                                    }
                                                }
                                                else if (string.IsNullOrEmpty(strPositionWord))
                                                {
                                                    // Above titles follow the same rule, using
                                                    // strPositionWord and blnPositionConsistent.
                                                    strPositionWord = arrWords[index];
                                                }
                                                else if (strPositionWord != arrWords[index])
                                                {
                                                    if (GlobalVars.Phrases.strWordsForKey.IndexOf(arrWords[index]) == -1)
                                                    {
                                                        blnAboveWordsMatch = false;
                                                        blnPositionConsistent = true;
                                                        if (blnBelowWordsMatch)
                                                        {
                                                            continue; // for index
                                                        }
                                                        break; // for index
                                                    }
                                                    if (blnAboveWordsMatch)
                                                    {
                                                        strPositionWord = arrWords[index];
                                                        blnPositionConsistent = false;
                                                    }
                                                }
                                            }
                                            else if (lngHeaderPosition == 2)
                                            {
                                                // Pass 2 runs unless both flags are true, and it
                                                // unchooses titles whose side flag ended false.
                                                if (!blnBelowConsistent)
                                                {
                                                    arrHeaderChosen[index] = false;
                                                }
                                            }
                                            else if (!blnPositionConsistent)
                                            {
                                                arrHeaderChosen[index] = false;
                                            }
                                        }
                                    }
                                }
                            } // next
                        }
                        // Builds the outputs for every title that is still chosen.
                        for (int index = 1; index <= lngMax; index++)
                        {
                            if (arrHeaderChosen[index])
                            {
                                lngCurrentHeader = arrHeaderForPara[index];
                                lngHeaderType = arrHeaderTypeTracker[lngCurrentHeader];
                                blnIncludeHeader = true;
                                // A picture marker text longer than 5 characters is left out when
                                // its whole cleaned text is in the sign-offs list.
                                if (lngHeaderType == 2 && arrDocumentText[index].Length > 5)
                                {
                                    // sign-offs are not titles
                                    strCleanText = TextAdjuster.CleanUpParaText(arrDocumentText[index]);
                                    if (!string.IsNullOrEmpty(strCleanText) && strSignOffs.IndexOf(ReturnPhraseWithSpaces(strCleanText)) > -1)
                                    {
                                        blnIncludeHeader = false;
                                    }
                                }
                                if (blnIncludeHeader)
                                {
                                    if (lngHeaderType == 1)
                                    {
                                        lngHeaderPosition = 1;
                                    }
                                    else if (lngHeaderType == 2)
                                    {
                                        lngHeaderPosition = 2;
                                    }
                                    else if (lngHeaderType == 3)
                                    {
                                        lngHeaderPosition = 2;
                                    }
                                    strHeaderText = arrDocumentText[index];
                                    // Removes up to two trailing characters below 32, such as
                                    // paragraph marks, so a title followed by two of them loses
                                    // both. Texts of 2 characters or fewer are kept as they are.
                                    if (arrDocumentText[index].Length > 2)
                                    {
                                        // strip trailing control characters
                                        for (int index2 = 0; index2 < 2; index2++)
                                        {
                                            if (CharExtensions.IsBelow32(Convert.ToChar(strHeaderText.Substring(strHeaderText.Length - 1, 1))))
                                            {
                                                strHeaderText = strHeaderText.Substring(0, strHeaderText.Length - 1);
                                            }
                                        }
                                    }
                                    // A leading form feed (character 12) is dropped when something
                                    // follows it.
                                    if (strHeaderText.Length > 1 && Convert.ToInt32(Convert.ToChar(strHeaderText.Substring(0, 1))) == 12)
                                    {
                                        strHeaderText = strHeaderText.Substring(1, strHeaderText.Length - 1);
                                    }
                                    arrHeaderText[index, 0] = strHeaderText;
                                    // Uses the same position rules as the word test above. A table
                                    // title with no first word is judged by its step count alone,
                                    // and other units with no first word stay below.
                                    if (!string.IsNullOrEmpty(arrWords[index]))
                                    {
                                        if (lngHeaderPosition == 1)
                                        {
                                            if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strSamf))
                                            {
                                                if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] > 3)
                                                {
                                                    lngHeaderPosition = 1;
                                                }
                                                else if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] == 3)
                                                {
                                                    if (arrHeaderByBorder[lngCurrentHeader])
                                                    {
                                                        lngHeaderPosition = 2;
                                                    }
                                                    else
                                                    {
                                                        lngHeaderPosition = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    lngHeaderPosition = 2;
                                                }
                                            }
                                            else
                                            {
                                                lngHeaderPosition = 2;
                                            }
                                        }
                                        else if (TextAdjuster.CheckTitleIsReallyATable(arrWords[index], strStmf))
                                        {
                                            lngHeaderPosition = 2;
                                        }
                                        else
                                        {
                                            lngHeaderPosition = 1;
                                        }
                                    }
                                    else if (lngHeaderPosition == 1)
                                    {
                                        if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] > 3)
                                        {
                                            lngHeaderPosition = 1;
                                        }
                                        else if (arrTableRows[arrTables[arrHeaderTracker[lngCurrentHeader, 1]]] == 3)
                                        {
                                            if (arrHeaderByBorder[lngCurrentHeader])
                                            {
                                                lngHeaderPosition = 2;
                                            }
                                            else
                                            {
                                                lngHeaderPosition = 1;
                                            }
                                        }
                                        else
                                        {
                                            lngHeaderPosition = 2;
                                        }
                                    }
                                    // Column 0 holds the position. Column 1 is set to 1 for
                                    // missing titles, and only in the missing check.
                                    arrTableHeaderPreferences[index, 0] = lngHeaderPosition;
                                    if ((int)FunctionChooser == Configuration.CheckBuiltInId.TableTitlesMissing && arrHeaderMissing[index])
                                    {
                                        arrTableHeaderPreferences[index, 1] = 1;
                                    }
                                }
                            }
                        }
                    }
                    // a position used only once is not an inconsistency
                    for (int index = 1; index <= 2; index++)
                    {
                        // A position held by exactly one title is cleared. For example, five
                        // titles above and one below leave the below one at 0.
                        lngPositionCount = 0;
                        for (int index2 = 1; index2 <= lngMax; index2++)
                        {
                            if (arrTableHeaderPreferences[index2, 0] == index)
                            {
                                lngPositionCount++;
                            }
                        }
                        if (lngPositionCount == 1)
                        {
                            for (int index2 = 1; index2 <= lngMax; index2++)
                            {
                                if (arrTableHeaderPreferences[index2, 0] == index)
                                {
                                    arrTableHeaderPreferences[index2, 0] = 0;
                                }
                            }
                        }
                    }
                    // keep only positions with mixed results
                    for (int index = 1; index <= 2; index++)
                    {
                        // Keeps a position only when its results are mixed: in the missing check,
                        // both missing and found titles; otherwise, at least two different first
                        // words. The scan stops at the first difference, so TABLE, TABLE, TAB is
                        // kept.
                        lngMissingCount = 0;
                        lngFoundCount = 0;
                        strFirstWord = string.Empty;
                        for (int index2 = 1; index2 <= lngMax; index2++)
                        {
                            if ((int)FunctionChooser == Configuration.CheckBuiltInId.TableTitlesMissing)
                            {
                                if (arrTableHeaderPreferences[index2, 0] == index)
                                {
                                    if (arrTableHeaderPreferences[index2, 1] == 1)
                                    {
                                        lngMissingCount++;
                                    }
                                    else
                                    {
                                        lngFoundCount++;
                                    }
                                }
                            }
                            else if (arrTableHeaderPreferences[index2, 0] == index)
                            {
                                if (string.IsNullOrEmpty(strFirstWord))
                                {
                                    if (!string.IsNullOrEmpty(arrWords[index2]))
                                    {
                                        strFirstWord = arrWords[index2];
                                    }
                                }
                                else if (arrWords[index2] != strFirstWord)
                                {
                                    lngMissingCount++;
                                    lngFoundCount++;
                                    break; // for index2
                                }
                            }
                        }
                        // Positions without both kinds of result are cleared.
                        if (lngMissingCount == 0 || lngFoundCount == 0)
                        {
                            for (int index2 = 1; index2 <= lngMax; index2++)
                            {
                                if (arrTableHeaderPreferences[index2, 0] == index)
                                {
                                    arrTableHeaderPreferences[index2, 0] = 0;
                                }
                            }
                        }
                    }
                }
                // Hands the per-paragraph results back through the ref parameters.
                arrInt = arrTableHeaderPreferences;
                arrString = arrHeaderText;
            }
            catch (Exception ex)
            {
                _log.TraceLeave(ex, new[]
                {
                    nameof(ex)
                }, ex);
                throw;
            }

            _log.TraceLeave(string.Empty,
                arrString,
                arrInt);
            // Results travel only through the ref parameters and arrTableHeaderTracker; the return
            // value is always empty.
            return string.Empty;
        }

        // Run directly only to gather captions and references; TableTitlesConsistency and TableTitlesMissing give the texts shown.
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord) => string.Empty;
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord) => string.Empty;
        public override string GetResultSummaryString(Issue textResult) => string.Empty;

        /// <summary>
        /// Gets the fix to the text.
        /// </summary>
        /// <param name="spellingService"></param>
        /// <param name="locationType"></param>
        /// <param name="draftData"></param>
        /// <param name="textResult"></param>
        /// <param name="oldWord"></param>
        /// <param name="locationIndex"></param>
        /// <returns>string GetFixString</returns>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            // Logs the arguments, none of which affect the result.
            _log.TraceEnter(nameof(spellingService), spellingService,
                nameof(locationType), locationType,
                nameof(draftData), draftData,
                nameof(textResult), textResult,
                nameof(oldWord), oldWord,
                nameof(locationIndex), locationIndex);

            string getFixString;

            try
            {
                // This check supplies no replacement text; an empty string is returned whatever
                // the arguments.
                getFixString = string.Empty;
            }
            catch (Exception ex)
            {
                _log.TraceLeave(ex, new[]
                {
                    nameof(ex)
                }, ex);
                throw;
            }

            _log.TraceLeave(getFixString);
            return getFixString;
        }

        /// <summary>
        /// The phrase with a space either side, and a space in place of each '|' of a list, so
        /// that IndexOf finds whole words only: "Key|Series" gives " Key Series ".
        /// </summary>
        private static string ReturnPhraseWithSpaces(string phrase)
        {
            // Trim runs after the replacement, so leading or trailing bars vanish: "|Key|" gives "
            // Key ". A null phrase gives two spaces. The padding prevents partial matches: " TAB "
            // is not found in " TABLE FIGURE ".
            return " " + (phrase ?? string.Empty).Replace('|', ' ').Trim() + " ";
        }
    }
}
