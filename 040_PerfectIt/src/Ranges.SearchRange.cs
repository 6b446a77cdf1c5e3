/*
 * Takes a set of regex matches over one Word range and, for each, finds the matching text in the
 * document, filters it and stores the hits that survive in checkDataModel. GetTester and GetGroup
 * turn a match into a search string, a variety and a group row, and the inclusion and acronym
 * filters decide whether the document is searched for it. SelectionFind moves rng by reference
 * onto each hit. Surrounding-character tests, the section, style, proofing, italic and reference
 * exclusions, and a per-check switch can each clear mustProceed. Hits that survive pass
 * GetComments and are stored as range duplicates. rng, arrCompare and strSelectedText carry over
 * between matches, and the model passed in is returned.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;

using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;


namespace PerfectIt
{
    public partial class Ranges
    {
        #region SearchRange

        /// <summary>
        /// Only some parameters feed the search itself. rng is moved on every hit and carries over
        /// between matches. currentStyle only reaches the inclusion filter. blnCheckBefore and
        /// blnCheckAfter are reassigned inside the loop. oMatches is replaced unless footnotes are
        /// ignored. strTitles is a pipe-wrapped title list. arrExpected only reaches
        /// EmergencyEscapeJump, and strTitle only reaches SelectionFind. iCountDelimited and the
        /// two upper-case string arrays go to GetGroup, and the arrays are also read again in the
        /// upper-case consistency branch. strBigPattern is used only to decide the after test for
        /// two checks.
        /// </summary>
        public Models.CheckDataModel SearchRange(TorvoTor.PerfectIt.Core.IFeaturesService featuresService, Microsoft.Office.Interop.Word.Range rng, 
			TorvoTor.PerfectIt.DataTypes.Styles.StyleId currentStyle, TorvoTor.PerfectIt.DataTypes.Checks.CheckType currentCheck, 
			Models.CheckDataModel checkDataModel, bool blnReverseExists, bool blnMatchingCase, bool blnCheckBefore, bool blnCheckAfter, 
			System.Text.RegularExpressions.MatchCollection oMatches, bool blnAllowApostropheOrS, TorvoTor.PerfectIt.DataTypes.Sections.SectionsData oSections, 
			string strTitles, int[] arrExpected, System.Text.RegularExpressions.Regex basesearch, string strTitle, int iCountDelimited, 
			string[] arrMainStringsUCase, string[] arrReverseStringsUCase, string strBigPattern, bool blnSelectionSearch)
        {
            // arrCompare is allocated once per call, so positions recorded while one regex match
            // is searched stay in it while later matches are searched. Its length is the total
            // element count of arrResultsString, which is two-dimensional, so the length is rows
            // times columns rather than the number of groups. Only HaveWeFoundPointBefore reads
            // and writes it, always by reference and always together with the per-match
            // iSearchCount.
            int[] arrCompare = new int[checkDataModel.arrResultsString.Length];

            // strSelectedText also lives for the whole call. It starts empty and gains a
            // pipe-wrapped upper-case variety each time the letters or frequency branch finds a
            // bracketed definition. It is handed to AcroFilter for every later match, so a
            // definition found early in the range can change how later matches in the same call
            // are filtered.
            string strSelectedText = string.Empty;

            // currentCheckTrimmed is a copy of currentCheck, and nothing in this method assigns it
            // again, so every Id comparison below sees the check the caller passed in. Check Ids
            // are compared with == and with when guards rather than constant case labels
            // throughout.
            TorvoTor.PerfectIt.DataTypes.Checks.CheckType currentCheckTrimmed = currentCheck;

            // Unless footnotes are ignored, the matches passed in are replaced by a fresh run of
            // basesearch over this range's text. A null text is treated as empty, giving no
            // matches.
            if (!oStyle.TextSectionPreferences.IgnoreFootnotes)
            {
                // The text is read once from the range as it was passed in, before SelectionFind
                // starts moving rng, so the regex always runs over the whole range and not over
                // the part still left to search.
                string strCheckText = rng.Text;

                // Regex.Matches throws ArgumentNullException on a null input, so substituting an
                // empty string lets a range without text be handled like an empty one instead of
                // ending the call with an exception.
                if (string.IsNullOrEmpty(strCheckText)) strCheckText = "";

                // Only each match's Value is used below. Its Index is never read: the document
                // position comes from SelectionFind, which starts from wherever rng currently is.
                oMatches = basesearch.Matches(strCheckText);
            }

            // rng is shared by all iterations. Each match's search is handed the rng the previous
            // match left, usually collapsed just past its last hit, so a match is looked for from
            // the point the earlier matches reached.
            foreach (System.Text.RegularExpressions.Match oMatch in oMatches)
            {
                // The progress callback is told about each match before any filtering.
                if (updateForm != null) updateForm(1, 0, 0, 0);

                // blnBreak, blnIgnore and iStepFirstError are reset for each match. They are only
                // ever passed by reference to HaveWeFoundPointBefore and EmergencyEscapeJump,
                // which share them as loop-detection state for this match.
                bool blnBreak = false;
                bool blnIgnore = false;

                int iStepFirstError = 0;
                // iSearchCount starts at zero for each match while arrCompare keeps its contents,
                // so the count handed to HaveWeFoundPointBefore restarts even though positions
                // from earlier matches are still in the array.
                int iSearchCount = 0;

                // blnPossibleError comes back from GetGroup and can be changed later by the
                // greengrocer's and italics branches. At the storing step it picks the target:
                // false stores in arrMainMatches and counts in column 0, true stores in
                // arrReverseRanges and counts in column 1, with the same split for the extra
                // arrays.
                bool blnPossibleError = false;

                (string, string) oTester = SearchFunctions.GetTester(currentCheckTrimmed, oMatch.Value.ToString());

                // strCurrentSearch is the text SelectionFind looks for and the text that a
                // case-matched hit must begin with. Several later tests read its length or its
                // first character, so those paths need it to hold at least one character.
                string strCurrentSearch = oTester.Item1;
                // strVariety is read by GetGroup, AcroFilter and many branches below. The letters
                // and frequency branch replaces it with its upper-case form; since the variable is
                // declared fresh for each match, that change never reaches the next match.
                string strVariety = oTester.Item2;

                // blnDropThrough starts true and has two jobs. Before the search it says whether
                // this match is still wanted at all; inside the outer while it says whether
                // another search pass should follow the current one.
                bool blnDropThrough = true;

                // blnLocalMatchCase is filled in by GetGroup and read in two places: the group-0
                // test just below, and the letters and frequency branch, where it chooses between
                // the definition tests and the apostrophe extension.
                bool blnLocalMatchCase = false;

                // GetGroup returns the row used to index arrResultsCount, arrResultsString and the
                // match arrays. For some checks the same number is also read as a StyleTypes
                // value. It sets blnLocalMatchCase, blnPossibleError and blnDropThrough by
                // reference, so none of those three may be read before this call.
                int iGroup = SearchFunctions.GetGroup(currentCheckTrimmed, blnReverseExists, ref blnLocalMatchCase, ref blnPossibleError, checkDataModel.arrResultsCount, checkDataModel.arrResultsString, 
                    ref blnDropThrough, featuresService, strVariety, iCountDelimited, arrMainStringsUCase, arrReverseStringsUCase);

                // Group 0 means GetGroup found no group for this match. Except for the listed
                // checks, that is logged as unexpected data and blnHitError is set.
                if (iGroup == 0)
                {
                    // Group 0 is treated as a miss only when GetGroup left blnDropThrough set and
                    // raised neither blnLocalMatchCase nor blnPossibleError. Otherwise the match
                    // goes on with iGroup 0 and whatever blnDropThrough GetGroup returned.
                    if (blnDropThrough)
                    {
                        // The single & joins two plain bool locals, so both sides are evaluated
                        // and the result is the same as with &&.
                        if (!blnLocalMatchCase & !blnPossibleError)
                        {
                            // WhereUsualSpelling is left out of this block, so for that check a
                            // group-0 match keeps blnDropThrough true and is searched and filtered
                            // as group 0.
                            if (!(currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereUsualSpelling.Id))
                            {
                                // Clearing blnDropThrough here means both filters are skipped and
                                // the outer while never runs, so this regex match stores nothing
                                // and the foreach moves on to the next match.
                                blnDropThrough = false;

                                // For the letters check the group-0 case ends here quietly:
                                // nothing is logged and blnHitError is left untouched.
                                if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id)
                                {
                                    if (strCurrentSearch == strCurrentSearch.ToLower()) blnDropThrough = false;
                                }
                                else
                                {
                                    // Hyphen and Far East punctuation matches without a group are
                                    // dropped the same way, with no log entry and no error flag.
                                    if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereHyphens.Id ||
                                        currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereFarEastPunctuation.Id)
                                    {
                                    }
                                    else
                                    {
                                        // The check is written into the message by its numeric Id,
                                        // cast from the Id value, followed by the search string on
                                        // the next line.
                                        string strErrorMessage = "The check named " + System.Convert.ToString((int)currentCheckTrimmed.Id) + " should have been found in the data but was not. ";
                                        // The search string is added to the log so the missing
                                        // data can be traced.
                                        strErrorMessage += "Search string: " + strCurrentSearch + ". ";
                                        // LogDebug only records the message; the code goes on
                                        // after it, so a missing group never stops the rest of the
                                        // range from being searched.
                                        loggerService.LogDebug(strErrorMessage);
                                        // blnHitError is a member of the class rather than a
                                        // local, so it stays set after this method returns, and
                                        // nothing in this method clears it again.
                                        blnHitError = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // blnCheckBefore and blnCheckAfter are parameters, so whatever this block or a
                // later block assigns carries into the next regex match. For this check both are
                // set fresh for every match, so no value leaks from one match to the next.
                if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyNumberHundredsUnitsMatchCase.Id)
                {
                    // For this check, group type 14 turns on both the before and after tests.
                    // Other types take their settings from BeforeAndAfter.
                    if (checkDataModel.arrResultsCount[iGroup, 2] == 14)
                    {
                        blnCheckBefore = true;
                        blnCheckAfter = true;
                    }
                    else
                    {
                        // BeforeAndAfter returns the pair as (before, after), chosen from the
                        // check and from whether the search is limited to a selection.
                        var beforeAndAfter = SearchFunctions.BeforeAndAfter(currentCheckTrimmed, blnSelectionSearch);
                        blnCheckBefore = beforeAndAfter.Item1;
                        blnCheckAfter = beforeAndAfter.Item2;
                    }
                }

                // The inclusion and acronym filters each run only if the one before still allows
                // the match.
                if (blnDropThrough) blnDropThrough = CheckInclusionFilter(styleService, currentStyle, currentCheckTrimmed, checkDataModel.arrResultsCount, iGroup);
                // AcroFilter is passed the strSelectedText built so far in this call, together
                // with blnPossibleError and strVariety, so its answer for a match can depend on
                // bracketed definitions found for earlier matches.
                if (blnDropThrough) blnDropThrough = SearchFunctions.AcroFilter(currentCheckTrimmed, checkDataModel.arrResultsCount, iGroup, strSelectedText, blnPossibleError, strVariety);

                // The outer loop repeats while a filter sets blnDropThrough back to true. Each
                // pass resets it first, so a pass that rejects nothing ends the loop.
                while (blnDropThrough)
                {
                    blnDropThrough = false;

                    // blnMatched is what the inner loop reports to the rest of the pass: it is
                    // true only when the loop leaves rng on an accepted, non-empty hit.
                    bool blnMatched = false;
                    bool blnExitLoop = false;

                    // The inner loop keeps calling SelectionFind until it finds a non-empty hit,
                    // finds nothing, or sees a position it has reached before. Empty hits are
                    // collapsed so the next find moves forward.
                    while (!blnExitLoop)
                    {
                        // SelectionFind moves rng by reference onto the next hit for
                        // strCurrentSearch and returns false when there is none. blnMatchingCase
                        // is passed through as well, and the case test below is done again on the
                        // found text.
                        if (SelectionFind(docTesting, blnSelectionSearch, currentCheckTrimmed, ref rng, strCurrentSearch, strTitle, blnMatchingCase, false))
                        {
                            if (!blnMatchingCase)
                            {
                                // Without case matching, any hit with text is accepted at once; an
                                // empty hit cannot be reported and is collapsed past.
                                if (!string.IsNullOrEmpty(rng.Text))
                                {
                                    blnMatched = true;
                                    blnExitLoop = true;
                                }
                                else
                                {
                                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                }
                            }
                            else
                            {
                                // blnCollapseExit starts true so that every case-matched hit that
                                // is not accepted, including empty or too-short hits, is collapsed
                                // before the next find.
                                bool blnCollapseExit = true;

                                if (!string.IsNullOrEmpty(rng.Text))
                                {
                                    // A hit shorter than the search string cannot start with it,
                                    // so it is collapsed without comparing and without recording
                                    // its position.
                                    if (rng.Text.Length >= strCurrentSearch.Length)
                                    {
                                        // With case matching on, a hit only counts when its
                                        // leading characters equal the search string exactly.
                                        // Other hits are collapsed and searched past.
                                        if (rng.Text.Substring(0, strCurrentSearch.Length) == strCurrentSearch)
                                        {
                                            blnMatched = true;
                                            blnExitLoop = true;
                                            blnCollapseExit = false;
                                        }
                                        else
                                        {
                                            // arrCompare records start positions already reached.
                                            // A repeated start means the search is going round in
                                            // circles, so the inner loop is left with no match.
                                            if (HaveWeFoundPointBefore(ref arrCompare, ref iSearchCount, rng.Start, ref blnBreak, ref blnIgnore, ref iStepFirstError))
                                            {
                                                blnExitLoop = true;
                                                // The break leaves rng on the repeated hit without
                                                // collapsing it. blnMatched stays false, so nothing
                                                // below stores the hit.
                                                break; // Exit the while loop.
                                            }
                                        }
                                    }
                                }

                                if (blnCollapseExit)
                                {
                                    // Collapsing to the end makes the next SelectionFind start
                                    // after this hit instead of finding it again.
                                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                }
                            }
                        }
                        else
                        {
                            // With no further hit the inner loop ends with blnMatched false, and
                            // the outer loop stops unless something in this pass sets
                            // blnDropThrough again.
                            blnExitLoop = true;
                        }
                    }

                    // From here to the code-30 test, checks on the characters around the hit may
                    // widen, narrow or reject it, and each rejection clears blnMatched.
                    if (blnMatched)
                    {
                        if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesAsGreengrocersApostrophes.Id)
                        {
                            // For this check, a search starting with "." skips the test of the
                            // character before.
                            if (strCurrentSearch.Substring(0, 1) == ".")
                            {
                                blnCheckBefore = false;
                            }
                            else
                            {
                                // Any other greengrocer's search turns the before test back on,
                                // overriding a false left behind by an earlier match.
                                blnCheckBefore = true;
                            }
                        }
                        else if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id)
                        {
                            // For missing-comma groups of these three style types, the character
                            // before is not tested.
                            blnCheckBefore = !((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.QuotesWithPunctuation) &&
                                             !((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.SpacingAroundDashes) &&
                                             !((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.ConvertHyphenToEnDash);
                        }

                        if (blnCheckBefore)
                        {
                            // Only these two checks recompute the after test here; every other
                            // check keeps blnCheckAfter as the parameter or an earlier match left
                            // it.
                            if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsNumbers.Id || currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id)
                            {
                                string strBigSearch = strBigPattern.ToLower();
                                string strMatch = oMatch.Value.ToLower();

                                // The after test is on only if the big pattern contains this match
                                // followed by a word boundary token, compared in lower case.
                                if (strBigSearch.IndexOf(strMatch + "\\b") == -1) blnCheckAfter = false; else blnCheckAfter = true;
                            }

                            // blnPerhapsS is set by the call below when the hit may carry a
                            // possessive or plural ending. It is read only when apostrophe or s
                            // endings are not allowed.
                            bool blnPerhapsS = false;

                            // The match passes this step only when the character before it is not
                            // a letter or number.
                            if (!IsCharacterBeforeRangeALetterOrNumber(rng, ref blnPerhapsS, blnCheckAfter))
                            {
                                if (!blnAllowApostropheOrS) // Check if the string uses a favoured convention.
                                {
                                    blnMatched = true;
                                    // blnPerhapsS flags a possible possessive or plural ending.
                                    // When the style does not allow apostrophe or s, such a hit is
                                    // dropped.
                                    if (blnPerhapsS) blnMatched = false;
                                }
                                else
                                {
                                    // The when-guarded cases compare against Id values, which are
                                    // not compile-time constants. All seven share one body, and
                                    // any other check skips it and goes straight to the
                                    // apostrophe, s or punctuation test.
                                    switch (currentCheckTrimmed.Id)
                                    {
                                        case var case1 when case1 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviations.Id:
                                        case var case2 when case2 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLettersMatchCase.Id:
                                        case var case3 when case3 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id:
                                        case var case4 when case4 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyFormat.Id:
                                        case var case5 when case5 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyFrequencyAbbreviatedWordsLetters.Id:
                                        case var case6 when case6 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyParityAbbreviatedWordsLetters.Id:
                                        case var case7 when case7 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesPossessive.Id:
                                            // Only short searches whose variety has an apostrophe
                                            // are extended. The range grows by one character to
                                            // take in a following apostrophe.
                                            if (strVariety.IndexOf("'") > -1 & strCurrentSearch.Length < 16)
                                            {
                                                // Setting End directly adds one character of
                                                // document text to the range for the test below.
                                                rng.End = rng.End + 1;

                                                // Without an apostrophe after the hit, the end goes
                                                // back, leaving the range exactly as found.
                                                if (rng.Text.Substring(rng.Text.Length - 1, 1) != "'")
                                                {
                                                    rng.End = rng.End - 1;
                                                }
                                                else
                                                {
                                                    // Worked example, with the range already including
                                                    // the apostrophe. On pass 1 one more character is
                                                    // added. A control character moves the end back 2,
                                                    // dropping the apostrophe. Any other non-space
                                                    // character moves it back 1, keeping the apostrophe.
                                                    // A space leads to pass 2, which adds another
                                                    // character. A control character or space then moves
                                                    // back 3, dropping the apostrophe. Anything else
                                                    // moves back 2, keeping it.
                                                    for (int i = 1; i <= 2; i += 1)
                                                    {
                                                        // two loops as might need another character for    'words
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        // iChrW is the code of the last character after the
                                                        // extra one was added: control characters are below
                                                        // 32 and a space is exactly 32.
                                                        int iChrW = System.Convert.ToInt32(System.Convert.ToChar(rng.Text.Substring(rng.Text.Length - 1, 1)));

                                                        if (iChrW < 32)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -1 - i);
                                                            break; // Exit the for loop.
                                                        }
                                                        else if (iChrW == 32) // space
                                                        {
                                                            // On pass 1 a space only lets the loop add one more
                                                            // character; nothing is moved back until pass 2
                                                            // decides.
                                                            if (i == 2)
                                                            {
                                                                rng.MoveEnd(WdUnits.wdCharacter, -3);
                                                                break; // Exit the for loop.
                                                            }
                                                        }
                                                        else
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -i);
                                                            break; // Exit the for loop.
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                    }

                                    // IsCharacterAfterAnApostropheOrSOrPunc takes rng by reference
                                    // and may move it, so every test below reads the range as that
                                    // call leaves it.
                                    if (IsCharacterAfterAnApostropheOrSOrPunc(ref rng))
                                    {
                                        if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id)
                                        {
                                            // Any exception raised while extending the
                                            // letters-check hit is swallowed. rng then keeps
                                            // whatever bounds the failed step left behind, and the
                                            // hit is still accepted below.
                                            try
                                            {
                                                // For the letters check, an all-capital match of up
                                                // to 8 characters takes in a following 's with a
                                                // straight or curly apostrophe. Otherwise it is put
                                                // back to its first bounds.
                                                if (rng.Text.ToUpper() == rng.Text)
                                                {
                                                    if ((rng.Text.Length <= 8))
                                                    {
                                                        // The bounds are saved so the two-character
                                                        // look-ahead can be undone in one SetRange call.
                                                        int iFirst = rng.Start;
                                                        int iLast = rng.End;

                                                        rng.MoveEnd(WdUnits.wdCharacter, 2);

                                                        // After the move, the last two characters of the
                                                        // text are the two that follow the original hit.
                                                        string strEnd = rng.Text.Substring(rng.Text.Length - 2, 2);

                                                        // Both the straight and the curly apostrophe form of
                                                        // 's are kept in the range. Anything else restores
                                                        // the saved bounds.
                                                        if (strEnd != "'s" & strEnd != "’s") // charw 8217 | charw 39
                                                        {
                                                            rng.SetRange(iFirst, iLast);
                                                        }
                                                    }
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        // Once the after test passes, the hit is accepted whatever
                                        // the letters-check extension did to its bounds.
                                        blnMatched = true;
                                    }
                                    else
                                    {
                                        // blnAllow true means the hit will be rejected. It is
                                        // cleared only for the four checks below, and only when
                                        // the range text is longer than 10 characters.
                                        bool blnAllow = true;
                                        if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyParityAbbreviatedWordsLetters.Id |
                                            currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLettersMatchCase.Id |
                                            currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id |
                                            currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesPossessive.Id)
                                        {
                                            // For these checks, a range longer than 10 characters
                                            // is kept as a match even without a following
                                            // apostrophe, s or punctuation.
                                            if (rng.Text.Length > 10) blnAllow = false;
                                        }

                                        if (blnAllow)
                                        {
                                            // A rejected hit is collapsed and blnDropThrough is
                                            // cleared, so this match's search ends here.
                                            rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                            blnMatched = false;
                                            blnDropThrough = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // For a lone hyphen under the missing-comma check, the hit is
                                // rejected when a letter or number follows directly. Otherwise it
                                // is kept, and the range goes back to its first bounds either way.
                                if ((currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id) && (strCurrentSearch == "-"))
                                {
                                    // Clearing blnDropThrough settles this hyphen in the current
                                    // pass: kept or rejected, the outer loop does not search again
                                    // for it.
                                    blnDropThrough = false;
                                    blnMatched = true;

                                    // Saving the bounds and the text lets the one-character
                                    // look-ahead be undone exactly and lets a failed move be
                                    // detected.
                                    int iFirst = rng.Start;
                                    int iLast = rng.End;
                                    string strOriginal = rng.Text;

                                    // Raising End by one is the look-ahead. At the end of the
                                    // document the text does not change, which the comparison
                                    // below detects.
                                    rng.End = rng.End + 1;

                                    // If the text did not change after extending, the hyphen is at
                                    // the end of the document and is kept.
                                    if (strOriginal != rng.Text)
                                    {
                                        // The last character of the widened text is the one
                                        // directly after the hyphen.
                                        char charlast = System.Linq.Enumerable.Last(rng.Text);

                                        // a letter or number straight after the hyphen
                                        if (charlast.IsUppercase()) // ONE
                                        {
                                            blnMatched = false;
                                        }
                                        else if (charlast.IsLowercase()) // one
                                        {
                                            blnMatched = false;
                                        }
                                        else if (charlast.IsNumeric()) // 1
                                        {
                                            blnMatched = false;
                                        }
                                        else if (charlast.IsForeignLetter())
                                        {
                                            blnMatched = false;
                                        }
                                    }

                                    // The original bounds come back whatever the outcome, so a
                                    // kept hyphen is reported as the hyphen alone.
                                    rng.Start = iFirst;
                                    rng.End = iLast;
                                }
                                else
                                {
                                    // A failed before test collapses the hit, so the next
                                    // SelectionFind starts after it rather than on it.
                                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                    blnMatched = false;

                                    // For this check with group type 14, a failed before test ends
                                    // the search. Every other case searches on from the collapsed
                                    // position.
                                    if ((currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyNumberHundredsUnitsMatchCase.Id) && (checkDataModel.arrResultsCount[iGroup, 2] == 14))
                                    {
                                    }
                                    else
                                    {
                                        // Setting blnDropThrough makes the outer loop run another
                                        // pass, which searches on from the collapsed point for the
                                        // same strCurrentSearch.
                                        blnDropThrough = true;
                                    }
                                }
                            }
                        }

                        // This last test runs for every hit still accepted, whether or not the
                        // before test was on.
                        if (blnMatched)
                        {
                            // Any range containing the character with code 30 is dropped.
                            if (rng.Text.IndexOf(System.Convert.ToString(System.Convert.ToChar(30))) > -1) blnMatched = false;
                        }
                    }

                    // This block runs for a hit that survived the character tests. Inside it,
                    // mustProceed carries the decision through all later filters.
                    if (blnMatched)
                    {
                        // mustProceed starts false and is only set true by the table-of-contents
                        // and repeat tests below. Every later filter can only clear it.
                        bool mustProceed = false;

                        // blnExtraMatch is set only in the abbreviation branch for
                        // AbbreviatedWordsLettersMatchCase. When true, the hit is stored in the
                        // extra arrays instead of the main ones.
                        bool blnExtraMatch = false;

                        // An empty range is never filtered or stored. It goes to the repeat test
                        // in the else branch at the end of this block.
                        if (!string.IsNullOrEmpty(rng.Text))
                        {
                            int iRngStartFinal = rng.Start;
                            int iRngEndFinal = rng.End;

                            // check for TOC entries
                            GatherInfo find = new GatherInfo(docTesting, spellingService, loggerService);

                            // FastMode skips the table-of-contents test. Outside fast mode, a
                            // range inside a TOC goes on only for hyphenated-phrase and prefix
                            // checks.
                            if (oPrefs.FastMode || !find.RangeHasToc(rng, gbLngWordVer, 0, 0, (int)currentCheckTrimmed.Id))
                            {
                                // The start of a match that passed is recorded. A repeated start
                                // goes to EmergencyEscapeJump instead of being stored.
                                bool bMissedPointBefore = HaveWeFoundPointBefore(ref arrCompare, ref iSearchCount, rng.Start, ref blnBreak, ref blnIgnore, ref iStepFirstError);

                                // A first visit to this start lets the hit go on to the section,
                                // style and check filters.
                                if (!bMissedPointBefore)
                                {
                                    mustProceed = true;
                                }
                                else
                                {
                                    blnDropThrough = true;
                                    // blnDropThrough is set so the outer loop searches again after
                                    // the escape jump.
                                    bool blnExitFlag = EmergencyEscapeJump(docTesting, ref blnBreak, ref blnIgnore, ref rng, arrExpected, iStepFirstError, strCurrentSearch);
                                }
                            }
                            else
                            {
                                // The same repeat test runs for hits inside a table of contents,
                                // so their starts are recorded in arrCompare too.
                                bool bMissedPointBefore = HaveWeFoundPointBefore(ref arrCompare, ref iSearchCount, rng.Start, ref blnBreak, ref blnIgnore, ref iStepFirstError);

                                if (bMissedPointBefore)
                                {
                                    blnDropThrough = true;
                                    // Matches inside a TOC that repeat a position go through the
                                    // same escape path as those outside.
                                    bool blnExitFlag2 = EmergencyEscapeJump(docTesting, ref blnBreak, ref blnIgnore, ref rng, arrExpected, iStepFirstError, strCurrentSearch);
                                }
                                else if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereHyphenatedphrases.Id | currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereCombinedPrefixes.Id)
                                {
                                    mustProceed = true;
                                }
                            }

                            // The filters below run in a fixed order: allowed sections,
                            // no-proofing text, italics, ignored styles, then references. Each is
                            // skipped once an earlier one has cleared mustProceed.
                            if (mustProceed)
                            {
                                // Ranges outside the allowed sections are never checked.
                                if (!oSections.IsRangeAllowed(TorvoTor.PerfectIt.DataTypes.Sections.TextBounds.New(rng.Start, rng.End)))
                                {
                                    mustProceed = false; // fields such as headers are NOT checked
                                }

                                if (mustProceed)
                                {
                                    // This test runs only when the style's section preferences ask
                                    // for text marked as not to be spell-checked to be skipped.
                                    if (oStyle.TextSectionPreferences.IgnoreSectionsWithDoNotCheckSpelling)
                                    {
                                        // Word reports true as -1 and false as 0, so only -1 means
                                        // no proofing.
                                        if (rng.NoProofing == -1) // IS -1 FOR WDTRUE and 0 FOR WDFALSE - No spell check
                                        {
                                            mustProceed = false;
                                        }
                                    }
                                }

                                if (mustProceed)
                                {
                                    // The italics check is never filtered by italics here. The
                                    // dash-caution check drops italic text even when italics are
                                    // not ignored globally.
                                    if (currentCheckTrimmed.Id != TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereItalics.Id)
                                    {
                                        if (oStyle.TextSectionPreferences.IgnoreItalics)
                                        {
                                            // Only an Italic value of -1 drops the hit; any other
                                            // value, such as one that is neither 0 nor -1, keeps
                                            // it.
                                            if (rng.Font.Italic == -1) // IS -1 FOR WDTRUE and 0 FOR WDFALSE
                                            {
                                                mustProceed = false;
                                            }
                                        }
                                        else if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereCautionDashesItalics.Id)
                                        {
                                            if (rng.Font.Italic == -1)
                                            {
                                                mustProceed = false;
                                            }
                                        }
                                    }
                                }

                                if (mustProceed)
                                {
                                    // An empty setting or the literal text None turns the style
                                    // filter off.
                                    if (!string.IsNullOrEmpty(oStyle.TextSectionPreferences.StyleToIgnore) && oStyle.TextSectionPreferences.StyleToIgnore != "None")
                                    {
                                        // get_Style returns an object, which is cast to a Word
                                        // Style so its local name can be read.
                                        Microsoft.Office.Interop.Word.Style aParaStyle = (Microsoft.Office.Interop.Word.Style)rng.get_Style();

                                        if (!string.IsNullOrEmpty(aParaStyle.NameLocal))
                                        {
                                            // The ignored style names are wrapped in pipes on both
                                            // sides so only whole names match. For example,
                                            // "HEADING" does not match "|HEADING 1|".
                                            string strStyles = "|" + oStyle.TextSectionPreferences.StyleToIgnore.ToUpper() + "|";

                                            // Both sides are upper-cased, so the style name test
                                            // ignores case.
                                            if (strStyles.IndexOf("|" + aParaStyle.NameLocal.ToUpper() + "|") > -1)
                                            {
                                                mustProceed = false;
                                            }
                                        }
                                    }
                                }

                                if (mustProceed)
                                {
                                    // Abbreviations, and missing-comma abbreviation-format groups,
                                    // are always kept out of references, whatever IgnoreReferences
                                    // says.
                                    if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviations.Id ||
                                       (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id && iGroup == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.AbbreviationFormat))
                                    {
                                        var textRange = TorvoTor.PerfectIt.DataTypes.Sections.TextBounds.New(rng.Start, rng.End);
                                        // IsRangeOutsideOfReferences returning false means the hit
                                        // lies in a reference section, so it is dropped.
                                        if (!oSections.IsRangeOutsideOfReferences(textRange)) mustProceed = false;
                                    }
                                    else if (oStyle.TextSectionPreferences.IgnoreReferences)
                                    {
                                        var textRange = TorvoTor.PerfectIt.DataTypes.Sections.TextBounds.New(rng.Start, rng.End);

                                        // Checks not named in any case of this switch are not
                                        // filtered by references at all.
                                        switch (currentCheckTrimmed.Id)
                                        {
                                            case var case14 when case14 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereHyphens.Id:
                                            case var case15 when case15 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereFarEastPunctuation.Id:
                                            case var case16 when case16 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereQuotationMarks.Id:
                                            case var case17 when case17 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereNonBreakingSpaces.Id:
                                            case var case18 when case18 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyBulletedListEndPunctuation.Id:
                                            case var case19 when case19 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyNumberHundredsUnitsMatchCase.Id:
                                            case var case20 when case20 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereCautionDashesItalics.Id:
                                            case var case21 when case21 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConvertion.Id:
                                            case var case22 when case22 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id:
                                            case var case24 when case24 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WherePercentages.Id:
                                            case var case26 when case26 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereTense.Id:
                                            case var case28 when case28 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereCompounds.Id:
                                            case var case30 when case30 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereItalics.Id:
                                            case var case23 when case23 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLettersMatchCase.Id:
                                            case var case25 when case25 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id:
                                            case var case27 when case27 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyFormat.Id:
                                            case var case29 when case29 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyFrequencyAbbreviatedWordsLetters.Id:
                                            case var case31 when case31 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyParityAbbreviatedWordsLetters.Id:
                                            case var case33 when case33 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesPossessive.Id:
                                            case var case35 when case35 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyUppercase.Id:
                                            case var case39 when case39 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereOxfordComma.Id:
                                            case var case41 when case41 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereBracketsPairsOpen.Id:
                                                if (!oSections.IsRangeOutsideOfReferences(textRange)) mustProceed = false;
                                                break;
                                            case var case8 when case8 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsNumbers.Id:
                                                // Abbreviated word numbers are kept out of
                                                // references only when the style name does not
                                                // contain "House".
                                                if (oStyle.Name.IndexOf("House") == -1)
                                                {
                                                    if (!oSections.IsRangeOutsideOfReferences(textRange)) mustProceed = false;
                                                }

                                                break;
                                        }
                                    }
                                }
                            }

                            if (mustProceed)
                            {
                                // Each case below applies one check's false-positive rules.
                                // Branches that only look around the hit put it back to saved
                                // bounds; some others leave it narrowed or widened, and that range
                                // is what gets stored.
                                switch (currentCheckTrimmed.Id)
                                {
                                    case var case42 when case42 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereHyphens.Id:
                                    case var case43 when case43 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereFarEastPunctuation.Id:
                                        // A hyphen directly before the match rejects it. The start
                                        // is moved back afterwards, so the range is unchanged.
                                        rng.MoveStart(WdUnits.wdCharacter, -1);

                                        if (rng.Text.Substring(0, 1) == "-") mustProceed = false;

                                        // The start moves forward again, so the hit's bounds end
                                        // up unchanged whichever way the test went.
                                        rng.MoveStart(WdUnits.wdCharacter, 1);
                                        break;

                                    case var case44 when case44 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsNumbers.Id:
                                        // A title found in the title list is rejected when the
                                        // text carries the full stop that the stored form of the
                                        // title ends with.
                                        if (strTitles.IndexOf("|" + rng.Text.ToUpper() + "|") > -1)
                                        {
                                            // Every row of arrResultsString is scanned, since
                                            // column 1 of any group may hold the full form of the
                                            // title.
                                            for (int jLoop = 0; jLoop <= checkDataModel.arrResultsString.GetUpperBound(0); jLoop += 1)
                                            {
                                                // Loop thru the array looking for the full text of the preceding title.
                                                if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[jLoop, 1]))
                                                {
                                                    // Example: a hit of Mr is compared with a stored Mr.
                                                    // and they match. One character is added; if it is a
                                                    // full stop the hit already has its stop and is
                                                    // rejected, otherwise the end goes back.
                                                    if (rng.Text + "." == checkDataModel.arrResultsString[jLoop, 1])
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        if (rng.Text.Substring(rng.Text.Length - 1, 1) == ".")
                                                        {
                                                            mustProceed = false;
                                                        }
                                                        else
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise the match may be part of a longer acronym,
                                            // stored in column 1. Type 0 compares without case;
                                            // other types compare with case.
                                            string strAcronym = checkDataModel.arrResultsString[iGroup, 1];
                                            string strAcronymUCase = strAcronym.ToUpper();

                                            int iAcro = 0;

                                            if (checkDataModel.arrResultsCount[iGroup, 2] == 0)
                                            {
                                                iAcro = strAcronymUCase.IndexOf(strCurrentSearch.ToUpper());
                                            }
                                            else
                                            {
                                                iAcro = strAcronym.IndexOf(strCurrentSearch);
                                            }

                                            // iAcro is where the search string sits inside the
                                            // acronym. -1 means it is not part of it, and the
                                            // range is left alone.
                                            if (iAcro > -1)
                                            {
                                                int iRngStartSave = rng.Start;
                                                int iRngEndSave = rng.End;
                                                // blnRestoreRng starts true, so the widened range is
                                                // kept only when one of the tests below says so.
                                                bool blnRestoreRng = true;

                                                // iFinishBack is how many characters the acronym is
                                                // longer than the search string, capped at the start
                                                // of the range so the range cannot go before the
                                                // document start.
                                                int iFinishBack = strAcronymUCase.Length - strCurrentSearch.Length;
                                                if (iFinishBack > (rng.Start)) iFinishBack = rng.Start;

                                                // Example: acronym NATO and search NAT give iAcro 0
                                                // and iFinishBack 1, so the end grows by one
                                                // character to cover NATO.
                                                if (iAcro == 0)
                                                {
                                                    int iRngEndOriginal = rng.End;
                                                    rng.MoveEnd(WdUnits.wdCharacter, iFinishBack);
                                                    // If the end could not move the full amount, as at
                                                    // the document end, iFinishBack is reduced to the
                                                    // distance actually moved.
                                                    if (rng.End < iRngEndOriginal + iFinishBack) iFinishBack = rng.End - iRngEndOriginal;
                                                    // if iAcro = 0 then at start
                                                }
                                                else if (iAcro == (strAcronym.Length - strCurrentSearch.Length))
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -iFinishBack);
                                                    // at end
                                                }
                                                else
                                                {
                                                    // Worked example: acronym "ABCD" and search "BC"
                                                    // give iAcro = 1. Start moves back 1 and end moves
                                                    // forward 4 - 1 - 2 = 1, so the range covers all
                                                    // four letters.
                                                    rng.MoveStart(WdUnits.wdCharacter, -iAcro);
                                                    rng.MoveEnd(WdUnits.wdCharacter, strAcronym.Length - iAcro - strCurrentSearch.Length);
                                                }

                                                // A full acronym in the document means type 0
                                                // accepts it in any case, and other types accept
                                                // only the exact case. A case mismatch keeps the
                                                // widened range so the whole acronym is reported.
                                                if (rng.Text.ToUpper() == strAcronymUCase)
                                                {
                                                    if (checkDataModel.arrResultsCount[iGroup, 2] == 0)
                                                    {
                                                        mustProceed = false; // case is fine for genuine acronyms
                                                    }
                                                    else if (rng.Text == strAcronym)
                                                    {
                                                        mustProceed = false; // case is fine for designation formats
                                                    }
                                                    else
                                                    {
                                                        blnRestoreRng = false; // case is wrong but catch all problems
                                                    }
                                                }
                                                else if (iAcro > 0 && iAcro + strCurrentSearch.Length < rng.Text.Length)
                                                {
                                                    if (rng.Text.ToUpper().Substring(0, iAcro + strCurrentSearch.Length) == strAcronymUCase.Substring(0, iAcro + strCurrentSearch.Length))
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, -strAcronym.Length + iAcro + strCurrentSearch.Length);
                                                        blnRestoreRng = false;
                                                    }
                                                }

                                                // Restoring leaves the range on the original search
                                                // hit whenever no test chose the widened one.
                                                if (blnRestoreRng)
                                                {
                                                    rng.Start = iRngStartSave;
                                                    rng.End = iRngEndSave;
                                                }
                                            }
                                        }
                                        break;

                                    // Groups whose column 2 type is not 9, 12, 13, 5, 7, 3 or 10
                                    // pass through this case unchanged.
                                    case var case45 when case45 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyNumberHundredsUnitsMatchCase.Id:
                                        // Columns 2 and 3 of arrResultsCount hold the group's type
                                        // or preference codes. Each branch below drops known false
                                        // positives for one number type.
                                        if (checkDataModel.arrResultsCount[iGroup, 2] == 9)
                                        {
                                            // The word is lowered but the list is capitalised, so
                                            // this lookup never succeeds. It is left unchanged
                                            // here.
                                            string strNumbers = ",One,Two,Three,Four,Five,Six,Seven,Eight,Nine,Ten,";

                                            if (strNumbers.IndexOf("," + rng.Text.ToLower() + ",") > -1)
                                            {
                                                mustProceed = false;
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 12)
                                        {
                                            if (rng.Text.ToLower() == "hundred")
                                            {
                                                mustProceed = false;
                                            }
                                            else if (rng.Text.ToLower() == "thousand")
                                            {
                                                mustProceed = false;
                                            }
                                            else if (rng.Text.ToLower() == "million")
                                            {
                                                mustProceed = false;
                                            }
                                            else if (rng.Text.ToLower() == "cities")
                                            {
                                                // One character is added to see whether cities is
                                                // followed by a full stop. The end always goes back
                                                // afterwards.
                                                rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                if (rng.Text.ToLower() == "cities.")
                                                {
                                                    mustProceed = false;
                                                }

                                                rng.MoveEnd(WdUnits.wdCharacter, -1);
                                            }
                                            else if (rng.Text.ToLower() == "which")
                                            {
                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                if (rng.Text.ToLower() == "which ")
                                                {
                                                    // Setting blnDropThrough while clearing mustProceed
                                                    // makes the outer loop search again once this hit
                                                    // has been collapsed past.
                                                    mustProceed = false;
                                                    blnDropThrough = true;
                                                }

                                                rng.MoveEnd(WdUnits.wdCharacter, -1);
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 13)
                                        {
                                            // plural larger scale numbers
                                            if (rng.Text.ToLower() == "hundreds")
                                            {
                                                mustProceed = false;
                                            }
                                            else if (rng.Text.ToLower() == "thousands")
                                            {
                                                mustProceed = false;
                                            }
                                            else if (rng.Text.ToLower() == "cities")
                                            {
                                                mustProceed = false;
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 5)
                                        {
                                            if (rng.Text.ToLower() == "-five")
                                            {
                                                int iStart = rng.Start;
                                                int iEnd = rng.End;

                                                // Worked example: for "-five", the 3 characters
                                                // before are tested for "ten" or "six", then 4 for
                                                // "nine", then 6 for "eleven". Any hit rejects the
                                                // match, and the range always goes back to its saved
                                                // bounds.
                                                rng.MoveStart(WdUnits.wdCharacter, -3);
                                                // The three characters before are lower-cased and
                                                // trimmed, then looked up in a comma-wrapped list so
                                                // only a whole entry counts.
                                                string strTest5 = rng.Text.Substring(0, 3).ToLower().Trim();

                                                if (",ten,six,".IndexOf("," + strTest5 + ",") > -1)
                                                {
                                                    mustProceed = false;
                                                }
                                                else
                                                {
                                                    // One more character back gives four to compare with
                                                    // nine.
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                    strTest5 = rng.Text.Substring(0, 4).ToLower().Trim();

                                                    if (",nine,".IndexOf("," + strTest5 + ",") > -1)
                                                    {
                                                        mustProceed = false;
                                                    }
                                                    else
                                                    {
                                                        // Two more back gives six to compare with eleven.
                                                        rng.MoveStart(WdUnits.wdCharacter, -2);
                                                        strTest5 = rng.Text.Substring(0, 6).ToLower().Trim();

                                                        if (",eleven,".IndexOf("," + strTest5 + ",") > -1)
                                                        {
                                                            mustProceed = false;
                                                        }
                                                    }
                                                }

                                                rng.SetRange(iStart, iEnd);
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 7)
                                        {
                                            // Type 7: a hit of exactly page followed by a space is
                                            // checked for the letters whi after it by adding four
                                            // characters. The end is then moved back by the same
                                            // four.
                                            if (rng.Text.ToLower() == "page ")
                                            {
                                                rng.MoveEnd(WdUnits.wdCharacter, 4);

                                                if (rng.Text.ToLower() == "page whi")
                                                {
                                                    mustProceed = false;
                                                }

                                                rng.MoveEnd(WdUnits.wdCharacter, -4);
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 3)
                                        {
                                            string strText = rng.Text.ToLower();

                                            // Type 3 only looks behind hits that contain four
                                            // somewhere in their text.
                                            if (strText.IndexOf("four") > -1)
                                            {
                                                int iStart2 = rng.Start;
                                                int iEnd2 = rng.End;

                                                // In the same way, the 3, 4 and 6 characters before
                                                // a match containing "four" are compared with short
                                                // fixed word lists.
                                                rng.MoveStart(WdUnits.wdCharacter, -3);
                                                string strTest = rng.Text.Substring(0, 3).ToLower().Trim();

                                                if (",fdr,ale,".IndexOf("," + strTest + ",") > -1)
                                                {
                                                    mustProceed = false;
                                                }
                                                else
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                    strTest = rng.Text.Substring(0, 4).ToLower().Trim();

                                                    if (",far,hor,".IndexOf("," + strTest + ",") > -1)
                                                    {
                                                        mustProceed = false;
                                                    }
                                                    else
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -2);
                                                        strTest = rng.Text.Substring(0, 6).ToLower().Trim();

                                                        if (",before,".IndexOf("," + strTest + ",") > -1)
                                                        {
                                                            mustProceed = false;
                                                        }
                                                    }
                                                }

                                                rng.SetRange(iStart2, iEnd2);
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 2] == 10)
                                        {
                                            string strTest = rng.Text.ToLower();

                                            // A match ending in "or" and followed by "one" is
                                            // rejected. The 3 extra characters are removed again
                                            // afterwards.
                                            if (strTest.Substring(strTest.Length - 2, 2) == "or")
                                            {
                                                // Three characters are added so the last three of
                                                // the text are the ones directly after the hit. The
                                                // Substring above needs a hit of at least two
                                                // characters.
                                                rng.MoveEnd(WdUnits.wdCharacter, 3);

                                                if (rng.Text.Substring(rng.Text.Length - 3, 3).ToLower() == "one")
                                                {
                                                    mustProceed = false;
                                                }

                                                rng.MoveEnd(WdUnits.wdCharacter, -3);
                                            }
                                        }
                                        break;

                                    case var case18a when case18a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereTense.Id:
                                        // The hit bounds are saved because the sentence expansion
                                        // below replaces them.
                                        int iRngStartSentence = rng.Start;
                                        int iRngEndSentence = rng.End;

                                        bool blnEndMark = false;

                                        // blnEndMark records whether the match contains either
                                        // resource-string mark. It is then tested against the
                                        // sentence end.
                                        if (rng.Text.IndexOf(ResourceStrings.GetString(384335672)) > -1) blnEndMark = true;
                                        else if (rng.Text.IndexOf(ResourceStrings.GetString(384335630)) > -1) blnEndMark = true;

                                        // Tense matches are judged on their whole sentence. Quoted
                                        // or italic sentences are rejected, and the range goes
                                        // back to the match afterwards.
                                        rng.Expand(WdUnits.wdSentence);

                                        string strSentence = rng.Text;

                                        // IsNotAQuote receives the whole sentence text, and its
                                        // result becomes mustProceed directly.
                                        mustProceed = SearchFunctions.IsNotAQuote(strSentence);

                                        if (mustProceed)
                                        {
                                            // The italic test here is on the whole sentence range,
                                            // so only a sentence whose Italic value is -1 is
                                            // rejected.
                                            if (rng.Font.Italic == -1) mustProceed = false;

                                            if (mustProceed & blnEndMark)
                                            {
                                                // The sentence is rejected when the first occurrence
                                                // of the third resource mark lies within its last
                                                // two characters.
                                                if (strSentence.IndexOf(ResourceStrings.GetString(384367292)) >= strSentence.Length - 2) mustProceed = false;
                                            }
                                        }

                                        rng.SetRange(iRngStartSentence, iRngEndSentence);
                                        break;

                                    case var case19a when case19a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereCompounds.Id:
                                        // Only prefix-type compound groups are examined here;
                                        // column 2 holds the CompoundTypes value.
                                        if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.CompoundTypes)checkDataModel.arrResultsCount[iGroup, 2] == TorvoTor.PerfectIt.Core.DataTypes.Configuration.CompoundTypes.Prefix)
                                        {
                                            int iRngStartPrefix = rng.Start;
                                            int iRngEndPrefix = rng.End;

                                            // strPrefix is the lower-cased hit, and Substring(0,
                                            // 3) needs at least three characters in it.
                                            string strPrefix = rng.Text.ToLower();

                                            // For prefix compounds, the 3 letters starting 4
                                            // characters earlier are compared with a second
                                            // resource string. A hit rejects the match.
                                            if (strPrefix.Substring(0, 3) == ResourceStrings.GetString(384335617))
                                            {
                                                rng.MoveStart(WdUnits.wdCharacter, -4);

                                                strPrefix = rng.Text.ToLower();

                                                if (strPrefix.Substring(0, 3) == ResourceStrings.GetString(384335639)) mustProceed = false;
                                            }

                                            // SetRange puts the range back on the hit whichever
                                            // way the test went.
                                            rng.SetRange(iRngStartPrefix, iRngEndPrefix);
                                        }

                                        break;

                                    case var case56 when case56 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereMissingComma.Id:
                                        // For this check the group index is read as a StyleTypes
                                        // value, and each branch below handles one style type.
                                        if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.AbbreviationFormat)
                                        {
                                            // Abbreviation-format matches that are not all
                                            // capitals are rejected.
                                            if (rng.Text.ToUpper() != rng.Text) mustProceed = false;
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.ConvertHyphenToEnDash)
                                        {
                                            // Only a hit equal to the resource string is examined;
                                            // other text in this group passes unchanged.
                                            if (rng.Text == ResourceStrings.GetString(384335725))
                                            {
                                                int iRangeBeginHyphen = rng.Start;
                                                int iRangeEndHyphen = rng.End;

                                                string strWordBefore = string.Empty;

                                                // Up to 6 characters are read backwards to build the
                                                // word before the hyphen. It is only compared when
                                                // at least 2 were read, and listed words in column 1
                                                // reject the match.
                                                for (int jLoop = 0; jLoop < 6; jLoop += 1)
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);

                                                    // After each MoveStart, the newly added character is
                                                    // the first one of the range text.
                                                    char charLetter = System.Linq.Enumerable.First(rng.Text);

                                                    // Letters are prepended, so the word is rebuilt in
                                                    // reading order while the scan moves backwards.
                                                    // Example: reading e, r, o, f in turn gives fore.
                                                    if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter()) strWordBefore = System.Convert.ToString(charLetter).ToLower() + strWordBefore;
                                                    else
                                                    {
                                                        // jLoop above 1 means at least two letters were read
                                                        // before the non-letter, so a single letter is never
                                                        // tested.
                                                        if (jLoop > 1)
                                                        {
                                                            strWordBefore = strWordBefore.Trim();

                                                            if (!string.IsNullOrEmpty(strWordBefore))
                                                            {
                                                                // Column 1 of the group row is a pipe-wrapped word
                                                                // list, so only whole words match.
                                                                if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + strWordBefore.ToLower() + "|") > -1) mustProceed = false;
                                                            }
                                                        }

                                                        break;
                                                    }
                                                }

                                                if (mustProceed)
                                                {
                                                    string strWordAfter = string.Empty;

                                                    // The word after the hyphen is built the same way,
                                                    // moving forwards, and compared with a
                                                    // resource-string list.
                                                    for (int jLoop = 0; jLoop < 6; jLoop += 1)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        // The last character of the range is the one just
                                                        // added on the right.
                                                        char charLetter = rng.Text[rng.Text.Length - 1];

                                                        if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter()) strWordAfter += System.Convert.ToString(charLetter).ToLower();
                                                        else
                                                        {
                                                            if (jLoop > 1)
                                                            {
                                                                strWordAfter = strWordAfter.Trim();

                                                                if (!string.IsNullOrEmpty(strWordAfter))
                                                                {
                                                                    // The word after the hyphen is checked against a
                                                                    // resource-string list in the same pipe-wrapped
                                                                    // form.
                                                                    if (ResourceStrings.GetString(384335716).IndexOf("|" + strWordAfter.ToLower() + "|") > -1) mustProceed = false;
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    }
                                                }

                                                // Both bounds are restored, so the reported range is
                                                // the matched text alone.
                                                rng.Start = iRangeBeginHyphen;
                                                rng.End = iRangeEndHyphen;
                                            }
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.SpacingAroundDashes)
                                        {
                                            // Column 3 values 1 and 3 choose en dash (8211) or em
                                            // dash (8212) spacing. A dash with one space on each
                                            // side, 3 characters, is accepted and skipped.
                                            if (checkDataModel.arrResultsCount[iGroup, 3] == 1 || checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                            {
                                                int iRngStart1 = rng.Start;
                                                int iRngEnd1 = rng.End;

                                                bool blnSkipInside = false;

                                                // Example: an en dash with a space before it but a
                                                // letter after it. The start takes in the space, the
                                                // end moves back, and the length is 2, so with type
                                                // 1 the hit is kept and stored as space plus dash.
                                                if (rng.Text.Length == 1)
                                                {
                                                    // Convert.ToChar on a string needs exactly one
                                                    // character, which the length test guarantees here.
                                                    int iRngCheck = System.Convert.ToInt32(System.Convert.ToChar(rng.Text));

                                                    // Each neighbouring space is taken in only if it is
                                                    // a space. Otherwise the bound is moved back, so the
                                                    // length reaches 3 only with a space on both sides.
                                                    rng.Start = rng.Start - 1;
                                                    // Moving back on a non-space undoes the widening on
                                                    // that side, so the length counts only spaces
                                                    // actually present.
                                                    if (rng.Text.Substring(0, 1) != " ") rng.Start = rng.Start + 1;

                                                    rng.End = rng.End + 1;
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) != " ") rng.End = rng.End - 1;

                                                    if ((checkDataModel.arrResultsCount[iGroup, 3] == 1 && iRngCheck == 8211) ||
                                                        (checkDataModel.arrResultsCount[iGroup, 3] == 3 && iRngCheck == 8212))
                                                    {
                                                        if (rng.Text.Length == 3)
                                                        {
                                                            mustProceed = false;
                                                            blnSkipInside = true;
                                                        }
                                                    }
                                                }
                                                else if (rng.Text.Length == 2)
                                                {
                                                    // A two-character hit is a dash plus one space. Only
                                                    // the missing side is tested for a space.
                                                    int iRngCheck = System.Convert.ToInt32(System.Convert.ToChar(rng.Text.Trim()));

                                                    // With dash then space, a space is looked for
                                                    // before; with space then dash, one is looked for
                                                    // after.
                                                    if (rng.Text.Substring(1, 1) == " ")
                                                    {
                                                        rng.Start = rng.Start - 1;
                                                        if (rng.Text.Substring(0, 1) != " ") rng.Start = rng.Start + 1;
                                                    }
                                                    else if (rng.Text.Substring(0, 1) == " ")
                                                    {
                                                        rng.End = rng.End + 1;
                                                        if (rng.Text.Substring(rng.Text.Length - 1, 1) != " ") rng.End = rng.End - 1;
                                                    }

                                                    if ((checkDataModel.arrResultsCount[iGroup, 3] == 1 && iRngCheck == 8211) ||
                                                        (checkDataModel.arrResultsCount[iGroup, 3] == 3 && iRngCheck == 8212))
                                                    {
                                                        if (rng.Text.Length == 3)
                                                        {
                                                            mustProceed = false;
                                                            blnSkipInside = true;
                                                        }
                                                    }
                                                }

                                                // Only a skipped hit is put back. A hit that is kept
                                                // after widening is stored with whatever
                                                // neighbouring spaces were taken in.
                                                if (blnSkipInside)
                                                {
                                                    rng.End = iRngEnd1;
                                                    rng.Start = iRngStart1;
                                                }
                                            }
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Percentages)
                                        {
                                            // For types 3 and 4, a match longer than 3 characters
                                            // takes in a space directly before it.
                                            if (checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                            {
                                                if (rng.Text.Length > 3)
                                                {
                                                    // The start is moved forward again when the
                                                    // character is not a space, so only a real space is
                                                    // taken in.
                                                    rng.Start = rng.Start - 1;

                                                    if (rng.Text.Substring(0, 1) != " ") rng.Start = rng.Start + 1;
                                                }
                                            }

                                            if (checkDataModel.arrResultsCount[iGroup, 3] == 4)
                                            {
                                                if (rng.Text.Length > 3)
                                                {
                                                    rng.Start = rng.Start - 1;

                                                    if (rng.Text.Substring(0, 1) != " ") rng.Start = rng.Start + 1;
                                                }
                                                else if (rng.Text == "‰")
                                                {
                                                    rng.Start = rng.Start - 1;
                                                    // A per-mille sign with a non-breaking space (code
                                                    // 160) before it is accepted as correct.
                                                    if (rng.Text.Substring(0, 1) == System.Convert.ToString(System.Convert.ToChar(160))) mustProceed = false;
                                                    rng.Start = rng.Start + 1;
                                                }
                                            }

                                            bool blnReject = false;

                                            if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[iGroup, 1]))
                                            {
                                                // Column 1 holds "True" or "False".
                                                // Convert.ToBoolean throws on any other non-empty
                                                // text.
                                                blnReject = System.Convert.ToBoolean(checkDataModel.arrResultsString[iGroup, 1]);

                                                // These saved bounds are the range after any space
                                                // widening above, and each scan below returns to
                                                // them.
                                                int iRngStart2 = rng.Start;
                                                int iRngEnd2 = rng.End;

                                                if (blnReject)
                                                {
                                                    if (checkDataModel.arrResultsCount[iGroup, 3] == 1 || checkDataModel.arrResultsCount[iGroup, 3] == 2)
                                                    {
                                                        // Up to two characters before are read, skipping
                                                        // spaces. A digit rejects the match and a letter
                                                        // stops the scan. For types 1 and 2, a following
                                                        // prime also rejects it.
                                                        for (int i = 0; i < 2; i += 1)
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                                            // First returns the character just exposed at the
                                                            // front of the range.
                                                            char chrw = System.Linq.Enumerable.First(rng.Text);

                                                            if (chrw == ' ')
                                                            {
                                                                continue;
                                                            }
                                                            else if (chrw.IsNumeric())
                                                            {
                                                                mustProceed = false;
                                                            }
                                                            else if (chrw.IsEnglishLetter()) // A B C D E ... a b c d e ...
                                                            {
                                                                break;
                                                            }
                                                        }

                                                        if (mustProceed)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            // The character tested is the prime mark, read from
                                                            // the single character added at the end.
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == "′") mustProceed = false;
                                                        }

                                                        rng.Start = iRngStart2;
                                                        rng.End = iRngEnd2;
                                                    }
                                                }

                                                if (checkDataModel.arrResultsCount[iGroup, 3] == 3 || checkDataModel.arrResultsCount[iGroup, 3] == 4)
                                                {
                                                    // For types 3 and 4, the start moves back 1, then 2,
                                                    // then 3 more characters, skipping spaces. A letter
                                                    // rejects the match and a digit ends the scan.
                                                    for (int i = 1; i < 4; i += 1)
                                                    {
                                                        // The moves add up, so the characters read are 1, 3
                                                        // and 6 positions before the saved start.
                                                        rng.MoveStart(WdUnits.wdCharacter, -i);
                                                        char chrw = System.Linq.Enumerable.First(rng.Text);

                                                        if (chrw == ' ')
                                                        {
                                                            continue;
                                                        }
                                                        else if (chrw.IsEnglishLetter() || chrw.IsForeignLetter())
                                                        {
                                                            mustProceed = false;
                                                            break;
                                                        }
                                                        else if (chrw.IsNumeric())
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    rng.Start = iRngStart2;
                                                    rng.End = iRngEnd2;
                                                }
                                            }
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.ThousandSeparator)
                                        {
                                            int iRangeBeginMath = rng.Start;
                                            int iRangeEndMath = rng.End;

                                            // Every substring below needs enough text around the
                                            // hit. Any exception is caught, and the bounds are
                                            // restored after the catch.
                                            try
                                            {
                                                // strPosition keeps the hit text, so its length and
                                                // content choose the branch even after rng has been
                                                // widened.
                                                string strPosition = rng.Text;

                                                // The start moves back 3 so that index 2 is the
                                                // character directly before the match. That
                                                // character, strMiddle, decides which branch below
                                                // applies.
                                                rng.Start = rng.Start - 3;

                                                // Index 2 of the widened text is the character
                                                // directly before the hit, provided the start could
                                                // move back all three places.
                                                string strMiddle = rng.Text.Substring(2, 1);

                                                if (strPosition.Length == 4 && (strMiddle == "." || strMiddle == "." || strMiddle == System.Convert.ToString(System.Convert.ToChar(160)) || strMiddle == ResourceStrings.GetString(384335690)))
                                                {
                                                    // Worked example: with a 4-character match after a
                                                    // separator, the 2 characters before it are tested
                                                    // with apostrophes removed. If they are digits, the
                                                    // match is part of a larger number and is rejected.
                                                    string strFind = rng.Text.Substring(0, 2).Replace("'", string.Empty);

                                                    // IsNumeric on the two characters before the
                                                    // separator treats a digit pair as part of a longer
                                                    // number.
                                                    if (strFind.IsNumeric()) mustProceed = false;
                                                    else if (strPosition == "'000")
                                                    {
                                                        if (strFind == "2,")
                                                            mustProceed = false;
                                                        else if (strFind == "9,")
                                                            mustProceed = false;
                                                    }
                                                    else if (",'65,'67,'68,'".IndexOf("," + strPosition + ",") > -1)
                                                    {
                                                        if (strFind == "2t" || strFind == "2a" || strFind == "2d" || strFind == "2:")
                                                            mustProceed = false;
                                                    }
                                                }
                                                else if (strPosition.Length == 5 && (strMiddle == "." || strMiddle == "." || strMiddle == System.Convert.ToString(System.Convert.ToChar(160)) || strMiddle == ResourceStrings.GetString(384335690)))
                                                {
                                                    // strBigNumber is the two characters three and two
                                                    // places before the hit, with apostrophes removed.
                                                    string strBigNumber = rng.Text.Substring(0, 2).Replace("'", string.Empty);

                                                    // Fixed number forms with the listed leading digits
                                                    // are rejected as known false positives.
                                                    if (",'1789,'1789,'1309,'123,".IndexOf("," + strPosition + ",") > -1)
                                                    {
                                                        if (strBigNumber == "17" || strBigNumber == "17" || strBigNumber == "13" || strBigNumber == "1,")
                                                            mustProceed = false;
                                                    }
                                                    else
                                                    {
                                                        // For 5-character matches, one more character, then
                                                        // three more, are read to test fixed number
                                                        // patterns. Each step moves the start back again
                                                        // afterwards.
                                                        rng.Start = rng.Start - 1;
                                                        // With one more character back, the first four
                                                        // characters are the four before the hit, trimmed.
                                                        string strTestNeg = rng.Text.Substring(0, 4).Trim();

                                                        if (",'000'000,'000·000,'000∙000,".IndexOf("," + strTestNeg + ",") > -1)
                                                        {
                                                            mustProceed = false;
                                                        }
                                                        else
                                                        {
                                                            rng.Start = rng.Start - 3;
                                                            // Three more back gives six characters before the
                                                            // hit to compare with the longer forms.
                                                            strTestNeg = rng.Text.Substring(0, 6).Trim();

                                                            // The start moves 3 further back to test longer
                                                            // grouped numbers, then comes forward again.
                                                            if (",'300'000'000,'300'000·000,'300'000∙000,".IndexOf("," + strTestNeg + ",") > -1)
                                                            {
                                                                mustProceed = false;
                                                            }
                                                            rng.Start = rng.Start + 3;
                                                        }

                                                        rng.Start = rng.Start + 1;
                                                    }
                                                }
                                                else if ((strPosition.Length >= 6 && strPosition.Length <= 8) && (strMiddle == "." || strMiddle == "." || strMiddle == System.Convert.ToString(System.Convert.ToChar(160))))
                                                {
                                                    // For hits of six to eight characters, a digit pair
                                                    // before the separator marks a larger number and
                                                    // rejects the hit.
                                                    string strBigNumber = rng.Text.Substring(0, 2).Replace("'", string.Empty);

                                                    if (strBigNumber.IsNumeric())
                                                    {
                                                        mustProceed = false;
                                                    }
                                                }

                                                if (mustProceed)
                                                {
                                                    // A dash or minus sign directly before the match
                                                    // rejects it.
                                                    if (",'−,'—,'-,'–".IndexOf(strMiddle) > -1) mustProceed = false;
                                                }

                                                if (mustProceed)
                                                {
                                                    // A match preceded by two closing quotes and the
                                                    // shown letter is rejected.
                                                    if (rng.Text.Substring(0, 2).ToUpper() == "’Ó")
                                                    {
                                                        // One more character back is read only when the two
                                                        // before already match the first part of the form.
                                                        rng.Start = rng.Start - 1;

                                                        if (rng.Text.Substring(0, 3).ToUpper() == "’’Ó") mustProceed = false;
                                                    }
                                                }

                                                if (mustProceed)
                                                {
                                                    // The end moves forward 3 to see what follows. A
                                                    // double full stop or a separator in the third
                                                    // character from the end rejects the match.
                                                    rng.End = rng.End + 3;

                                                    // At the end of the document the end cannot move,
                                                    // the text is unchanged, and the look-ahead is
                                                    // skipped.
                                                    if (strPosition != rng.Text)
                                                    {
                                                        if (rng.Text.IndexOf("..") > -1) mustProceed = false;
                                                        else if (rng.Text.IndexOf("·¥") > -1) mustProceed = false;

                                                        if (mustProceed)
                                                        {
                                                            // After the end has moved three places, Length - 3
                                                            // points at the first character following the hit.
                                                            strPosition = rng.Text.Substring(rng.Text.Length - 3, 1);

                                                            // As with the dash list, the list's own commas mean
                                                            // that a comma after the hit also rejects it.
                                                            if (",.,∙,·".IndexOf(strPosition) > -1) mustProceed = false;
                                                        }
                                                    }

                                                    if (mustProceed)
                                                    {
                                                        // The start moves three more places back, so the
                                                        // search covers six or seven characters before the
                                                        // hit and three after.
                                                        rng.Start = rng.Start - 3;
                                                        // Text containing the shown sequence within 3
                                                        // characters before the match rejects it.
                                                        if (rng.Text.IndexOf(".эdz") > -1) mustProceed = false;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // The bounds are restored after the try, so even a
                                            // caught exception leaves the hit as it was.
                                            rng.Start = iRangeBeginMath;
                                            rng.End = iRangeEndMath;
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Decimals)
                                        {
                                            int iRangeBeginMath = rng.Start;
                                            int iRangeEndMath = rng.End;
                                            // iLengthDec is the hit length before the look-ahead,
                                            // used to tell whether a character was actually added.
                                            int iLengthDec = rng.Text.Length;

                                            // A digit directly after the decimal match means the
                                            // number goes on, so the match is rejected. At the
                                            // document end the length does not grow and nothing is
                                            // tested.
                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                            if (rng.Text.Length == iLengthDec + 1)
                                            {
                                                char charLast = System.Linq.Enumerable.Last(rng.Text);

                                                if (charLast.IsNumeric()) mustProceed = false;
                                            }

                                            rng.Start = iRangeBeginMath;
                                            rng.End = iRangeEndMath;
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.MeasurementNonBreakingSpaces)
                                        {
                                            // strWords is a fixed pipe-wrapped list from CapTests,
                                            // looked up with the word found before the hit.
                                            string strWords = TorvoTor.PerfectIt.Core.DataTypes.Configuration.CapTests.WordsWithNumbersAfterLowercase;

                                            int iRangeBeginMath = rng.Start;
                                            int iRangeEndMath = rng.End;

                                            // strYYYY collects the word before the hit during the
                                            // backward scan.
                                            string strYYYY = string.Empty;
                                            bool blnFoundChem = false;

                                            if (rng.Text.Length == 3)
                                            {
                                                // A 3-character match ending in "2" with no space in
                                                // the middle is treated as a possible chemical
                                                // formula for the word test below.
                                                if (rng.Text.Substring(2, 1).ToLower() == "2" && rng.Text.Substring(1, 1) != " ") blnFoundChem = true;
                                            }

                                            // A match starting with a superscript character is
                                            // rejected.
                                            if (rng.Characters.First.Font.Superscript == -1) mustProceed = false;

                                            if (mustProceed)
                                            {
                                                // Moving back up to 20 characters: pass 0 skips
                                                // spaces and rejects an apostrophe or prime directly
                                                // before. Later passes gather the letters of the
                                                // word before, and it is tested against the word
                                                // lists once a non-letter is reached after at least
                                                // 2 passes.
                                                for (int jLoop = 0; jLoop < 20; jLoop += 1)
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);

                                                    if (jLoop > 0)
                                                    {
                                                        // From pass 1 on, the character just exposed at the
                                                        // front of the range is read.
                                                        char charLetter = System.Linq.Enumerable.First(rng.Text);

                                                        // Letters are prepended, and a full stop is accepted
                                                        // only on pass 1, directly before the space.
                                                        // Example: for no. 5 kg the scan gathers no. and
                                                        // tests it.
                                                        if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter()) strYYYY = System.Convert.ToString(charLetter).ToLower() + strYYYY;
                                                        else if (jLoop == 1 && charLetter == '.') strYYYY = System.Convert.ToString(charLetter).ToLower() + strYYYY;
                                                        else
                                                        {
                                                            // On pass 1 the character before the space is tested
                                                            // with the same list; the commas that separate the
                                                            // list entries also match a comma.
                                                            if (jLoop == 1 && ",',″,′".IndexOf(charLetter) > -1)
                                                            {
                                                                mustProceed = false;
                                                                break;
                                                            }
                                                            else if (jLoop > 1)
                                                            {
                                                                strYYYY = strYYYY.Trim();

                                                                if (!string.IsNullOrEmpty(strYYYY))
                                                                {
                                                                    if (strWords.IndexOf("|" + strYYYY.ToLower() + "|") > -1) mustProceed = false;
                                                                    else if (blnFoundChem)
                                                                    {
                                                                        if (ResourceStrings.GetString(384334775).IndexOf("|" + strYYYY.ToLower() + "|") > -1) mustProceed = false;
                                                                    }
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Pass 0 reads the character directly before the
                                                        // hit. Only a space lets the scan go on; any other
                                                        // character ends it after the list test, so the word
                                                        // before is gathered only when a space precedes the
                                                        // hit.
                                                        string strChFind = rng.Text.Substring(0, 1);

                                                        if (strChFind != " ")
                                                        {
                                                            if (",',″,′".IndexOf(strChFind) > -1) mustProceed = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // The bounds come back before the look-ahead for the
                                            // word after.
                                            rng.Start = iRangeBeginMath;
                                            rng.End = iRangeEndMath;

                                            if (mustProceed)
                                            {
                                                string strWB = string.Empty;

                                                int iSearchForSpace = rng.Text.IndexOf(" ");

                                                // The word after is only examined when the match has
                                                // a space that is neither its first nor its last
                                                // character. Up to two following words are gathered
                                                // and tested against column 1.
                                                if (iSearchForSpace > 0 && iSearchForSpace != (rng.Text.Length - 1))
                                                {
                                                    // strWB starts with the part of the hit after its
                                                    // first space. Example: for a hit of 5 mg followed
                                                    // by of water, strWB grows from mg to mg of, which
                                                    // is then looked up in column 1.
                                                    strWB = rng.Text.Substring(iSearchForSpace + 1, rng.Text.Length - iSearchForSpace - 1);

                                                    int iFindOut = 0;

                                                    for (int jLoop = 0; jLoop < 20; jLoop += 1)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        if (jLoop > 0)
                                                        {
                                                            char charLetter = System.Linq.Enumerable.Last(rng.Text);

                                                            if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter()) strWB += System.Convert.ToString(charLetter).ToLower();
                                                            else
                                                            {
                                                                if (jLoop > 1)
                                                                {
                                                                    strWB = strWB.Trim();

                                                                    if (!string.IsNullOrEmpty(strWB))
                                                                    {
                                                                        if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + strWB.ToLower() + "|") > -1) mustProceed = false;
                                                                    }
                                                                }

                                                                if (iFindOut > 0)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    strWB += " ";
                                                                    iFindOut += 1;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Pass 0 reads the character right after the hit;
                                                            // anything but a space ends the scan without a
                                                            // lookup.
                                                            string strChFind = rng.Text.Substring(rng.Text.Length - 1, 1);

                                                            if (strChFind != " ")
                                                            {
                                                                break;
                                                            }
                                                            else if (jLoop == 0)
                                                            {
                                                                strWB += " ";
                                                                iFindOut += 1;
                                                            }
                                                        }
                                                    }

                                                    // The bounds are restored only inside this block;
                                                    // when the hit has no inner space, rng was never
                                                    // moved.
                                                    rng.Start = iRangeBeginMath;
                                                    rng.End = iRangeEndMath;
                                                }
                                            }
                                        }
                                        else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)iGroup == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Ordinals)
                                        {
                                            // Ordinals starting with a digit are judged by
                                            // superscript preference: type 2 rejects superscript
                                            // and type 3 rejects its absence. Words next to the
                                            // match are tested against column 1.
                                            char charLeftMost = System.Linq.Enumerable.First(rng.Text);

                                            if (charLeftMost.IsNumeric())
                                            {
                                                bool blnSuper = false;

                                                // Only the last character's superscript is tested,
                                                // as for 1st with a raised st.
                                                if (rng.Characters.Last.Font.Superscript == -1) blnSuper = true;

                                                if (checkDataModel.arrResultsCount[iGroup, 3] == 2)
                                                {
                                                    if (blnSuper) mustProceed = false;
                                                }
                                                else if (checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                                {
                                                    if (!blnSuper) mustProceed = false;
                                                }

                                                // The word scans run only when column 1 holds a word
                                                // list.
                                                if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[iGroup, 1]))
                                                {
                                                    int iRangeBeginOrds = rng.Start;
                                                    int iRangeEndOrds = rng.End;

                                                    string strYYYY = string.Empty;

                                                    int iFindOut = 0;

                                                    // Example: after 1st of May, the scan tests of, then
                                                    // of may, against column 1, stopping at the second
                                                    // non-letter.
                                                    for (int jLoop = 0; jLoop < 20; jLoop += 1)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        if (jLoop > 0)
                                                        {
                                                            char charLetter = System.Linq.Enumerable.Last(rng.Text);

                                                            if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter()) strYYYY += System.Convert.ToString(charLetter).ToLower();
                                                            else
                                                            {
                                                                if (jLoop > 1)
                                                                {
                                                                    strYYYY = strYYYY.Trim();

                                                                    if (!string.IsNullOrEmpty(strYYYY))
                                                                    {
                                                                        if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + strYYYY.ToLower() + "|") > -1) mustProceed = false;
                                                                    }
                                                                }

                                                                if (iFindOut > 0)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    strYYYY += " ";
                                                                    iFindOut += 1;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string strChFind = rng.Text.Substring(rng.Text.Length - 1, 1);

                                                            if (strChFind != " ")
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    if (mustProceed)
                                                    {
                                                        // The scan to the left runs only if the words after
                                                        // did not reject the hit, and it tests just one
                                                        // word.
                                                        string strWC = string.Empty;

                                                        for (int jLoop = 0; jLoop < 20; jLoop += 1)
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);

                                                            if (jLoop > 0)
                                                            {
                                                                char charLetter = System.Linq.Enumerable.First(rng.Text);

                                                                if (charLetter.IsEnglishLetter() | charLetter.IsForeignLetter())
                                                                {
                                                                    strWC = System.Convert.ToString(charLetter).ToLower() + strWC;
                                                                }
                                                                else
                                                                {
                                                                    if (jLoop > 1)
                                                                    {
                                                                        strWC = strWC.Trim();

                                                                        if (!string.IsNullOrEmpty(strWC))
                                                                        {
                                                                            if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + strWC.ToLower() + "|") > -1) mustProceed = false;
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Pass 0 must find a space directly before the hit,
                                                                // or the scan stops.
                                                                string strChFind = rng.Text.Substring(0, 1);

                                                                if (strChFind != " ")
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    rng.Start = iRangeBeginOrds;
                                                    rng.End = iRangeEndOrds;
                                                }
                                            }
                                            else
                                            {
                                                bool blnTest = false;
                                                int iStepLoop = 0;

                                                // blnTest marks a capitalised ordinal word, the only
                                                // case in which the sentence-start test below
                                                // applies.
                                                if (TorvoTor.PerfectIt.Core.Helpers.CharExtensions.IsUppercase(charLeftMost)) blnTest = true;

                                                int iRngStartCo = rng.Start;
                                                int iRngEndCo = rng.End;

                                                // Ordinals written as words are scanned back up to
                                                // 99 characters. A capital match with a control
                                                // character, apostrophe or em dash within 3
                                                // characters is at a sentence start and is rejected.
                                                // The scan stops at the second space or hyphen, or
                                                // at a control character.
                                                for (int uLoop = 1; uLoop < 100; uLoop += 1)
                                                {
                                                    // Each pass exposes one more character before the
                                                    // hit; rng keeps growing leftwards until the loop
                                                    // stops.
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                    char charw = System.Linq.Enumerable.First(rng.Text);
                                                    int iCharw = System.Convert.ToInt32(charw);

                                                    if (blnTest)
                                                    {
                                                        if (uLoop <= 3)
                                                        {
                                                            if (iCharw < 32)
                                                            {
                                                                mustProceed = false; // not one at start of a sentence
                                                            }
                                                            else if (",’,—".IndexOf(charw) > -1)
                                                            {
                                                                mustProceed = false;
                                                            }
                                                        }
                                                    }

                                                    if (mustProceed)
                                                    {
                                                        // The single | evaluates both comparisons. The first
                                                        // space or hyphen is passed over and the second
                                                        // stops the scan.
                                                        if (iCharw == 32 | iCharw == 45) //space and hyphen
                                                        {
                                                            iStepLoop += 1;

                                                            if (iStepLoop > 1)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        else if (iCharw < 32)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    if (!mustProceed)
                                                    {
                                                        break;
                                                    }
                                                }

                                                if (mustProceed)
                                                {
                                                    // The last full stop is used, or if none is past
                                                    // index 0, the last comma. The text before it is
                                                    // tested with a resource regex, and any hit rejects
                                                    // the match.
                                                    int iRngChrW = rng.Text.LastIndexOf(".");

                                                    if (!(iRngChrW > 0)) iRngChrW = rng.Text.LastIndexOf(",");

                                                    if (iRngChrW > -1)
                                                    {
                                                        // strTextRnc is the trimmed text from the scan start
                                                        // up to that stop.
                                                        string strTextRnc = rng.Text.Substring(0, iRngChrW).Trim();

                                                        if (!string.IsNullOrEmpty(strTextRnc))
                                                        {
                                                            // The pattern comes from resource strings and is
                                                            // matched case-insensitively; a new Regex is built
                                                            // each time this runs.
                                                            Regex oRegex = new Regex(ResourceStrings.GetString(384334829), RegexOptions.IgnoreCase);
                                                            MatchCollection oMatchesRnc = oRegex.Matches(strTextRnc);

                                                            if (oMatchesRnc.Count > 0) mustProceed = false;
                                                        }
                                                    }
                                                }

                                                rng.Start = iRngStartCo;
                                                rng.End = iRngEndCo;

                                                if (mustProceed)
                                                {
                                                    // "once" or "only" within 6 characters after the
                                                    // match rejects it.
                                                    rng.MoveEnd(WdUnits.wdCharacter, 4);

                                                    if (rng.Text.ToLower().IndexOf("once") > -1)
                                                    {
                                                        mustProceed = false;
                                                    }
                                                    else
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 2);

                                                        if (rng.Text.ToLower().IndexOf("only") > -1)
                                                        {
                                                            mustProceed = false;
                                                        }
                                                    }

                                                    rng.Start = iRngStartCo;
                                                    rng.End = iRngEndCo;
                                                }
                                            }
                                        }

                                        break;

                                    case var case46 when case46 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereOxfordComma.Id:
                                        // iStartCS and iEndCS hold the whole hit, so it can be
                                        // restored when no conjunction is found.
                                        int iStartCS = rng.Start;
                                        int iEndCS = rng.End;

                                        bool blnActiveCT;

                                        // strBigCT keeps the last text seen, so a step that does
                                        // not change the range text is skipped.
                                        string strBigCT = rng.Text;

                                        blnActiveCT = false;

                                        // iStartCT records the start of the last comma met at the
                                        // front of the range; it is 0 until one is found.
                                        int iStartCT = 0;
                                        // iLenCT, the hit length in characters, caps the number of
                                        // one-character steps.
                                        int iLenCT = iEndCS - iStartCS;

                                        // The start moves forward one character at a time through
                                        // the match. When the preference is UseOxfordComma, an "
                                        // and ", " or " or " or the " that does not follow a comma
                                        // directly becomes the new range. When the preference is
                                        // DoNotUseOxfordComma, a ", and" or ", or " does instead.
                                        for (int iFindCT = 0; iFindCT < iLenCT; iFindCT += 1)
                                        {
                                            // Each step drops one character from the front, so the
                                            // range text is the rest of the hit from that point
                                            // on.
                                            rng.MoveStart(WdUnits.wdCharacter, 1);
                                            if (strBigCT != rng.Text)
                                            {
                                                strBigCT = rng.Text;

                                                // The first two steps only advance; the tests start
                                                // from the third.
                                                if (iFindCT > 1)
                                                {
                                                    if (!string.IsNullOrEmpty(rng.Text))
                                                    {
                                                        string strTestCT = rng.Text.ToLower();

                                                        // At least nine characters must remain, so the six-
                                                        // and eight-character substrings below stay within
                                                        // the text.
                                                        if (strTestCT.Length > 8)
                                                        {
                                                            // strCharsCT is the six characters at the front of
                                                            // what remains.
                                                            string strCharsCT = rng.Text.Substring(0, 6);

                                                            if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.OxfordCommaPreferenceTypes)checkDataModel.arrResultsCount[iGroup, 2] == TorvoTor.PerfectIt.Core.DataTypes.Configuration.OxfordCommaPreferenceTypes.UseOxfordComma)
                                                            {
                                                                // Oxford comma preferred - find ' and ', or ' or '
                                                                if (strCharsCT.Substring(0, 1) == " ")
                                                                {
                                                                    strCharsCT = rng.Text.Substring(0, 5);

                                                                    if (strCharsCT == " and " || strCharsCT.Substring(0, 4) == " or ")
                                                                    {
                                                                        // iStartCT holds the position of the last comma
                                                                        // seen. A conjunction whose start is that comma plus
                                                                        // one is already correct for this preference.
                                                                        if (rng.Start != (iStartCT + 1))
                                                                        {
                                                                            // Example: in apples and pears, the step that
                                                                            // reaches the space before and finds no comma just
                                                                            // before it, so the range is set to the four
                                                                            // characters space, a, n, d.
                                                                            rng.SetRange(rng.Start, rng.Start + 4);

                                                                            if (string.IsNullOrEmpty(rng.Text))
                                                                            {
                                                                                // An empty range, as over hidden or field text, is
                                                                                // widened in steps of 4 until it shows text. The
                                                                                // next loop then grows it to at least 4 characters.
                                                                                for (int jFindCT = 2; jFindCT < 20; jFindCT += 1)
                                                                                {
                                                                                    rng.SetRange(rng.Start, rng.Start + (jFindCT * 4));

                                                                                    if (!string.IsNullOrEmpty(rng.Text))
                                                                                    {
                                                                                        break; // Exit the for loop.
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Up to ten tries grow a short range to four visible
                                                                            // characters; an empty range stops the loop.
                                                                            for (int jFindCT = 0; jFindCT < 10; jFindCT += 1)
                                                                            {
                                                                                if (!string.IsNullOrEmpty(rng.Text))
                                                                                {
                                                                                    if (rng.Text.Length < 4)
                                                                                    {
                                                                                        rng.MoveEnd(WdUnits.wdCharacter, 4 - rng.Text.Length);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        break; // Exit the for loop.
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    break; // Exit the for loop.
                                                                                }
                                                                            }

                                                                            blnActiveCT = true;
                                                                        }
                                                                    }
                                                                    else if (strCharsCT.Substring(0, 4) == " and")
                                                                    {
                                                                        // A space and and not followed by a space is checked
                                                                        // in the same way but gives a three-character range.
                                                                        if (rng.Start != (iStartCT + 1))
                                                                        {
                                                                            rng.SetRange(rng.Start, rng.Start + 3);

                                                                            for (int jFindCT = 0; jFindCT < 10; jFindCT += 1)
                                                                            {
                                                                                if (rng != null)
                                                                                {
                                                                                    if (!string.IsNullOrEmpty(rng.Text))
                                                                                    {
                                                                                        if (rng.Text.Length < 3)
                                                                                        {
                                                                                            rng.MoveEnd(WdUnits.wdCharacter, 3 - rng.Text.Length);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            break; // Exit the for loop.
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // An empty range is pushed one character at a time
                                                                                        // until text shows or the ten tries run out.
                                                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                                    }
                                                                                }
                                                                            }

                                                                            blnActiveCT = true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        strCharsCT = rng.Text.Substring(0, 8);

                                                                        // The eight-character form relies on the length
                                                                        // check made earlier.
                                                                        if (strCharsCT == " or the ")
                                                                        {
                                                                            if (rng.Start != (iStartCT + 1))
                                                                            {
                                                                                rng.SetRange(rng.Start, rng.Start + 7);

                                                                                if (string.IsNullOrEmpty(rng.Text))
                                                                                {
                                                                                    for (int jFindCT = 2; jFindCT < 20; jFindCT += 1)
                                                                                    {
                                                                                        rng.SetRange(rng.Start, rng.Start + (jFindCT * 4));
                                                                                        if (!string.IsNullOrEmpty(rng.Text))
                                                                                        {
                                                                                            break; // Exit the for loop.
                                                                                        }
                                                                                    }
                                                                                }

                                                                                for (int jFindCT = 0; jFindCT < 10; jFindCT += 1)
                                                                                {
                                                                                    if (!string.IsNullOrEmpty(rng.Text))
                                                                                    {
                                                                                        if (rng.Text.Length < 4)
                                                                                        {
                                                                                            rng.MoveEnd(WdUnits.wdCharacter, 4 - rng.Text.Length);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            break; // Exit the for loop.
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        break; // Exit the for loop.
                                                                                    }
                                                                                }

                                                                                blnActiveCT = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (strCharsCT.Substring(0, 1) == ",")
                                                                {
                                                                    // A comma at the front is remembered, so a
                                                                    // conjunction starting on the next position is taken
                                                                    // as already having its comma.
                                                                    iStartCT = rng.Start;
                                                                }
                                                            }
                                                            else if ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.OxfordCommaPreferenceTypes)checkDataModel.arrResultsCount[iGroup, 2] == TorvoTor.PerfectIt.Core.DataTypes.Configuration.OxfordCommaPreferenceTypes.DoNotUseOxfordComma)
                                                            {
                                                                // No Oxford comma preferred - find ', and ', or ', or '
                                                                if (strCharsCT.Substring(0, 1) == ",")
                                                                {
                                                                    if (strCharsCT.Substring(0, 5) == ", and" || strCharsCT.Substring(0, 5) == ", or ")
                                                                    {
                                                                        // Five characters cover the comma, the space and
                                                                        // and, or the space, or and the following space.
                                                                        rng.SetRange(rng.Start, rng.Start + 5);

                                                                        if (rng.Text == null)
                                                                        {
                                                                            for (int jFindCT = 0; jFindCT < iLenCT; jFindCT += 1)
                                                                            {
                                                                                rng.SetRange(rng.End, rng.Start + 5);

                                                                                if (rng.Text != null)
                                                                                {
                                                                                    break; // Exit the for loop.
                                                                                }
                                                                            }
                                                                        }

                                                                        blnActiveCT = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        strCharsCT = rng.Text.Substring(0, 5);

                                                                        if (strCharsCT == " and ")
                                                                        {
                                                                            if (rng.Start != (iStartCT + 1))
                                                                            {
                                                                                rng.SetRange(rng.Start, rng.Start + 4);

                                                                                if (rng.Text == null)
                                                                                {
                                                                                    for (int jFindCT = 0; jFindCT < iLenCT; jFindCT += 1)
                                                                                    {
                                                                                        rng.SetRange(rng.End, rng.Start + 4);

                                                                                        if (rng.Text != null)
                                                                                        {
                                                                                            break; // Exit the for loop.
                                                                                        }
                                                                                    }
                                                                                }

                                                                                blnActiveCT = true;
                                                                            }
                                                                        }
                                                                        else if (rng.Text.Length > 8)
                                                                        {
                                                                            strCharsCT = rng.Text.Substring(0, 8);

                                                                            if (strCharsCT == " or the ")
                                                                            {
                                                                                if (rng.Start != (iStartCT + 1))
                                                                                {
                                                                                    rng.SetRange(rng.Start, rng.Start + 8);

                                                                                    if (rng.Text == null)
                                                                                    {
                                                                                        for (int jFindCT = 0; jFindCT < iLenCT; jFindCT += 1)
                                                                                        {
                                                                                            rng.SetRange(rng.End, rng.Start + 8);

                                                                                            if (rng.Text != null)
                                                                                            {
                                                                                                break; // Exit the for loop.
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    blnActiveCT = true;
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

                                            if (blnActiveCT)
                                            {
                                                // Leaving at the first conjunction found means rng
                                                // now covers only that conjunction, and that is what
                                                // is stored.
                                                break; // Exit the for loop.
                                            }
                                        }

                                        // If no conjunction was found, the range goes back to the
                                        // whole match.
                                        if (!blnActiveCT)
                                        {
                                            rng.SetRange(iStartCS, iEndCS);
                                        }

                                        break;

                                    case var case47 when case47 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesAsGreengrocersApostrophes.Id:
                                        // The greengrocer's check keeps only hits whose exact text
                                        // equals column 0, with no apostrophe following.
                                        if (checkDataModel.arrResultsString[iGroup, 0] != rng.Text)
                                        {
                                            mustProceed = false;
                                        }

                                        // One character is added to look for an apostrophe
                                        // directly after the hit; the end goes back whatever is
                                        // found.
                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                        if (rng.Text.Substring(rng.Text.Length - 1, 1) == "'")
                                        {
                                            mustProceed = false;
                                        }

                                        rng.MoveEnd(WdUnits.wdCharacter, -1);

                                        if (mustProceed)
                                        {
                                            bool blnSuperscriptFound = false;
                                            bool blnSubscriptFound = false;
                                            bool blnSuperOrSub = false;

                                            // Characters.Count is the number of characters in the
                                            // hit, and Word's Characters collection is indexed
                                            // from 1.
                                            int iCharsCheck = rng.Characters.Count;

                                            // Characters are read from last to first. The first
                                            // superscript or subscript found decides the flags.
                                            for (int i2 = iCharsCheck; i2 > 0; i2 -= 1)
                                            {
                                                if (rng.Characters[i2].Font.Superscript == -1)
                                                {
                                                    blnSuperOrSub = true;
                                                    blnSuperscriptFound = true;
                                                    break; // Exit the for loop.
                                                }
                                                else if (rng.Characters[i2].Font.Subscript == -1)
                                                {
                                                    blnSubscriptFound = true;
                                                    blnSuperOrSub = true;
                                                    break; // Exit the for loop.
                                                }
                                            }

                                            // Column 3 holds the group's
                                            // SuperscriptPreferenceTypes value.
                                            if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.SuperscriptPreferenceTypes.Consistency)
                                            {
                                                // For the consistency preference, superscript or
                                                // subscript use marks the hit as a possible error
                                                // instead of rejecting it.
                                                blnPossibleError = blnSuperOrSub;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.SuperscriptPreferenceTypes.Subscript)
                                            {
                                                if (blnSubscriptFound) mustProceed = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.SuperscriptPreferenceTypes.Superscript)
                                            {
                                                if (blnSuperscriptFound) mustProceed = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.SuperscriptPreferenceTypes.NoSuperOrSubscript)
                                            {
                                                // For NoSuperOrSubscript the reverse holds: only
                                                // hits with superscript or subscript are kept.
                                                if (!blnSuperOrSub) mustProceed = false;
                                            }
                                        }

                                        break;

                                    case var case70 when case70 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereBracketsPairsOpen.Id:
                                        // OBS maps characters to OpenAndClosedSymbols values;
                                        // GetSymbolType on the first character of the hit gives
                                        // the kind being checked.
                                        OpenBracketsAndQuotes OBS = new OpenBracketsAndQuotes();
                                        TorvoTor.PerfectIt.Core.DataTypes.Configuration.OpenAndClosedSymbols result = OBS.GetSymbolType(rng.Text.Substring(0, 1));

                                        // iB counts each symbol kind found in the paragraph,
                                        // indexed by OpenAndClosedSymbols. Its size runs up to
                                        // CloseDoubleQuote.
                                        int[] iB = new int[(int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.OpenAndClosedSymbols.CloseDoubleQuote + 1];

                                        int iRangeStart = rng.Start;
                                        int iRangeEnd = rng.End;

                                        // The paragraph is searched from the match start to the
                                        // paragraph end only.
                                        rng.Expand(WdUnits.wdParagraph);

                                        // After the expansion the start is reset to the hit, so
                                        // the text searched runs from the hit to the paragraph
                                        // end.
                                        rng.Start = iRangeStart;

                                        // strVeryLimitTC ends a phrase at sentence or clause
                                        // punctuation, or at the end of the text.
                                        string strVeryLimitTC = "(?:[.?!,;:]|$)";

                                        // Every entry ends with a pipe, which the replacement
                                        // pattern below relies on to find each entry.
                                        string limit = "FEFF204B|" +
                                                        "FEFF204D|" +
                                                        "FEFF23B4|" +
                                                        "FEFF23B5|" +
                                                        "FEFF23DC|" +
                                                        "FEFF23DD|" +
                                                        "FEFF2329|" +
                                                        "FEFF232A|" +
                                                        "FEFF27E8|" +
                                                        "FEFF27E9|" +
                                                        "FEFF203C|" +
                                                        "FEFF00AF|" +
                                                        "FEFF0305|" +
                                                        "FEFF2E24|" +
                                                        "FEFF2768|" +
                                                        "FEFF27E6|" +
                                                        "FEFF3010|" +
                                                        "FEFF3014|" +
                                                        "FEFF2772|" +
                                                        "FEFF4DC0|" +
                                                        "FEFF239B|" +
                                                        "FEFF2996|" +
                                                        "FEFF300A|" +
                                                        "FEFF300E|" +
                                                        "FEFF23AA|" +
                                                        "FEFF231C|" +
                                                        "FEFF2308|" +
                                                        "FEFF230A|" +
                                                        "FEFF23A7|" +
                                                        "FEFF007C|" +
                                                        "FEFF2016|" +
                                                        "FEFF2987|" +
                                                        "FEFF3008|" +
                                                        "FEFF276E|" +
                                                        "FEFF27EA|" +
                                                        "FEFF3018|" +
                                                        "FEFF301A|" +
                                                        "FEFF3016|" +
                                                        "FEFF3012|" +
                                                        "FEFF2774|" +
                                                        "FEFF23A9|" +
                                                        "FEFF2309|" +
                                                        "FEFF230B|" +
                                                        "FEFF23AB|" +
                                                        "FEFE232A|" +
                                                        "FEFE2329|" +
                                                        "FEFE27E8|" +
                                                        "FEFE27E9|" +
                                                        "FEFE3008|" +
                                                        "FEFE27E9|" +
                                                        "FEFE3009|" +
                                                        "FEFE2771|" +
                                                        "FEFE2772|" +
                                                        "FEFE27E6|" +
                                                        "FEFE27E7|" +
                                                        "FEFE27E8|" +
                                                        "FEFE27E9|" +
                                                        "FEFE27EA|" +
                                                        "FEFE27EB|" +
                                                        "FEFE2768|" +
                                                        "FEFE2769|" +
                                                        "FEFE2770|" +
                                                        "FEFE2771|" +
                                                        "FEFE2772|" +
                                                        "FEFE2773|" +
                                                        "FEFE2774|" +
                                                        "FEFE2775|" +
                                                        "FEFE276C|" +
                                                        "FEFE276D|" +
                                                        "FEFE276D|" +
                                                        "FEFE276D|" +
                                                        "FEFE276C|" +
                                                        "FEFE276E|" +
                                                        "FEFE276F|" +
                                                        "FEFE2996|" +
                                                        "FEFE2997|" +
                                                        "FEFE2997|" +
                                                        "FEFE2996|" +
                                                        "FEFE230B|" +
                                                        "FEFE230A|" +
                                                        "FEFE2309|" +
                                                        "FEFE2308|" +
                                                        "FEFE231C|" +
                                                        "FEFE231D|" +
                                                        "FEFE230C|" +
                                                        "FEFE230D|" +
                                                        "FEFE230E|" +
                                                        "FEFE230F|" +
                                                        "FEFE239B|" +
                                                        "FEFE239C|" +
                                                        "FEFE239D|" +
                                                        "FEFE239E|" +
                                                        "FEFE239F|" +
                                                        "FEFE23A0|" +
                                                        "FEFE23A1|" +
                                                        "FEFE23A2|" +
                                                        "FEFE23A3|" +
                                                        "FEFE23A4|" +
                                                        "FEFE23A5|" +
                                                        "FEFE23A6|" +
                                                        "FEFE23A7|" +
                                                        "FEFE23A8|" +
                                                        "FEFE23A9|" +
                                                        "FEFE20B6|" +
                                                        "FEFE2046|" +
                                                        "FEFE2E24|" +
                                                        "FEFE2047|" +
                                                        "FEFE2048|" +
                                                        "FEFE2049|" +
                                                        "FEFE203C|" +
                                                        "FEFE2E25|" +
                                                        "FEFE2991|" +
                                                        "FEFE2769|" +
                                                        "FEFE1460|" +
                                                        "FEFE1462|" +
                                                        "FEFE27EE|" +
                                                        "FEFE27EF|" +
                                                        "FEFE27C5|" +
                                                        "FEFE27C6|" +
                                                        "FEFE2983|" +
                                                        "FEFE2985|" +
                                                        "FEFE2987|" +
                                                        "FEFE3011|" +
                                                        "FEFE3010|" +
                                                        "FEFE300B|" +
                                                        "FEFE300C|" +
                                                        "FEFE3014|" +
                                                        "FEFE3015|" +
                                                        "FEFE3018|" +
                                                        "FEFE3019|" +
                                                        "FEFE301A|" +
                                                        "FEFE301B|" +
                                                        "FEFE3016|" +
                                                        "FEFE3017|" +
                                                        "FEFE302F|" +
                                                        "FEFE3030|" +
                                                        "FEFE303D|" +
                                                        "FEFE2359|" +
                                                        "FEFE236B|" +
                                                        "FEFE3012|" +
                                                        "FEFE3013|" +
                                                        "FEFE1438|" +
                                                        "FEFE00B4|" +
                                                        "FEFE00AB|" +
                                                        "FEFE2039|" +
                                                        "FEFE2E03|" +
                                                        "FEFE2018|" +
                                                        "FEFE201C|" +
                                                        "FEFE00BB|" +
                                                        "FEFE203A|" +
                                                        "FEFE2019|" +
                                                        "FEFE201A|" +
                                                        "FEFE201E|" +
                                                        "FEFE201B|" +
                                                        "FEFE201F|" +
                                                        "FEFE2019|" +
                                                        "FEFE2018|" +
                                                        "FEFE201D|" +
                                                        "FEFE201C|" +
                                                        "FEFE2029|" +
                                                        "FEFE2E28|" +
                                                        "FEFE2E29|" +
                                                        "FEFE300B|" +
                                                        "FEFE3009|" +
                                                        "FEFE3011|" +
                                                        "FEFE3010|" +
                                                        "FEFE300D|" +
                                                        "FEFE300C|" +
                                                        "FEFE300F|" +
                                                        "FEFE300E|" +
                                                        "FEFE2776|" +
                                                        "FEFE2777|" +
                                                        "FE6882|" +
                                                        "FE6883|" +
                                                        "FE6884|" +
                                                        "FE6885|" +
                                                        "FE6886|" +
                                                        "FE6887|" +
                                                        "FE6888|" +
                                                        "FE6889|" +
                                                        "FE688A|" +
                                                        "FE688B|" +
                                                        "FD3F|" +
                                                        "FD3E|" +
                                                        "FF63|" +
                                                        "FF62|" +
                                                        "FE48|" +
                                                        "FE47|" +
                                                        "FE40|" +
                                                        "FE41|" +
                                                        "FE3F|" +
                                                        "FE3E|" +
                                                        "FE3D|" +
                                                        "FE36|" +
                                                        "FE3C|" +
                                                        "FE35|" +
                                                        "FE44|" +
                                                        "FE43|" +
                                                        "FE38|" +
                                                        "FE39|" +
                                                        "FE3A|" +
                                                        "FE3B|" +
                                                        "FE34|" +
                                                        "FE33|" +
                                                        "FE55|" +
                                                        "FE56|" +
                                                        "FE59|" +
                                                        "FE5A|" +
                                                        "FE5B|" +
                                                        "FE5C|" +
                                                        "FE5D|" +
                                                        "FE5E|" +
                                                        "FE57|" +
                                                        "FE58|" +
                                                        "FE63|" +
                                                        "FE68|" +
                                                        "FE29|" +
                                                        "FE28|";

                                        // The codes name bracket and quote characters (most carry a
                                        // FEFF/FEFE prefix); they become \u escapes for a character class.
                                        limit = Regex.Replace(limit, @"(?:FEF[EF])?([0-9A-F]{4})[0-9A-F]*\|", @"\u$1");

                                        // strFullMatchTC allows one optional symbol, then a word
                                        // that starts with a letter and may hold digits, slashes
                                        // and hyphens. The word must not end in digit-hyphen or
                                        // run into a digit. Then comes any run of punctuation,
                                        // word characters, spaces and quote marks, ending at
                                        // strVeryLimitTC.
                                        string strFullMatchTC = "[" + limit + "]?" + @"[A-Za-z][A-Za-z0-9\/\-]*(?<![0-9]-)(?![0-9])[!@#$%^&*()?;:,.><\w| |’|‘]*" + strVeryLimitTC + "";

                                        // A complete quoted or bracketed phrase in the rest of the
                                        // paragraph is counted by its symbol type.
                                        string strRegexTC = @"["+ limit +"|" + @"‘|“|""|']" + strFullMatchTC + @"[’|”|""|']";

                                        // The Regex is built from the current pattern each time
                                        // this case runs.
                                        Regex regexTC = new Regex(strRegexTC);
                                        MatchCollection matchesTC = regexTC.Matches(rng.Text);

                                        foreach (Match matchTC in matchesTC)
                                        {
                                            // Each phrase found is classified by GetSymbolType on
                                            // its whole value and counted in iB.
                                            TorvoTor.PerfectIt.Core.DataTypes.Configuration.OpenAndClosedSymbols resultSym = OBS.GetSymbolType(matchTC.Value);

                                            iB[(int)resultSym] += 1;
                                        }

                                        // Example: two opening and one closing of that kind give 2
                                        // <= 1, which is false, so the hit is kept; one of each
                                        // gives 1 <= 1 and drops it.
                                        if (result != TorvoTor.PerfectIt.Core.DataTypes.Configuration.OpenAndClosedSymbols.Unknown)
                                        {
                                            // Each opening kind is taken to be directly followed
                                            // by its closing kind in the enum. The match is kept
                                            // only while openers outnumber closers.
                                            if (iB[(int)result] <= iB[(int)result + 1]) mustProceed = false; // need to see where symbols are without closers
                                        }

                                        // The range goes back to the hit after the paragraph has
                                        // been searched.
                                        rng.Start = iRangeStart;
                                        rng.End = iRangeEnd;

                                        if (mustProceed)
                                        {
                                            // A closing quote followed by a digit in text
                                            // containing "WHERE QUOTATION MARK" is rejected.
                                            if (rng.Text.Substring(0, 1) == "”" && rng.Text.Length >= 9)
                                            {
                                                char charw = rng.Text[1];

                                                if (charw.IsNumeric())
                                                {
                                                    if (rng.Text.ToUpper().IndexOf("WHERE QUOTATION MARK") > -1) mustProceed = false;
                                                }
                                            }
                                        }
                                        break;

                                    case var case49 when case49 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereItalics.Id:
                                        // Word returns -1 for true, which Convert.ToBoolean treats
                                        // as true. A mixed value, neither 0 nor -1, also counts as
                                        // italic.
                                        bool blnItalics = System.Convert.ToBoolean(rng.Font.Italic);

                                        int iRngStartFinalChkIt2 = rng.Start;
                                        int iRngEndFinalChkIt2 = rng.End;

                                        if (blnItalics)
                                        {
                                            // An italic match with italic text 3 characters either
                                            // side sits inside a longer italic run and is
                                            // rejected.
                                            rng.MoveEnd(WdUnits.wdCharacter, 3);

                                            // Characters.Last after adding three is the third
                                            // character after the hit, and Characters.First after
                                            // moving back three is the third before it. Both must
                                            // be italic for the hit to be dropped.
                                            if (rng.Characters.Last.Font.Italic == -1)
                                            {
                                                rng.MoveStart(WdUnits.wdCharacter, -3);

                                                if (rng.Characters.First.Font.Italic == -1)
                                                {
                                                    mustProceed = false;
                                                }
                                            }

                                            rng.Start = iRngStartFinalChkIt2;
                                            rng.End = iRngEndFinalChkIt2;
                                        }

                                        // Column 3 holds the ItalicsPreferenceTypes value, and
                                        // column 4 receives the first-use result for this group.
                                        if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.Consistency)
                                        {
                                            blnPossibleError = blnItalics;
                                            // Column 4 records whether the first use was right or
                                            // wrong. It is only set while no match has been stored
                                            // for the group, so only the first use sets it.
                                            if (checkDataModel.arrResultsCount[iGroup, 0] == 0 && checkDataModel.arrResultsCount[iGroup, 1] == 0)
                                            {
                                                if (blnItalics) checkDataModel.arrResultsCount[iGroup, 4] = (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.FirstUseButFirstUseRight; else checkDataModel.arrResultsCount[iGroup, 4] = (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                            }
                                            else
                                            {
                                                if (blnItalics) checkDataModel.arrResultsCount[iGroup, 4] = (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                            }
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.NoItalics)
                                        {
                                            if (!blnItalics) mustProceed = false;
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.AlwaysItalics)
                                        {
                                            if (blnItalics) mustProceed = false;
                                        }
                                        else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.ItalicsFirstOnly)
                                        {
                                            // For ItalicsFirstOnly, the first use is always kept
                                            // and column 4 records whether it was italic. Later
                                            // uses are kept only when italic.
                                            if (checkDataModel.arrResultsCount[iGroup, 0] == 0)
                                            {
                                                if (!blnItalics)
                                                {
                                                    checkDataModel.arrResultsCount[iGroup, 4] = (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                                }
                                                else checkDataModel.arrResultsCount[iGroup, 4] = (int)TorvoTor.PerfectIt.Core.DataTypes.Configuration.ItalicsPreferenceTypes.FirstUseButFirstUseRight;
                                            }
                                            else
                                            {
                                                if (!blnItalics) mustProceed = false;
                                            }
                                        }

                                        if (mustProceed)
                                        {
                                            // Single-character italic matches are tested against
                                            // the characters on each side, to reject letters used
                                            // as symbols, for example after "x" or next to "=" or
                                            // a dash.
                                            if (rng.Text.Length == 1)
                                            {
                                                string strText = rng.Text;

                                                // Moving the start back makes the first character of
                                                // rng the one before the letter; the tests below
                                                // read this two-character range.
                                                rng.MoveStart(WdUnits.wdCharacter, -1);

                                                // A letter directly after "x" is taken as part of an
                                                // expression and rejected.
                                                if (rng.Text.Substring(0, 1) == "x") mustProceed = false;

                                                // The four resource strings are compared with the
                                                // one-character hit text.
                                                if (strText == ResourceStrings.GetString(384318531) || strText == ResourceStrings.GetString(384350773) ||
                                                    strText == ResourceStrings.GetString(384327986) || strText == ResourceStrings.GetString(384327946))
                                                {
                                                    if (rng.Text.Substring(0, 1) == "=") mustProceed = false;
                                                    else if (rng.Text.Substring(0, 1) == "—") mustProceed = false;
                                                    else if (rng.Text == ResourceStrings.GetString(384328018))
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        if (rng.Text == ResourceStrings.GetString(384327849))
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);

                                                            if (System.Linq.Enumerable.First(rng.Text).IsEnglishLetter()) mustProceed = false;
                                                        }
                                                    }
                                                }
                                                else if (strText == ResourceStrings.GetString(384314922) || strText == ResourceStrings.GetString(384327938))
                                                {
                                                    // The range now holds the character before, the
                                                    // letter and the character after; only the last is
                                                    // tested.
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) == ",") mustProceed = false;
                                                }
                                                else if (strText == ResourceStrings.GetString(384327962) || strText == ResourceStrings.GetString(384327954) ||
                                                         strText == ResourceStrings.GetString(384328042) || strText == ResourceStrings.GetString(384328034))
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) == "=")
                                                    {
                                                        mustProceed = false;
                                                    }
                                                    else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "—")
                                                    {
                                                        mustProceed = false;
                                                    }
                                                }
                                                else if (strText == ResourceStrings.GetString(384328058) || strText == ResourceStrings.GetString(384328050))
                                                {
                                                    // After this second move the range holds the two
                                                    // characters before the letter and the letter
                                                    // itself, so the pair tested is the two characters
                                                    // directly before it.
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);

                                                    if (rng.Text.Length == 3)
                                                    {
                                                        // A dash pair on either side of the character
                                                        // rejects the match.
                                                        if (rng.Text.Substring(0, 2) == "—-")
                                                        {
                                                            mustProceed = false;
                                                        }
                                                        else if (rng.Text.Substring(0, 2) == "-—")
                                                        {
                                                            mustProceed = false;
                                                        }
                                                    }
                                                }
                                                else if (strText == ResourceStrings.GetString(384328010) || strText == ResourceStrings.GetString(384315276))
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) == ResourceStrings.GetString(384327821)) mustProceed = false;
                                                    else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "=") mustProceed = false;
                                                    else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "—") mustProceed = false;
                                                }
                                                else if (strText == ResourceStrings.GetString(384328002) || strText == ResourceStrings.GetString(384328026))
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) == "'")
                                                    {
                                                        mustProceed = false;
                                                    }
                                                }

                                                // The bounds come back after every single-character
                                                // test, whether or not a branch moved them.
                                                rng.Start = iRngStartFinalChkIt2;
                                                rng.End = iRngEndFinalChkIt2;
                                            }
                                        }

                                        break;

                                    case var case50 when case50 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConvertion.Id:
                                        // strVariety splits on white space. The last part is
                                        // compared with closing quotes and brackets, and the first
                                        // part with opening ones.
                                        string[] arrQuotes = strVariety.Split();
                                        int iRngStart = rng.Start;
                                        int iRngEnd = rng.End;

                                        // ToUpper leaves quote and bracket characters unchanged,
                                        // so the comparison is effectively exact.
                                        if (",”,’,)".IndexOf("," + arrQuotes[arrQuotes.GetUpperBound(0)].ToUpper() + ",") > -1)
                                        {
                                            if (!string.IsNullOrEmpty(arrQuotes[arrQuotes.GetUpperBound(0)]))
                                            {
                                                // A number after a closing quote or bracket,
                                                // optionally after a full stop, rejects the match.
                                                // The range is then put back.
                                                rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                                rng.MoveStart(WdUnits.wdCharacter, 1);
                                                rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                if (rng.Text == ".")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    string strWordsQ = rng.Text.Trim();

                                                    if (!string.IsNullOrEmpty(strWordsQ))
                                                    {
                                                        if (strWordsQ.IsNumeric()) mustProceed = false;
                                                    }
                                                }
                                                else if (!string.IsNullOrEmpty(rng.Text))
                                                {
                                                    string strWordsQ = rng.Text.Trim();

                                                    if (!string.IsNullOrEmpty(strWordsQ))
                                                    {
                                                        if (strWordsQ.IsNumeric()) mustProceed = false;
                                                    }
                                                }

                                                rng.SetRange(iRngStart, iRngEnd);
                                            }
                                        }
                                        else if (",“,‘,(".IndexOf("," + arrQuotes[0].ToUpper() + ",") > -1)
                                        {
                                            if (!string.IsNullOrEmpty(arrQuotes[0]))
                                            {
                                                rng.Collapse(WdCollapseDirection.wdCollapseStart);
                                                rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                rng.MoveStart(WdUnits.wdCharacter, -1);

                                                if (rng.Text == ".")
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                    string strWordsQ = rng.Text.Trim();

                                                    if (!string.IsNullOrEmpty(strWordsQ))
                                                    {
                                                        if (strWordsQ.IsNumeric()) mustProceed = false;
                                                    }
                                                }
                                                else if (!string.IsNullOrEmpty(rng.Text))
                                                {
                                                    string strWordsQ = rng.Text.Trim();

                                                    if (!string.IsNullOrEmpty(strWordsQ))
                                                    {
                                                        if (strWordsQ.IsNumeric()) mustProceed = false;
                                                    }
                                                }

                                                rng.SetRange(iRngStart, iRngEnd);
                                            }
                                        }

                                        if (mustProceed)
                                        {
                                            // The earlier of the first full stop and the first
                                            // comma in the match is taken. When no comma is
                                            // present, the full stop alone is used.
                                            int iDotPos = rng.Text.IndexOf(".");
                                            int iCommaPos = rng.Text.IndexOf(",");

                                            if (iCommaPos > -1)
                                            {
                                                // Example: a, b. gives comma 1 and stop 4, so
                                                // position 1 is used. a. b, keeps the stop at 1.
                                                // Text with a comma but no full stop leaves -1, and
                                                // the trimming step is skipped.
                                                if (iCommaPos < iDotPos) iDotPos = iCommaPos;
                                            }

                                            string strChLZ = string.Empty;

                                            if (iDotPos > -1)
                                            {
                                                string strWL = rng.Text.Substring(0, iDotPos);
                                                // strChLZ keeps the last abbreviation-like run of
                                                // letters ending in a full stop. The end trimming
                                                // below will not cut inside it.
                                                string strItalPat = @"[!0-9,\(\)\=^_]*[^\!0-9\,\(\)\=^_0]\.";

                                                // The pattern is matched case-insensitively. A match
                                                // is a run ending in a full stop after a character
                                                // that is not a digit or one of the listed symbols.
                                                Regex oRegexL = new Regex(strItalPat, RegexOptions.IgnoreCase);
                                                MatchCollection oMatchesL = oRegexL.Matches(strWL);

                                                // With no such run before the first stop or comma,
                                                // the start moves past it, dropping the lead-in.
                                                if (oMatchesL.Count == 0)
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, iDotPos + 1);
                                                }

                                                // A leading full stop, comma or closing bracket left
                                                // after that move is dropped too.
                                                if (".,)".IndexOf(rng.Text.Substring(0, 1)) > -1)
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, 1);
                                                }

                                                // The pattern is run again on the current text, and
                                                // only the last match is kept in strChLZ.
                                                oMatchesL = oRegexL.Matches(rng.Text);

                                                foreach (Match oMatchL in oMatchesL)
                                                {
                                                    strChLZ = oMatchL.Value;
                                                }
                                            }

                                            // Example: for text word . the last stop is at 5 and
                                            // the space-stop at 4, so the cut point becomes 4 and
                                            // the space is removed too.
                                            iDotPos = rng.Text.LastIndexOf(".");
                                            int iDotPos2 = rng.Text.LastIndexOf(" .");

                                            if (iDotPos2 == -1)
                                            {
                                                iDotPos2 = rng.Text.LastIndexOf(" )");

                                                if (iDotPos2 == -1) iDotPos2 = rng.Text.LastIndexOf(")");
                                            }

                                            if (iDotPos2 > 0 && iDotPos2 == (iDotPos - 1)) iDotPos = iDotPos2;

                                            if (iDotPos > 0)
                                            {
                                                if (!(iDotPos < strChLZ.Length))
                                                {
                                                    // The end is cut back to the last full stop, or to a
                                                    // space or bracket just before it, unless that full
                                                    // stop lies within strChLZ.
                                                    rng.MoveEnd(WdUnits.wdCharacter, -(rng.Text.Length - iDotPos));
                                                }
                                                else if (iDotPos2 > -1)
                                                {
                                                    // charLast holds the first character of the range
                                                    // text. When it is a digit and more than two
                                                    // characters follow the space-stop, the end is cut
                                                    // and strChLZ cleared.
                                                    char charLast = System.Linq.Enumerable.First(rng.Text);

                                                    if (charLast.IsNumeric())
                                                    {
                                                        if (rng.Text.Length > (iDotPos2 + 2))
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -(rng.Text.Length - iDotPos));
                                                            strChLZ = string.Empty;
                                                        }
                                                    }
                                                }
                                            }

                                            iDotPos = rng.Text.LastIndexOf(".");

                                            if (iDotPos > 0)
                                            {
                                                if (iDotPos >= strChLZ.Length && rng.Text.LastIndexOf(").") != (iDotPos - 1))
                                                {
                                                    if (rng.Text.Length > (iDotPos + 1))
                                                    {
                                                        string strEndChr = rng.Text.Substring(iDotPos + 1, rng.Text.Length - iDotPos - 1);

                                                        if (",.,?,!".IndexOf("," + strEndChr.ToLower() + ",") == -1)
                                                        {
                                                            bool blnExcep = false;

                                                            // Endings such as "’s" or "’re", or a number after
                                                            // the last full stop, are kept. The start then moves
                                                            // past the first full stop instead.
                                                            if (",’s,’re,’ll,’m,’d,’ve,’ve,’t,".IndexOf("," + strEndChr + ",") == -1)
                                                            {
                                                                if (!strEndChr.IsNumeric())
                                                                {
                                                                    rng.MoveEnd(WdUnits.wdCharacter, -(rng.Text.Length - iDotPos));
                                                                }
                                                                else blnExcep = true;
                                                            }
                                                            else blnExcep = true;

                                                            if (blnExcep)
                                                            {
                                                                if (rng.Text.IndexOf(("." + strEndChr)) > -1)
                                                                {
                                                                    iDotPos = rng.Text.IndexOf(".");
                                                                    // The start moves just past the first full stop,
                                                                    // keeping the ending.
                                                                    rng.MoveStart(WdUnits.wdCharacter, iDotPos + 1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    int iRefDot = rng.Text.LastIndexOf(" .");

                                                    if (iRefDot == -1) iRefDot = rng.Text.LastIndexOf("!.");

                                                    if (iRefDot > 0)
                                                    {
                                                        // In a case like "Refer to 1.2.1’s figure", the
                                                        // start moves just past the space and full stop.
                                                        if (System.Linq.Enumerable.Last(rng.Text).IsNumeric())
                                                        {
                                                            // Refer to 1.2.1’s figure
                                                            iDotPos = iRefDot;

                                                            rng.MoveStart(WdUnits.wdCharacter, iDotPos + 2);
                                                        }
                                                    }
                                                }
                                            }

                                            if (blnPossibleError || !string.IsNullOrEmpty(strChLZ))
                                            {
                                                // When the match is a possible error or holds an
                                                // abbreviation, one trailing non-letter is removed,
                                                // as long as this leaves at least one character.
                                                if (!(System.Linq.Enumerable.Last(rng.Text)).IsEnglishLetter())
                                                {
                                                    if (rng.Text.Length > 1)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                    }
                                                }
                                            }

                                            string strLZWL = rng.Text.Substring(0, 1);

                                            // A leading hyphen or en dash is left out of the
                                            // range.
                                            if (strLZWL == "-" | strLZWL == "–") // 8211
                                            {
                                                rng.MoveStart(WdUnits.wdCharacter, 1);
                                            }
                                        }

                                        break;

                                    case var case51 when case51 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyUppercase.Id:
                                        bool blnHundredsUnits = true;
                                        bool blnHasPossEnding = false;

                                        // Split with no arguments splits on white space; empty
                                        // parts from double spaces are skipped below.
                                        string[] arrSplitted = strVariety.Split();

                                        for (int iTest = 0; iTest < arrSplitted.Length; iTest += 1)
                                        {
                                            if (!string.IsNullOrEmpty(arrSplitted[iTest]))
                                            {
                                                // blnHundredsUnits is true only when every word in
                                                // strVariety starts with a capital.
                                                if (!arrSplitted[iTest].First().IsUppercase())
                                                {
                                                    blnHundredsUnits = false;
                                                    break;
                                                }
                                            }
                                        }

                                        if (blnHundredsUnits)
                                        {
                                            // Inside headers, a title-case variety with mixed case
                                            // after its first letter is marked as a possessive
                                            // ending. Otherwise it is rejected. An all-capital
                                            // variety is rejected if 3 characters either side are
                                            // also capitals.
                                            if (!oSections.IsRangeOutsideOfHeaders(TorvoTor.PerfectIt.DataTypes.Sections.TextBounds.New(rng.Start, rng.End)))
                                            {
                                                if (strVariety.ToUpper() != strVariety)
                                                {
                                                    // The tail after the first letter is mixed when it
                                                    // is neither all lower nor all upper case, for
                                                    // example in McDonald.
                                                    if (strVariety.Substring(1, strVariety.Length - 1).ToLower() != strVariety.Substring(1, strVariety.Length - 1) &&
                                                        strVariety.Substring(1, strVariety.Length - 1).ToUpper() != strVariety.Substring(1, strVariety.Length - 1))
                                                    {
                                                        blnHasPossEnding = true;
                                                    }
                                                    else
                                                    {
                                                        mustProceed = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Example: NASA inside THE NASA TEAM, in a header,
                                                    // widens to HE NASA TE, which is all capitals, so
                                                    // the hit is dropped as part of a capitalised run.
                                                    rng.MoveStart(WdUnits.wdCharacter, -3);
                                                    rng.MoveEnd(WdUnits.wdCharacter, 3);

                                                    if (rng.Text.ToUpper() == rng.Text) mustProceed = false;

                                                    // The two moves undo the widening, returning the
                                                    // range to the hit.
                                                    rng.MoveStart(WdUnits.wdCharacter, 3);
                                                    rng.MoveEnd(WdUnits.wdCharacter, -3);
                                                }
                                            }
                                        }

                                        if (mustProceed)
                                        {
                                            // Only hits with some capital letters are tested for
                                            // full stops.
                                            if (rng.Text.ToLower() != rng.Text)
                                            {
                                                string strWords = rng.Text.Trim();

                                                if (strWords.IndexOf(".") == -1)
                                                {
                                                    // BlnTestNoFullStop results in empty branches still
                                                    // decide the else paths. When it returns true, the
                                                    // match is kept.
                                                    if (find.BlnTestNoFullStop(rng))
                                                    {
                                                    }
                                                    else if (!blnHasPossEnding)
                                                    {
                                                        mustProceed = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (find.BlnTestNoFullStop(rng))
                                                    {
                                                    }
                                                    else
                                                    {
                                                        string strCurrentSearchExtra = string.Empty;

                                                        // Both arrays are indexed by the group row.
                                                        if (blnPossibleError)
                                                            strCurrentSearchExtra = arrMainStringsUCase[iGroup];
                                                        else
                                                            strCurrentSearchExtra = arrReverseStringsUCase[iGroup];

                                                        // With a full stop, the other form from the main or
                                                        // reverse list, chosen by blnPossibleError, is
                                                        // compared after its first letter. A same tail, or
                                                        // an other form not starting with a capital, rejects
                                                        // the match.
                                                        if (strCurrentSearchExtra.First().IsUppercase())
                                                        {
                                                            // Example: other form MR. and hit Mr. compare R.
                                                            // with r., which differ, so the hit stays.
                                                            if (strCurrentSearchExtra.Substring(1, strCurrentSearchExtra.Length - 1) == strWords.Substring(1, strWords.Length - 1)) mustProceed = false;
                                                        }
                                                        else
                                                        {
                                                            mustProceed = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (mustProceed)
                                        {
                                            bool blnFound = false;

                                            int iRngStartSaveChkListC = rng.Start;
                                            int iRngEndSaveChkListC = rng.End;

                                            // check end punctuation here
                                            if (checkDataModel.arrResultsCount[iGroup, 2] > 0)
                                            {
                                                string strText = rng.Text.Trim();

                                                // After the expansion rng.Start is the sentence
                                                // start, which the position arithmetic below adds to
                                                // indexes in the sentence text.
                                                rng.Expand(WdUnits.wdSentence);

                                                string strTextUCase = rng.Text.ToUpper();

                                                // Names are split on pipes; empty entries from
                                                // leading or trailing pipes are skipped.
                                                string[] arrNames = checkDataModel.arrResultsString[iGroup, 2].Split(new char[] { '|' });

                                                for (int pLoop = 0; pLoop < arrNames.Length; pLoop += 1)
                                                {
                                                    if (!string.IsNullOrEmpty(arrNames[pLoop]))
                                                    {
                                                        // Both sides are upper-cased, so the name search
                                                        // ignores case.
                                                        int iOtherName = strTextUCase.IndexOf(arrNames[pLoop].ToUpper());

                                                        if (iOtherName > -1)
                                                        {
                                                            int iOtherNameLast = strTextUCase.LastIndexOf(arrNames[pLoop].ToUpper());
                                                            int iRngStartCL = rng.Start;

                                                            // Worked example: if the sentence starts at 100, a
                                                            // name occurs at index 5, the name is 3 characters
                                                            // longer than the search, and the match starts at
                                                            // 110, then 100 + 5 + 3 = 108 ends before the match.
                                                            // Only a later occurrence that overlaps the match
                                                            // hides it.
                                                            if ((iRngStartCL + iOtherName + (arrNames[pLoop].Length - strCurrentSearch.Length)) < iRngStartSaveChkListC)
                                                            {
                                                                if (iOtherNameLast == iOtherName)
                                                                    blnFound = false;
                                                                else
                                                                {
                                                                    if (iRngStartCL + iOtherNameLast + arrNames[pLoop].Length - strCurrentSearch.Length < iRngStartSaveChkListC)
                                                                        blnFound = false;
                                                                    else if (iRngStartCL + iOtherNameLast > iRngEndSaveChkListC)
                                                                        blnFound = false;
                                                                    else
                                                                    {
                                                                        blnFound = true;
                                                                        mustProceed = false;
                                                                        break; // Exit the for loop.
                                                                    }
                                                                }
                                                            }
                                                            else if ((iRngStartCL + iOtherName) > iRngEndSaveChkListC)
                                                                blnFound = false;
                                                            else
                                                            {
                                                                blnFound = true;
                                                                mustProceed = false;
                                                                break; // Exit the for loop.
                                                            }
                                                        }
                                                    }
                                                }

                                                // A sentence where the trimmed match is followed by
                                                // a full stop rejects it.
                                                if (rng.Text.IndexOf(strText + ".") > -1) mustProceed = false;
                                            }

                                            // SetRange returns rng to the hit saved before the
                                            // sentence expansion.
                                            rng.SetRange(iRngStartSaveChkListC, iRngEndSaveChkListC);

                                            // The font test only runs when no overlapping name hid
                                            // the hit.
                                            if (!blnFound)
                                            {
                                                Microsoft.Office.Interop.Word.Font oFont = (Microsoft.Office.Interop.Word.Font)rng.Font;
                                                // Capital text that comes only from AllCaps or
                                                // SmallCaps formatting is rejected, since its case
                                                // is not typed.
                                                if (oFont.AllCaps == -1) mustProceed = false; // IS -1 FOR WDTRUE and 0 FOR WDFALSE
                                                else if (oFont.SmallCaps == -1) mustProceed = false;
                                            }
                                        }

                                        // oStyle and its Name are checked for null before the
                                        // case-sensitive search for House.
                                        if (mustProceed && oStyle != null && oStyle.Name != null && oStyle.Name.IndexOf("House") > -1)
                                        {
                                            if (strCurrentSearch.First().IsLowercase())
                                            {
                                                int iRngStartHouse = rng.Start;
                                                int iRngEndHouse = rng.End;

                                                // Six characters before the hit are read first;
                                                // later steps extend this to eight and nine.
                                                rng.MoveStart(WdUnits.wdCharacter, -6);
                                                string strHouseCheck = rng.Text.Substring(0, 6);

                                                if (strHouseCheck == "(Data ") mustProceed = false;
                                                else
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -2);
                                                    strHouseCheck = rng.Text.Substring(0, 8);

                                                    if (strHouseCheck == "Figure (D") mustProceed = false;
                                                    else
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -1);
                                                        strHouseCheck = rng.Text.Substring(0, 9);

                                                        if (strHouseCheck == "Figure Da" || strHouseCheck == "Figure (D") mustProceed = false;
                                                    }
                                                }

                                                rng.SetRange(iRngStartHouse, iRngEndHouse);
                                            }
                                        }

                                        break;

                                    case var case52 when case52 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviations.Id:
                                    case var case53 when case53 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLettersMatchCase.Id:
                                        // A hit with lower-case letters is dropped when AllCaps
                                        // formatting makes it display as capitals.
                                        if (rng.Text.ToUpper() != rng.Text)
                                        {
                                            Microsoft.Office.Interop.Word.Font oFont = (Microsoft.Office.Interop.Word.Font)rng.Font;
                                            if (oFont.AllCaps == -1) mustProceed = false;
                                        }
                                        else if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviations.Id)
                                        {
                                            if (rng.Text.IndexOf("'") > -1)
                                            {
                                                int iRngStartChkAcros = rng.Start;
                                                int iRngEndChkAcros = rng.End;

                                                // Apostrophe abbreviations are only examined when
                                                // more than 2 characters lie before them, so the
                                                // start can move back safely.
                                                if (rng.Start > 2)
                                                {
                                                    bool blnActive = false;

                                                    if (rng.Text.Length == 4)
                                                    {
                                                        // For a four-character hit, the two characters
                                                        // before it are read first.
                                                        rng.MoveStart(WdUnits.wdCharacter, -2);

                                                        if (rng.Text.Substring(0, 2) == "('")
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                                            // A lower-case character three places before an
                                                            // opening bracket and apostrophe sets blnActive.
                                                            if (rng.Text.First().IsLowercase()) blnActive = true;
                                                        }
                                                        else
                                                        {
                                                            if (rng.Text.First().IsLowercase())
                                                            {
                                                                // Expanding to a word takes in the whole word around
                                                                // the widened start, and a trailing opening bracket
                                                                // is trimmed off.
                                                                rng.Expand(WdUnits.wdWord);

                                                                if (rng.Text.Substring(rng.Text.Length - 1, 1) == "(")
                                                                {
                                                                    rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                                }

                                                                string strFirstWordAcr = rng.Text.Trim();

                                                                if (strFirstWordAcr.First().IsUppercase())
                                                                {
                                                                    rng.MoveStart(WdUnits.wdCharacter, -1);

                                                                    // With a capitalised word, a space before it drops
                                                                    // the hit; anything else sets blnActive.
                                                                    if (rng.Text.Substring(0, 1) == " ") mustProceed = false; else blnActive = true;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (blnActive)
                                                    {
                                                        string strBigAcr = rng.Text;

                                                        // One character after the current range is added;
                                                        // unchanged text means the end of the document.
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        if (strBigAcr != rng.Text)
                                                        {
                                                            char charAcro = System.Linq.Enumerable.Last(rng.Text);

                                                            if (charAcro == ' ')
                                                            {
                                                                // After a space, three more characters are read, and
                                                                // a leading digit or an opening quote followed by s
                                                                // and a space drops the hit.
                                                                rng.MoveEnd(WdUnits.wdCharacter, 3);

                                                                string strCheckAcroMultiWord = rng.Text.Substring(rng.Text.Length - 3, 3);

                                                                if (strCheckAcroMultiWord.First().IsNumeric()) mustProceed = false;
                                                                else if (strCheckAcroMultiWord == "‘s ") mustProceed = false;
                                                            }
                                                            else if (charAcro == ',')
                                                            {
                                                                // After a comma, two more characters are read; an
                                                                // apostrophe followed by a capital drops the hit.
                                                                rng.MoveEnd(WdUnits.wdCharacter, 2);

                                                                if (rng.Text.Substring(rng.Text.Length - 2, 1) == "'")
                                                                {
                                                                    if (System.Linq.Enumerable.Last(rng.Text).IsUppercase()) mustProceed = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // SetRange puts the hit back after all these moves.
                                                rng.SetRange(iRngStartChkAcros, iRngEndChkAcros);
                                            }
                                        }

                                        if (currentCheckTrimmed.Id == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLettersMatchCase.Id)
                                        {
                                            if (strVariety.Length < 9)
                                            {
                                                // For matches shorter than 9 characters that begin
                                                // with the form in column 4 and are under 3
                                                // characters longer than it, blnExtraMatch is set.
                                                // They are stored in the extra arrays.
                                                if (("|" + checkDataModel.arrResultsString[iGroup, 4]).IndexOf("|" + strVariety) == 0)
                                                {
                                                    if (strVariety.Length < (checkDataModel.arrResultsString[iGroup, 4].Length + 3)) blnExtraMatch = true;
                                                }
                                            }
                                        }

                                        break;

                                    case var case33a when case33a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereApostrophesPossessive.Id:
                                        // An all lower-case possessive is rejected.
                                        if (rng.Text == rng.Text.ToLower()) mustProceed = false;
                                        else
                                        {
                                            int iRngStartPoss = rng.Start;
                                            int iRngEndPoss = rng.End;

                                            bool blnRestorePoss = true;

                                            // The range grows by one character after and two
                                            // before for the apostrophe test.
                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                            rng.MoveStart(WdUnits.wdCharacter, -2);

                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == "'")
                                            {
                                                // When an apostrophe follows and the two characters
                                                // before match the resource string, the widened
                                                // range is kept if it has no space after index 0.
                                                if (rng.Text.Substring(0, 2) == ResourceStrings.GetString(384316020))
                                                {
                                                    // LastIndexOf returns 0 or -1 when no space lies
                                                    // past the first character, and only then is the
                                                    // widened range kept.
                                                    if (!(rng.Text.LastIndexOf(" ") > 0)) blnRestorePoss = false;
                                                }
                                            }

                                            if (blnRestorePoss)
                                            {
                                                rng.Start = iRngStartPoss;
                                                rng.End = iRngEndPoss;
                                            }
                                        }

                                        break;

                                    case var case25a when case25a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereAbbreviatedWordsLetters.Id:
                                    case var case29a when case29a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyFrequencyAbbreviatedWordsLetters.Id:
                                        if (blnLocalMatchCase)
                                        {
                                            int iRngStartDef = rng.Start;
                                            int iRngEndDef = rng.End;

                                            // The sentence text is taken and the range is put
                                            // straight back, so the bracket test sees the hit
                                            // inside its sentence.
                                            rng.Expand(WdUnits.wdSentence);

                                            string strSentenceDef = rng.Text;

                                            rng.SetRange(iRngStartDef, iRngEndDef);

                                            // A bracketed form within its sentence is a definition
                                            // and is not reported. Its upper-case variety is added
                                            // to strSelectedText, which AcroFilter reads for later
                                            // matches.
                                            if (rng.Text.IsBracketed(strSentenceDef))
                                            {
                                                mustProceed = false;

                                                // Only text equal to the upper-case variety is
                                                // added, wrapped in pipes for whole-entry lookups.
                                                if (rng.Text.ToUpper() == strVariety) strSelectedText = strSelectedText + "|" + strVariety + "|";
                                            }

                                            if (mustProceed)
                                            {
                                                string strSentenceUCase = strSentenceDef.ToUpper();
                                                bool blnNoDefinition = true;

                                                // From here the variety is upper-case, to match
                                                // strSentenceUCase.
                                                strVariety = strVariety.ToUpper();

                                                string strTab = System.Convert.ToString(System.Convert.ToChar(9));

                                                // A tab, dash or resource-string marker after the
                                                // variety in the sentence means a definition is
                                                // present. An apostrophe before it, or the last
                                                // marker after it, rejects the match.
                                                if (strSentenceUCase.IndexOf(strVariety + strTab) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + " " + strTab) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384366958)) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328534)) > strSentenceUCase.IndexOf(strVariety)) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384350018)) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + " " + System.Convert.ToString(System.Convert.ToChar(8212))) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + " " + System.Convert.ToString(System.Convert.ToChar(8211))) > -1) blnNoDefinition = false;
                                                else if (strSentenceUCase.IndexOf("'" + strVariety) > -1) mustProceed = false;
                                                else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328366)) > -1) mustProceed = false;

                                                // The second list of markers is tried only when none
                                                // of the first set applied; it too looks for markers
                                                // directly after the variety.
                                                if (blnNoDefinition)
                                                {
                                                    if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384327986) + strTab) > -1) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328358) + strTab) > -1) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328381)) > -1) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328372)) > strSentenceUCase.IndexOf(strVariety)) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328331)) > -1) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328358) + System.Convert.ToString(System.Convert.ToChar(8212))) > -1) blnNoDefinition = false;
                                                    else if (strSentenceUCase.IndexOf(strVariety + ResourceStrings.GetString(384328358) + System.Convert.ToString(System.Convert.ToChar(8211))) > -1) blnNoDefinition = false;
                                                }

                                                if (!blnNoDefinition)
                                                {
                                                    // With a definition, a word starting with the
                                                    // variety's first letter later in the sentence,
                                                    // after a tab or within 12 characters after a space,
                                                    // rejects the match. Without one, a tab word within
                                                    // the variety's length plus 10 characters rejects
                                                    // it.
                                                    if (strSentenceUCase.LastIndexOf(strTab + strVariety.Substring(0, 1)) > strSentenceUCase.IndexOf(strVariety)) mustProceed = false;
                                                    else if (strSentenceUCase.LastIndexOf(" " + strVariety.Substring(0, 1)) > strSentenceUCase.IndexOf(strVariety))
                                                    {
                                                        // Example: variety at 20 and the last
                                                        // space-plus-first-letter at 28 give 28 < 32, so the
                                                        // hit is dropped.
                                                        if (strSentenceUCase.LastIndexOf(" " + strVariety.Substring(0, 1)) < strSentenceUCase.IndexOf(strVariety) + 12) mustProceed = false;
                                                    }
                                                }
                                                else if (strSentenceUCase.LastIndexOf(strTab + strVariety.Substring(0, 1)) > strSentenceUCase.IndexOf(strVariety))
                                                {
                                                    // Example: a four-letter variety at 20 and a tab
                                                    // word at 30 give 30 < 20 + 4 + 10 = 34, so the hit
                                                    // is dropped.
                                                    if (strSentenceUCase.LastIndexOf(strTab + strVariety.Substring(0, 1)) < strSentenceUCase.IndexOf(strVariety) + strVariety.Length + 10) mustProceed = false;
                                                }

                                                if (mustProceed)
                                                {
                                                    // One character is added to see whether the hit ends
                                                    // at a marker from the resource strings.
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                    if (rng.Text.IndexOf(ResourceStrings.GetString(384316134)) > -1)
                                                    {
                                                        // Code 13 followed by code 7 marks the end of a
                                                        // table cell. A cell holding only the variety is
                                                        // tested against the next cell's text.
                                                        string strCellEnd = System.Convert.ToString(System.Convert.ToChar(13)) + System.Convert.ToString(System.Convert.ToChar(7));

                                                        if (strSentenceUCase == strVariety + strCellEnd)
                                                        {
                                                            // One more character takes the range into the next
                                                            // cell, whose sentence is then read.
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            rng.Expand(WdUnits.wdSentence);

                                                            strSentenceDef = rng.Text;
                                                            strSentenceUCase = strSentenceDef.ToUpper();

                                                            if (strSentenceUCase.IndexOf(strVariety + strCellEnd + strVariety.Substring(0, 1)) > -1) mustProceed = false;
                                                        }
                                                    }

                                                    rng.SetRange(iRngStartDef, iRngEndDef);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the match is not a letters match, a following
                                            // "=" or resource-string character with an apostrophe
                                            // after it is taken in. Otherwise the end goes back.
                                            // Exceptions at the document end are ignored.
                                            try
                                            {
                                                // Hits that already end in an apostrophe are left
                                                // alone.
                                                if (rng.Text.Substring(rng.Text.Length - 1, 1) != "'")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                    string strEndChar = rng.Text.Substring(rng.Text.Length - 1, 1);

                                                    if (strEndChar != "'")
                                                    {
                                                        if (strEndChar == "=" | strEndChar == ResourceStrings.GetString(384328320))
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                            strEndChar = rng.Text.Substring(rng.Text.Length - 1, 1);

                                                            if (strEndChar != "'")
                                                            {
                                                                // Without an apostrophe after the extra character,
                                                                // both added characters are removed.
                                                                rng.MoveEnd(WdUnits.wdCharacter, -2);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }

                                        break;

                                    case var case31a when case31a == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereConsistencyParityAbbreviatedWordsLetters.Id:
                                        int iRngStartUsual = rng.Start;
                                        int iRngEndUsual = rng.End;

                                        rng.Expand(WdUnits.wdSentence);

                                        string strSentenceUsual = rng.Text;
                                        // The upper-case copy is taken before any table widening,
                                        // so it keeps the plain sentence while strSentenceUsual
                                        // may hold the widened one.
                                        string strSentenceUsualUCase = strSentenceUsual.ToUpper();

                                        // Inside a table, the sentence is widened by one character
                                        // back so it takes in the cell text before the match.
                                        if (rng.Tables.Count > 0)
                                        {
                                            // One step back and a fresh sentence expansion reach
                                            // the text before the match in the cell.
                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                            rng.Expand(WdUnits.wdSentence);

                                            strSentenceUsual = rng.Text;
                                        }

                                        // These tests only run once the group has at least one
                                        // stored main match.
                                        if (checkDataModel.arrResultsCount[iGroup, 0] > 0)
                                        {
                                            // Column 2 holds the other form, which is looked for
                                            // case-sensitively in the sentence.
                                            if (strSentenceUsual.IndexOf(checkDataModel.arrResultsString[iGroup, 2]) > -1)
                                            {
                                                // CheckForTableRange takes rng by reference and must
                                                // return true before the wildcard find runs.
                                                if (CheckForTableRange(ref rng))
                                                {
                                                    // MatchWildcards is set on the range's own Find
                                                    // object before Execute.
                                                    rng.Find.MatchWildcards = true;

                                                    // The wildcard find searches for the other form with
                                                    // the resource prefix. A hit within 175 characters
                                                    // of the match, either way, rejects it.
                                                    if (rng.Find.Execute(ResourceStrings.GetString(384328366) + checkDataModel.arrResultsString[iGroup, 2]))
                                                    {
                                                        bool blnNear = true;

                                                        int iPosSearch = strSentenceUsual.IndexOf(strCurrentSearch);
                                                        int iPosOther = strSentenceUsual.IndexOf(checkDataModel.arrResultsString[iGroup, 2]);

                                                        // If either form is missing from the sentence text,
                                                        // blnNear stays true and any find hit rejects the
                                                        // match.
                                                        if (iPosOther > -1 && iPosSearch > -1)
                                                        {
                                                            // Example: the search at 10 with length 4 and the
                                                            // other form at 200 give 200 > 10 + 4 + 175 = 189,
                                                            // so they are not near and the hit stays.
                                                            if (iPosOther > iPosSearch + strCurrentSearch.Length + 175) blnNear = false;
                                                            else if (iPosSearch > iPosOther + checkDataModel.arrResultsString[iGroup, 2].Length + 175) blnNear = false;
                                                        }

                                                        if (blnNear)
                                                        {
                                                            mustProceed = false;
                                                            // The range is restored here because the wildcard
                                                            // find moved it to the hit.
                                                            rng.SetRange(iRngStartUsual, iRngEndUsual);
                                                        }
                                                    }
                                                }
                                            }

                                            if (mustProceed)
                                            {
                                                // Only varieties with a straight apostrophe are
                                                // checked for a form without one.
                                                if (strVariety.IndexOf("'") > -1)
                                                {
                                                    if (CheckForTableRange(ref rng))
                                                    {
                                                        rng.Find.MatchWildcards = true;

                                                        if (rng.Find.Execute(ResourceStrings.GetString(384328366) + checkDataModel.arrResultsString[iGroup, 2].Replace("'", string.Empty)))
                                                        {
                                                            mustProceed = false;
                                                            // A form without apostrophe found by the wildcard
                                                            // find rejects the match. The range goes back to its
                                                            // saved bounds.
                                                            rng.SetRange(iRngStartUsual, iRngEndUsual);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (mustProceed)
                                        {
                                            string strOtherForm = string.Empty;

                                            // Other groups' forms containing this variety after
                                            // their first character are looked for. The first
                                            // found becomes strOtherForm.
                                            for (int iOther = 0; iOther < checkDataModel.arrResultsString.GetUpperBound(0); iOther += 1)
                                            {
                                                if (iOther != iGroup)
                                                {
                                                    if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[iOther, 1]))
                                                    {
                                                        string[] arrForms = checkDataModel.arrResultsString[iOther, 1].Split(new char[] { '|' });

                                                        for (int iForm = 0; iForm <= arrForms.GetUpperBound(0); iForm += 1)
                                                        {
                                                            // IndexOf above 0 requires the variety to appear
                                                            // after the first character of the form, not at its
                                                            // start.
                                                            if (arrForms[iForm].IndexOf(strVariety) > 0)
                                                            {
                                                                strOtherForm = arrForms[iForm].ToUpper();
                                                                // The break leaves only the inner loop, so a later
                                                                // group with a matching form replaces strOtherForm.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(strOtherForm))
                                            {
                                                // The other form must appear after the first
                                                // character of the upper-case sentence.
                                                int iPosOtherForm = strSentenceUsualUCase.IndexOf(strOtherForm);

                                                if (iPosOtherForm > 0)
                                                {
                                                    strOtherForm = strOtherForm.ToUpper();
                                                    // Commas are replaced by spaces so a spaced version
                                                    // of the form can be found.
                                                    strOtherForm = strOtherForm.Replace(",", " ");

                                                    int iPosOtherFormSpaced = strSentenceUsualUCase.IndexOf(strOtherForm);

                                                    // The other form must be found before the match in
                                                    // the sentence, and also as a spaced version. If it
                                                    // reaches past the variety's end, the match is
                                                    // rejected.
                                                    if (iPosOtherForm < iPosOtherFormSpaced)
                                                    {
                                                        // Example: a form at 5 with length 10 and the
                                                        // variety ending at 15 give 5 + 10 + 2 = 17 > 15, so
                                                        // the hit is dropped.
                                                        if (iPosOtherForm + strOtherForm.Length + 2 > strSentenceUsualUCase.IndexOf(strVariety) + strVariety.Length)
                                                        {
                                                            mustProceed = false;
                                                            rng.SetRange(iRngStartUsual, iRngEndUsual);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        rng.SetRange(iRngStartUsual, iRngEndUsual);

                                        if (mustProceed && checkDataModel.arrResultsCount[iGroup, 0] > 0)
                                        {
                                            // Once a main match exists, the 3 characters after a
                                            // new one must match a resource regex, or it is
                                            // rejected.
                                            rng.MoveEnd(WdUnits.wdCharacter, 3);

                                            // The three characters after the hit are tested
                                            // against the resource regex.
                                            string strFollowing = rng.Text.Substring(rng.Text.Length - 3, 3);

                                            Regex oRegexFollowing = new Regex(ResourceStrings.GetString(384328343));
                                            MatchCollection oMatchesFollowing = oRegexFollowing.Matches(strFollowing);

                                            if (oMatchesFollowing.Count == 0) mustProceed = false;

                                            rng.SetRange(iRngStartUsual, iRngEndUsual);
                                        }

                                        break;

                                    case var case54 when case54 == TorvoTor.PerfectIt.DataTypes.Checks.CheckType.WhereUsualSpelling.Id:
                                        try
                                        {
                                            // A trailing space is removed from usual-spelling
                                            // matches. Any interop failure leaves the range as it
                                            // was.
                                            if (rng.Characters.Last.Text == " ")
                                            {
                                                rng.MoveEnd(WdUnits.wdCharacter, -1);
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        break;
                                }
                            }

                            if (mustProceed)
                            {
                                // GetComments can still clear mustProceed, so it runs after every
                                // check-specific filter and before anything is stored.
                                string strComment1 = GetComments(rng, ref mustProceed, checkDataModel.arrResultsString, iGroup, strCurrentSearch, currentCheckTrimmed);
                            }

                            if (mustProceed)
                            {
                                // Extra matches go into separate arrays and counters, so they
                                // never use up the main capacity. Unlike the main path, they write
                                // no abort note when full.
                                if (!blnExtraMatch)
                                {
                                    if (!blnPossibleError)
                                    {
                                        // Column 0 of arrResultsCount counts main matches. Column
                                        // 1 counts possible-error matches, stored in
                                        // arrReverseRanges.
                                        int mmRmCt = checkDataModel.arrResultsCount[iGroup, 0];

                                        // Each group row holds a fixed number of slots. The count
                                        // in column 0 is the next free slot and only grows when a
                                        // range is stored.
                                        if (mmRmCt <= checkDataModel.arrMainMatches.GetUpperBound(1))
                                        {
                                            // rng.Duplicate is stored because rng keeps moving
                                            // after this point.
                                            checkDataModel.arrMainMatches[iGroup, mmRmCt] = rng.Duplicate;
                                            // The count only grows here, so it always equals the
                                            // number of ranges stored in this row.
                                            checkDataModel.arrResultsCount[iGroup, 0] += 1;
                                        }
                                        else
                                        {
                                            // exceed the allowable matches size
                                            if (mmRmCt == (checkDataModel.arrMainMatches.GetUpperBound(1) + 1))
                                            {
                                                // WriteToComment returns the strings array, which
                                                // replaces the model's arrResultsString. IfNone
                                                // supplies CheckType.Empty when GetById has no
                                                // value.
                                                checkDataModel.arrResultsString = TestDataExtensions.WriteToComment(CheckTypes.GetById(currentCheckTrimmed.Id).IfNone(TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty), iGroup, checkDataModel.arrResultsString, "Search aborted as number of matches was too large.");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int mmEtCt = checkDataModel.arrResultsCount[iGroup, 1];

                                        if (mmEtCt <= checkDataModel.arrReverseRanges.GetUpperBound(1))
                                        {
                                            checkDataModel.arrReverseRanges[iGroup, mmEtCt] = rng.Duplicate;
                                            checkDataModel.arrResultsCount[iGroup, 1] += 1;
                                        }
                                        else
                                        {
                                            // exceed the allowable matches size
                                            if (mmEtCt == (checkDataModel.arrReverseRanges.GetUpperBound(1) + 1))
                                            {
                                                checkDataModel.arrResultsString = TestDataExtensions.WriteToComment(CheckTypes.GetById(currentCheckTrimmed.Id).IfNone(TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty), iGroup, checkDataModel.arrResultsString, "Search aborted as number of ranges to investigate was too large.");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (!blnPossibleError)
                                    {
                                        // Column 0 of arrExtraCountResults is the next free slot
                                        // in arrExtraMainMatches.
                                        int mmRmCt2 = checkDataModel.arrExtraCountResults[iGroup, 0];

                                        if (mmRmCt2 <= checkDataModel.arrExtraMainMatches.GetUpperBound(1))
                                        {
                                            checkDataModel.arrExtraMainMatches[iGroup, mmRmCt2] = rng.Duplicate;
                                            checkDataModel.arrExtraCountResults[iGroup, 0] += 1;
                                        }
                                    }
                                    else
                                    {
                                        // Column 1 is the next free slot in arrExtraReverseRanges.
                                        int mmEtCt2 = checkDataModel.arrExtraCountResults[iGroup, 1];

                                        if (mmEtCt2 <= checkDataModel.arrExtraReverseRanges.GetUpperBound(1))
                                        {
                                            checkDataModel.arrExtraReverseRanges[iGroup, mmEtCt2] = rng.Duplicate;
                                            checkDataModel.arrExtraCountResults[iGroup, 1] += 1;
                                        }
                                    }
                                }
                            }

                            // The range is collapsed to its end so the next search starts after
                            // this match and cannot find it again.
                            rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                        }
                        else
                        {
                            // A match that fails the final checks still counts as a search
                            // position. A repeat of an earlier position goes through
                            // EmergencyEscapeJump instead of searching again.
                            bool bMissedPointBefore = HaveWeFoundPointBefore(ref arrCompare, ref iSearchCount, rng.Start, ref blnBreak, ref blnIgnore, ref iStepFirstError);

                            if (!bMissedPointBefore)
                            {
                                blnMatched = false;
                                // When the point-before check does not fire, the range is reopened
                                // from the value fnTrackChangeEnd returns to the end of the
                                // document, and blnDropThrough is set so the outer loop searches
                                // again from there.
                                rng.SetRange(fnTrackChangeEnd(rng), docTesting.Content.End);
                                blnDropThrough = true;
                            }
                            else
                            {
                                // EmergencyEscapeJump gets an empty search string here, unlike the
                                // earlier calls that pass strCurrentSearch.
                                bool blnExitFlag2a = EmergencyEscapeJump(docTesting, ref blnBreak, ref blnIgnore, ref rng, arrExpected, iStepFirstError, string.Empty);
                            }
                        }
                    }
                }
            }

            // The model returned is the one passed in. arrResultsString on it may have been
            // replaced by WriteToComment, and blnHitError may have been set on the class.
            return checkDataModel;
        } // SearchRange

        #endregion  SearchRange
    } // Public Class Ranges
} // PerfectIt
