/*
 * Applies a replacement string to a Word range while disturbing as little of the existing text and
 * formatting as it can. ReplaceFunction picks one of four paths. When the lengths match, it
 * overwrites character by character. For punctuation checks, it asks ReplacePunctuation for the
 * rebuilt text and then appends or deletes a single character where it can. For multiple-space
 * checks, it assigns the text directly. Otherwise, a general path scans for the first differing
 * character, rewrites from there, and can style pattern segments. ReplacePunctuation only computes
 * strings from the range text and never edits the document. ReplaceFunction toggles
 * wordApp.ScreenUpdating, may set blnHitError, and leaves ReplaceRng, passed by ref, selected; the
 * remaining members relay progress to an attached handler and decide whether a check's results are
 * included for a style.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using Word = Microsoft.Office.Interop.Word;
using TorvoTor.Logging;
using System.Diagnostics;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Services;

namespace PerfectIt
{
    public partial class Ranges
    {
        #region overall method

        // * Performs word's replace function on ranges, but fixed bugs.
        //  * @param {Range} ReplaceRng
        //  * @param {string} strToUse
        public void ReplaceFunction(CheckType checkType, ref Word.Range ReplaceRng, string strToUse)
        {
            // blnCheckUpper selects the character-by-character overwrite path. It becomes true
            // only when all of these hold: the range has text and no tracked revisions; it is
            // exactly as long as strToUse and longer than one character; the check type is none of
            // the three multiple-pattern types; and either gbLngWordVer is not 9 or revision
            // tracking is off in docTesting. Every other case falls through to the branches below.
            var blnCheckUpper = false;
            // intStartPos maps a zero-based index in the range text onto Word's one-based
            // Characters collection, shifted by any leading characters whose Text is null.
            var intStartPos = 0;
            // Stays 0 when the range text is null or empty; the general path later raises its loop
            // count from this value to the range span when that is larger.
            var intNumChars = 0;
            if (!string.IsNullOrEmpty(ReplaceRng.Text))
            {
                intNumChars = ReplaceRng.Text.Length;
                if (ReplaceRng.Revisions.Count == 0)
                {
                    if (intNumChars == strToUse.Length)
                    {
                        if (checkType.Id != CheckTypeId.PMultipleCaps_0 && checkType.Id != CheckTypeId.PMultipleOthers_0 && checkType.Id != CheckTypeId.PMultipleSymbols_0)
                        {
                            if (intNumChars > 1)
                            {
                                // With gbLngWordVer equal to 9, revision tracking must also be off
                                // before the per-character path is used.
                                if (gbLngWordVer == 9)
                                {
                                    if (!docTesting.TrackRevisions)
                                    {
                                        blnCheckUpper = true;
                                    }
                                }
                                else
                                {
                                    blnCheckUpper = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                blnCheckUpper = false;
            }

            // The per-character path only runs when lengths already match, so each text index has
            // a partner in strToUse.
            if (blnCheckUpper)  // Checking to see if really different.
            {
                // Screen updating stays off for all per-character writes and is switched back on
                // only at the end of this branch.
                wordApp.ScreenUpdating = false;
                var strOriginalText = ReplaceRng.Text;
                // Starts at 1 because Word's Characters collection is one-based.
                intStartPos = 1;
                for (var intChar = 0; intChar < intNumChars; intChar++)
                {
                    if (intChar == 0)
                    {
                        // Checks at most the first two Word characters, and each one with null
                        // Text shifts intStartPos by one so later writes skip it. Example: if
                        // Characters[1] is null and Characters[2] has text, intStartPos becomes 2
                        // and text index 0 is written to Characters[2].
                        for (var intAdjust = 0; intAdjust < 2; intAdjust++)
                        {
                            if (ReplaceRng.Characters[intChar + intAdjust + 1].Text == null)
                            {
                                intStartPos++;
                                continue;
                            }

                            break;
                        }
                    }

                    // The comparison uses the text saved before the loop, so earlier writes in
                    // this loop do not change what later characters are compared against.
                    var strChar = strOriginalText.Substring(intChar, 1);
                    // Only characters that differ are rewritten, so unchanged characters keep
                    // their own formatting. Example: "colour" to "Colour" rewrites only the first
                    // character.
                    if (strChar != strToUse.Substring(intChar, 1))
                    {
                        // When the single Word character's text equals the whole range text, the
                        // range itself is assigned instead of that character.
                        if (ReplaceRng.Characters[intChar + intStartPos].Text != ReplaceRng.Text)
                        {
                            ReplaceRng.Characters[intChar + intStartPos].Text = strToUse.Substring(intChar, 1);
                        }
                        else
                        {
                            ReplaceRng.Text = strToUse.Substring(intChar, 1);
                        }
                    }
                }

                // If the writes changed the range length, the end is pushed one character forward.
                // It is then pulled back if that new last character has a code of 32 or less, that
                // is a space or control character.
                if (ReplaceRng.Text.Length != strOriginalText.Length)
                {
                    ReplaceRng.MoveEnd(Word.WdUnits.wdCharacter, 1);
                    var strChar = ReplaceRng.Text.Substring(ReplaceRng.Text.Length - 1, 1);
                    if (Convert.ToInt32(Convert.ToChar(strChar)) <= 32)
                    {
                        ReplaceRng.MoveEnd(Word.WdUnits.wdCharacter, -1);
                    }
                }

                // The edited range is left selected for the caller.
                ReplaceRng.Select();
                wordApp.ScreenUpdating = true;
            }
            else
            {
                // Punctuation check types rebuild strToUse through ReplacePunctuation. The method
                // then decides whether one character can be appended or removed instead of
                // replacing the whole text.
                if (checkType.Id == CheckTypeId.EPunctuation_0 || checkType.Id == CheckTypeId.EEndPunctuation_0 || checkType.Id == CheckTypeId.ENumberEndPunctuation_0)
                {
                    var gatherPunctuation = string.Empty;

                    if (!string.IsNullOrEmpty(ReplaceRng.Text))
                    {
                        // The range text picks an index into the PunctuationSymbols array, and
                        // that entry becomes the before-punctuation passed to ReplacePunctuation.
                        // It stays empty when the range has no text, which sends
                        // ReplacePunctuation down its add-only branch.
                        var intUsePos = TextAdjuster.GetGatherPunctuationCode(ReplaceRng.Text);
                        var ps = new PunctuationSigns();
                        var arrPunctuationSignsToUse = ps.PunctuationSymbols();
                        gatherPunctuation = arrPunctuationSignsToUse[intUsePos];
                    }

                    // From here strToUse holds the full rebuilt text, not the replacement that was
                    // passed in.
                    strToUse = ReplacePunctuation(ReplaceRng, gatherPunctuation, strToUse);

                    // A true blnCheckCase ends in appending the last character of strToUse after
                    // the range, and a true blnAddLetter ends in deleting the range's last
                    // character. When neither is set, the whole range text is replaced.
                    var blnCheckCase = false;
                    var blnAddLetter = false;

                    // An empty rebuilt string makes the range a candidate for losing one
                    // character.
                    if (string.IsNullOrEmpty(strToUse))
                    {
                        blnAddLetter = true;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(ReplaceRng.Text))
                        {
                            blnCheckCase = true;
                        }
                        else
                        {
                            // The choice rests on the range's final character. Example: "word"
                            // ends in a lowercase letter and holds no hyphen or em dash, so
                            // blnCheckCase is set.
                            var strLastLetter = ReplaceRng.Text.Last();
                            switch (strLastLetter)
                            {
                                case var _ when strLastLetter.IsUppercase():
                                    blnCheckCase = true;
                                    break;
                                case var _ when strLastLetter.IsLowercase():
                                    // For a lowercase ending, a range with a hyphen or em dash and
                                    // a replacement with neither append only under three
                                    // conditions. strToUse must not be found at the very start of
                                    // the range text, the range must not open with a straight
                                    // quote, and strToUse must be at most 3 characters or differ
                                    // from the range in its first three characters.
                                    if (ReplaceRng.Text.IndexOfAny(new [] { '-', '—' }) > -1)
                                    {
                                        if (strToUse.IndexOfAny(new [] { '-', '—' }) == -1)
                                        {
                                            var strFirstLetter = ReplaceRng.Text.Substring(0, 1);

                                            // IndexOf returns -1 when strToUse is absent from the
                                            // range text, and that also takes the default case.
                                            switch (ReplaceRng.Text.IndexOf(strToUse))
                                            {
                                                case 0:
                                                    break;
                                                default:
                                                    if (strFirstLetter != "'" & strFirstLetter != "\"")
                                                    {
                                                        if (strToUse.Length > 3)
                                                        {
                                                            switch (strToUse.Substring(0, 3) == ReplaceRng.Text.Substring(0, 3))
                                                            {
                                                                case false:
                                                                    blnCheckCase = true;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            blnCheckCase = true;
                                                        }
                                                    }

                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            blnCheckCase = true;
                                        }
                                    }
                                    else
                                    {
                                        blnCheckCase = true;
                                    }
                                    break;
                                case var letter when letter.IsForeignLetter():
                                    blnCheckCase = true;
                                    break;
                                default:
                                    // For a non-letter ending with a dash-bearing replacement,
                                    // appending is chosen only after a semicolon or comma. A
                                    // non-letter ending with a dash-free replacement becomes a
                                    // deletion candidate.
                                    if (strToUse.IndexOfAny(new[] { '-', '—' }) > -1)
                                    {
                                        if (strLastLetter == ';' || strLastLetter == ',')
                                        {
                                            blnCheckCase = true;
                                        }
                                    }
                                    else
                                    {
                                        blnAddLetter = true;
                                    }

                                    break;
                            }
                        }
                    }

                    // Both candidates are confirmed with TextAdjuster, with the arguments swapped
                    // between them. Appending needs EndPuncForFix on strToUse and EndLetterForFix
                    // on the range text, while deleting needs EndPuncForFix on the range text and
                    // EndLetterForFix on strToUse. A candidate that fails reverts to whole-text
                    // replacement.
                    if (blnCheckCase)
                    {
                        blnCheckCase = false;
                        if (TextAdjuster.EndPuncForFix(strToUse))
                        {
                            if (TextAdjuster.EndLetterForFix(ReplaceRng.Text))
                            {
                                blnCheckCase = true;
                            }
                        }
                    }
                    else
                    {
                        if (blnAddLetter)
                        {
                            blnAddLetter = false;
                            if (TextAdjuster.EndPuncForFix(ReplaceRng.Text))
                            {
                                if (TextAdjuster.EndLetterForFix(strToUse))
                                {
                                    blnAddLetter = true;
                                }
                            }
                        }
                    }

                    if (blnCheckCase)
                    {
                        // Only the final character is inserted, so the existing text and its
                        // formatting stay in place. Example: range "word" with strToUse "word."
                        // gets "." inserted after it.
                        ReplaceRng.InsertAfter(strToUse.Substring(strToUse.Length - 1, 1));
                    }
                    else
                    {
                        if (blnAddLetter)
                        {
                            // The original bounds are saved because Collapse and MoveStart reshape
                            // ReplaceRng before the delete.
                            var intOriginalStart = ReplaceRng.Start;
                            var intOriginalEnd = ReplaceRng.End;
                            ReplaceRng.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
                            ReplaceRng.MoveStart(Word.WdUnits.wdCharacter, -1);
                            // Collapsing to the end and stretching back one position isolates
                            // exactly the last character, which is then deleted.
                            ReplaceRng.Delete(Type.Missing, Type.Missing);
                            // Restores the range one position shorter. Example: a range from 10 to
                            // 15 has position 14 deleted and becomes 10 to 14.
                            ReplaceRng.SetRange(intOriginalStart, intOriginalEnd - 1);
                        }
                        else
                        {
                            ReplaceRng.Text = strToUse;
                        }
                    }

                    ReplaceRng.Select();
                }
                else if (checkType.Id == CheckTypeId.PMultipleSpaces_0)
                {
                    // Multiple-space checks assign the replacement text directly, with no
                    // comparison.
                    ReplaceRng.Text = strToUse;
                    ReplaceRng.Select();
                }
                else
                {
                    // Backup way used for most replacements.
                    wordApp.ScreenUpdating = false;  // Stop clear formments problem

                    // Check for Solriza's bespoke formatting requirements.    Their ready-for-eyes requirement is a headache.

                    var strOriginal = ReplaceRng.Text;
                    // intOriginalStartPos anchors every later SetRange, since ReplaceRng is moved
                    // and resized inside the loop.
                    var intOriginalStartPos = ReplaceRng.Start;

                    // Zero-sized arrays have GetUpperBound(0) of -1, so every later format block
                    // that tests for a bound of 0 or more is skipped unless these arrays are
                    // rebuilt below.
                    var arrPatternStyles = new string[0, 0];
                    var arrPatternStyledPosition = new int[0, 0];

                    // strToUse is split into format segments only when the features-service check
                    // here returns true and the check type is one of the three multiple-pattern
                    // types.
                    if (featuresService.IsSolriza())
                    {

                        // Solriza uses the resulting to start and finish a format run, so they know it is a pattern-based,
                        // format-sensitive replacement.    The double bit-brace pattern normally has no purpose other than that.

                        // So here, we need to find the start/stop format components, because the add-in needs to create
                        // text without them, then put in the requested formats between the points between those start/stop markers.


                        if (checkType.Id == CheckTypeId.PMultipleCaps_0 || checkType.Id == CheckTypeId.PMultipleOthers_0 || checkType.Id == CheckTypeId.PMultipleSymbols_0)
                        {
                            // Each row returned by PatternFormats pairs a text segment in column 0
                            // with a format in column 1, and WildcardFR.ChangeRange later applies
                            // that format.
                            arrPatternStyles = SearchFunctions.PatternFormats(strToUse);

                            // Positions are built only when PatternFormats returns at least two
                            // rows.
                            if (arrPatternStyles.GetUpperBound(0) > 0)
                            {
                                arrPatternStyledPosition = new int[arrPatternStyles.GetUpperBound(0) + 1, 2];

                                for (var intStylePos = 0; intStylePos <= arrPatternStyles.GetUpperBound(0); intStylePos++)
                                {
                                    if (!string.IsNullOrEmpty(arrPatternStyles[intStylePos, 0]))
                                    {
                                        if (intStylePos == 0)
                                        {
                                            // Column 0 becomes the zero-based index of each
                                            // segment's last character in the unformatted text,
                                            // and column 1 holds its length. Example: segments
                                            // "ab" and "cde" give (1, 2) and (4, 3). Rows with
                                            // empty text keep zeros.
                                            arrPatternStyledPosition[intStylePos, 0] = arrPatternStyles[intStylePos, 0].Length - 1;
                                        }
                                        else
                                        {
                                            arrPatternStyledPosition[intStylePos, 0] = arrPatternStyledPosition[intStylePos - 1, 0] + arrPatternStyles[intStylePos, 0].Length;
                                        }

                                        arrPatternStyledPosition[intStylePos, 1] = arrPatternStyles[intStylePos, 0].Length;
                                    }
                                }
                            }

                            // The format markers are stripped so that only plain text is compared
                            // and written to the document.
                            strToUse = SearchFunctions.PatternWithoutFormatting(strToUse);
                        }
                    }

                    // The loop count intMaxPos starts as the shorter of the range text length and
                    // the replacement length.
                    var intMaxPos = intNumChars;
                    if (strToUse.Length < intMaxPos)
                    {
                        intMaxPos = strToUse.Length;
                    }

                    // The range span counts document positions, which can outnumber the characters
                    // in Text, so the loop is widened to cover every position.
                    var intExtendRng = ReplaceRng.End - ReplaceRng.Start;

                    if (intExtendRng > intMaxPos)   // See if changing in new format count.  E.g., AA becomes AA - has 3 characters.
                    {
                        intMaxPos = intExtendRng;
                    }

                    var intArrStylePos = 0;

                    // An empty range under a multiple-symbol check is assigned empty text before
                    // the loop.
                    if (intMaxPos == 0 && checkType.Id == CheckTypeId.PMultipleSymbols_0)
                    {
                        // Fix a cause of a spurious catastrophic error, created by the range being empty, and so the multiple symbols.
                        ReplaceRng.Text = string.Empty;         // This always works for this pattern, since it relates to the beginning of a sentence with a previously sentence ender.
                    }

                    var intOffsetPosition = 0;

                    // rngEdit probes one document position at a time without disturbing
                    // ReplaceRng.
                    var rngEdit = ReplaceRng.Duplicate;

                    // intPos counts document positions, while intOffsetPosition counts only
                    // positions whose Text is non-null. The two drift apart whenever an empty
                    // position is passed over.
                    for (var intPos = 0; intPos < intMaxPos; intPos++)
                    {
                        // Each probe covers exactly one position, measured from the saved original
                        // start.
                        rngEdit.SetRange(intOriginalStartPos + intPos, intOriginalStartPos + intPos + 1);
                        if (rngEdit.Text != null)
                        {
                            var strChar = strOriginal.Substring(intOffsetPosition, 1);

                            // The first differing character ends the scan: everything from there
                            // to the range end is rewritten and the loop breaks, so text before
                            // the difference is never touched.
                            if (intOffsetPosition < strToUse.Length && strChar != strToUse.Substring(intOffsetPosition, 1))
                            {
                                ReplaceRng.SetRange(intOriginalStartPos + intPos, ReplaceRng.End);

                                // If the rest of the range still matches the rest of the original
                                // text, only that tail is rewritten. Otherwise the whole range
                                // from the original start receives strToUse.
                                if (ReplaceRng.Text == strOriginal.Substring(intOffsetPosition, strOriginal.Length - intOffsetPosition))
                                {
                                    try
                                    {
                                        // && binds tighter than ||, so the write happens outside
                                        // footnote and endnote stories, or inside them only when
                                        // the range holds no footnotes.
                                        if (ReplaceRng.StoryType != Word.WdStoryType.wdFootnotesStory && ReplaceRng.StoryType != Word.WdStoryType.wdEndnotesStory 
                                            || ReplaceRng.Footnotes.Count == 0)
                                        // Gently nudge it in the correct direction.   But Doesn't work if you have text in the range.
                                        {
                                            // But can't add text to footnote or to this.   Rather error towards not throwing in outlandish formats
                                            ReplaceRng.Text = strToUse.Substring(intOffsetPosition, strToUse.Length - intOffsetPosition);
                                        }
                                        else
                                        {
                                            loggerService.LogDebug("Did not try to adjust the start of a footnote or endnote, to try to avoid error.");
                                        }
                                    }
                                    catch (System.Runtime.InteropServices.COMException e3)
                                    {
                                        // blnHitError records the COM failure for later use. The
                                        // exception is logged and swallowed, so execution
                                        // continues to the break below.
                                        blnHitError = true;
                                        if (ReplaceRng.StoryType == Word.WdStoryType.wdFootnotesStory | ReplaceRng.StoryType == Word.WdStoryType.wdEndnotesStory)
                                        // Any arbitrary replacing is bound to fail and we get an error.  Accept this pattern does not work in these words, since at this pos.
                                        {
                                            // This particular COM error code in a footnote or
                                            // endnote story gets its own message; other codes log
                                            // the exception message and stack trace.
                                            if (e3.ErrorCode == -2146823036)
                                            {
                                                loggerService.LogDebug(
                                                    "Was unable to adjust this match, as refers to footnote or endnote text that can't be changed without there being an error.");
                                            }
                                            else
                                            {
                                                loggerService.LogDebug(e3.Message + e3.StackTrace);
                                            }
                                        }
                                        else
                                        {
                                            loggerService.LogDebug(e3.Message + e3.StackTrace);
                                        }
                                    }
                                }
                                else
                                {
                                    // The tail no longer matches the saved text, so the whole span
                                    // from the original start is replaced at once.
                                    ReplaceRng.SetRange(intOriginalStartPos, ReplaceRng.End);
                                    ReplaceRng.Text = strToUse;
                                }

                                // Solriza hotfix.
                                if (featuresService.IsSolriza())
                                {
                                    if (checkType.Id == CheckTypeId.PMultipleCaps_0 || checkType.Id == CheckTypeId.PMultipleOthers_0 || checkType.Id == CheckTypeId.PMultipleSymbols_0)

                                    {
                                        if (arrPatternStyledPosition.GetUpperBound(0) >= 0)
                                        {
                                            // Formats are applied only when the written tail
                                            // reaches the end of strToUse. Segments are walked
                                            // from last to first, each measured back from the
                                            // range end by the lengths already styled. Example:
                                            // segments of lengths 2 and 3 with End at 20 style 17
                                            // to 20, then 15 to 17.
                                            if (intOffsetPosition + ReplaceRng.Text.Length == strToUse.Length)
                                            {
                                                var intUseEnd = ReplaceRng.End;
                                                var intSubtract = 0;
                                                for (var intPattern = arrPatternStyledPosition.GetUpperBound(0); intPattern >= 0; intPattern--)
                                                {
                                                    // Rows whose column 0 is 0 are skipped and add
                                                    // nothing to intSubtract.
                                                    if (arrPatternStyledPosition[intPattern, 0] > 0)
                                                    {
                                                        if (!string.IsNullOrEmpty(arrPatternStyles[intPattern, 1]))
                                                        {
                                                            var intLength = arrPatternStyledPosition[intPattern, 1];
                                                            var rngStyle = ReplaceRng.Duplicate;
                                                            rngStyle.SetRange(intUseEnd - intSubtract - arrPatternStyledPosition[intPattern, 1], intUseEnd - intSubtract);
                                                            // A new WildcardFR is built for each segment,
                                                            // sharing this class's services.
                                                            var patterncheck = new WildcardFR(featuresService, spellingService, loggerService, styleService);
                                                            patterncheck.ChangeRange(rngStyle, arrPatternStyles[intPattern, 1]);
                                                        }

                                                        intSubtract = intSubtract + arrPatternStyledPosition[intPattern, 1];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                break;
                            }

                            // Reaching the last position with no difference means strToUse differs
                            // only in its length. Example: "ab" to "abc" sets the range to the
                            // point after "b" and writes "c" there.
                            if (intPos == intMaxPos - 1 && strToUse != ReplaceRng.Text)
                            {
                                if (ReplaceRng.Text.Length <= strToUse.Length)
                                {
                                    ReplaceRng.SetRange(intOriginalStartPos + intPos + 1, ReplaceRng.End);
                                    // Writes the part of strToUse after the last compared
                                    // character.
                                    ReplaceRng.Text = strToUse.Substring(intOffsetPosition + 1, strToUse.Length - intOffsetPosition - 1);
                                }
                                else
                                {
                                    ReplaceRng.Text = strToUse;
                                }


                                if (featuresService.IsSolriza())
                                {
                                    if (checkType.Id == CheckTypeId.PMultipleCaps_0 || checkType.Id == CheckTypeId.PMultipleOthers_0 || checkType.Id == CheckTypeId.PMultipleSymbols_0)

                                    {
                                        // Only the segment that intArrStylePos points to is styled
                                        // here, measured back from the range end.
                                        if (arrPatternStyledPosition.GetUpperBound(0) > 0)
                                        {
                                            if (intOffsetPosition <= arrPatternStyledPosition[intArrStylePos, 0])
                                            {
                                                var intLength = arrPatternStyledPosition[intArrStylePos, 1];
                                                var rngStyle = ReplaceRng.Duplicate;
                                                rngStyle.SetRange(ReplaceRng.End - arrPatternStyledPosition[intArrStylePos, 1], ReplaceRng.End);
                                                var patterncheck = new WildcardFR(featuresService, spellingService, loggerService, styleService);
                                                patterncheck.ChangeRange(rngStyle, arrPatternStyles[intArrStylePos, 1]);
                                                intArrStylePos++;
                                            }
                                        }
                                    }
                                }

                                break;
                            }

                            // While characters still match, a segment is styled once
                            // intOffsetPosition reaches its last-character index. The styled range
                            // starts intLength characters back and ends after the current document
                            // position. Example: segment "ab" with index 1 and length 2 styles
                            // start to start plus 2 at offset 1.
                            if (featuresService.IsSolriza())
                            {
                                if (checkType.Id == CheckTypeId.PMultipleCaps_0 || checkType.Id == CheckTypeId.PMultipleOthers_0 || checkType.Id == CheckTypeId.PMultipleSymbols_0)

                                {
                                    if (arrPatternStyledPosition.GetUpperBound(0) >= 0)
                                    {
                                        if (intOffsetPosition == arrPatternStyledPosition[intArrStylePos, 0])
                                        {

                                            if (!string.IsNullOrEmpty(arrPatternStyles[intArrStylePos, 1]))
                                            {
                                                var intLength = arrPatternStyledPosition[intArrStylePos, 1];
                                                var rngStyle = ReplaceRng.Duplicate;
                                                rngStyle.SetRange(intOriginalStartPos + intOffsetPosition + 1 - intLength, intOriginalStartPos + intPos + 1);
                                                var patterncheck = new WildcardFR(featuresService, spellingService, loggerService, styleService);
                                                patterncheck.ChangeRange(rngStyle, arrPatternStyles[intArrStylePos, 1]);
                                            }

                                            // The segment pointer moves on even when the segment
                                            // has no format, so rows stay aligned with positions.
                                            intArrStylePos++;
                                        }
                                    }
                                }
                            }

                            // The text offset advances only for positions that had text.
                            intOffsetPosition += 1;
                        }
                    }
                    // The range is reset to begin at the original start, with its end wherever the
                    // edits left it, and is then selected.
                    ReplaceRng.SetRange(intOriginalStartPos, ReplaceRng.End);
                    ReplaceRng.Select();
                    // Screen updating is restored only here, after all writes and formatting are
                    // done.
                    wordApp.ScreenUpdating = true;   // Fix clear formats problem
                }
            }
        }

        #endregion

        //  * Performs word's replace function on ranges for punctuatuation, but fixed bugs.
        //  * @param {Range} ReplaceRng
        //  * @param {string} strPunctuationBefore
        //  * @param {string} strPunctuationAfter
        //  * @param {int} lngOptionalReverseCode
        public string ReplacePunctuation(Word.Range rngSelected, string strPunctuationBefore, string strPunctuationAfter, int lngOptionalReverseCode = 0)
        {
            // Builds the full replacement text for a punctuation check from the range text, the
            // punctuation found (strPunctuationBefore) and the wanted punctuation
            // (strPunctuationAfter), without editing the document. strToUse stays empty when no
            // branch below assigns it, and ReplaceFunction treats an empty result as a deletion
            // candidate.
            var strToUse = string.Empty;
            var blnOnlyPuncVariation = false;

            // With no before-punctuation, only an addition is computed, in the final else branch.
            if (string.IsNullOrEmpty(strPunctuationBefore))
            {
                blnOnlyPuncVariation = true;    // Which is different from type 2.
            }
            else
            {
                // The trimmed copies are used only for the quote tests; the untrimmed strings are
                // what get searched and replaced later.
                var strStartUse = strPunctuationBefore.Trim();
                var strEndUse = strPunctuationAfter.Trim();
                // | on bools evaluates both sides but gives the same result as ||.
                if (strStartUse == "''" | strStartUse == "\"\"")
                {
                    // Doing a ``/ -> '' thing.
                    var strUseToCheck = rngSelected.Text;
                    var lngCurrentEntryLen = strUseToCheck.Length;
                    var lngCurrentPunctLen = strPunctuationBefore.Length;
                    // Only ranges longer than the doubled quote are widened.
                    if (lngCurrentEntryLen > lngCurrentPunctLen)
                    {
                        // Only applies when punctuation is longer than the starting punctuation textual entry (e.g. "If he."}
                        if (lngCurrentEntryLen < lngCurrentPunctLen + 5)
                        {
                            // For a range at most four characters longer than the quote, the whole
                            // range text becomes the text to replace when removing the quote
                            // leaves only spaces (32), commas (44) or semicolons (59). Example:
                            // quote "''" in range "'' ," leaves " ,", so all of "'' ," is
                            // replaced.
                            var strLeftOver = strUseToCheck.Replace(strPunctuationBefore, string.Empty);
                            // So that we are not going to try replacing any arbitrary punctuation entrry, as likely to be unintended.
                            // E.g. "It is Xxx." when looking at "It".
                            var blnOnlyPunc = true;
                            for (var intCharCheck = 0; intCharCheck < strLeftOver.Length; intCharCheck++)
                            {
                                var t = Convert.ToInt32(Convert.ToChar(strLeftOver.Substring(intCharCheck, 1)));
                                switch (t)
                                {
                                    case 32:
                                    case 44:
                                    case 59:
                                        break;
                                    default:
                                        blnOnlyPunc = false;
                                        break;
                                }
                            }

                            if (blnOnlyPunc)
                            {
                                strPunctuationBefore = string.Copy(strUseToCheck);
                            }
                        }
                        else if (rngSelected.Text.IndexOf(@". '" + strPunctuationBefore) > -1)
                        {
                            // Longer ranges instead widen the quote with a preceding ". '", " '"
                            // or ".'" when the text contains that combination, tested in that
                            // order.
                            strPunctuationBefore = @". '" + strPunctuationBefore;
                        }
                        else if (rngSelected.Text.IndexOf(@" '" + strPunctuationBefore) > -1)
                        {
                            strPunctuationBefore = @" '" + strPunctuationBefore;
                        }
                        else if (rngSelected.Text.IndexOf(@".'" + strPunctuationBefore) > -1)
                        {
                            strPunctuationBefore = @".'" + strPunctuationBefore;
                        }
                    }
                }
                else if (strEndUse == "''" | strEndUse == @"""""")
                {
                    //  [" ], where type 2 replace command.
                    // for quotes always want a starting single quote after something.
                    if (strEndUse == strPunctuationAfter)
                    {
                        // Don't do this when the replacement is ." - isn't a place where this is needed, and is intendedn to fix faults running
                        // through words twice.
                        strPunctuationAfter = @".'" + strPunctuationAfter;
                    }

                    // For a doubled quote as the target, a target with no surrounding whitespace
                    // has already been prefixed with ".'" above. A single straight quote as the
                    // before-punctuation is then prepended; otherwise lngOptionalReverseCode picks
                    // the prefix: 0, 1, 2 and 9 give a double quote, 7 a single quote, and any
                    // other code adds none.
                    if (strPunctuationBefore == "'" | strPunctuationBefore == "\"")
                    {
                        strPunctuationAfter = strPunctuationBefore + strPunctuationAfter;
                    }
                    else
                    {
                        switch (lngOptionalReverseCode)
                        {
                            case 0:
                            case 1: // PInternalQuote_Straight
                            case 2:
                                strPunctuationAfter = @"""" + strPunctuationAfter;

                                break;
                            case 7: // ENestedStraightQuoteOnly
                                strPunctuationAfter = "'" + strPunctuationAfter;      // This is a single quote here.   In the auto correct funcion, it is not since those are a variation from this routine.
                                break;
                            case 9: // PInternalQuote_Straight_Other
                                strPunctuationAfter = @"""" + strPunctuationAfter;
                                break;
                        }
                    }
                } // End of doing an endquote replace loop
            }

            // strEntered is the range text that every branch below rewrites.
            var strEntered = rngSelected.Text;

            if (!blnOnlyPuncVariation)
            {
                if (strEntered.IndexOf(strPunctuationBefore) > -1)
                {
                    // When the range already holds the after-then-before sequence, the
                    // before-punctuation is removed rather than replaced. Example: before "." and
                    // after "," with text "a,." give "a,".
                    if (strEntered.IndexOf(strPunctuationAfter + strPunctuationBefore) == -1)
                    {
                        // Fix the situation here where we have e.g. "I'm started")  /'.  This happens after  a type 2 replace has occurred.
                        if (strEntered.Length > 5 & strPunctuationAfter.Length > 5)
                        {
                            // When both strings are longer than 5 and share their first three
                            // characters, a prefix walk replaces the plain Replace; & evaluates
                            // both length tests.
                            if (strEntered.Substring(0, 3) == strPunctuationAfter.Substring(0, 3))
                            {
                                // Only when this is the case, do we need to think about this strange situation.
                                // Because there has been a type 2 replace, and then arrived again at the start, with an inserted punctuation after,
                                // that looks the same at the beginning - thus we need to provide entry only.

                                var strUsePunctuation = string.Empty;

                                var intMaxLength = strEntered.Length;
                                if (strPunctuationAfter.Length < intMaxLength)
                                {
                                    intMaxLength = strPunctuationAfter.Length;
                                }

                                // The walk compares ever-longer prefixes from 2 characters. While
                                // they match, it stops where the next entered character is not a
                                // letter and takes that many characters plus one of
                                // strPunctuationAfter. Once they diverge, every later step
                                // overwrites strUsePunctuation, so the kept value is the tail of
                                // strPunctuationAfter from intMaxLength - 1.
                                for (var intCheckPos = 2; intCheckPos <= intMaxLength; intCheckPos++)
                                {
                                    if (strEntered.Substring(0, intCheckPos) != strPunctuationAfter.Substring(0, intCheckPos))
                                    {
                                        strUsePunctuation = strPunctuationAfter.Substring(intCheckPos - 1, strPunctuationAfter.Length - intCheckPos + 1);
                                    }
                                    else
                                    {
                                        var chrNextOne = strEntered[intCheckPos];
                                        if (!chrNextOne.IsEnglishLetter() && !chrNextOne.IsForeignLetter())
                                        {
                                            strToUse = strPunctuationAfter.Substring(0, intCheckPos + 1);
                                            break;
                                        }
                                    }
                                }

                                // A divergent tail replaces the before-punctuation in the entered
                                // text; otherwise the prefix result from the walk stands.
                                if (!string.IsNullOrEmpty(strUsePunctuation))
                                {
                                    strToUse = strEntered.Replace(strPunctuationBefore, strUsePunctuation);
                                }
                            }
                            else
                            {
                                // String.Replace changes every occurrence of the
                                // before-punctuation, not just the last.
                                strToUse = strEntered.Replace(strPunctuationBefore, strPunctuationAfter);  // The normal case.
                            }
                        }
                        else
                        {
                            strToUse = strEntered.Replace(strPunctuationBefore, strPunctuationAfter);  // The normal case.
                        }
                    }
                    else
                    {
                        strToUse = strEntered.Replace(strPunctuationBefore, string.Empty);  // Stops statistics messing up - delete punctuation instead when they cross-reference identical punctuation.
                    }
                }
                else
                {
                    // Step 1.  Find how many characters match
                    // Needs to handle straight quote replacement being case sensitive now (it was not).

                    var lngMatchedCharacters = 0;
                    // When before-punctuation is not found as a whole, the entered text and
                    // before-punctuation are compared from their ends, case-insensitively, to
                    // count matching trailing characters. Example: before ",." and text "word ."
                    // match only the final ".", so the count is 1.
                    for (var lngCompareChar = 0; lngCompareChar < strEntered.Length; lngCompareChar++)
                    {
                        if (lngCompareChar < strPunctuationBefore.Length)
                        {
                            // Both characters are upper-cased, so letters match regardless of
                            // case.
                            var strNumUpper = strEntered.Substring(strEntered.Length - lngCompareChar - 1, 1).ToUpper();
                            var strPunctUpper = strPunctuationBefore.Substring(strPunctuationBefore.Length - lngCompareChar - 1, 1).ToUpper();
                            if (strNumUpper == strPunctUpper)
                            {
                                lngMatchedCharacters++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (lngMatchedCharacters > 0)
                    {
                        // Some text must remain in front of the match, so the whole text is never
                        // replaced.
                        if (strEntered.Length - lngMatchedCharacters > 0)
                            // This check is needed when you have no punctuation, so that the function cannot let you replace nothing.
                        {
                            var k = 1;
                            // Up to three characters in front of the match are examined. A space
                            // is absorbed and the scan continues; "!", ",", ".", ":", ";", "?" or
                            // "…" (8230) is absorbed and ends it; anything else ends it without
                            // being absorbed. Continuing the example, the space before "." is
                            // absorbed and "d" stops the scan, so the count becomes 2.
                            while (k <= 3 && strEntered.Length - lngMatchedCharacters > 0) // WHEN PERIODS IN LIST
                            {
                                var blnExitOut = false;
                                switch (Convert.ToInt32(Convert.ToChar(strEntered.Substring(strEntered.Length - lngMatchedCharacters - 1, 1))))
                                {
                                    case 32:
                                        lngMatchedCharacters++;
                                        break;
                                    case 33:
                                    case 44:
                                    case 46:
                                    case 58:
                                    case 59:
                                    case 63:
                                    case 8230:
                                        blnExitOut = true;
                                        lngMatchedCharacters++;
                                        break;
                                    default:
                                        blnExitOut = true;
                                        break;
                                }

                                if (blnExitOut)
                                {
                                    break;
                                }
                                k++;
                            }

                            // Cuts the matched suffix and appends the wanted punctuation, so "word
                            // ." with a count of 2 gives "word" followed by strPunctuationAfter.
                            strToUse = strEntered.Substring(0, strEntered.Length - lngMatchedCharacters) + strPunctuationAfter;
                        }
                    }
                }
            }
            else
            {
                // With empty before-punctuation, the wanted punctuation is added after the last
                // word. For several words, it is appended to the whole text when the last Word
                // word is longer than one character.
                if (rngSelected.Words.Count > 1)
                {
                    var strLast = rngSelected.Words[rngSelected.Words.Count].Text;
                    if (strLast.Length > 1)
                    {
                        strToUse = rngSelected.Text + strPunctuationAfter;
                    }
                    else
                    {
                        // When the last word is a single character accepted by IsBelow32, the
                        // punctuation goes right after the last occurrence of the previous word's
                        // text, ahead of that trailing character; if that text is not found, the
                        // punctuation is appended.
                        var blnBelow32 = strLast.First().IsBelow32();
                        if (blnBelow32)
                        {
                            // Only the last occurrence of the second-to-last word's text is
                            // followed by the punctuation.
                            var strPrevWord = rngSelected.Words[rngSelected.Words.Count - 1].Text;
                            var intPrevPos = rngSelected.Text.LastIndexOf(strPrevWord);
                            strToUse = intPrevPos > -1 ? rngSelected.Text.Insert(intPrevPos + strPrevWord.Length, strPunctuationAfter) : rngSelected.Text + strPunctuationAfter;
                        }
                        else
                        {
                            strToUse = rngSelected.Text + strPunctuationAfter;
                        }
                    }
                }
                else
                {
                    // 'Where search is $a, we have to do something nutty here.   $aryT, instead of the Word replace on 'never'.
                    if (!string.IsNullOrEmpty(rngSelected.Text))
                    {
                        // For a single word, a two-character strPunctuationAfter whose first
                        // character matches the range's first character becomes the whole result.
                        if (strPunctuationAfter.Length == 2)
                        {
                            if (strPunctuationAfter.Substring(0, 1) == rngSelected.Text.Substring(0, 1))
                            {
                                strToUse = strPunctuationAfter;
                            }
                            else
                            {
                                // Otherwise the trimmed last word gains the punctuation after it;
                                // String.Replace changes every occurrence of that word in the
                                // text.
                                strToUse = rngSelected.Text.Replace(rngSelected.Words[rngSelected.Words.Count].Text.Trim(), rngSelected.Words[rngSelected.Words.Count].Text.Trim() + strPunctuationAfter);
                            }
                        }
                        else
                        {
                            strToUse = rngSelected.Text.Replace(rngSelected.Words[rngSelected.Words.Count].Text.Trim(), rngSelected.Words[rngSelected.Words.Count].Text.Trim() + strPunctuationAfter);
                        }
                    }
                    else
                    {
                        // An empty range yields just the wanted punctuation.
                        strToUse = strPunctuationAfter;
                    }
                }
            }

            return strToUse;
        }

        //  * Clone of Executive.UpdateForm in-class, relays bar progress. 
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);

        /// <summary>
        /// Forwards progress values to the updateForm handler when one is attached; with none
        /// attached the call has no effect.
        /// </summary>
        private void RaiseUpdateForm(int count, int topValue, int proportionOfBar, int countDirect)
        {
            //  * Pass to the main executive form, if it exists, to update it's progress.
            {
                if (updateForm != null)
                {
                    updateForm(count, topValue, proportionOfBar, countDirect);
                }
            }
        }

        /// <summary>
        /// Decides whether a check's results are reported for a style. The style service's
        /// inclusion setting is mapped through IsResultIncluded, and when the service yields its
        /// left case instead of a setting the result is true, so results are included by default.
        /// </summary>
        public static bool CheckInclusionFilter(IStyleService styleService, StyleId styleId, CheckType checkType, int[,] arrCountResults, int iGroup)
        {
            var result = styleService.GetCheckResultsInclusion(styleId, checkType)
                .Map(inclusion => IsResultIncluded(checkType, arrCountResults, iGroup, inclusion))
                .IfLeft(() => true);    // Compatibility fallback

            return result;
        }

        /// <summary>
        /// Off excludes the results, SomeMatching defers to checkType.IsItBespoke with the count
        /// table and group index, and any other setting includes them.
        /// </summary>
        private static bool IsResultIncluded(CheckType checkType, int[,] counter, int iGroup, CheckResultsInclusion inclusion)
        {
            switch (inclusion)
            {
                case CheckResultsInclusion.Off:
                    return false;

                case CheckResultsInclusion.SomeMatching:
                    return checkType.IsItBespoke(counter, iGroup);

                // Included in output.
                default:
                    return true;
            }
        }
    }
}
