/*
 * Finds caption numbers that break sequence among the header paragraphs and groups them for
 * reporting. GetInitialList reads the caption word and number at the start of each header
 * paragraph, splits the number into digit and letter segments, and turns each segment into an
 * integer. It then compares each header with the nearest earlier header that uses the same caption
 * word. Each pair found out of order gets a group number, and later same-word headers related to
 * the pair can join that group, while keyword-marked paragraphs between headers can cancel a flag
 * or end the search. Results leave through the two ref arrays, indexed by paragraph number, and
 * the returned string is always empty.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.AdjustArrays;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.Core.Services;
    using TorvoTor.Spelling;
    using TorvoTor.Utilities;
    using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
    using System;
    using System.Text;
    using System.Text.RegularExpressions;

    public class TableOrder : PerfectItTest
    {
        /// <summary>
        /// Binds the instance to the TableBoxFigureOrder check type through the base constructor;
        /// nothing else is set up here.
        /// </summary>
        public TableOrder() : base(Configuration.CheckTypes.TableBoxFigureOrder) { }

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableOrder));

        /// <summary>
        /// ArrExpected must hold two more entries than the paragraphs checked, and arrDocumentText
        /// and ArrExpected are read at indexes 1 to that count, so index 0 is ignored.
        /// arrTableHeaders is 1-based too: row 0 is never mapped, and column 1 of each row holds a
        /// paragraph number in that range. SortArray.Sort is called without reassigning
        /// arrTableHeaders, so any reordering it makes is seen by the caller. On return arrInt[p,
        /// 0] holds the group number of paragraph p, or 0, and arrString[p, 0] holds its text when
        /// it was grouped.
        /// </summary>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, int[] ArrExpected, string[] arrDocumentText, int[,] arrTableHeaders)
        {
            var str = string.Empty;

            var strCaptionWords = GlobalVars.TableWords.fnTableTitles;      //Table Titles.
            var strFullStop = ".";

            // Example: an ArrExpected of 12 entries gives 10 paragraphs, checked at indexes 1 to
            // 10.
            var intCountExpected = ArrExpected.Length - 2;      //The number of paragraphs that has been passed into the function - two zero items passed in arr.
            // Rows follow the rows of arrTableHeaders. Column 1 holds the caption word plus a
            // space, column 2 the caption number text, column 3 the segment count, and columns 4
            // to 13 leave room for at most ten number segments.
            var arrString1 = new string[arrTableHeaders.GetUpperBound(0) + 1, 14];                            //Array that holds header numbers and temporary adjusted header numbers.

            // These arrays are sized count + 1 so that paragraph numbers index them directly; a
            // header paragraph number above intCountExpected would fall outside them.
            var blnIsTableHeader = new bool[(intCountExpected) + 1];       //boolean that holds if a paragraph is a table header.
            var intIndex = new int[(intCountExpected) + 1];                //Holds the paragraph number corresponding to True in blnIsTableHeader.
            var blnHasKeyWd = new bool[(intCountExpected) + 1];            //Table header containing a key word.
            var strFirstWord = new string[(intCountExpected) + 1];         //Array holding first word of paragraph

            // It is searched for "|WORD|", so it is read as a pipe-delimited list of whole words;
            // the search is case-sensitive and is made with the upper-cased first word.
            var strKeyWord = GlobalVars.Phrases.strAnnexWords;               //Word used to identify Annex at start of table header.

            // Must come before the mapping loop, because intIndex stores each header's row
            // position and the later scans walk rows in this order, so both backward and forward
            // searches depend on it.
            SortArray.Sort(arrTableHeaders, 0, "asc"); //sort by index number

            // If two rows name the same paragraph, the later row wins in intIndex.
            for (var intC2 = 1; intC2 <= arrTableHeaders.GetUpperBound(0); intC2++)
            {
                blnIsTableHeader[arrTableHeaders[intC2, 1]] = true;
                intIndex[arrTableHeaders[intC2, 1]] = intC2;
            }

            UpdateProgress(0, intCountExpected, 50, 0);
            for (var intCounter = 1; intCounter <= intCountExpected; intCounter++)
            {
                UpdateProgress(1);
                // Empty paragraphs keep a null first word.
                if (!string.IsNullOrEmpty(arrDocumentText[intCounter]))
                {
                    //This fix is designed to fix the issue of heading numbers not following table or annex number, if table or annex follow up with references
                    var strTrimText = arrDocumentText[intCounter].CleanUpParaText(false);

                    if (!string.IsNullOrEmpty(strTrimText))
                    {
                        // Split() with no arguments splits on whitespace; the first word is
                        // upper-cased so the pipe-delimited lookups compare it in one form.
                        var arrText = strTrimText.Split();
                        strFirstWord[intCounter] = arrText.GetStrFirstWordFromSplit().ToUpper();
                    }
                }

                // Any paragraph, header or not, whose ArrExpected value is 100 or more and whose
                // first word is in the keyword list gets a mark; these marks later cancel or stop
                // out-of-order flags between headers.
                if (ArrExpected[intCounter] >= 100 && !string.IsNullOrEmpty(strFirstWord[intCounter]) && strKeyWord.IndexOf("|" + strFirstWord[intCounter] + "|") > -1)
                {
                    blnHasKeyWd[intCounter] = true;
                }

                // intIndex maps the paragraph back to its header row, so intValue is the row of
                // arrString1 filled below.
                if (blnIsTableHeader[intCounter])
                {
                    //this variable is being used to locate the intIndex assigned to arrTableHEaders item
                    var intValue = intIndex[intCounter];

                    // Header paragraphs are tested against the keyword list without the
                    // ArrExpected threshold.
                    if (strKeyWord.IndexOf("|" + strFirstWord[intCounter] + "|") > -1)
                    {
                        blnHasKeyWd[intCounter] = true;
                    }

                    if (arrTableHeaders[intValue, 1] > 0)
                    {
                        //This fix is designed to fix the issue of heading numbers not following table or annex number, if special character follow up with references.
                        var strText = arrDocumentText[intCounter].CleanUpParaText(false).Trim();

                        // Built from the caption word list, the RegularExpressionBuilder fragments
                        // and literal Table and Annex forms. The code reads only groups 1, 6 and 8
                        // by number, and groups are numbered by their opening parenthesis from the
                        // left, so adding a capturing group before group 8 changes which text
                        // those reads get.
                        var strPattern = @"(" + strCaptionWords + ")" + RegularExpressionBuilder.WhitespaceTabNonBreakingSpace + "*" +
                                         @"((Table[ ]{0,}[0-9]{0,}\.[A-Za-z0-9]{1,}\.[A-Za-z0-9]{1,})|(Table[ ]{0,}[0-9]{0,}\.[A-Za-z0-9]{1,})|(Table[ ]{1,}[\.]{0,1}[^A-Za-z0-9])|" +
                                         @"(" + strCaptionWords + ")" + RegularExpressionBuilder.WhitespaceTabNonBreakingSpace + "*" + "([0-9]{1,})" + RegularExpressionBuilder.PuntuationExceptFullStop + "[^0-9a-zA-Z]{1,}" +
                                         @"|(" + strCaptionWords + @"[ ]{0,}[0-9]{0,}\.[A-Za-z0-9]{1,}\.[A-Za-z0-9]{1,})|(Annex[ ]{0,}[0-9]{0,}\.[A-Za-z0-9]{1,})|(Annex[ ]{1,}[\.]{0,1}[^A-Za-z0-9])|" +
                                         @"(Annex[ ]*([\.]{0,1}[0-9]{1,}))" + RegularExpressionBuilder.PuntuationExceptFullStop + "[^0-9a-zA-Z]{1,})";

                        foreach (Match match in Regex.Matches(strText, strPattern, RegexOptions.IgnoreCase))
                        {
                            // Only a match starting at the first character of the cleaned, trimmed
                            // paragraph counts; since matches do not overlap, at most one match
                            // can start there.
                            if (match.Index == 0)
                            {
                                var strCaptionNoText = string.Empty;
                                // Groups 1, 6 and 8 are tested in that order and each one that
                                // captured text overwrites column 1 and the working number, so the
                                // last of them with text decides both.
                                if (!string.IsNullOrEmpty(match.Groups[1].ToString()))
                                {
                                    arrString1[intValue, 1] = (match.Groups[1] + " ");
                                    strCaptionNoText = match.Value;
                                    strCaptionNoText = strCaptionNoText.Trim();
                                    var intTempLen1 = arrString1[intValue, 1].Length - 1;
                                    // Cuts off as many characters as column 1 holds, that is the
                                    // group text plus one for the space. Example: column 1 "Table
                                    // " (6 characters) and trimmed match "Table 4." leave "4.".
                                    strCaptionNoText = strCaptionNoText.Substring(intTempLen1 + 1, strCaptionNoText.Length - (intTempLen1 + 1)).Trim();
                                    var intTempLen1X = strCaptionNoText.Length;

                                    // Drops a trailing full stop only when it is the first full
                                    // stop in the text: "4." becomes "4", while "4.2." keeps its
                                    // stop because IndexOf finds the one at index 1.
                                    if (strCaptionNoText.IndexOf(strFullStop) == intTempLen1X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }
                                    else
                                    if (strCaptionNoText.IndexOf(".") == intTempLen1X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }
                                }

                                if (!string.IsNullOrEmpty(match.Groups[6].ToString()))
                                {
                                    arrString1[intValue, 1] = (match.Groups[6] + " ");
                                    strCaptionNoText = match.Value;
                                    strCaptionNoText = strCaptionNoText.Trim();
                                    var intTempLen2 = arrString1[intValue, 1].Length - 1;
                                    strCaptionNoText = strCaptionNoText.Substring(intTempLen2 + 1, strCaptionNoText.Length - (intTempLen2 + 1)).Trim();
                                    var intTempLen2X = strCaptionNoText.Length;

                                    if (strCaptionNoText.IndexOf(strFullStop) == intTempLen2X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }
                                    else
                                    if (strCaptionNoText.IndexOf(".") == intTempLen2X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }

                                    // The RomanToArabic result is kept behind a leading full stop,
                                    // which the segment split below drops as a separator.
                                    var blnIsRoman = strCaptionNoText.RomanToArabic();
                                    strCaptionNoText = $".{blnIsRoman}";
                                }

                                if (!string.IsNullOrEmpty(match.Groups[8].ToString()))
                                {
                                    arrString1[intValue, 1] = (match.Groups[8] + " ");
                                    strCaptionNoText = match.Value;
                                    strCaptionNoText = strCaptionNoText.Trim();
                                    var intTempLen3 = arrString1[intValue, 1].Length - 1;
                                    strCaptionNoText = strCaptionNoText.Substring(intTempLen3 + 1, strCaptionNoText.Length - (intTempLen3 + 1)).Trim();
                                    var intTempLen3X = strCaptionNoText.Length;

                                    if (strCaptionNoText.IndexOf(strFullStop) == intTempLen3X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }
                                    else
                                    if (strCaptionNoText.IndexOf(".") == intTempLen3X - 1)
                                    {
                                        strCaptionNoText = strCaptionNoText.Substring(0, strCaptionNoText.Length - 1).Trim();
                                    }

                                    // The first character is replaced by its UTF-16 code and a
                                    // full stop, so "B1" becomes "66.1"; any "_x002E_" sequences
                                    // are then replaced by full stops. The number must not be
                                    // empty here, since its first character is read.
                                    var intChar = Convert.ToInt32(Convert.ToChar(strCaptionNoText.Substring(0, 1)));
                                    strCaptionNoText = $"{intChar}." + strCaptionNoText.Substring(1, strCaptionNoText.Length - 1);
                                    strCaptionNoText = strCaptionNoText.Replace("_x002E_", ".");
                                }
                                // Column 2 gets the caption number for this header row; every
                                // later comparison works from it.
                                arrString1[intValue, 2] = strCaptionNoText;
                            }
                        }
                    }
                }
            }

            // Splits column 2 into runs of one character class: 1 for IsNumeric, 2 for
            // IsUppercase, 3 for IsLowercase and 4 for anything else. A class change starts a new
            // segment, and class-4 characters are not stored but still end a run. Example: "12.3b"
            // gives "12" in column 4, "3" in column 5 and "b" in column 6, with 3 in column 3.
            for (var intC2 = 1; intC2 <= arrString1.GetUpperBound(0); intC2++)
            {
                // Rows without a caption word never matched and are skipped here and in every
                // later loop.
                if (!string.IsNullOrEmpty(arrString1[intC2, 1]))
                {
                    var intCount = 0;
                    var intIncrease = 0;
                    int intPlace;
                    // If column 2 is empty the loop does not run and column 3 stays null, which
                    // Convert.ToInt32 reads as 0 in the comparisons below.
                    for (var intC3 = 0; intC3 <= arrString1[intC2, 2].Length - 1; intC3++)
                    {
                        if (arrString1[intC2, 2][intC3].IsNumeric())
                        {
                            intPlace = 1;
                        }
                        else if (arrString1[intC2, 2][intC3].IsUppercase())
                        {
                            intPlace = 2;
                        }
                        else if (arrString1[intC2, 2][intC3].IsLowercase())
                        {
                            intPlace = 3;
                        }
                        else
                        {
                            intPlace = 4;
                        }

                        // Class-4 characters fall outside this range, so they only reset
                        // intIncrease, which forces the next stored character into a new segment.
                        if (intPlace >= 1 && intPlace <= 3)
                        {
                            if (intIncrease != intPlace)
                            {
                                intCount++;
                                arrString1[intC2, 3 + intCount] = Convert.ToString(arrString1[intC2, 2][intC3]);
                            }
                            else
                            {
                                arrString1[intC2, 3 + intCount] = $"{arrString1[intC2, 3 + intCount]}{arrString1[intC2, 2][intC3]}";
                            }
                        }

                        intIncrease = intPlace;
                        // Column 3 is rewritten after every character, so it always equals the
                        // number of segments stored so far.
                        arrString1[intC2, 3] = intCount.ToString();
                    }
                }
            }

            // Letter segments go through ConvertLettersToNum so that every stored segment can pass
            // through Convert.ToInt32 in the comparisons; numeric segments are kept as they are.
            for (var intC2 = 1; intC2 <= arrString1.GetUpperBound(0); intC2++)
            {
                if (!string.IsNullOrEmpty(arrString1[intC2, 1]))
                {
                    for (var intC3 = 1; intC3 <= Convert.ToInt32(arrString1[intC2, 3]); intC3++)
                    {
                        if (!string.IsNullOrEmpty(arrString1[intC2, 3 + intC3]))
                        {
                            var strCaptionNo = arrString1[intC2, 3 + intC3];
                            if (!strCaptionNo.IsNumeric())
                            {
                                arrString1[intC2, 3 + intC3] = Convert.ToString(strCaptionNo.ConvertLettersToNum());
                            }
                        }
                    }
                }
            }

            //Array needs to hold caption number and caption number adjusted for fix A-7-20-100b, headers, paragraph number, intIndex, used for replacing captions.
            var arrString2 = new string[arrTableHeaders.GetUpperBound(0) + 1, 11];

            // Indexed by paragraph number: marks paragraphs already placed in a group, and a
            // header already marked cannot start a new pair.
            var blnInArray = new bool[intCountExpected + 1];
            var intArrSeqNo = new int[intCountExpected + 1];                  //position of body number in master array.
            // arrInt1[p, 0] receives the group number of each grouped paragraph and becomes arrInt
            // on return.
            var arrInt1 = new int[intCountExpected + 1, 3];
            var arrString3 = new string[intCountExpected + 1, 3];
            // count2 numbers the groups, so the first group is 1.
            var count2 = 0;
            // Row of the last later header accepted by the forward scan; it starts at row 0, is
            // not reset between pairs, and sets where the keyword search of the next forward
            // comparison begins.
            var intArrSeqNo2 = 0;

            UpdateProgress(0, arrString1.GetUpperBound(0), 50, 0);
            for (var intT = 1; intT <= arrString1.GetUpperBound(0); intT++)
            {
                UpdateProgress(1);
                if (!string.IsNullOrEmpty(arrString1[intT, 1]))
                {
                    if (string.IsNullOrEmpty(arrString2[intT, 0]))
                    {
                        var blnOutOfSequence = false;
                        var strWordInMem = arrString1[intT, 1];
                        // Walks back from the row just above intT; only the nearest earlier row
                        // with the same caption word, compared upper-cased, is used, because
                        // blnOutOfSequence then ends the walk on the next pass.
                        for (var intTL = 1; intTL < intT; intTL++)
                        {
                            if (blnOutOfSequence)
                            {
                                break;
                            }

                            if (!string.IsNullOrEmpty(arrString1[intT - intTL, 1]))
                            {
                                if (strWordInMem.ToUpper() == arrString1[intT - intTL, 1].ToUpper())
                                {
                                    blnOutOfSequence = true;
                                    var intTL3 = 0;
                                    // intTL3 is the larger of the two segment counts, so every
                                    // segment either number has is visited.
                                    if (Convert.ToInt32(arrString1[intT, 3]) >= Convert.ToInt32(arrString1[intT - intTL, 3]))
                                    {
                                        intTL3 = Convert.ToInt32(arrString1[intT, 3]);
                                    }
                                    else
                                    {
                                        intTL3 = Convert.ToInt32(arrString1[intT - intTL, 3]);
                                    }

                                    for (var intCounter = 1; intCounter <= intTL3; intCounter++)
                                    {
                                        var blnOutOfSequence2 = false;

                                        // When only the current number has the segment, it extends
                                        // the earlier one and is in order, as "3.1" after "3".
                                        // When only the earlier one has it, nothing is flagged and
                                        // the loop goes on, so "3" after "3.1" is not flagged.
                                        if (string.IsNullOrEmpty(arrString1[intT, 3 + intCounter]) || string.IsNullOrEmpty(arrString1[intT - intTL, 3 + intCounter]))
                                        {
                                            if (!string.IsNullOrEmpty(arrString1[intT, 3 + intCounter]))
                                            {
                                                break;
                                            }

                                            if (string.IsNullOrEmpty(arrString1[intT - intTL, 3 + intCounter]))
                                            {
                                                blnOutOfSequence2 = true;
                                            }
                                        }
                                        else
                                        {
                                            // A larger segment means the current number follows
                                            // the earlier one. A smaller segment, or equality
                                            // through the last segment, flags the pair: "2" after
                                            // "4" and a repeated "2" after "2" are both flagged.
                                            if (Convert.ToInt32(arrString1[intT, 3 + intCounter]) > Convert.ToInt32(arrString1[intT - intTL, 3 + intCounter]))
                                            {
                                                break;
                                            }
                                            if (Convert.ToInt32(arrString1[intT, 3 + intCounter]) != Convert.ToInt32(arrString1[intT - intTL, 3 + intCounter]) || intCounter == intTL3)
                                            {
                                                blnOutOfSequence2 = true;
                                            }
                                        }

                                        // The flag is withdrawn when any paragraph from the
                                        // earlier header's paragraph up to the current header's
                                        // paragraph, both included, carries a keyword mark and
                                        // column 4 of the current row is a single space.
                                        if (blnOutOfSequence2 && !blnInArray[arrTableHeaders[intT, 1]])
                                        {
                                            for (var intSearch = Convert.ToInt32(arrTableHeaders[intT - intTL, 1]); intSearch <= Convert.ToInt32(arrTableHeaders[intT, 1]); intSearch++)
                                            {
                                                if (blnHasKeyWd[intSearch] && arrString1[intT, 4] == " ")
                                                {
                                                    //This fix is designed to fix the issue of heading numbers not following table or annex number
                                                    blnOutOfSequence2 = false;
                                                    break;
                                                }
                                            }
                                        }

                                        if (blnOutOfSequence2 && !blnInArray[arrTableHeaders[intT, 1]])
                                        {
                                            // Opens a new group: both headers of the pair get the
                                            // same count2 in arrString2 and, by paragraph, in
                                            // arrInt1, and both are marked in blnInArray.
                                            count2 = count2 + 1;
                                            arrString2[intT - intTL, 10] = Convert.ToString(count2);
                                            blnInArray[arrTableHeaders[intT - intTL, 1]] = true;
                                            intArrSeqNo[arrTableHeaders[intT - intTL, 1]] = intT - intTL;
                                            arrString2[intT - intTL, 1] = "[" + Convert.ToString(intT - intTL);
                                            arrString2[intT - intTL, 9] = strWordInMem;

                                            blnInArray[arrTableHeaders[intT, 1]] = true;
                                            intArrSeqNo[arrTableHeaders[intT, 1]] = intT;
                                            arrString2[intT, 1] = "[" + Convert.ToString(intT);
                                            arrString2[intT, 9] = strWordInMem;

                                            arrInt1[arrTableHeaders[intT, 1], 0] = count2;
                                            arrInt1[arrTableHeaders[intT - intTL, 1], 0] = count2;

                                            var blnKeyWordError2 = false;

                                            // Checks each later row with the same caption word
                                            // against the earlier header of the pair, row intT -
                                            // intTL, until blnKeyWordError2 is set.
                                            for (var intTL2 = intT + 1; intTL2 <= arrString1.GetUpperBound(0); intTL2++)
                                            {
                                                if (blnKeyWordError2)
                                                {
                                                    break;
                                                }

                                                var blnOutOfSequence3 = false;
                                                if (!string.IsNullOrEmpty(arrString1[intTL2, 1]))
                                                {
                                                    if (strWordInMem.ToUpper() == arrString1[intTL2, 1].ToUpper())
                                                    {
                                                        // intTL3 is reused here for the larger segment count
                                                        // of the earlier header and the later row.
                                                        if (Convert.ToInt32(arrString1[intT - intTL, 3]) >= Convert.ToInt32(arrString1[intTL2, 3]))
                                                        {
                                                            intTL3 = Convert.ToInt32(arrString1[intT - intTL, 3]);
                                                        }
                                                        else
                                                        {
                                                            intTL3 = Convert.ToInt32(arrString1[intTL2, 3]);
                                                        }

                                                        for (var intCounter2 = 1; intCounter2 <= intTL3; intCounter2++)
                                                        {
                                                            var blnOutOfSequence4 = false;
                                                            if (blnKeyWordError2)
                                                            {
                                                                break;
                                                            }

                                                            blnOutOfSequence3 = false;
                                                            // blnOutOfSequence3 marks a later row that runs past
                                                            // the earlier header at this segment, by having a
                                                            // segment it lacks or a larger value;
                                                            // blnOutOfSequence4 marks a later row lacking a
                                                            // segment at this position.
                                                            if (string.IsNullOrEmpty(arrString1[intT - intTL, 3 + intCounter2]) || string.IsNullOrEmpty(arrString1[intTL2, 3 + intCounter2]))
                                                            {
                                                                if (!string.IsNullOrEmpty(arrString1[intTL2, 3 + intCounter2]))
                                                                {
                                                                    blnOutOfSequence3 = true;
                                                                }
                                                                else
                                                                {
                                                                    blnOutOfSequence4 = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Convert.ToInt32(arrString1[intT - intTL, 3 + intCounter2]) < Convert.ToInt32(arrString1[intTL2, 3 + intCounter2]))
                                                                {
                                                                    blnOutOfSequence3 = true;
                                                                }
                                                            }

                                                            var blnKeyWordError = false;
                                                            // For a row that does not run past, a keyword mark
                                                            // between the paragraph of row intArrSeqNo2 and this
                                                            // row's paragraph, with column 4 of this row a
                                                            // single space, becomes a keyword error that ends
                                                            // the forward scan.
                                                            if (!blnOutOfSequence3)
                                                            {
                                                                for (var intSearchF = arrTableHeaders[intArrSeqNo2, 1]; intSearchF <= arrTableHeaders[intTL2, 1]; intSearchF++)
                                                                {
                                                                    if (blnHasKeyWd[intSearchF] && arrString1[intTL2, 4] == " ")
                                                                    {
                                                                        //This fix is designed to fix the issue of heading numbers not following table or annex number
                                                                        blnOutOfSequence3 = true;
                                                                        blnKeyWordError = true;
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            if (blnOutOfSequence3)
                                                            {
                                                                // A row that runs past the earlier header joins the
                                                                // group and rows beyond it are then looked at; the
                                                                // segment loop is not left here, so later segments
                                                                // of this row are still compared.
                                                                if (!blnKeyWordError)
                                                                {
                                                                    blnInArray[arrTableHeaders[intTL2, 1]] = true;
                                                                    intArrSeqNo[arrTableHeaders[intTL2, 1]] = intTL2;
                                                                    arrString2[intTL2, 1] = "[" + Convert.ToString(intTL2);
                                                                    arrString2[intTL2, 9] = strWordInMem;
                                                                    arrString2[intTL2, 10] = Convert.ToString(count2);
                                                                    arrInt1[arrTableHeaders[intTL2, 1], 0] = count2;

                                                                    // Look-ahead: a same-word row that also runs past
                                                                    // the earlier header is compared with row intTL2,
                                                                    // and if it is larger or has a segment intTL2 lacks,
                                                                    // blnKeyWordError2 is set, which ends the forward
                                                                    // scan once control returns to the loops above.
                                                                    for (var intTL3X = intTL2 + 1; intTL3X <= arrString1.GetUpperBound(0); intTL3X++)
                                                                    {
                                                                        if (!string.IsNullOrEmpty(arrString1[intTL3X, 1]))
                                                                        {
                                                                            if (strWordInMem.ToUpper() == arrString1[intTL3X, 1].ToUpper())
                                                                            {
                                                                                if (Convert.ToInt32(arrString1[intT - intTL, 3]) >= Convert.ToInt32(arrString1[intTL3X, 3]))
                                                                                {
                                                                                    intTL3 = Convert.ToInt32(arrString1[intT - intTL, 3]);
                                                                                }
                                                                                else
                                                                                {
                                                                                    intTL3 = Convert.ToInt32(arrString1[intTL3X, 3]);
                                                                                }

                                                                                for (var intTL3XX = 1; intTL3XX <= intTL3; intTL3XX++)
                                                                                {
                                                                                    blnOutOfSequence3 = false;
                                                                                    blnOutOfSequence4 = false;
                                                                                    if (string.IsNullOrEmpty(arrString1[intT - intTL, 3 + intTL3XX]) || string.IsNullOrEmpty(arrString1[intTL3X, 3 + intTL3XX]))
                                                                                    {
                                                                                        if (!string.IsNullOrEmpty(arrString1[intT - intTL, 3 + intTL3XX]))
                                                                                        {
                                                                                            blnOutOfSequence4 = true;
                                                                                        }
                                                                                        else
                                                                                        if (!string.IsNullOrEmpty(arrString1[intTL3X, 3 + intTL3XX]))
                                                                                        {
                                                                                            blnOutOfSequence3 = true;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (Convert.ToInt32(arrString1[intT - intTL, 3 + intTL3XX]) < Convert.ToInt32(arrString1[intTL3X, 3 + intTL3XX]))
                                                                                        {
                                                                                            blnOutOfSequence3 = true;
                                                                                        }
                                                                                    }

                                                                                    if (blnOutOfSequence3)
                                                                                    {
                                                                                        // intTL4 is the larger segment count of row intTL2
                                                                                        // and the look-ahead row.
                                                                                        var intTL4 = 0;
                                                                                        if (Convert.ToInt32(arrString1[intTL2, 3]) >= Convert.ToInt32(arrString1[intTL3X, 3]))
                                                                                        {
                                                                                            intTL4 = Convert.ToInt32(arrString1[intTL2, 3]);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            intTL4 = Convert.ToInt32(arrString1[intTL3X, 3]);
                                                                                        }

                                                                                        for (var intTL4X = 1; intTL4X <= intTL4; intTL4X++)
                                                                                        {
                                                                                            blnOutOfSequence3 = false;
                                                                                            blnOutOfSequence4 = false;
                                                                                            if (string.IsNullOrEmpty(arrString1[intTL2, 3 + intTL4X]) || string.IsNullOrEmpty(arrString1[intTL3X, 3 + intTL4X]))
                                                                                            {
                                                                                                if (!string.IsNullOrEmpty(arrString1[intTL2, 3 + intTL4X]))
                                                                                                {
                                                                                                    blnOutOfSequence4 = true;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    blnOutOfSequence3 = true;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (Convert.ToInt32(arrString1[intTL2, 3 + intTL4X]) < Convert.ToInt32(arrString1[intTL3X, 3 + intTL4X]))
                                                                                                {
                                                                                                    blnOutOfSequence3 = true;
                                                                                                }
                                                                                            }

                                                                                            if (blnOutOfSequence3)
                                                                                            {
                                                                                                blnKeyWordError2 = true;
                                                                                                break;
                                                                                            }

                                                                                            // The comparison with intTL2 ends at the first
                                                                                            // segment that differs, is missing from the
                                                                                            // look-ahead row, or is the last one.
                                                                                            if (blnOutOfSequence4 || Convert.ToInt32(arrString1[intTL2, 3 + intTL4X]) != Convert.ToInt32(arrString1[intTL3X, 3 + intTL4X]) || intTL4X == intTL3)
                                                                                            {
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else if (blnOutOfSequence4 || Convert.ToInt32(arrString1[intT - intTL, 3 + intTL3XX]) != Convert.ToInt32(arrString1[intTL3X, 3 + intTL3XX]) || intTL3XX == intTL3)
                                                                                    {
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A keyword error stops the forward scan.
                                                                    blnKeyWordError2 = true;
                                                                }
                                                            }
                                                            else if (blnOutOfSequence4 || Convert.ToInt32(arrString1[intT - intTL, 3 + intCounter2]) != Convert.ToInt32(arrString1[intTL2, 3 + intCounter2]) || intCounter2 == intTL3)
                                                            {
                                                                intArrSeqNo2 = intTL2;
                                                                blnInArray[arrTableHeaders[intTL2, 1]] = true;
                                                                intArrSeqNo[arrTableHeaders[intTL2, 1]] = intTL2;
                                                                arrString2[intTL2, 1] = "[" + Convert.ToString(intTL2);
                                                                arrString2[intTL2, 9] = strWordInMem;
                                                                arrString2[intTL2, 10] = Convert.ToString(count2);
                                                                arrInt1[arrTableHeaders[intTL2, 1], 0] = count2;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Leaves the pair's segment loop once the pair is
                                            // grouped; blnOutOfSequence then ends the backward
                                            // scan as well.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Finally update the arrays with the reworked data.
            for (var intC2 = 1; intC2 <= intCountExpected; intC2++)
            {
                // Grouped paragraphs get their text in column 0 of arrString3; all others have
                // their group number set to 0.
                if (blnInArray[intC2])
                {
                    arrString3[intC2, 0] = arrDocumentText[intC2];
                }
                else
                {
                    arrInt1[intC2, 0] = 0;
                }
            }

            // The ref parameters are replaced with the new arrays, so the arrays the caller passed
            // in are not filled.
            arrInt = arrInt1;
            arrString = arrString3;

            return str;
        }
        /// <summary>
        /// GetFixString and the two option methods below return empty strings for this check.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            return string.Empty;
        }
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }
        /// <summary>
        /// Lists each main location's original text on its own line, followed by a tab and its
        /// zero-based index in literal braces, so the first entry for "Table 3" reads "Table 3", a
        /// tab, then "{0}"; the doubled braces in the format string produce the braces.
        /// </summary>
        public override string GetResultSummaryString(Issue textResult)
        {
            var returnStr = new StringBuilder();
            for (var i = 0; i < textResult.MainLocations.Count; i++)
            {
                returnStr.Append(textResult.MainLocations[i].OriginalText).AppendFormat("\t{{{0}}}", i).AppendLine();
            }
            return returnStr.ToString();
        }
    }
}
