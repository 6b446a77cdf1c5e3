using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Microsoft.Office.Interop.Word;
using PerfectIt.Models;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PerfectIt
{
    public partial class Ranges
    {
        #region "Ranges Methods - SlideArraysAlong, SelectionFind, RunSelection, IsCharacterAfterAnApostropheOrSOrPunc, fnTrackChangeEnd, CheckForTableRange"
        /// <summary>
        /// Compacts the result arrays. Each slot that GoPastResults rejects is filled from the next
        /// accepted slot after it, and that slot's counts and strings are zeroed. iCountMatches is
        /// added to by the caller's value, and the arrays are trimmed to it only when it is below
        /// the total element count of arrResultsCount.
        /// </summary>
        public CheckDataModel SlideArraysAlong(CheckDataModel checkData, ref int iCountMatches, bool blnReverseExists)
        {
            // Start off at the start of the munged array, and compare each of the subsequent values.  
            // If one of them matches, then move those values up into the earlier slot of the compared 
            // array values, and then zero out the later values in the comparison array.

            int i;   // arrResultsCount(i,0) is the Reference Count of the array elements (subscripts)
            for (i = 0; i <= checkData.arrResultsCount.GetUpperBound(0); i++)
            {
                // A true result means slot i must be filled from a later slot. The false branch
                // counts slot i as a keeper.
                if (SearchFunctions.GoPastResults(checkData.TestType, i, checkData.arrResultsCount))
                {
                    int x = i + 1;
                    for (; x <= checkData.arrResultsCount.GetUpperBound(0); x++)
                    {
                        if (!SearchFunctions.GoPastResults(checkData.TestType, x, checkData.arrResultsCount))
                        {
                            iCountMatches += 1;

                            // Column 0 of arrResultsCount holds how many main matches the row has;
                            // column 1 holds how many reverse ranges it has.
                            for (var a = 0; a < checkData.arrResultsCount[x, 0]; a++)
                            {
                                if (checkData.arrMainMatches[x, a] != null)
                                    checkData.arrMainMatches[i, a] = checkData.arrMainMatches[x, a].Duplicate;
                            }
                            if (blnReverseExists)
                            {
                                for (var y = 0; y < checkData.arrResultsCount[x, 1]; y++)
                                {
                                    checkData.arrReverseRanges[i, y] = checkData.arrReverseRanges[x, y].Duplicate;
                                }
                            }
                            if (checkData.arrExtraCountResults.GetUpperBound(0) > 0)
                            {
                                for (var b = 0; b < checkData.arrExtraCountResults[x, 0]; b++)
                                {
                                    checkData.arrExtraMainMatches[i, b] = checkData.arrExtraMainMatches[x, b].Duplicate;
                                }
                            }
                            if (blnReverseExists && checkData.arrExtraCountResults.GetUpperBound(0) > 0)
                            {
                                for (var c = 0; c < checkData.arrExtraCountResults[x, 1]; c++)
                                {
                                    checkData.arrExtraReverseRanges[i, c] = checkData.arrExtraReverseRanges[x, c].Duplicate;
                                }
                            }
                            // the values are moved into the first spot, the second one must be blanked
                            // you also need to shift up any counted values in the array
                            var e = 0;
                            // The counts are moved only after the ranges are copied, because the
                            // copy loops above read the old counts from row x.
                            while (e <= checkData.arrResultsCount.GetUpperBound(1))
                            {
                                checkData.arrResultsCount[i, e] = checkData.arrResultsCount[x, e];
                                checkData.arrResultsCount[x, e] = 0;
                                e++;
                            }
                            for (var s = 0; s <= checkData.arrResultsString.GetUpperBound(1); s++)
                            {
                                if (!string.IsNullOrEmpty(checkData.arrResultsString[x, s]))
                                {
                                    checkData.arrResultsString[i, s] = string.Copy(checkData.arrResultsString[x, s]);
                                    checkData.arrResultsString[x, s] = string.Empty;
                                }
                                else
                                    checkData.arrResultsString[i, s] = string.Empty;
                            }
                            if (checkData.arrExtraCountResults.GetUpperBound(1) > 0)
                            {
                                for (var j = 0; j <= checkData.arrExtraCountResults.GetUpperBound(1); j++)
                                {
                                    checkData.arrExtraCountResults[i, j] = checkData.arrExtraCountResults[x, j];
                                    checkData.arrExtraCountResults[x, j] = 0;
                                }
                            }
                            // since we have shifted one item up, we must break 
                            break;
                        }
                    }
                }
                else
                    iCountMatches += 1;
            }
            // now fix up the three arrays we have filled in
            // no need to do anything if we have not decreased the number; it will be limited when used
            if (iCountMatches < checkData.arrResultsCount.Length)
            {
                //  find the non-zero (and non-null) elements and store them in the three temp arrays
                var arrTempResultsCount = new int[iCountMatches, checkData.arrResultsCount.GetUpperBound(1) + 1];
                // This array is sized by arrResultsCount's second dimension, not its own. The
                // guard below skips rows past its own first dimension.
                var arrTempExtraCountResults = new int[iCountMatches, checkData.arrResultsCount.GetUpperBound(1) + 1];
                var arrTempResultsString = new string[iCountMatches, checkData.arrResultsString.GetUpperBound(1) + 1];

                for (var m = 0; m <= arrTempResultsCount.GetUpperBound(0); m++)
                {
                    for (var j = 0; j <= checkData.arrResultsCount.GetUpperBound(1); j++)
                    {
                        // The temp arrays keep the first iCountMatches rows, so the rows that were
                        // moved forward survive and the zeroed tail is dropped.
                        arrTempResultsCount[m, j] = checkData.arrResultsCount[m, j];
                    }
                    if (m <= checkData.arrExtraCountResults.GetUpperBound(0))
                    {
                        for (var d = 0; d <= checkData.arrExtraCountResults.GetUpperBound(1); d++)
                        {
                            arrTempExtraCountResults[m, d] = checkData.arrExtraCountResults[m, d];
                        }
                    }
                    for (var s = 0; s <= checkData.arrResultsString.GetUpperBound(1); s++)
                    {
                        if (!string.IsNullOrEmpty(checkData.arrResultsString[m, s]))
                            arrTempResultsString[m, s] = string.Copy(checkData.arrResultsString[m, s]);
                    }
                }
                // now re-size the three arrays and give them back the shortened ones
                checkData.arrResultsCount = arrTempResultsCount;
                checkData.arrResultsString = arrTempResultsString;
                checkData.arrExtraCountResults = arrTempExtraCountResults;
            }
            return checkData;
        }


        // this recognises if the check already has a find and replace string that we should be following
        public bool SelectionFind(Document docTesting, bool blnSelectionSearch, CheckType checkType, ref Range rng, string strFindText,
                         string strTitle, bool blnMatchCase = false, bool blnMatchWild = false)
        {
            bool blnFound = false;

            // The copy is collapsed so the table tests below look at where the search starts,
            // while rng keeps the full search span.
            var rngContainer = rng.Duplicate;   // working copy, moved into the first cell when in a table
            rngContainer.Collapse(WdCollapseDirection.wdCollapseStart);  
            int iFindTextLength = 0;
            // Word's Find text is limited to 255 characters, so the text is cut there and the
            // overflow count is kept; after a hit the found range is widened by that many
            // characters. For example, a 300 character phrase searches on its first 255 and then
            // extends the match by 45.
            if (strFindText.Length > 255)
            {
                iFindTextLength = strFindText.Length - 255;
                strFindText = strFindText.Substring(0, 255);
            }
            // must check for embedded range wild cards that have been used in the FindText 
            if (strFindText.IndexOf("<ANY>") > -1)
            {
                if (blnMatchWild)
                {
                    if (strFindText.IndexOf("*") == -1)
                    {
                        // might have a tag already somewhere in there (not "<PerfectIt>", but probably "<G2>")
                        Regex rgxFindTags = new Regex(@"<[^<]+>");
                        var mFindTags = rgxFindTags.Matches(strFindText);
                        if (mFindTags.Count == 0)
                        {
                            Regex rgxFindTagsExample = new Regex(@"'[^']+<");
                            var mFindTagsExample = rgxFindTagsExample.Matches(strFindText);
                            if (mFindTagsExample.Count == 0)
                                strFindText = strFindText.Replace("<ANY>", "*");
                        }
                    }
                }
                else
                {
                    if (strFindText.IndexOf("*") == -1)
                    {
                        strFindText = strFindText.Replace("<ANY>", "*");
                    }
                }
            }
            // to compensate for not wanting to include the cell end markers in the checks unless at the 
            // end of the row we introduce the following trick.  This is also true for rows and tables; 
            // always assume that we don't want to include those marks (unless we are stacking many rows 
            // or tables together)
            if (rngContainer.Tables.Count > 0)
            {
                // Only a start inside a table, before its final end, is narrowed to a cell. A
                // start at the table's end searches the whole range as given.
                if (rngContainer.End < rngContainer.Tables[1].Range.End)
                {
                    // don't crash here
                    try
                    {
                        // This steps forward until the position is inside a cell; a failure here
                        // falls to the catch, which searches the full range.
                        while (rngContainer.Cells.Count == 0)
                            rngContainer.Move(WdUnits.wdCharacter, 1);
                        if (rngContainer.Start >= rngContainer.Cells[1].Range.Start)
                        {
                            // The minus one leaves the cell end marker outside the first cell
                            // search.
                            rngContainer.End = rngContainer.Cells[1].Range.End - 1;
                            if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rngContainer, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                            {
                                rng = rngContainer.Duplicate;
                                blnFound = true;
                            }
                            else
                            {
                                // otherwise try again from the next cell up to the end of the original range
                                if (checkType.Id != CheckIds.UnbranchedSubSection)
                                {
                                    rngContainer.Collapse(WdCollapseDirection.wdCollapseEnd);
                                    rngContainer.Move(WdUnits.wdCell, 1);
                                    rngContainer.End = rng.End;
                                    if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rngContainer, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                                    {
                                        rng = rngContainer.Duplicate;
                                        blnFound = true;
                                    }
                                }
                            }
                        }
                        else    // was going inappropriately into cell 1 with the "Restart" and FN Punc tests
                        {
                            if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rng, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                                blnFound = true;
                        }
                    }
                    catch
                    {
                        if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rng, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                            blnFound = true;
                    }
                }
                else    // when the last cell of a table is the main cell, we don't want the end of the table - so don't accept selecting it.  
                {
                    if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rng, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                        blnFound = true;
                }
            }
            else
            {
                if (RunSelection(docTesting, blnSelectionSearch, checkType, ref rng, strFindText, iFindTextLength, strTitle, blnMatchCase, blnMatchWild, false))
                    blnFound = true;
            }
            return blnFound;
        }


        // had to break this out of the middle of the check above
        public bool RunSelection(Document docTesting, bool blnSelectionSearch, CheckType checkType, ref Range rng, string strFindText,
                        int iExtraSelection, string strTitle, bool blnMC = false, bool blnMW = false, bool blnOverRideCollapse = false)
        {
            bool blnFnd = false;
            if (!blnSelectionSearch)
            {
                try
                {
                    // MatchCase is always false here; the blnMC argument is not used by this path.
                    rng.Find.MatchWholeWord = SearchFunctions.AllowWholeWordSearch(checkType); 
                    rng.Find.MatchCase = false;
                    rng.Find.MatchWildcards = blnMW;
                    rng.Find.Wrap = WdFindWrap.wdFindStop;
                    // Normally the search begins at the range start; blnOverRideCollapse keeps the
                    // range as it is, so the search is limited to it.
                    if (!blnOverRideCollapse)
                        rng.Collapse(WdCollapseDirection.wdCollapseStart);
                    var bFnrFnd = rng.Find.Execute(strFindText);
                    if (bFnrFnd)    // need to add the extra selection if using iFindTextLength
                    {
                        blnFnd = true;
                        if (iExtraSelection > 0)
                            rng.MoveEnd(WdUnits.wdCharacter, iExtraSelection);
                    }
                    else
                    {
                        // no success?  When using wildcards, try a find on the RangeContents instead
                        if (blnMW)
                        {
                            rng.Find.Execute(FindText: "$RangeContents[matchwild]", MatchCase: null,
                                 MatchWholeWord: null, MatchWildcards: false); 
                        }
                    }
                }
                catch (Exception eFnrFnd)
                {
                    // This shows the message only when that text appears after the fourth
                    // character of the error message. Other errors are swallowed and false is
                    // returned.
                    if (eFnrFnd.Message.IndexOf("The requested member of the collection does not exist") > 3)
                        DialogHelper.ShowBox(null, "PerfectIt can't find the whole phrase \r \"" + strFindText + "\" in the document. \r" +
                           "This is due to an apparent Word bug, but you can work around that this time by using the Clean Up sheet \r" +
                           "to change the find phrase to \r \"" + strTitle + "\", which has the same effect and which Word apparently \r" +
                           "prefers over \r \"" + strTitle + "\".", string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // principal problem with the Selection here is that once we return it is always in the Text Story, hence
                // collapsing it in preparation for the search (when it shouldn't be collapsed to begin with) can cause 
                // a move back to the Footnote /Table / etc. that we really don't want - say for MCD #4 for FN & T&L Figs 
                // (One other problem with the Selection: we might have the FOOTNOTE MCD located in the 2nd para instead
                // of the 1st, which means something like NOW ... xxx xxxx.14 Now show me that xxx - it does find "Now" 
                // in the 2nd para, but is stepping out of order past the period.

                if (blnOverRideCollapse)
                    rng.Select();
                else
                {
                    // put the Text Story Start before running the search again for the last item in the full document
                    try
                    {
                        // The selection is moved back to the main text story first, because
                        // setting it by position from another story would place it in the wrong
                        // story.
                        if (wordApp.Selection.StoryType != WdStoryType.wdMainTextStory)
                            wordApp.Selection.HomeKey(WdUnits.wdStory, System.Reflection.Missing.Value);
                    }
                    catch (Exception) { }

                    wordApp.Selection.SetRange(rng.Start, rng.Start);
                }
                // clean up any previous search effect 
                wordApp.Selection.Find.MatchWholeWord = SearchFunctions.AllowWholeWordSearch(checkType);
                wordApp.Selection.Find.ClearFormatting(); 
                // start the selection search
                wordApp.Selection.Find.MatchCase = false;
                // Selection searches never use wildcards, whatever blnMW says.
                wordApp.Selection.Find.MatchWildcards = false; 
                wordApp.Selection.Find.Wrap = WdFindWrap.wdFindStop;
                if (wordApp.Selection.Find.Execute(strFindText))
                {
                    // The found span is copied back into rng because the Selection itself is
                    // shared with later searches.
                    rng.SetRange(wordApp.Selection.Start, wordApp.Selection.End);
                    blnFnd = true;
                    if (iExtraSelection > 0)
                        rng.MoveEnd(WdUnits.wdCharacter, iExtraSelection);
                }
            }
            return blnFnd;
        }


        /// <summary>
        /// Returns true when the text just past rng is "s" or the resource string compared here, or
        /// when it is not a letter or digit. An apostrophe is looked past to the character after
        /// it. rng.End is reset to the original end in most paths; after an apostrophe with a
        /// letter or digit following, it ends one character short of the original end.
        /// </summary>
        public bool IsCharacterAfterAnApostropheOrSOrPunc(ref Range rng)
        {
            bool blnFnd = false;
            var strRange = rng.Text;
            int iLettersBeyond = 0;
            // Hidden or empty positions can leave Text unchanged, so the end is pushed up to 20
            // times until one more visible character appears.
            for (var y = 0; y < 20; y++)
            {
                rng.End++;
                iLettersBeyond = y + 1;
                if (rng.Text.Length > strRange.Length)
                    break;
            }
            var strChkNextChar = rng.Text.Substring((rng.Text.Length - 1), 1);
            switch (strChkNextChar)
            {
                case "'":
                case "’":
                    rng.End++;
                    if (strRange != rng.Text)
                    {
                        var cChkNextChar = rng.Text.Last(); // the last character of the range
                        if (cChkNextChar.IsUppercase())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsLowercase())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsNumeric())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsForeignLetter())
                            blnFnd = false; 
                        else blnFnd = true;
                        // After an apostrophe the end moved one extra character, so that is taken
                        // off as well when the result is false.
                        if (!blnFnd)
                            rng.End -= (iLettersBeyond + 1);
                        else
                            rng.End -= iLettersBeyond;
                    } break;
                case "s":
                case string strOtherS when strOtherS == ResourceStrings.GetString(384333656):
                    blnFnd = true;
                    rng.End -= iLettersBeyond;
                    break;
                default:
                    if (strRange != rng.Text)
                    {
                        var cChkNextChar = rng.Text.Last(); // the last character of the range
                        if (cChkNextChar.IsUppercase())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsLowercase())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsNumeric())
                            blnFnd = false;
                        else
                            if (cChkNextChar.IsForeignLetter())
                            blnFnd = false;
                        else blnFnd = true;
                    }
                    rng.End -= iLettersBeyond;
                    break;
            }
            return blnFnd;
        }


        // returns the position just past the end of the tracked change holding the range, so the Find.Execute won't choke
        public int fnTrackChangeEnd(Range rngInTrackedChange)
        {
            int iTrchEnd = 0, iSegLast = 0, iParaLast = 0, iStart = rngInTrackedChange.Start, iEnd = rngInTrackedChange.End;
            // Start and end are read before expanding, because the expansion overwrites the range
            // and the originals are needed for the containment test below.
            rngInTrackedChange.Expand(WdUnits.wdParagraph);     // change text/format might end earlier than track change
            {
                var v = 0;            // deal with tracked changes over a paragraph - number of ranges
                // An inserted paragraph or table gives twice as many change ranges as revisions,
                // so the loop stops after 2 × Count entries. When Count is 0 the limit is not
                // applied.
                var leng = 2 * rngInTrackedChange.Revisions.Count;  // for an inserted paragraph or table, the change ranges are double the number of revisions
                try
                {
                    foreach (Revision revision in rngInTrackedChange.Revisions)
                    {
                        v += 1;
                        var iStartLoop = revision.Range.Start;
                        var iEndLoop = revision.Range.End;
                        // A revision starting where the last one started, or ending where the last
                        // one ended, repeats the previous range, so the walk stops there rather
                        // than looping over the same change.
                        if (iStartLoop == iSegLast)
                            break;
                        if (iEndLoop == iParaLast)
                            break;
                        if (v > leng)
                            if (leng != 0)
                                break;
                        // Only a revision that starts before and ends after the original range is
                        // taken as the change holding it; its end becomes the result.
                        if (iStartLoop < iStart)
                            if (iEndLoop > iEnd)
                            {
                                iTrchEnd = revision.Range.End;
                                break;
                            }
                        iSegLast = revision.Range.Start;
                        iParaLast = revision.Range.End;
                    }
                }
                catch (Exception) { }
            }
            // If no enclosing revision was found, the end of the expanded paragraph is used
            // instead.
            if (iTrchEnd == 0)
                iTrchEnd = rngInTrackedChange.End;
            // One is added so the returned position lies just past the change. For example, a
            // change ending at 120 gives 121.
            var iAddPaddingChar = iTrchEnd + 1;
            return iAddPaddingChar;
        }


        public bool CheckForTableRange(ref Range rngToCheck)
        {
            bool functional = true;
            var strRcharter = rngToCheck.Text;
            if (!string.IsNullOrEmpty(strRcharter))
            {
                // Character 7 is Word's end-of-cell or end-of-row marker. Dropping it keeps the
                // marker out of the check; if nothing is left, the range held only the marker and
                // false is returned.
                if (Convert.ToInt32(Convert.ToChar(strRcharter.Substring(strRcharter.Length - 1, 1))) == 7)
                {
                    rngToCheck.MoveEnd(WdUnits.wdCharacter, -1);  // remove the table table end
                    if (string.IsNullOrEmpty(rngToCheck.Text))
                        functional = false;
                }
            }
            return functional;
        }
        #endregion
    }
}
