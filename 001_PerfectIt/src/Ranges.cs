/*
 * Finds a writing check's results in a Word document as Range objects, and writes fixes back into
 * the document. GetRangeArrays runs the check's regex over the document text and hands the matches
 * to SearchRange. SearchRange finds each match in Word through FindExactRange, SelectionFind and
 * RunSelection, screens it by position in CheckAroundRange, applies a per-check rule switch and
 * ValidateAgainstExceptTerms, and files the surviving ranges by group into the main, reverse or
 * extra arrays of the CheckDataModel. SlideArraysAlong then packs those groups. The loops guard
 * against Word Find stalling: HaveWeFoundPointBefore records every stop position, and
 * EmergencyEscapeJump moves the search past a table or ahead by paragraphs. The oPrefs and oStyle
 * properties are read during searches, so callers set them before searching; ReplaceFunction and
 * ReplacePunctuation make the edits.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Shared.Preferences;
using PerfectIt.Word.Helpers.Ranges;
using PerfectIt.Word.RangeMapping;
using Application = TorvoTor.PerfectIt.Interop.Word.Application;
using TextBounds = TorvoTor.PerfectIt.DataTypes.Sections.TextBounds;
using WdFindWrap = TorvoTor.PerfectIt.Interop.Word.WdFindWrap;

namespace PerfectIt
{
    /// <summary>
    /// Holds the Word application, the document under test and the services that searching and
    /// fixing need. The constructor rejects a null service, application or document. oPrefs and
    /// oStyle are not set by the constructor; CheckAroundRange and GetMatchIfNoFootnotes read them
    /// without a null check, so they must be assigned before SearchRange runs.
    /// </summary>
    public class Ranges
    {
        /// <summary>
        /// Holds "--". The SpacingAroundDashes rule skips a two-character hit equal to this value
        /// before it calls Convert.ToChar on the trimmed text, because that call accepts a
        /// one-character string and throws on two non-space characters.
        /// </summary>
        private readonly string doubleHyphen;
        /// <summary>
        /// The accepted forms when check type 9 (sub-code 12) finds "mum": FindMatchInRange passes
        /// the word plus up to five following characters, lowercased and trimmed, to
        /// CheckTermMatchesVariations with this list. When that call reports no match, the hit is
        /// dropped and lookAgain makes the search go on.
        /// </summary>
        private static readonly Lst<string> MumVariations = Prelude.List("mum", "mums", "mum's", "mummy", "mumma");
        /// <summary>
        /// Passed to every GatherInfo that CheckAroundRange creates, which uses it with the
        /// document for its own range tests.
        /// </summary>
        private readonly ISpellingService spellingService;
        /// <summary>
        /// Receives debug text from GetGroup when a match cannot be placed in a group, and from
        /// ReplaceFunction when footnotes or COM errors block an edit. It is also handed to
        /// WordRangesHelpers.TryRangeFind and to GatherInfo.
        /// </summary>
        private readonly ILoggerService logger;
        /// <summary>
        /// Read by CheckInclusionFilter, through ShouldLookAgain, to find the current style's
        /// inclusion setting for a check.
        /// </summary>
        private readonly IStyleReaderService styleService;
        /// <summary>
        /// Used for Selection-based searching in RunSelection, and for turning ScreenUpdating off
        /// and on around edits in ReplaceFunction.
        /// </summary>
        private readonly Application wordApp;
        /// <summary>
        /// Passed to GatherInfo.RangeHasToc. ReplaceFunction compares it with 9 to decide whether a
        /// character-by-character edit may run while revisions are being tracked.
        /// </summary>
        private readonly int wordVersion;
        /// <summary>
        /// The accepted forms for "mom", used in the same way as MumVariations under check type 9,
        /// sub-code 12.
        /// </summary>
        private static readonly Lst<string> MomVariations = Prelude.List("mom", "moms", "mom's", "mommy", "momma");
        /// <summary>
        /// The document that every new range comes from. Searches that skip ahead are reset to run
        /// from some point to DocTesting.Content.End.
        /// </summary>
        protected Document DocTesting { get; }

        /// <summary>
        /// Progress notification. SearchRange raises it with 1 for each regex match it processes,
        /// and GetRangeArrays raises it with 0, the match count and 100 before searching. It is
        /// invoked with ?. so having no subscriber is allowed.
        /// </summary>
        public event UpdateFormHandler UpdateForm;


        /// <summary>
        /// Set true by GetGroup when a check (other than the ids it excludes) yields a match that
        /// fits no group, and by ReplaceFunction when Word rejects an edit with a COMException.
        /// Nothing in this class sets it back to false.
        /// </summary>
        public bool HitError { get; set; }
        /// <summary>
        /// Only FastMode is read here, in CheckAroundRange: when it is true the
        /// GatherInfo.RangeHasToc test is skipped and every new stop point is a candidate match.
        /// </summary>
        public UserPreferences oPrefs { get; set; }
        /// <summary>
        /// TextSectionPreferences decides which sections, fonts and styles CheckAroundRange screens
        /// out, and whether GetMatchIfNoFootnotes re-runs the regex. Name is tested for "Legal" in
        /// check 35 (where null is allowed) and in the reference filter for check 8 (where it is
        /// not).
        /// </summary>
        public StyleResults oStyle { get; set; }

        /// <summary>
        /// Stores the collaborators, throwing ArgumentNullException for a null service, application
        /// or document. wordVersion is stored unchecked.
        /// </summary>
        public Ranges(ISpellingService spellingService, ILoggerService logger, IStyleReaderService styleService, Application wordApp, int wordVersion, Document docTesting)
        {
            doubleHyphen = "--";

            this.spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            DocTesting = docTesting ?? throw new ArgumentNullException(nameof(docTesting));
            this.wordApp = wordApp ?? throw new ArgumentNullException(nameof(wordApp));
            this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            this.wordVersion = wordVersion;
        }
        /// <summary>
        /// Makes the extra reverse results mirror the extra main results. The reverse array field
        /// is assigned the same array object, not a copy, so later writes through either field show
        /// in both. The first group's main extra count goes into its reverse count column, and the
        /// fix text array is shared in the same way.
        /// </summary>
        private static CheckDataModel CopyExtraReverseFromExtraMain(CheckDataModel checkDataModel)
        {
            checkDataModel.arrExtraReverseRanges = checkDataModel.arrExtraMainMatches;
            // An array with no cells has no [0, x] element, so the count copy is skipped for a
            // zero-length results array.
            if (checkDataModel.arrExtraCountResults.Length > 0)
            {
                checkDataModel.arrExtraCountResults[0, 1] = checkDataModel.arrExtraCountResults[0, 0];
            }
            checkDataModel.FixData.arrExtraReverseTextFromRanges = checkDataModel.FixData.arrExtraMainTextFromRanges;
            return checkDataModel;
        }
        /// <summary>
        /// Folds the first match of every group that has one into a single row 0, so that one row
        /// lists one range per group. Example: counts in column 0 of [2, 0, 3] with iCountMatches 0
        /// put group 0's first range in slot 0 and group 2's in slot 1, then replace the counts
        /// with a 1 by 3 array holding 2. With no matches at all, arrResultsCount becomes null.
        /// </summary>
        private static CheckDataModel CondenseParagraphResults(CheckDataModel checkDataModel, int iCountMatches)
        {
            var count = checkDataModel.arrResultsCount.GetLength(0);
            // One row with as many columns as there are groups, which leaves room for one range
            // from each group when counting starts at 0.
            var rngForParaTop = new Range[1, count];
            for (var i = 0; i < count; i++)
            {
                if (checkDataModel.arrResultsCount[i, 0] > 0)
                {
                    // Duplicate gives an independent Range, so later moves of the group's own
                    // range do not shift the copy.
                    rngForParaTop[0, iCountMatches] = checkDataModel.arrMainMatches[i, 0].Duplicate;
                    iCountMatches += 1;
                }
            }
            // The old per-group rows are dropped here; only the condensed row remains.
            checkDataModel.arrMainMatches = rngForParaTop;

            if (iCountMatches > 0)
            {
                // Column 0 of the single row holds the number of condensed ranges. Columns 1 and 2
                // start at zero.
                checkDataModel.arrResultsCount = new int[1, 3];
                checkDataModel.arrResultsCount[0, 0] = iCountMatches;
            }
            else { checkDataModel.arrResultsCount = null; }
            return checkDataModel;
        }

        /// <summary>
        /// Does the same folding as CondenseParagraphResults, but writes into row 0 of the existing
        /// arrMainMatches instead of a new array. A slot that already holds a range is kept. Slot 0
        /// of row 0 is group 0's own first match, so with iCountMatches 0 that range stays in
        /// place.
        /// </summary>
        private static CheckDataModel CondenseResults(CheckDataModel checkDataModel, int iCountMatches)
        {
            for (var i = 0; i <= checkDataModel.arrResultsCount.GetUpperBound(0); i++)
            {
                if (checkDataModel.arrResultsCount[i, 0] > 0)
                {
                    // Writing stops at the array's last column, while iCountMatches keeps
                    // counting. The count can therefore exceed the ranges actually placed in row
                    // 0.
                    if (iCountMatches <= checkDataModel.arrMainMatches.GetUpperBound(1))
                    {
                        if (checkDataModel.arrMainMatches[0, iCountMatches] == null)
                        {
                            checkDataModel.arrMainMatches[0, iCountMatches] = checkDataModel.arrMainMatches[i, 0].Duplicate;
                        }
                    }
                    iCountMatches += 1;
                }
            }

            // Leaves one row whose column 0 is the number of groups that had matches, or null when
            // none did.
            if (iCountMatches > 0)
            {
                checkDataModel.arrResultsCount = new int[1, 3];
                checkDataModel.arrResultsCount[0, 0] = iCountMatches;
            }
            else { checkDataModel.arrResultsCount = null; }

            return checkDataModel;
        }

        /// <summary>
        /// Collects highlighted text as matches for group iGroup. It repeats a formatted Word Find
        /// for highlighting, trims each hit, keeps it when it is new, within size limits, allowed
        /// by the sections and not inside a group 0 match, and stores at most one hit per sentence.
        /// A hit position seen before sends control to EmergencyEscapeJump, which can end the
        /// search.
        /// </summary>
        internal CheckDataModel SearchHighlight(Range rng, CheckDataModel checkDataModel, SectionsData oSections, ref int iGroup, int[] arrExpected)
        {
            // Counts hits rejected for being empty or too short or long. It is never reset, so
            // more than 20 such hits in one call end the loop, which keeps a stuck Find from
            // spinning.
            var iEmerCounter = 0;

            // Sentence texts already used, joined together. A hit whose sentence text already
            // appears here is skipped.
            var tempCheck = string.Empty;
            var testAgain = true;
            // Stop-position history for HaveWeFoundPointBefore. Slot 0 is not used, and the array
            // grows when it fills.
            var arrStopsForBreaks = new int[5000];
            // The two stages of EmergencyEscapeJump. HaveWeFoundPointBefore clears both, and
            // lngPara, whenever it sees a new position.
            var blnFirstHit = false;
            var blnSecondHit = false;
            var lngPara = 0;
            var lngStop = 0;

            try
            {
                // A search in the main text restarts from a collapsed range at position 0 of the
                // whole document, whatever range was passed in. Other stories keep the passed
                // range. The catch swallows errors from reading StoryType.
                if (rng.StoryType == WdStoryType.wdMainTextStory)
                {
                    rng = DocTesting.Range(Type.Missing, Type.Missing);
                    rng.Start = 0;
                    rng.End = 0;
                }
            }
            catch
            {
                // ignored
            }

            // Each pass finds the next highlighted run after the current range; the range is
            // collapsed or moved after each hit so Find moves on.
            while (testAgain)
            {
                // The Find options are applied again on every pass: forward, stopping at the end
                // instead of wrapping, and matching formatting (highlight flag set to 1) rather
                // than text.
                rng.Find.Highlight = 1;
                rng.Find.Forward = true;
                rng.Find.Wrap = WdFindWrap.wdFindStop;
                rng.Find.Format = true;

                // Called for its effect on rng: a trailing character 7 is removed from the range
                // before searching. The returned value does not matter here.
                if (CheckForTableRange(ref rng))
                {
                    // Don't seemingly need to do anything here
                }
                // A false result means no further highlighted text, which ends the loop.
                var blnMatched = WordRangesHelpers.TryRangeFind(rng, logger);

                if (blnMatched)
                {
                    // Empty hit text is handled further down by jumping to the end of the tracked
                    // change that contains it.
                    if (!string.IsNullOrEmpty(rng.Text))
                    {
                        // A start position already recorded means Find is returning the same place
                        // again; the else branch escapes instead of storing a duplicate.
                        if (!HaveWeFoundPointBefore(ref arrStopsForBreaks, ref lngStop, rng.Start, ref blnFirstHit, ref blnSecondHit, ref lngPara))
                        {
                            // The trailing-character loop below runs at most length - 1 times, so
                            // at least one character is left.
                            var lngLimit = rng.Text.Length;
                            lngLimit -= 1;
                            // Hits of 500 characters or more skip trimming and storing, and count
                            // towards the 20-hit limit.
                            if (rng.Text.Length < 500)
                            {
                                for (var i = 0; i < lngLimit; i++)
                                {
                                    if (!string.IsNullOrEmpty(rng.Text))
                                    {
                                        var last = rng.Text.Last();
                                        // Characters below code 32 (paragraph marks, cell marks,
                                        // tabs) are peeled off the end one at a time. The first
                                        // printable last character stops the trimming.
                                        if (last.IsBelow32()) rng.MoveEnd(WdUnits.wdCharacter, -1);
                                        else { break; }
                                    }
                                    else { break; }
                                }

                                // The text is read again here because the trimming may have
                                // emptied the range.
                                if (!string.IsNullOrEmpty(rng.Text))
                                {
                                    if (rng.Text.Length > 1)
                                    {
                                        var blnContinue = false;
                                        var tempText = rng.Text.Trim();
                                        if (!string.IsNullOrEmpty(tempText))
                                        {
                                            if (tempText.Length > 1)
                                            {
                                                // After trimming spaces, only text of 2 to 799
                                                // characters goes on to be stored.
                                                if (tempText.Length < 800)
                                                    blnContinue = true;
                                            }
                                        }
                                        if (blnContinue)
                                        {

                                            // Runs in highlight colour index 16 are not collected.
                                            if (!((int)rng.HighlightColorIndex == 16))
                                            {
                                                // Text holding character 7 (the cell-end mark in
                                                // Word range text) is skipped, so a hit that runs
                                                // across a table cell boundary is not stored.
                                                if (rng.Text.IndexOf('\x07') == -1)
                                                {


                                                    // The hit is copied and widened to its sentence, so
                                                    // the duplicate test below works per sentence. The
                                                    // hit itself keeps its bounds.
                                                    var rngClone = rng.Duplicate;
                                                    rngClone.Expand(WdUnits.wdSentence);

                                                    // IndexOf returns 0 for an empty sentence text, so
                                                    // an empty sentence counts as already used and its
                                                    // hit is skipped.
                                                    if (tempCheck.IndexOf(rngClone.Text) == -1)
                                                    {
                                                        var blnInScope = true;
                                                        // Group 1 hits are compared with the ranges already
                                                        // found for group 0. A hit lying strictly inside any
                                                        // of them is not in scope. Example: a group 0 match
                                                        // at 100–150 and a hit at 110–120 give 110 > 100 and
                                                        // 120 < 150, so the hit is dropped.
                                                        if (iGroup == 1)
                                                        {


                                                            for (var j = 0; j < checkDataModel.arrResultsCount[0, 0]; j++)
                                                            {
                                                                if (rng.Start > checkDataModel.arrMainMatches[0, j].Start)
                                                                {
                                                                    if (rng.End < checkDataModel.arrMainMatches[0, j].End) blnInScope = false;
                                                                }
                                                            }
                                                        }

                                                        var textBounds = TextBounds.New(rng.Start, rng.End);
                                                        // Sections that SectionsData does not allow (its own
                                                        // rules, given start and end) also rule the hit out.
                                                        if (!oSections.IsRangeAllowed(textBounds)) blnInScope = false;

                                                        if (blnInScope)
                                                        {
                                                            // The sentence is recorded only when the hit is
                                                            // stored, so a sentence whose hit was out of scope
                                                            // can still supply a later hit.
                                                            tempCheck += rngClone.Text;
                                                            // Column 0 of the group's count row is the next free
                                                            // slot. Once the array's columns are full, further
                                                            // hits are dropped silently.
                                                            var lngCurrentPos = checkDataModel.arrResultsCount[iGroup, 0];
                                                            if (lngCurrentPos < checkDataModel.arrMainMatches.GetLength(1))
                                                            {
                                                                checkDataModel.arrMainMatches[iGroup, lngCurrentPos] = rng.Duplicate;
                                                                checkDataModel.arrResultsCount[iGroup, 0] += 1;
                                                                // Column 1 of the group's results string is set to
                                                                // "1" as a marker that this group has at least one
                                                                // hit.
                                                                checkDataModel.arrResultsString[iGroup, 1] = "1";
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Single-character hits count towards the shared limit of
                                        // 20 rejections.
                                        iEmerCounter += 1;
                                        if (iEmerCounter > 20)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A hit emptied by trimming counts towards the limit of 20.
                                    iEmerCounter += 1;
                                    if (iEmerCounter > 20)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Hits of 500 or more characters count towards the limit of 20.
                                iEmerCounter += 1;
                                if (iEmerCounter > 20)
                                {
                                    break;
                                }
                            }
                            // Collapsing to the end makes the next Find start after this hit.
                            rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                        }
                        else
                        {
                            // A true result means EmergencyEscapeJump gave up moving the range, so
                            // the search stops. A false result means it moved rng, and the loop
                            // searches from there.
                            var blnReturn = EmergencyEscapeJump(DocTesting, ref blnFirstHit, ref blnSecondHit, ref rng, arrExpected, lngPara);
                            if (blnReturn) testAgain = false;
                        }
                    }
                    else
                    {
                        // An empty hit is usually a deleted tracked change. A new position jumps
                        // past the revision, or past the paragraph, to the document end; a
                        // repeated position ends the search.
                        if (!HaveWeFoundPointBefore(ref arrStopsForBreaks, ref lngStop, rng.Start, ref blnFirstHit, ref blnSecondHit, ref lngPara))
                            rng.SetRange(TrackChangeEnd(rng), DocTesting.Content.End);
                        else
                        {
                            testAgain = false;
                            break;
                        }
                    }
                }
                else
                {
                    // Nothing more was found, so the search ends.
                    testAgain = false;
                    break;
                }
            }
            // The model is returned after being changed in place. The ranges are stored as
            // duplicates, independent of rng.
            return checkDataModel;
        }

        /// <summary>
        /// Finds each regex match of a check in the Word document and records it. For every match
        /// in oMatches it picks the result group and decides whether the group wants the match
        /// (GetGroup, ShouldLookAgain). It then finds the text in Word (FindExactRange), screens it
        /// by position (CheckAroundRange), applies the rule for the check id in the switch, and
        /// applies the style's except terms. A surviving range is stored in the group's main,
        /// reverse or extra arrays, up to their capacity. The range is collapsed after each hit, so
        /// later matches are searched from there.
        /// </summary>
        internal CheckDataModel SearchRange(AppName applicationName, Range rng, StyleId currentStyle, CheckType currentCheck, CheckDataModel checkDataModel, bool reverseExists, bool matchingCase, bool checkBefore, bool checkAfter, MatchCollection oMatches, bool allowApostropheOrS, SectionsData oSections, string strTitles, int[] arrExpected, Regex basesearch, int iCountDelimited, string[] arrMainStringsUCase, string[] arrReverseStringsUCase, string strBigPattern, bool selectionSearch, bool includeEditorialCommentsRegex)
        {

            // The stop history is sized from the total cell count of the results string array and
            // grows as needed. It is shared across all matches of the call, unlike the hit flags
            // reset per match below.
            var arrRememberStops = new int[checkDataModel.arrResultsString.Length];
            // Filled by check types 25 and 29 with "|TERM|" for terms found inside brackets. It is
            // handed to AcroFilter for every later match.
            var strDoNotMatch = string.Empty;
            var checkType = currentCheck;
            // When footnotes are not ignored, the passed matches are replaced by the regex run
            // over rng's own text.
            oMatches = GetMatchIfNoFootnotes(rng, oMatches, basesearch);

            // matchPos is the loop counter and is also passed by ref to FindExactRange. A range
            // that jumps out of a content control placeholder can move it past matches that lay
            // inside the skipped text.
            for (var matchPos = 0; matchPos < oMatches.Count; matchPos++)
            {
                var lookAgain = false;

                var oMatch = oMatches[matchPos];
                // Raised once per regex match, before any Word searching.
                UpdateForm?.Invoke(1);

                // These escape flags and stop counters are fresh for each regex match. The stop
                // history array itself is not.
                var firstHit = false;
                var secondHit = false;
                var arrForWPointBack = 0;
                var arrForWPointBackLoop = 0;
                var isReverse = false;
                // Gives the text to find in Word and its form for comparisons. The second value is
                // tested for lower case in places, so it is not assumed to be upper case.
                var (strToTest, strToTestUpper) = SearchFunctions.GetTester(checkType, oMatch.Value);

                lookAgain = true;
                var isMain = false;

                // Sets iGroup, isReverse and isMain. A match that fits no group turns lookAgain
                // off, which skips the Word search for it.
                var iGroup = GetGroup(checkDataModel, reverseExists, iCountDelimited, arrMainStringsUCase, arrReverseStringsUCase, includeEditorialCommentsRegex, checkType, ref isReverse, strToTest, strToTestUpper, ref lookAgain, ref isMain);

                // Only check type 9 changes the boundary flags. Because the parameters themselves
                // are reassigned, the new values also apply to later matches of this call.
                var checkBeforeAndAfter = CheckIsBespokeSpellingVariations(checkDataModel, checkBefore, checkAfter, selectionSearch, checkType, iGroup);

                checkBefore = checkBeforeAndAfter.checkBefore;
                checkAfter = checkBeforeAndAfter.checkAfter;

                // A group the style excludes, or one that AcroFilter rejects, skips this match.
                lookAgain = ShouldLookAgain(currentStyle, checkDataModel, strDoNotMatch, checkType, isReverse, strToTestUpper, lookAgain, iGroup);

                // FindExactRange, the emergency escapes and some rules set lookAgain to true to
                // search again from the collapsed range for the same match text.
                while (lookAgain)
                {
                    lookAgain = false;


                    // A true result means rng now covers an occurrence of the test text that
                    // passed the boundary checks.
                    var isFound = FindExactRange(applicationName, ref rng, matchingCase, ref checkBefore, ref checkAfter, oMatches, allowApostropheOrS, strBigPattern, selectionSearch, ref arrRememberStops, checkType, ref matchPos, oMatch, ref firstHit, ref secondHit, ref arrForWPointBack, ref arrForWPointBackLoop, strToTest, strToTestUpper, ref lookAgain, iGroup);

                    if (isFound)
                    {
                        var markMatch = false;
                        var isAcronym = false;

                        // Empty text at the found range is treated like a deleted revision: the
                        // range jumps past it unless the position repeats, in which case it
                        // escapes.
                        if (string.IsNullOrEmpty(rng.Text))
                        {
                            if (HaveWeFoundPointBefore(ref arrRememberStops, ref arrForWPointBackLoop, rng.Start, ref firstHit, ref secondHit, ref arrForWPointBack))
                            {
                                EmergencyEscapeJump(DocTesting, ref firstHit, ref secondHit, ref rng, arrExpected, arrForWPointBack);
                            }
                            else
                            {
                                rng.SetRange(TrackChangeEnd(rng), DocTesting.Content.End);
                                lookAgain = true;
                            }
                        }
                        else
                        {
                            // The returned GatherInfo is used later only by check 35. markMatch
                            // comes back true when the hit is at a new point and passes the
                            // section, proofing, italics, style and reference filters.
                            var gatherInfo = CheckAroundRange(ref rng, oSections, arrExpected, ref arrRememberStops, checkType, ref firstHit, ref secondHit, ref arrForWPointBack, ref arrForWPointBackLoop, strToTest, ref lookAgain, iGroup, ref markMatch);

                            if (markMatch)
                            {
                                // Ellipses first have the range clipped to the ellipsis. A hit
                                // whose upper-case text appears in column 4 of the group's strings
                                // is filed in the extra arrays.
                                if (checkType.Id == Ellipses.CheckType.Id)
                                {
                                    rng.ClipRangeToEllipsis();
                                    if (checkDataModel.arrResultsString[iGroup, 4].IsNotEmpty() && checkDataModel.arrResultsString[iGroup, 4].ToUpper().Contains(strToTestUpper))
                                    {
                                        isAcronym = true;
                                    }
                                }
                                else
                                {
                                    // Each case below either clears markMatch for a known false
                                    // positive or reshapes rng so it covers what the fix should
                                    // change. Cases that look around restore the original start
                                    // and end after looking.
                                    switch ((int)checkType.Id)
                                    {
                                        case 1:
                                        case 2:
                                        {
                                            // Checks 1 and 2 reject a hit directly preceded by a
                                            // full stop. The start is moved back one character,
                                            // tested and moved forward again.
                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                            if (rng.Text.Substring(0, 1) == ".") markMatch = false;
                                            rng.MoveStart(WdUnits.wdCharacter, 1);
                                            break;
                                        }
                                        case 8:
                                        {
                                            // strTitles is a semicolon-delimited list; the hit's
                                            // upper-case text is wrapped in semicolons so only a
                                            // whole entry matches.
                                            if (strTitles.IndexOf(";" + rng.Text.ToUpper() + ";") > -1)
                                            {
                                                // A title whose form with a trailing full stop is
                                                // some group's column 1 text is already written that
                                                // way when the next character is ".", so the hit is
                                                // dropped. Otherwise the end is moved back to where
                                                // it was.
                                                for (var i = 0; i <= checkDataModel.arrResultsString.GetUpperBound(0); i++)
                                                {
                                                    if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[i, 1]))
                                                    {
                                                        if (rng.Text + "." == checkDataModel.arrResultsString[i, 1])
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == ".") markMatch = false;
                                                            else rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Column 1 holds the group's full term. Count column
                                                // 2 of 0 means the position is found
                                                // case-insensitively; any other value means an
                                                // exact-case search.
                                                var strFullTerm = checkDataModel.arrResultsString[iGroup, 1] ?? string.Empty;
                                                var strFullTermUpper = strFullTerm.ToUpper();
                                                var termPos = 0;
                                                if (checkDataModel.arrResultsCount[iGroup, 2] == 0) termPos = strFullTermUpper.IndexOf(strToTest.ToUpper());
                                                else termPos = strFullTerm.IndexOf(strToTest);
                                                if (termPos > -1)
                                                {
                                                    var rngStart = rng.Start;
                                                    var rngEnd = rng.End;
                                                    var resetRange = true;
                                                    // The term's extra length is how far the range must
                                                    // grow to cover the full term. It is capped at
                                                    // rng.Start so MoveStart cannot be asked to go
                                                    // before the document start.
                                                    var extraLength = strFullTermUpper.Length - strToTest.Length;
                                                    if (extraLength > rng.Start) extraLength = rng.Start;
                                                    // Example: full term "New York" and test "York" give
                                                    // termPos 4 and extraLength 4. Since 4 equals 8 - 4,
                                                    // the start moves back 4, the range reads "New
                                                    // York", and in case-insensitive mode the hit is
                                                    // dropped as part of the full term.
                                                    if (termPos == 0)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, extraLength);
                                                    }
                                                    else if (termPos == strFullTerm.Length - strToTest.Length) rng.MoveStart(WdUnits.wdCharacter, -extraLength);
                                                    else
                                                    {
                                                        // A test text in the middle of the term widens the
                                                        // range on both sides: back by termPos and forward
                                                        // by whatever remains after the test text.
                                                        rng.MoveStart(WdUnits.wdCharacter, -termPos);
                                                        rng.MoveEnd(WdUnits.wdCharacter, strFullTerm.Length - termPos - strToTest.Length);
                                                    }

                                                    // When the widened text is the full term, the hit
                                                    // belongs to it. It is dropped unless an exact-case
                                                    // comparison shows different casing, in which case
                                                    // the widened range is kept for the fix.
                                                    if (rng.Text.ToUpper() == strFullTermUpper)
                                                    {
                                                        if (checkDataModel.arrResultsCount[iGroup, 2] == 0) markMatch = false;
                                                        else if (rng.Text == strFullTerm) markMatch = false;
                                                        else resetRange = false;
                                                    }
                                                    else if (termPos > 0 && termPos + strToTest.Length < rng.Text.Length)
                                                    {
                                                        // When the widened text starts with the term's
                                                        // leading part up to the end of the test text, the
                                                        // end is pulled back so the range covers just that
                                                        // leading part, and the widened range is kept.
                                                        if (rng.Text.ToUpper().Substring(0, termPos + strToTest.Length) == strFullTermUpper.Substring(0, termPos + strToTest.Length))
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -strFullTerm.Length + termPos + strToTest.Length);
                                                            resetRange = false;
                                                        }
                                                    }

                                                    // Otherwise the original bounds are restored.
                                                    if (resetRange)
                                                    {
                                                        rng.Start = rngStart;
                                                        rng.End = rngEnd;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        case 9:
                                        {
                                            // Check 9 splits its exceptions by the sub-code in
                                            // count column 2. The sub-code values are used as
                                            // given.
                                            if (checkDataModel.arrResultsCount[iGroup, 2] == 9)
                                            {
                                                // These words are exempt under sub-code 9. The pipes
                                                // around the lowercased text make it match only a
                                                // whole entry.
                                                var strSummer = "|fulfilling|fulfiling|distiling|distilling|instilling|instiling|jailing|jailling|";
                                                if (strSummer.IndexOf("|" + rng.Text.ToLower() + "|") > -1) markMatch = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 12)
                                            {
                                                // Sub-code 12 drops listed words outright and tests
                                                // others by looking one character ahead: "forgo"
                                                // followed by "t" is "forgot", and "advisor"
                                                // followed by "y" is "advisory".
                                                if (rng.Text.ToLower() == "guaranteed") markMatch = false;
                                                else if (rng.Text.ToLower() == "foray") markMatch = false;
                                                else if (rng.Text.ToLower() == "forays") markMatch = false;
                                                else if (rng.Text.ToLower() == "forgo")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.ToLower() == "forgot")
                                                    {
                                                        markMatch = false;
                                                    }
                                                    rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                }
                                                else if (rng.Text.ToLower() == "advisor")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text.ToLower() == "advisory")
                                                    {
                                                        markMatch = false;
                                                        // lookAgain makes the search continue after an
                                                        // "advisory" instead of moving to the next regex
                                                        // match.
                                                        lookAgain = true;
                                                    }
                                                    rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                }
                                                else if (rng.Text.ToLower() == "mum")
                                                {
                                                    // The word plus up to five following characters is
                                                    // compared with the accepted variations. A word that
                                                    // is not one of them is dropped, and the search
                                                    // looks again.
                                                    var moveCount = 5;
                                                    FindMatchInRange(rng, moveCount, t =>
                                                    {
                                                        if (!t.CheckTermMatchesVariations(MumVariations))
                                                        {
                                                            markMatch = false;
                                                            lookAgain = true;
                                                        }
                                                    });
                                                }
                                                else if (rng.Text.ToLower() == "mom")
                                                {
                                                    var moveCount = 5;
                                                    FindMatchInRange(rng, moveCount, t =>
                                                    {
                                                        if (!t.CheckTermMatchesVariations(MomVariations))
                                                        {
                                                            markMatch = false;
                                                            lookAgain = true;
                                                        }
                                                    });
                                                }
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 13)
                                            {
                                                // Sub-code 13 drops these three words.
                                                if (rng.Text.ToLower() == "untoward") markMatch = false;
                                                else if (rng.Text.ToLower() == "axes") markMatch = false;
                                                else if (rng.Text.ToLower() == "axs") markMatch = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 5)
                                            {
                                                // Sub-code 5 drops "analyses".
                                                if (rng.Text.ToLower() == "analyses") markMatch = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 7)
                                            {
                                                // Sub-code 7: "catalog" followed by "uing" reads
                                                // "cataloguing", so the hit is dropped. The end is
                                                // moved 4 ahead and then back 4.
                                                if (rng.Text.ToLower() == "catalog")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 4);
                                                    if (rng.Text.ToLower() == "cataloguing")
                                                    {
                                                        markMatch = false;
                                                    }
                                                    rng.MoveEnd(WdUnits.wdCharacter, -4);
                                                }
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 3)
                                            {
                                                var woneTest = rng.Text.ToLower();
                                                // Sub-code 3 looks at words before "prize" in
                                                // windows of 3, 4 and then 6 characters, each
                                                // trimmed. Example: "second prize" leaves "econd "
                                                // in the 6-character window, trimmed to "econd",
                                                // which is why that entry has no leading "s".
                                                if (woneTest.IndexOf("prize") > -1)
                                                {
                                                    var rngStart = rng.Start;
                                                    var rngEnd = rng.End;
                                                    rng.MoveStart(WdUnits.wdCharacter, -3);
                                                    var tempW = rng.Text.Substring(0, 3).ToLower().Trim();
                                                    // The 3-character window catches "a", "'s" and "’s"
                                                    // directly before the word.
                                                    if ("|a|'s|’s|".IndexOf("|" + tempW + "|") > -1) markMatch = false;
                                                    else
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -1);
                                                        tempW = rng.Text.Substring(0, 4).ToLower().Trim();
                                                        if ("|as|no|my|our|won|his|her|the|".IndexOf("|" + tempW + "|") > -1) markMatch = false;
                                                        else
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -2);
                                                            tempW = rng.Text.Substring(0, 6).ToLower().Trim();
                                                            if ("|first|econd|third|fourth|fifth|their|this|your|".IndexOf("|" + tempW + "|") > -1) markMatch = false;
                                                        }
                                                    }
                                                    // The range gets back its bounds after the windows
                                                    // moved its start back by up to 6 characters.
                                                    rng.SetRange(rngStart, rngEnd);
                                                }
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 10)
                                            {
                                                var thisString = rng.Text.ToLower();
                                                // Sub-code 10: a hit ending in "or" followed by
                                                // "ous" (for example "vigor" in "vigorous") is part
                                                // of a longer word and is dropped.
                                                if (thisString.Substring(thisString.Length - 2, 2) == "or")
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 3);
                                                    if (rng.Text.Substring(rng.Text.Length - 3, 3).ToLower() == "ous")
                                                    {
                                                        markMatch = false;
                                                    }
                                                    rng.MoveEnd(WdUnits.wdCharacter, -3);
                                                }
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 2] == 11)
                                            {
                                                // Sub-code 11 keeps the hit only when its upper-case
                                                // text is not in ErReWordsToIgnore.
                                                markMatch = !IgnoreLists.ErReWordsToIgnore.Contains(rng.Text.ToUpper());
                                            }
                                            break;
                                        }
                                        case 18:
                                        {
                                            // Check 18 works on the hit's sentence. Quotes (per
                                            // SearchFunctions.IsNotAQuote) and italic text are
                                            // excluded, and contractions are tested against the
                                            // question mark.
                                            var rngStart = rng.Start;
                                            var rngEnd = rng.End;
                                            var isContraction = false;
                                            // Both the straight and the curly apostrophe forms of
                                            // "n't" mark a contraction.
                                            if (rng.Text.IndexOf("n't") > -1) isContraction = true;
                                            else if (rng.Text.IndexOf("n’t") > -1) isContraction = true;
                                            rng.Expand(WdUnits.wdSentence);
                                            var sentence = rng.Text;
                                            markMatch = SearchFunctions.IsNotAQuote(sentence);
                                            if (markMatch)
                                            {
                                                // Font.Italic of -1 is Word's true value, so a
                                                // wholly italic sentence is skipped.
                                                if (rng.Font.Italic == -1) markMatch = false;
                                                if (markMatch && isContraction)
                                                {
                                                    // The hit is dropped when the sentence's first "?"
                                                    // lies within its last two characters. Example:
                                                    // "Don't you?" has length 10 with "?" at 9, and 9 is
                                                    // not below 8, so the hit is dropped; a sentence
                                                    // with no "?" gives -1 and keeps the hit.
                                                    if (!(sentence.IndexOf("?") < sentence.Length - 2)) markMatch = false;
                                                }
                                            }
                                            rng.SetRange(rngStart, rngEnd);
                                            break;
                                        }
                                        case 16:
                                        case 17:
                                            break;
                                        case 19:
                                        {
                                            // Only prefix-type compound groups have this
                                            // exception.
                                            if ((CompoundTypes)checkDataModel.arrResultsCount[iGroup, 2] == CompoundTypes.Prefix)
                                            {
                                                var rngStart = rng.Start;
                                                var rngEnd = rng.End;
                                                var tempW = rng.Text.ToLower();
                                                // "non" with the 4 characters before it starting
                                                // "qua" (as in "sine qua non") is not a prefix, so
                                                // the hit is dropped.
                                                if (tempW.Substring(0, 3) == "non")
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -4);
                                                    tempW = rng.Text.ToLower();
                                                    if (tempW.Substring(0, 3) == "qua") markMatch = false;
                                                }
                                                rng.SetRange(rngStart, rngEnd);
                                            }
                                            break;
                                        }
                                        case 14:
                                        {
                                            // For check 14, iGroup is itself the style type. The
                                            // abbreviation format group keeps only hits already in
                                            // upper case.
                                            if ((StyleTypes)iGroup == StyleTypes.AbbreviationFormat)
                                            {
                                                if (rng.Text.ToUpper() != rng.Text) markMatch = false;
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.ConvertHyphenToEnDash)
                                            {
                                                // A hyphen followed by a space is tested in both
                                                // directions for a suspended compound.
                                                if (rng.Text == "- ")
                                                {
                                                    var rngStart = rng.Start;
                                                    var rngEnd = rng.End;
                                                    var tempDash = string.Empty;
                                                    // Going back up to 6 characters, letters are
                                                    // gathered into the word before the hyphen. The
                                                    // first other character ends the word, and the word
                                                    // is looked up in the group's column 1 list only
                                                    // when at least two letters came before that
                                                    // character.
                                                    for (var i = 0; i <= 5; i++)
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -1);
                                                        var thisChar = rng.Text.First();

                                                        if (thisChar.IsEnglishLetter() || thisChar.IsForeignLetter())
                                                            tempDash = System.Convert.ToString(thisChar).ToLower() + tempDash;
                                                        else
                                                        {
                                                            if (i > 1)
                                                            {
                                                                tempDash = tempDash.Trim();
                                                                if (!string.IsNullOrEmpty(tempDash))
                                                                {
                                                                    if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + tempDash.ToLower() + "|") > -1) markMatch = false;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    if (markMatch)
                                                    {
                                                        tempDash = string.Empty;
                                                        // Going forward, the word after "- " is gathered the
                                                        // same way. Example: "pre- and post" gathers "and"
                                                        // and the hit is dropped.
                                                        for (var i = 0; i <= 5; i++)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            var thisChar = rng.Text[rng.Text.Length - 1];

                                                            if (thisChar.IsEnglishLetter() || thisChar.IsForeignLetter())
                                                                tempDash = tempDash + System.Convert.ToString(thisChar).ToLower();
                                                            else
                                                            {
                                                                if (i > 1)
                                                                {
                                                                    tempDash = tempDash.Trim();
                                                                    if (!string.IsNullOrEmpty(tempDash))
                                                                    {
                                                                        if ("|and|or|to|".IndexOf("|" + tempDash.ToLower() + "|") > -1) markMatch = false;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    rng.Start = rngStart;
                                                    rng.End = rngEnd;
                                                }
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.SpacingAroundDashes)
                                            {
                                                // Count column 3 values 1 and 3 are the two spacing
                                                // settings this rule handles. The en dash (8211) and
                                                // em dash (8212) are named by their Unicode values.
                                                if (checkDataModel.arrResultsCount[iGroup, 3] == 1 || checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                                {
                                                    var iStart = rng.Start;
                                                    var iEnd = rng.End;
                                                    var blnTryAgain = false;
                                                    // A bare dash is widened by a space on either side
                                                    // when one is there. A result 3 characters long for
                                                    // the matching dash means it is already spaced, so
                                                    // the hit is dropped and the range restored.
                                                    if (rng.Text.Length == 1)
                                                    {
                                                        var iAsc = System.Convert.ToInt32(System.Convert.ToChar(rng.Text));
                                                        rng.Start = rng.Start - 1;
                                                        if (rng.Text.Substring(0, 1) != " ") rng.Start = rng.Start + 1;
                                                        rng.End = rng.End + 1;
                                                        if (rng.Text.Substring(rng.Text.Length - 1, 1) != " ") rng.End = rng.End - 1;
                                                        if ((checkDataModel.arrResultsCount[iGroup, 3] == 1 && iAsc == 8211) ||
                                                            (checkDataModel.arrResultsCount[iGroup, 3] == 3 && iAsc == 8212))
                                                        {
                                                            if (rng.Text.Length == 3)
                                                            {
                                                                markMatch = false;
                                                                blnTryAgain = true;
                                                            }
                                                        }
                                                    }
                                                    else if (rng.Text.Length == 2 && rng.Text != doubleHyphen)
                                                    {
                                                        // The trimmed text is the dash alone, so
                                                        // Convert.ToChar gets a single character.
                                                        var iAsc = System.Convert.ToInt32(System.Convert.ToChar(rng.Text.Trim()));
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


                                                        if ((checkDataModel.arrResultsCount[iGroup, 3] == 1 && iAsc == 8211) ||
                                                            (checkDataModel.arrResultsCount[iGroup, 3] == 3 && iAsc == 8212))
                                                        {
                                                            if (rng.Text.Length == 3)
                                                            {
                                                                markMatch = false;
                                                                blnTryAgain = true;
                                                            }
                                                        }
                                                    }

                                                    // A spacing that is already right leaves the range
                                                    // as it was. Otherwise the widened range, taking in
                                                    // the spaces, is what gets fixed.
                                                    if (blnTryAgain)
                                                    {
                                                        rng.End = iEnd;
                                                        rng.Start = iStart;
                                                    }
                                                }
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.Percentages)
                                            {
                                                // Under settings 3 and 4, a hit longer than 3
                                                // characters takes in a space directly before it, so
                                                // the fix can change that space.
                                                if (checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                                {
                                                    //Numbers up to 3 digits or 1,000 upwards
                                                    if (rng.Text.Length > 3)
                                                    {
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
                                                    else if (rng.Text == "%")
                                                    {
                                                        //First space usually means a thousand or more char like 2 000 or 14 000
                                                        rng.Start = rng.Start - 1;
                                                        // Setting 4 drops a "%" that directly follows a
                                                        // no-break space (U+00A0).
                                                        if (rng.Text.Substring(0, 1) == System.Convert.ToString('\x00A0')) markMatch = false;
                                                        rng.Start = rng.Start + 1;
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[iGroup, 1]))
                                                {
                                                    // Column 1 holds a Boolean as text.
                                                    // Convert.ToBoolean accepts only "True" or "False"
                                                    // in any case and throws otherwise.
                                                    var blnUsePer = System.Convert.ToBoolean(checkDataModel.arrResultsString[iGroup, 1]);
                                                    var iStart = rng.Start;
                                                    var iEnd = rng.End;

                                                    if (blnUsePer) //it needs the word per to get this to work properly
                                                    {
                                                        if (checkDataModel.arrResultsCount[iGroup, 3] == 1 || checkDataModel.arrResultsCount[iGroup, 3] == 2)
                                                        {
                                                            // Looking back 2 characters, a digit before a
                                                            // per-word hit means the hit is part of a figure and
                                                            // is dropped; a letter stops the look-back early.
                                                            for (var i = 0; i < 2; i++)
                                                            {
                                                                rng.MoveStart(WdUnits.wdCharacter, -1);
                                                                var checkLetter = rng.Text.First();
                                                                if (checkLetter == ' ')
                                                                {
                                                                    //Do nothing
                                                                }
                                                                else if (checkLetter.IsNumeric())
                                                                {
                                                                    markMatch = false;
                                                                }
                                                                else if (checkLetter.IsEnglishLetter()) break;
                                                            }

                                                            if (markMatch)
                                                            {
                                                                // A "2" directly after the hit (as in a squared
                                                                // unit) also drops it.
                                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                if (rng.Text.Substring(rng.Text.Length - 1, 1) == "2") markMatch = false;
                                                            }

                                                            rng.Start = iStart;
                                                            rng.End = iEnd;
                                                        }
                                                    }

                                                    if (checkDataModel.arrResultsCount[iGroup, 3] == 3 || checkDataModel.arrResultsCount[iGroup, 3] == 4)
                                                    {
                                                        // Each pass moves the start back by i more
                                                        // characters, so the first character tested sits 1,
                                                        // 3 and then 6 characters before the hit. A letter
                                                        // there drops the hit; a digit ends the test.
                                                        for (var i = 1; i <= 3; i++)
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -i);
                                                            var checkLetter = rng.Text.First();
                                                            if (checkLetter == ' ')
                                                            {
                                                                //Do nothing
                                                            }
                                                            else if (checkLetter.IsEnglishLetter() || checkLetter.IsForeignLetter())
                                                            {
                                                                markMatch = false;
                                                                break;
                                                            }
                                                            else if (checkLetter.IsNumeric())
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        rng.Start = iStart;
                                                        rng.End = iEnd;
                                                    }
                                                }
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.ThousandSeparator)
                                            {
                                                var iStart = rng.Start;
                                                var iEnd = rng.End;
                                                try
                                                {
                                                    // The range is moved back 3 characters, so index 2
                                                    // of its text is the character just before the
                                                    // number and indexes 0–1 are the two before that.
                                                    var tempChar = rng.Text;
                                                    rng.Start = rng.Start - 3;
                                                    var leftSideChr = rng.Text.Substring(2, 1);
                                                    // A four-digit number after a space, hyphen,
                                                    // no-break space or degree sign is tested against
                                                    // several exceptions: digits before it mean a longer
                                                    // spaced number, and some listed numbers are exempt
                                                    // after the listed two-letter prefixes.
                                                    if (tempChar.Length == 4 && (leftSideChr == " " || leftSideChr == "-" || leftSideChr == Convert.ToString('\x00A0') || leftSideChr == "°"))
                                                    {
                                                        var leftOfChr = rng.Text.Substring(0, 2).Replace(")", "");
                                                        if (leftOfChr.IsNumeric()) markMatch = false;
                                                        else if (tempChar == "1099")
                                                        {
                                                            if (leftOfChr == "rm" || leftOfChr == " a") markMatch = false;
                                                        }
                                                        else if ("|9000|9001|1000|1250|1600|2000|2500|3200|6400|5776|5261|".IndexOf("|" + tempChar + "|") > -1)
                                                        {
                                                            if (leftOfChr == "SO" || leftOfChr == "O°" || leftOfChr == "EC" || leftOfChr == "BS") markMatch = false;
                                                        }
                                                    }
                                                    else if (tempChar.Length == 5)
                                                    {
                                                        //Stay just with those that are in the news
                                                        if (leftSideChr == " " || leftSideChr == "-" || leftSideChr == Convert.ToString('\x00A0') || leftSideChr == "°")
                                                        {
                                                            var leftOfChr = rng.Text.Substring(0, 2).Replace(")", "");
                                                            // A listed five-digit number after these two-letter
                                                            // prefixes is exempt. Other five-digit numbers are
                                                            // tested against place codes and names.
                                                            if ("|14000|14001|20000|20001|22300|22301|25999|27000|27001|18000|18001|".IndexOf("|" + tempChar + "|") > -1)
                                                            {
                                                                if (leftOfChr == "SO" || leftOfChr == "O°" || leftOfChr == "AS" || leftOfChr == "EC") markMatch = false;
                                                            }
                                                            else
                                                            {
                                                                rng.Start = rng.Start - 1;
                                                                // One more step back makes a 4-character window
                                                                // before the number, trimmed, so "x CA 90210" yields
                                                                // "CA".
                                                                var links = rng.Text.Substring(0, 4).Trim();

                                                                //Provincial or (Postal) Codes which look like numbers - not words of a length to ignore
                                                                if ("|AL|MO|AK|MT|AZ|NE|AR|NV|CA|NH|CO|NJ|CT|NM|DE|NY|DC|NC|FL|ND|GA|OH|HI|OK|ID|OR|IL|PA|IN|RI|IA|SC|KS|SD|KY|TN|LA|TX|ME|UT|MD|VT|MA|VA|MI|WA|MN|WV|MS|WI|WY|".IndexOf("|" + links + "|") > -1) markMatch = false;
                                                                else
                                                                {
                                                                    // Three more steps back give 7 characters before the
                                                                    // number. The first 6, trimmed, are compared, so
                                                                    // longer names appear as their last six letters (for
                                                                    // "Montana 12345" the window holds "ontana").
                                                                    rng.Start = rng.Start - 3;
                                                                    links = rng.Text.Substring(0, 6).Trim();
                                                                    if ("|Alaska|Nevada|Hawaii|Oregon|Kansas|ontana|rizona|lorida|eorgia|ndiana|ermont|yoming|braska|kansas|lorado|laware|w York|lahoma|linois|ntucky|ryland|rginia|chigan|labama|Dakota|nessee|isiana|nesota|consin|isouri|fornia|Jersey|Mexico|ington|cticut|ssippi|lvania|Island|Dakota|pshire|usetts|rginia|rolina|rolina|lumbia| Idaho| Texas| Maine|".IndexOf("|" + links + "|") > -1) markMatch = false;
                                                                    rng.Start = rng.Start + 3;
                                                                }

                                                                rng.Start = rng.Start + 1;
                                                            }
                                                        }
                                                    }
                                                    else if (tempChar.Length >= 6 && tempChar.Length <= 8)
                                                    {
                                                        // Numbers of 6 to 8 characters are dropped when they
                                                        // follow a separator that has digits before it.
                                                        if (leftSideChr == " " || leftSideChr == "-" || leftSideChr == Convert.ToString('\x00A0'))
                                                        {
                                                            var leftOfChr = rng.Text.Substring(0, 2).Replace(")", "");
                                                            if (leftOfChr.IsNumeric()) markMatch = false;
                                                        }
                                                    }

                                                    if (markMatch)
                                                    {
                                                        // A hyphen, backslash, slash or at sign directly
                                                        // before the number drops it.
                                                        if ("-\\/@".IndexOf(leftSideChr) > -1) markMatch = false;
                                                    }

                                                    if (markMatch)
                                                    {
                                                        // Letters "OX" just before the number are widened by
                                                        // one character to check for "BOX", so box numbers
                                                        // are skipped.
                                                        if (rng.Text.Substring(0, 2).ToUpper() == "OX")
                                                        {
                                                            rng.Start = rng.Start - 1;
                                                            if (rng.Text.Substring(0, 3).ToUpper() == "BOX") markMatch = false;
                                                        }
                                                    }

                                                    if (markMatch)
                                                    {
                                                        // Three characters after the number are added, so
                                                        // era markers and following dashes can be seen.
                                                        rng.End = rng.End + 3;

                                                        if (tempChar != rng.Text)
                                                        {
                                                            if (rng.Text.IndexOf("BC") > -1) markMatch = false;
                                                            else if (rng.Text.IndexOf("AD") > -1) markMatch = false;

                                                            if (markMatch)
                                                            {
                                                                tempChar = rng.Text.Substring(rng.Text.Length - 3, 1);
                                                                // A dash, slash or at sign straight after the number
                                                                // marks a range or code rather than a quantity.
                                                                if ("-\\/@–––—".IndexOf(tempChar) > -1) markMatch = false;
                                                            }
                                                        }
                                                        if (markMatch)
                                                        {
                                                            // The window now runs from 3 characters before to 3
                                                            // after the number. "year" anywhere in it drops the
                                                            // hit.
                                                            rng.Start = rng.Start - 3;
                                                            if (rng.Text.IndexOf("year") > -1) markMatch = false;
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // ignored
                                                }

                                                // Any exception in the look-around above is
                                                // swallowed; the range gets back its bounds either
                                                // way.
                                                rng.Start = iStart;
                                                rng.End = iEnd;
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.Decimals)
                                            {
                                                var rngStart = rng.Start;
                                                var rngEnd = rng.End;
                                                var strRangeTest = rng.Text.Length;
                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                // The length test makes sure MoveEnd really added a
                                                // character, which it does not at the document end.
                                                // A digit right after the hit means it is part of a
                                                // longer number.
                                                if (rng.Text.Length == strRangeTest + 1)
                                                {
                                                    var strTestDec = rng.Text.Last();
                                                    if (strTestDec.IsNumeric()) { markMatch = false; }
                                                }

                                                rng.Start = rngStart;
                                                rng.End = rngEnd;
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.MeasurementNonBreakingSpaces)
                                            {
                                                // Words that may be followed by a number without
                                                // needing a no-break space. A word found before the
                                                // number in this list drops the hit.
                                                var strReplace = CapTests.WordsWithNumbersAfterLowercase;
                                                var iStart = rng.Start;
                                                var iEnd = rng.End;
                                                var leftOfChr = string.Empty;
                                                var measureFalse = false;

                                                if (rng.Text.Length == 3)
                                                {
                                                    // A 3-character hit whose last letter is "s" and
                                                    // whose middle is not a space (such as "80s") sets
                                                    // measureFalse, which adds the/late/mid/early/a/an
                                                    // to the exempt words below.
                                                    if (rng.Text.Substring(2, 1).ToLower() == "s" && rng.Text.Substring(1, 1) != " ") measureFalse = true;
                                                }
                                                // A superscript first character means the hit is not
                                                // a measurement to join with a no-break space.
                                                if (rng.Characters.First.Font.Superscript == -1) markMatch = false;

                                                if (markMatch)
                                                {
                                                    // On the first step back the character just before
                                                    // the hit must be a space; if it is not, the
                                                    // look-back ends, and a currency sign there drops
                                                    // the hit. Later steps gather the preceding word's
                                                    // letters, plus a full stop or currency sign right
                                                    // next to the space.
                                                    for (var i = 0; i < 20; i++)
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -1);

                                                        if (i > 0)
                                                        {
                                                            var checkLetter = rng.Text.First();

                                                            if (checkLetter.IsEnglishLetter() || checkLetter.IsForeignLetter()) leftOfChr = Convert.ToString(checkLetter).ToLower() + leftOfChr;
                                                            else if (i == 1 && checkLetter == '.') leftOfChr = Convert.ToString(checkLetter).ToLower() + leftOfChr;
                                                            else if (i == 1 && "£$€".IndexOf(checkLetter) > -1)
                                                            {
                                                                markMatch = false;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                if (i > 1)
                                                                {
                                                                    leftOfChr = leftOfChr.Trim();
                                                                    if (!string.IsNullOrEmpty(leftOfChr))
                                                                    {
                                                                        if (strReplace.IndexOf("|" + leftOfChr.ToLower() + "|") > -1) markMatch = false;
                                                                        else if (measureFalse)
                                                                        {
                                                                            if ("|the|late|mid|early|a|an|".IndexOf("|" + leftOfChr.ToLower() + "|") > -1) markMatch = false;
                                                                        }
                                                                    }
                                                                }

                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            var strRightSpace = rng.Text.Substring(0, 1);
                                                            if (strRightSpace != " ")
                                                            {
                                                                if ("£$€".IndexOf(strRightSpace) > -1) markMatch = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                rng.Start = iStart;
                                                rng.End = iEnd;
                                                if (markMatch)
                                                {
                                                    // When the hit holds a space that is not its last
                                                    // character, the unit after the space starts
                                                    // rightOfChr.
                                                    var rightOfChr = string.Empty;
                                                    var strCheckSpace = rng.Text.IndexOf(" ");
                                                    if (strCheckSpace > 0 && strCheckSpace != rng.Text.Length - 1)
                                                    {
                                                        rightOfChr = rng.Text.Substring(strCheckSpace + 1, rng.Text.Length - strCheckSpace - 1);

                                                        var jMat = 0;
                                                        // The following text is gathered letter by letter.
                                                        // At the first non-letter the gathered words are
                                                        // looked up in the group's column 1 list; a space is
                                                        // added and one more word is gathered before the
                                                        // loop stops.
                                                        for (var i = 0; i < 20; i++)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                            if (i > 0)
                                                            {
                                                                var checkLetter = rng.Text.Last();

                                                                if (checkLetter.IsEnglishLetter() || checkLetter.IsForeignLetter()) rightOfChr = rightOfChr + Convert.ToString(checkLetter).ToLower();
                                                                else
                                                                {
                                                                    if (i > 1)
                                                                    {
                                                                        rightOfChr = rightOfChr.Trim();
                                                                        if (!string.IsNullOrEmpty(rightOfChr))
                                                                        {
                                                                            if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + rightOfChr.ToLower() + "|") > -1) markMatch = false;
                                                                        }
                                                                    }

                                                                    if (jMat > 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                    rightOfChr = rightOfChr + " ";
                                                                    jMat++;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                var strRightSpace = rng.Text.Substring(rng.Text.Length - 1, 1);
                                                                if (strRightSpace != " ")
                                                                {
                                                                    break;
                                                                }

                                                                if (i == 0)
                                                                {
                                                                    rightOfChr = rightOfChr + " ";
                                                                    jMat++;
                                                                }
                                                            }
                                                        }

                                                        rng.Start = iStart;
                                                        rng.End = iEnd;
                                                    }
                                                }
                                            }
                                            else if ((StyleTypes)iGroup == StyleTypes.Ordinals)
                                            {
                                                // A hit that starts with a digit is a numeric
                                                // ordinal. Any other hit is treated as a word
                                                // ordinal by the else branch.
                                                var checkLetter = rng.Text.First();
                                                if (checkLetter.IsNumeric())
                                                {
                                                    var super = false;
                                                    // Count column 3 setting 2 drops superscript endings
                                                    // and setting 3 drops plain ones, so only hits whose
                                                    // form differs from the preference remain.
                                                    if (rng.Characters.Last.Font.Superscript == -1) super = true;
                                                    if (checkDataModel.arrResultsCount[iGroup, 3] == 2)
                                                    {
                                                        if (super) markMatch = false;
                                                    }
                                                    else if (checkDataModel.arrResultsCount[iGroup, 3] == 3)
                                                    {
                                                        if (!super) markMatch = false;
                                                    }

                                                    if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[iGroup, 1]))
                                                    {
                                                        var rngStart = rng.Start;
                                                        var rngEnd = rng.End;
                                                        var rightOfChr = string.Empty;
                                                        var jMat = 0;
                                                        // When the group has a word list in column 1, the
                                                        // words after the ordinal are gathered as in the
                                                        // measurement rule and looked up in it.
                                                        for (var i = 0; i < 20; i++)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                            if (i > 0)
                                                            {
                                                                checkLetter = rng.Text.Last();

                                                                if (checkLetter.IsEnglishLetter() || checkLetter.IsForeignLetter()) rightOfChr = rightOfChr + Convert.ToString(checkLetter).ToLower();
                                                                else
                                                                {
                                                                    if (i > 1)
                                                                    {
                                                                        rightOfChr = rightOfChr.Trim();
                                                                        if (!string.IsNullOrEmpty(rightOfChr))
                                                                        {
                                                                            if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + rightOfChr.ToLower() + "|") > -1) markMatch = false;
                                                                        }
                                                                    }

                                                                    if (jMat > 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                    rightOfChr = rightOfChr + " ";
                                                                    jMat++;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                var strRightSpace = rng.Text.Substring(rng.Text.Length - 1, 1);
                                                                if (strRightSpace != " ")
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (markMatch)
                                                        {
                                                            var leftOfChr = string.Empty;
                                                            // If the hit still stands, the word before the
                                                            // ordinal is gathered and looked up in the same
                                                            // list.
                                                            for (var i = 0; i < 20; i++)
                                                            {
                                                                rng.MoveStart(WdUnits.wdCharacter, -1);

                                                                if (i > 0)
                                                                {
                                                                    checkLetter = rng.Text.First();

                                                                    if (checkLetter.IsEnglishLetter() || checkLetter.IsForeignLetter()) leftOfChr = Convert.ToString(checkLetter).ToLower() + leftOfChr;
                                                                    else
                                                                    {
                                                                        if (i > 1)
                                                                        {
                                                                            leftOfChr = leftOfChr.Trim();
                                                                            if (!string.IsNullOrEmpty(leftOfChr))
                                                                            {
                                                                                if (checkDataModel.arrResultsString[iGroup, 1].IndexOf("|" + leftOfChr.ToLower() + "|") > -1) markMatch = false;
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    var strLeftSpace = rng.Text.Substring(0, 1);
                                                                    if (strLeftSpace != " ")
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        rng.Start = rngStart;
                                                        rng.End = rngEnd;
                                                    }
                                                }
                                                else
                                                {
                                                    var blnAcronym = false;
                                                    var intThousandCheck = 0;
                                                    // A capitalised word ordinal counts as capitalised
                                                    // by position rather than by style when it starts a
                                                    // sentence.
                                                    if (checkLetter.IsUppercase()) blnAcronym = true;
                                                    var iStart = rng.Start;
                                                    var iEnd = rng.End;

                                                    // The start moves back up to 99 characters. For a
                                                    // capitalised hit, a control character or one of
                                                    // "!?." within the first 3 steps drops it.
                                                    for (var jMove = 1; jMove < 100; jMove++)
                                                    {
                                                        rng.Start = rng.Start - 1;
                                                        var rngLeft = rng.Text.First();
                                                        var dblPos = System.Convert.ToInt32(rngLeft);

                                                        if (blnAcronym)
                                                        {
                                                            if (jMove <= 3)
                                                            {
                                                                if (dblPos < 32) markMatch = false;
                                                                else if ("!?.".IndexOf(rngLeft) > -1) markMatch = false;
                                                            }
                                                        }

                                                        if (markMatch)
                                                        {
                                                            // Code 32 is a space and 45 a hyphen. The second one
                                                            // found ends the walk, so the range then reaches
                                                            // back over the previous word.
                                                            if (dblPos == 32 || dblPos == 45)
                                                            {
                                                                intThousandCheck++;
                                                                if (intThousandCheck > 1)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            else if (dblPos < 32) break;
                                                        }

                                                        if (!markMatch) { break; }
                                                    }

                                                    if (markMatch)
                                                    {
                                                        // The text before the last space, or the last hyphen
                                                        // when no space lies beyond index 0, is tested for
                                                        // number words. Example: "sixty-first" gives
                                                        // "sixty", which holds "six", so the hit is dropped.
                                                        var locCheck = rng.Text.LastIndexOf(" ");
                                                        if (locCheck <= 0) locCheck = rng.Text.LastIndexOf("-");
                                                        if (locCheck > -1)
                                                        {
                                                            var testCentury = rng.Text.Substring(0, locCheck).Trim();
                                                            if (!string.IsNullOrEmpty(testCentury))
                                                            {
                                                                var rxCentOnly = new Regex("one|two|three|four|five|six|seven|eight|nine", RegexOptions.IgnoreCase);
                                                                var centRx = rxCentOnly.Matches(testCentury);
                                                                if (centRx.Count > 0) markMatch = false;
                                                            }
                                                        }
                                                    }
                                                    rng.Start = iStart;
                                                    rng.End = iEnd;

                                                    if (markMatch)
                                                    {
                                                        // The words after the ordinal are tested with
                                                        // windows of 4 and then 6 characters: "first aid"
                                                        // and "third party" are dropped.
                                                        rng.MoveEnd(WdUnits.wdCharacter, 4);
                                                        if (rng.Text.ToLower().IndexOf("aid") > -1) markMatch = false;
                                                        else
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, 2);
                                                            if (rng.Text.ToLower().IndexOf("party") > -1) markMatch = false;
                                                        }
                                                        rng.Start = iStart;
                                                        rng.End = iEnd;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        case 39:
                                        {
                                            // Check 39 walks the start of the range forward one
                                            // character at a time, reading each new prefix to find
                                            // the conjunction that needs or has the serial comma.
                                            var rngStart = rng.Start;
                                            var rngEnd = rng.End;
                                            var previousText = rng.Text;
                                            var isConjunctionFound = false;
                                            var lastCommaPos = 0;
                                            var rngLength = rngEnd - rngStart;
                                            for (var i = 0; i < rngLength; i++)
                                            {
                                                rng.MoveStart(WdUnits.wdCharacter, 1);
                                                // A move that did not change the text (a field or
                                                // hidden character) is ignored.
                                                if (previousText != rng.Text)
                                                {
                                                    previousText = rng.Text;
                                                    if (i > 1)
                                                    {
                                                        if (!string.IsNullOrEmpty(rng.Text))
                                                        {
                                                            var lowerText = rng.Text.ToLower();
                                                            // Only text longer than 8 characters is read, so the
                                                            // 6- and 8-character prefixes below stay within it.
                                                            if (lowerText.Length > 8)
                                                            {
                                                                var strConjunction = rng.Text.Substring(0, 6);
                                                                if ((OxfordCommaPreferenceTypes)checkDataModel.arrResultsCount[iGroup, 2] == OxfordCommaPreferenceTypes.UseOxfordComma)
                                                                {
                                                                    if (strConjunction.Substring(0, 1) == " ")
                                                                    {
                                                                        strConjunction = rng.Text.Substring(0, 5);
                                                                        // With the serial comma required, " and " or " nor "
                                                                        // not directly after the recorded comma is narrowed
                                                                        // to the 4 characters " and" as the place for the
                                                                        // missing comma.
                                                                        if (strConjunction == " and " || strConjunction == " nor ")
                                                                        {
                                                                            // lastCommaPos is set when a prefix starts with ",",
                                                                            // so a conjunction starting one character after it
                                                                            // already has the comma.
                                                                            if (rng.Start != lastCommaPos + 1)
                                                                            {
                                                                                rng.SetRange(rng.Start, rng.Start + 4);
                                                                                // A narrowed range with no text (as can happen at
                                                                                // fields) is widened in steps of 4 until text shows.
                                                                                // The next loop then stretches short text to 4
                                                                                // characters.
                                                                                if (string.IsNullOrEmpty(rng.Text))
                                                                                {
                                                                                    for (var j = 2; j < 20; j++)
                                                                                    {
                                                                                        rng.SetRange(rng.Start, rng.Start + j * 4);
                                                                                        if (!string.IsNullOrEmpty(rng.Text))
                                                                                        {
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                for (var j = 0; j < 10; j++)
                                                                                {
                                                                                    if (!string.IsNullOrEmpty(rng.Text))
                                                                                    {
                                                                                        if (rng.Text.Length < 4)
                                                                                        {
                                                                                            rng.MoveEnd(WdUnits.wdCharacter, 4 - rng.Text.Length);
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
                                                                                isConjunctionFound = true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            strConjunction = rng.Text.Substring(0, 4);
                                                                            if (strConjunction == " or ")
                                                                            {
                                                                                if (rng.Start != lastCommaPos + 1)
                                                                                {
                                                                                    // " or " is narrowed to 3 characters, " or".
                                                                                    rng.SetRange(rng.Start, rng.Start + 3);
                                                                                    for (var j = 0; j < 10; j++)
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
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    isConjunctionFound = true;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                strConjunction = rng.Text.Substring(0, 8);
                                                                                if (strConjunction == " and/or ")
                                                                                {
                                                                                    if (rng.Start != lastCommaPos + 1)
                                                                                    {
                                                                                        // " and/or " is narrowed to its 7 characters without
                                                                                        // the trailing space.
                                                                                        rng.SetRange(rng.Start, rng.Start + 7);
                                                                                        if (string.IsNullOrEmpty(rng.Text))
                                                                                        {
                                                                                            for (var j = 2; j < 20; j++)
                                                                                            {
                                                                                                rng.SetRange(rng.Start, rng.Start + j * 4);
                                                                                                if (!string.IsNullOrEmpty(rng.Text))
                                                                                                {
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        for (var j = 0; j < 10; j++)
                                                                                        {
                                                                                            if (!string.IsNullOrEmpty(rng.Text))
                                                                                            {
                                                                                                if (rng.Text.Length < 4)
                                                                                                {
                                                                                                    rng.MoveEnd(WdUnits.wdCharacter, 4 - rng.Text.Length);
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
                                                                                        isConjunctionFound = true;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (strConjunction.Substring(0, 1) == ",") lastCommaPos = rng.Start;
                                                                }
                                                                else if ((OxfordCommaPreferenceTypes)checkDataModel.arrResultsCount[iGroup, 2] == OxfordCommaPreferenceTypes.DoNotUseOxfordComma)
                                                                {
                                                                    if (strConjunction.Substring(0, 1) == ",")
                                                                    {
                                                                        // With the serial comma disallowed, ", and " or ",
                                                                        // nor " is narrowed to 5 characters so the fix can
                                                                        // remove the comma.
                                                                        if (strConjunction == ", and " || strConjunction == ", nor ")
                                                                        {
                                                                            rng.SetRange(rng.Start, rng.Start + 5);
                                                                            if (rng.Text == null)
                                                                            {
                                                                                for (var j = 0; j < rngLength; j++)
                                                                                {
                                                                                    rng.SetRange(rng.End, rng.Start + 5);
                                                                                    if (rng.Text != null)
                                                                                    {
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            isConjunctionFound = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            strConjunction = rng.Text.Substring(0, 5);
                                                                            // ", or " is narrowed to 4 characters unless it
                                                                            // starts one character after the recorded comma.
                                                                            if (strConjunction == ", or ")
                                                                            {
                                                                                if (rng.Start != lastCommaPos + 1)
                                                                                {
                                                                                    rng.SetRange(rng.Start, rng.Start + 4);
                                                                                    if (rng.Text == null)
                                                                                    {
                                                                                        for (var j = 0; j < rngLength; j++)
                                                                                        {
                                                                                            rng.SetRange(rng.End, rng.Start + 4);
                                                                                            if (rng.Text != null)
                                                                                            {
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    isConjunctionFound = true;
                                                                                }
                                                                            }
                                                                            else if (rng.Text.Length > 8)
                                                                            {
                                                                                strConjunction = rng.Text.Substring(0, 8);
                                                                                // ", and/or" is narrowed to its 8 characters.
                                                                                if (strConjunction == ", and/or")
                                                                                {
                                                                                    if (rng.Start != lastCommaPos + 1)
                                                                                    {
                                                                                        rng.SetRange(rng.Start, rng.Start + 8);
                                                                                        if (rng.Text == null)
                                                                                        {
                                                                                            for (var j = 0; j < rngLength; j++)
                                                                                            {
                                                                                                rng.SetRange(rng.End, rng.Start + 8);
                                                                                                if (rng.Text != null)
                                                                                                {
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        isConjunctionFound = true;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // The first conjunction found ends the walk, leaving
                                                                // rng on it.
                                                                if (isConjunctionFound)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // With no conjunction found, the hit keeps its
                                            // original bounds.
                                            if (!isConjunctionFound) rng.SetRange(rngStart, rngEnd);
                                            break;
                                        }
                                        case 42:
                                        {
                                            // Check 42 keeps the hit only when its text equals the
                                            // group's column 0 text exactly and the next character
                                            // is not ">".
                                            if (checkDataModel.arrResultsString[iGroup, 0] != rng.Text) markMatch = false;
                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == ">") markMatch = false;
                                            rng.MoveEnd(WdUnits.wdCharacter, -1);
                                            if (markMatch)
                                            {
                                                var hasScript = false;
                                                var hasSubscript = false;
                                                var hasSuperscript = false;
                                                // Characters are read from the last to the first.
                                                // The first superscript or subscript character found
                                                // sets the flags and ends the scan.
                                                for (var i = rng.Characters.Count; i > 0; i--)
                                                {
                                                    if (rng.Characters[i].Font.Superscript == -1)
                                                    {
                                                        hasSuperscript = true;
                                                        hasScript = true;
                                                        break;
                                                    }
                                                    if (rng.Characters[i].Font.Subscript == -1)
                                                    {
                                                        hasSubscript = true;
                                                        hasScript = true;
                                                        break;
                                                    }
                                                }

                                                if (checkDataModel.arrResultsCount[iGroup, 3] == (int)SuperscriptPreferenceTypes.Consistency)
                                                {
                                                    // Under the consistency setting, a hit with raised
                                                    // or lowered text is filed as reverse and one
                                                    // without as main. The other settings drop hits
                                                    // already in the preferred form.
                                                    isReverse = hasScript;
                                                }
                                                else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)SuperscriptPreferenceTypes.Subscript)
                                                {
                                                    if (hasSubscript) markMatch = false;
                                                }
                                                else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)SuperscriptPreferenceTypes.Superscript)
                                                {
                                                    if (hasSuperscript) markMatch = false;
                                                }
                                                else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)SuperscriptPreferenceTypes.NoSuperOrSubscript)
                                                {
                                                    if (!hasScript) markMatch = false;
                                                }
                                            }
                                            break;
                                        }
                                        case 41:
                                        {
                                            // Check 41 compares opening and closing symbols from
                                            // the hit to the end of its paragraph. The first
                                            // character's type picks which two counts are
                                            // compared.
                                            var firstSymbol = rng.Text.Substring(0, 1);
                                            var bracketsAndQuotes = new OpenBracketsAndQuotes();
                                            var symbolType = bracketsAndQuotes.GetSymbolType(firstSymbol);
                                            var symbolCounts = new int[(int)OpenAndClosedSymbols.CloseDoubleQuote + 1];
                                            var rngStart = rng.Start;
                                            var rngEnd = rng.End;
                                            // Expanding to the paragraph and then setting the
                                            // start back to the hit leaves the text from the hit
                                            // to the paragraph end.
                                            rng.Expand(WdUnits.wdParagraph);
                                            rng.Start = rngStart;
                                            var foreignLetters = "Į|į|ı|Ĩ|ĩ|Ī|ī|Ĭ|ĭ|Ĳ|ĳ|Ì|Í|Î|Ï|ì|í|î|ï|Á|Â|Ã|Ä|Å|Æ|Ç|È|É|Ê|Ë|Ñ|Ò|Ó|Ô|Õ|Ö|Ø|Ù|Ú|Û|Ü|Ý|ß|à|á|â|ã|ä|å|æ|ç|è|é|ê|ë|ñ|ò|ó|ô|õ|ö|ø|ù|ú|û|ü|ý|ÿ|Ā|ā|Ă|ă|Ą|ą|Ć|ć|Ĉ|ĉ|Ċ|ċ|Č|č|Ď|ď|Đ|đ|Ē|ē|Ĕ|ĕ|Ė|ė|Ę|ę|Ě|ě|Ĝ|ĝ|Ğ|ğ|Ġ|ġ|Ģ|ģ|Ĥ|ĥ|Ħ|ħ|Ĵ|ĵ|Ķ|ķ|ĸ|Ĺ|ĺ|Ļ|ļ|Ľ|ľ|Ŀ|ŀ|Ł|ł|Ń|ń|Ņ|ņ|Ň|ň|ŉ|Ŋ|ŋ|Ō|ō|Ŏ|ŏ|Ő|ő|Œ|œ|Ŕ|ŕ|Ŗ|ŗ|Ř|ř|Ś|ś|Ŝ|ŝ|Ş|ş|Š|š|Ţ|ţ|Ť|ť|Ŧ|ŧ|Ũ|ũ|Ū|ū|Ŭ|ŭ|Ů|ů|Ű|ű|Ų|ų|Ŵ|ŵ|Ŷ|ŷ|Ÿ|Ź|ź|Ż|ż|Ž|ž|ſ|ƀ|Ɓ|Ƃ|ƃ|Ɔ|Ƈ|ƈ|Ɖ|Ɗ|Ƌ|ƌ|Ǝ|Ə|Ɛ|Ƒ|ƒ|Ɠ|ƕ|Ɩ|Ɨ|Ƙ|ƙ|ƚ|Ɯ|Ɲ|ƞ|Ɵ|Ơ|ơ|Ƣ|ƣ|Ƥ|ƥ|Ʀ|ƫ|Ƭ|ƭ|Ʈ|Ư|ư|Ʋ|Ƴ|ƴ|Ƶ|ƶ|Ǆ|ǅ|ǆ|Ǉ|ǈ|ǉ|Ǌ|ǋ|ǌ|Ǎ|ǎ|Ǐ|ǐ|Ǒ|ǒ|Ǔ|ǔ|Ǖ|ǖ|Ǘ|ǘ|Ǚ|ǚ|Ǜ|ǜ|ǝ|Ǟ|ǟ|Ǡ|ǡ|Ǣ|ǣ|Ǥ|ǥ|Ǧ|ǧ|Ǩ|ǩ|Ǫ|ǫ|Ǭ|ǭ|ǰ|Ǳ|ǲ|ǳ|Ǵ|ǵ|Ǹ|ǹ|Ǻ|ǻ|Ǽ|ǽ|Ǿ|ǿ|Ȁ|ȁ|Ȃ|ȃ|Ȅ|ȅ|Ȇ|ȇ|Ȉ|ȉ|Ȋ|ȋ|Ȍ|ȍ|Ȏ|ȏ|Ȑ|ȑ|Ȓ|ȓ|Ȕ|ȕ|Ȗ|ȗ|Ș|ș|Ț|ț|Ȟ|ȟ|Ƞ|ȡ|Ȣ|ȣ|Ȥ|ȥ|Ȧ|ȧ|Ȩ|ȩ|Ȫ|ȫ|Ȭ|ȭ|Ȯ|ȯ|Ȱ|ȱ|Ȳ|ȳ|ȴ|ȵ|ȶ|ȷ|ȸ|ȹ|Ⱥ|Ȼ|ȼ|Ƚ|Ⱦ|ȿ|ɀ|Ƀ|Ʉ|Ʌ|Ɇ|ɇ|Ɉ|ɉ|Ɋ|ɋ|Ɍ|ɍ|Ɏ|ɏ|À";
                                            // The alternatives in this pattern are an opening
                                            // quote or bracket followed by up to four words
                                            // (optionally starting "e.g." or "i.e."), a closing
                                            // quote or bracket, or a right single quote not
                                            // followed by a letter, which excludes apostrophes
                                            // inside words. The accented letters are added to the
                                            // word characters.
                                            var bracketPattern = "[‘“\\(\\[]((e\\.g\\.|i\\.e\\.) )?[A-Za-z0-9,— £$€" + foreignLetters + "]{1,}( [A-Za-z0-9,—£$€" + foreignLetters + "]{1,}){0,3}|[”\\)\\]]|’(?![A-Za-z])";
                                            var rxBrackets = new Regex(bracketPattern);
                                            var bracketMatches = rxBrackets.Matches(rng.Text);
                                            foreach (Match bracketMatch in bracketMatches)
                                            {
                                                var matchSymbolType = bracketsAndQuotes.GetSymbolType(bracketMatch.Value);
                                                symbolCounts[(int)matchSymbolType]++;
                                            }

                                            if (symbolType != OpenAndClosedSymbols.Unknown)
                                            {
                                                // The hit is dropped when its symbol type has no
                                                // more occurrences than the type whose enum value
                                                // follows it, taken as its closing partner, so an
                                                // opening symbol that is closed later in the
                                                // paragraph is not reported.
                                                if (symbolCounts[(int)symbolType] <= symbolCounts[(int)symbolType + 1]) markMatch = false;
                                            }

                                            rng.Start = rngStart;
                                            rng.End = rngEnd;
                                            if (markMatch)
                                            {
                                                // A left single quote followed by a digit in a hit
                                                // of 9 or more characters that mentions "PATENT" is
                                                // skipped.
                                                if (rng.Text.Substring(0, 1) == "‘" && rng.Text.Length >= 9)
                                                {
                                                    var secondChar = rng.Text[1];
                                                    if (secondChar.IsNumeric())
                                                    {
                                                        if (rng.Text.ToUpper().IndexOf("PATENT") > -1) markMatch = false;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        case 20:
                                        {
                                            // Convert.ToBoolean of the Font.Italic value is true
                                            // for any non-zero value, so Word's true (-1) and its
                                            // mixed-format value both count as italic.
                                            var blnItalics = Convert.ToBoolean(rng.Font.Italic);
                                            var getOutCounter = rng.Start;
                                            var getOutCounterEnd = rng.End;

                                            if (blnItalics)
                                            {
                                                // An italic hit with italic text 3 characters past
                                                // its end and 3 characters before its start sits
                                                // inside a longer italic run and is dropped.
                                                rng.MoveEnd(WdUnits.wdCharacter, 3);

                                                if (rng.Characters.Last.Font.Italic == -1)
                                                {
                                                    rng.MoveStart(WdUnits.wdCharacter, -3);
                                                    if (rng.Characters.First.Font.Italic == -1) markMatch = false;
                                                }

                                                rng.Start = getOutCounter;
                                                rng.End = getOutCounterEnd;
                                            }

                                            // Count column 3 is the italics preference and column
                                            // 4 records whether the first use was right.
                                            // Consistency files italic hits as reverse and sets
                                            // the first-use code only when the group has no hits
                                            // yet.
                                            if (checkDataModel.arrResultsCount[iGroup, 3] == (int)ItalicsPreferenceTypes.Consistency)
                                            {
                                                isReverse = blnItalics;
                                                if (checkDataModel.arrResultsCount[iGroup, 0] == 0 && checkDataModel.arrResultsCount[iGroup, 1] == 0)
                                                {
                                                    if (blnItalics)
                                                        checkDataModel.arrResultsCount[iGroup, 4] =
                                                            (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight;
                                                    else
                                                        checkDataModel.arrResultsCount[iGroup, 4] =
                                                            (int)ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                                }
                                                else
                                                {
                                                    if (blnItalics)
                                                        checkDataModel.arrResultsCount[iGroup, 4] =
                                                            (int)ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                                }
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)ItalicsPreferenceTypes.NoItalics)
                                            {
                                                if (!blnItalics) markMatch = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)ItalicsPreferenceTypes.AlwaysItalics)
                                            {
                                                if (blnItalics) markMatch = false;
                                            }
                                            else if (checkDataModel.arrResultsCount[iGroup, 3] == (int)ItalicsPreferenceTypes.ItalicsFirstOnly)
                                            {
                                                // For italics on first use only, the first hit sets
                                                // the first-use code; later hits are kept only when
                                                // they are italic.
                                                if (checkDataModel.arrResultsCount[iGroup, 0] == 0)
                                                {
                                                    if (!blnItalics)
                                                    {
                                                        checkDataModel.arrResultsCount[iGroup, 4] = (int)ItalicsPreferenceTypes.FirstUseAndFirstUseWrong;
                                                    }
                                                    else checkDataModel.arrResultsCount[iGroup, 4] = (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight;
                                                }
                                                else
                                                {
                                                    if (!blnItalics) markMatch = false;
                                                }
                                            }

                                            if (markMatch)
                                            {
                                                // Single-letter hits get further checks for letters
                                                // that are parts of other words or symbols. The
                                                // original bounds are put back at the end.
                                                if (rng.Text.Length == 1)
                                                {
                                                    var tempHyphen = rng.Text;
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                    // A single letter right after a paragraph mark is
                                                    // dropped.
                                                    if (rng.Text.Substring(0, 1) == "\r") markMatch = false;
                                                    switch (tempHyphen)
                                                    {
                                                        case "s":
                                                        case "t":
                                                        case "S":
                                                        case "T":
                                                            // "s" or "t" after an apostrophe is a contraction or
                                                            // possessive. "(s)" after a letter is a plural
                                                            // marker.
                                                            if (rng.Text.Substring(0, 1) == "’") markMatch = false;
                                                            else if (rng.Text.Substring(0, 1) == "'") markMatch = false;
                                                            else if (rng.Text == "(s")
                                                            {
                                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                if (rng.Text == "(s)")
                                                                {
                                                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                                                    var checkBullet = rng.Text.First();
                                                                    if (checkBullet.IsEnglishLetter()) markMatch = false;
                                                                }
                                                            }
                                                            break;
                                                        case "e":
                                                        case "E":
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            // "e" followed by a hyphen (as in "e-mail") is
                                                            // dropped.
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == "-") markMatch = false;
                                                            break;

                                                        case "D":
                                                        case "d":
                                                        case "L":
                                                        case "l":
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            // "d" or "l" followed by an apostrophe is dropped.
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == "’") markMatch = false;
                                                            else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "'") markMatch = false;
                                                            break;
                                                        case "B":
                                                        case "b":
                                                            // "b" in "A/b" or "a/b" is dropped.
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                                            if (rng.Text.Length == 3)
                                                            {
                                                                if (rng.Text.Substring(0, 2) == "A/") markMatch = false;
                                                                else if (rng.Text.Substring(0, 2) == "a/") markMatch = false;
                                                            }
                                                            break;


                                                        case "C":
                                                        case "c":
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            // "c" followed by "#" or an apostrophe is dropped.
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == "#") markMatch = false;
                                                            else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "’") markMatch = false;
                                                            else if (rng.Text.Substring(rng.Text.Length - 1, 1) == "'") markMatch = false;
                                                            break;

                                                        case "P":
                                                        case "p":
                                                            rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                            // "p" followed by a full stop is an abbreviation and
                                                            // is dropped.
                                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == ".") markMatch = false;
                                                            break;
                                                    }

                                                    rng.Start = getOutCounter;
                                                    rng.End = getOutCounterEnd;
                                                }
                                            }

                                            break;
                                        }
                                        case 13:
                                        {
                                            // Check 13 splits the test text on white space. A
                                            // leading or trailing joining word next to a number
                                            // marks a range of numbers that is not to be changed.
                                            var altStrings = strToTestUpper.Split();
                                            var iComplexStart = rng.Start;
                                            var iComplexEnd = rng.End;
                                            var strChar1 = string.Empty;

                                            // The semicolons around the last word make only a
                                            // whole listed word match.
                                            if (";AND;OF;OR;IN;TO;THROUGH;".IndexOf(";" + altStrings[altStrings.GetUpperBound(0)].ToUpper() + ";") > -1)
                                            {
                                                if (!string.IsNullOrEmpty(altStrings[altStrings.GetUpperBound(0)]))
                                                {
                                                    // After collapsing to the end, the start and end
                                                    // each move one character, so the range is the
                                                    // second character after the hit. A space there is
                                                    // widened by one more before the digit test.
                                                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                                    rng.MoveStart(WdUnits.wdCharacter, 1);
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    if (rng.Text == " ")
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                        var test = rng.Text.Trim();
                                                        if (!string.IsNullOrEmpty(test))
                                                        {
                                                            if (test.IsNumeric()) markMatch = false;
                                                        }
                                                    }
                                                    else if (!string.IsNullOrEmpty(rng.Text))
                                                    {
                                                        var test = rng.Text.Trim();
                                                        if (!string.IsNullOrEmpty(test))
                                                        {
                                                            if (test.IsNumeric()) markMatch = false;
                                                        }
                                                    }
                                                    rng.SetRange(iComplexStart, iComplexEnd);
                                                }
                                            }
                                            else if (";AND;OF;OR;IN;TO;THROUGH;".IndexOf(";" + altStrings[0].ToUpper() + ";") > -1)
                                            {
                                                if (!string.IsNullOrEmpty(altStrings[0]))
                                                {
                                                    // The mirror case for a leading joining word reads
                                                    // the characters just before the hit.
                                                    rng.Collapse(WdCollapseDirection.wdCollapseStart);
                                                    rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                    rng.MoveStart(WdUnits.wdCharacter, -1);

                                                    if (rng.Text == " ")
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -1);
                                                        var test = rng.Text.Trim();
                                                        if (!string.IsNullOrEmpty(test))
                                                        {
                                                            if (test.IsNumeric()) markMatch = false;
                                                        }
                                                    }
                                                    else if (!string.IsNullOrEmpty(rng.Text))
                                                    {
                                                        var test = rng.Text.Trim();
                                                        if (!string.IsNullOrEmpty(test))
                                                        {
                                                            if (test.IsNumeric()) markMatch = false;
                                                        }
                                                    }
                                                    rng.SetRange(iComplexStart, iComplexEnd);
                                                }
                                            }

                                            if (markMatch)
                                            {
                                                // The first word ends at the first space, or at an
                                                // earlier paragraph mark.
                                                var intFirstNumber = rng.Text.IndexOf(" ");
                                                var intFirstNumberCheck = rng.Text.IndexOf("\r");
                                                if (intFirstNumberCheck > -1 && intFirstNumberCheck < intFirstNumber) intFirstNumber = intFirstNumberCheck;
                                                var strStartTest = string.Empty;
                                                int intFirstSpace;
                                                string strTempPerson;
                                                if (intFirstNumber > -1)
                                                {
                                                    var firstBit = rng.Text.Substring(0, intFirstNumber);
                                                    // Matches English number words from "two" to
                                                    // "ninety-nine", with an optional space or hyphen
                                                    // between tens and units.
                                                    var regex = @"\b((t(wenty|hirty)|f(orty|ifty)|s(ixty|eventy)|eighty|ninety)([- ](one|t(wo|hree)|f(our|ive)|s(ix|even)|eight|nine))?|t(en|welve|wo|hree|hirteen)|four(teen)?|fi(ve|fteen)|s(ix|even)(teen)?|e(ight(een)?|leven)|nine(teen)?)";
                                                    var rxStart = new Regex(regex, RegexOptions.IgnoreCase);
                                                    var startRx = rxStart.Matches(firstBit);
                                                    // A first word with no number word is dropped from
                                                    // the start, and a leading quote mark is skipped.
                                                    // The last number-word match left in the text is
                                                    // kept in strStartTest.
                                                    if (startRx.Count == 0) rng.MoveStart(WdUnits.wdCharacter, (intFirstNumber + 1));
                                                    if ("'“‘".IndexOf(rng.Text.Substring(0, 1)) > -1) rng.MoveStart(WdUnits.wdCharacter, 1);
                                                    startRx = rxStart.Matches(rng.Text);
                                                    foreach (Match match in startRx)
                                                    {
                                                        strStartTest = match.Value;
                                                    }
                                                }
                                                intFirstNumber = rng.Text.LastIndexOf(" ");
                                                // A sentence break (". ", "? " or "! ") directly
                                                // before the last space moves the cut to that break.
                                                intFirstSpace = rng.Text.LastIndexOf(". ");
                                                if (intFirstSpace == -1)
                                                {
                                                    intFirstSpace = rng.Text.LastIndexOf("? ");
                                                    if (intFirstSpace == -1) intFirstSpace = rng.Text.LastIndexOf("! ");
                                                }
                                                if (intFirstSpace > 0 && intFirstSpace == intFirstNumber - 1) intFirstNumber = intFirstSpace;
                                                if (intFirstNumber > 0)
                                                {
                                                    // When the cut lies at or beyond the number word,
                                                    // the text after it is trimmed off. A digit-led text
                                                    // keeps going only when a sentence break leaves more
                                                    // than two characters after it.
                                                    if (!(intFirstNumber < strStartTest.Length))
                                                        rng.MoveEnd(WdUnits.wdCharacter, (-(rng.Text.Length - intFirstNumber)));
                                                    else if (intFirstSpace > -1)
                                                    {
                                                        var aChar = rng.Text.First();
                                                        if (aChar.IsNumeric())
                                                        {
                                                            if (rng.Text.Length > intFirstSpace + 2)
                                                            {
                                                                rng.MoveEnd(WdUnits.wdCharacter, (-(rng.Text.Length - intFirstNumber)));
                                                                strStartTest = string.Empty;
                                                            }
                                                        }
                                                    }
                                                }

                                                intFirstNumber = rng.Text.LastIndexOf(" ");
                                                if (intFirstNumber > 0)
                                                {
                                                    // If the last space is not inside the number word
                                                    // and does not follow a comma, the last word is
                                                    // tested. A word that is not a number is trimmed
                                                    // off; a number leads to the first word being
                                                    // dropped instead.
                                                    if (intFirstNumber >= strStartTest.Length && rng.Text.LastIndexOf(", ") != intFirstNumber - 1)
                                                    {
                                                        if (rng.Text.Length > intFirstNumber + 1)
                                                        {
                                                            strTempPerson = rng.Text.Substring(intFirstNumber + 1, rng.Text.Length - intFirstNumber - 1);
                                                            if (";one;two;three;four;five;six;seven;eight;nine;".IndexOf(";" + strTempPerson.ToLower() + ";") == -1)
                                                            {
                                                                var blnSkip = false;
                                                                if (";1;2;3;4;5;6;7;8;9;0;".IndexOf(";" + strTempPerson + ";") == -1)
                                                                {
                                                                    if (!strTempPerson.IsNumeric()) rng.MoveEnd(WdUnits.wdCharacter, (-(rng.Text.Length - intFirstNumber)));
                                                                    else blnSkip = true;
                                                                }
                                                                else blnSkip = true;
                                                                if (blnSkip)
                                                                {
                                                                    if (rng.Text.IndexOf(" " + strTempPerson) > -1)
                                                                    {
                                                                        intFirstNumber = rng.Text.IndexOf(" ");
                                                                        rng.MoveStart(WdUnits.wdCharacter, intFirstNumber + 1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the last space follows a comma (or
                                                        // semicolon), a text ending in a digit has its start
                                                        // moved past that separator and its space.
                                                        intFirstSpace = rng.Text.LastIndexOf(", ");
                                                        if (intFirstSpace == -1) intFirstSpace = rng.Text.LastIndexOf("; ");
                                                        if (intFirstSpace > 0)
                                                        {
                                                            if (rng.Text.Last().IsNumeric())
                                                            {
                                                                intFirstNumber = intFirstSpace;
                                                                rng.MoveStart(WdUnits.wdCharacter, (intFirstNumber + 2));
                                                            }
                                                        }
                                                    }
                                                }

                                                // For reverse hits or hits with a number word, a
                                                // final character that is not a letter is removed,
                                                // as long as more than one character remains.
                                                if (isReverse || !string.IsNullOrEmpty(strStartTest))
                                                {
                                                    if (!rng.Text.Last().IsEnglishLetter())
                                                    {
                                                        if (rng.Text.Length > 1) rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                    }
                                                }

                                                strChar1 = rng.Text.Substring(0, 1);
                                                // A leading opening bracket is left out of the
                                                // range.
                                                if (strChar1 == "(" || strChar1 == "[") rng.MoveStart(WdUnits.wdCharacter, 1);
                                            }

                                            break;
                                        }
                                        case 35:
                                        {
                                            // Check 35 starts by testing whether every word of the
                                            // test text begins with a capital.
                                            var blnPercapTest = true;
                                            var blnNameTest = false;
                                            var percapMW = strToTestUpper.Split();

                                            if (percapMW.Any(percapWord => !string.IsNullOrEmpty(percapWord) && !percapWord.First().IsUppercase()))
                                            {
                                                blnPercapTest = false;
                                            }

                                            if (blnPercapTest)
                                            {
                                                var cdfted = TextBounds.New(rng.Start, rng.End);

                                                // Inside headings (not outside them, per
                                                // SectionsData), title-case hits are handled apart
                                                // from body text.
                                                if (!oSections.IsRangeOutsideOfHeaders(cdfted))
                                                {
                                                    if (strToTestUpper.ToUpper() != strToTestUpper)
                                                    {
                                                        var restOfTerm = strToTestUpper.Substring(1, strToTestUpper.Length - 1);
                                                        // A term whose letters after the first mix cases
                                                        // (such as "McDonald", rest "cDonald") is treated as
                                                        // a name. A term with only plain lowercase after the
                                                        // capital is dropped in headings.
                                                        if (restOfTerm.ToLower() != restOfTerm && restOfTerm.ToUpper() != restOfTerm)
                                                            blnNameTest = true;
                                                        else markMatch = false;
                                                    }
                                                    else
                                                    {
                                                        // An all-capitals term is widened by 3 characters
                                                        // each side. If that text is also unchanged by
                                                        // ToUpper, the heading is in capitals and the hit is
                                                        // dropped.
                                                        rng.MoveStart(WdUnits.wdCharacter, -3);
                                                        rng.MoveEnd(WdUnits.wdCharacter, 3);
                                                        if (rng.Text.ToUpper() == rng.Text) markMatch = false;
                                                        rng.MoveStart(WdUnits.wdCharacter, 3);
                                                        rng.MoveEnd(WdUnits.wdCharacter, -3);
                                                    }
                                                }
                                            }

                                            if (markMatch)
                                            {
                                                if (rng.Text.ToLower() != rng.Text)
                                                {
                                                    var tempRng = rng.Text.Trim();
                                                    if (tempRng.IndexOf(" ") == -1)
                                                    {
                                                        // BlnTestNoFullStop decides, for a single
                                                        // capitalised word, whether it stays. Otherwise only
                                                        // name-like terms stay.
                                                        if (gatherInfo.BlnTestNoFullStop(rng))
                                                        {
                                                            //No action
                                                        }
                                                        else if (!blnNameTest)
                                                        {
                                                            markMatch = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (gatherInfo.BlnTestNoFullStop(rng))
                                                        {
                                                            //No action
                                                        }
                                                        else
                                                        {
                                                            var firstLetter = string.Empty;
                                                            // Multi-word hits are compared with the opposite
                                                            // form's upper-case text. When the rest of that form
                                                            // equals the rest of the hit, only the first letter
                                                            // differs and the hit is dropped.
                                                            if (isReverse) firstLetter = arrMainStringsUCase[iGroup];
                                                            else firstLetter = arrReverseStringsUCase[iGroup];
                                                            if (firstLetter.First().IsUppercase())
                                                            {
                                                                if (firstLetter.Substring(1, firstLetter.Length - 1) == tempRng.Substring(1, tempRng.Length - 1)) markMatch = false;
                                                            }
                                                            else
                                                            {
                                                                markMatch = false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (markMatch)
                                            {
                                                var isCapsDetected = false;
                                                var perStart = rng.Start;
                                                var perEnd = rng.End;
                                                // Count column 2 above 0 means the group has
                                                // definitions in column 2 of its strings, separated
                                                // by "|". A definition in the hit's sentence that
                                                // overlaps the hit drops it.
                                                if (checkDataModel.arrResultsCount[iGroup, 2] > 0)
                                                {
                                                    var acronymSentencePart = rng.Text.Trim();
                                                    rng.Expand(WdUnits.wdSentence);
                                                    var strTestUpper = rng.Text.ToUpper();
                                                    var strAcrDef = checkDataModel.arrResultsString[iGroup, 2].Split(new[] { '|' });

                                                    for (var j = 0; j < strAcrDef.Length; j++)
                                                    {
                                                        if (!string.IsNullOrEmpty(strAcrDef[j]))
                                                        {
                                                            var iFirstPosToTest = strTestUpper.IndexOf(strAcrDef[j].ToUpper());
                                                            if (iFirstPosToTest > -1)
                                                            {
                                                                var iLastPosToTest = strTestUpper.LastIndexOf(strAcrDef[j].ToUpper());
                                                                var iTopRng = rng.Start;
                                                                // The first occurrence is tested against the hit's
                                                                // bounds. A definition that ends before the hit
                                                                // moves the test to its last occurrence; one that
                                                                // starts after the hit clears it.
                                                                if (iTopRng + iFirstPosToTest + strAcrDef[j].Length - strToTest.Length < perStart)
                                                                {
                                                                    if (iLastPosToTest == iFirstPosToTest) isCapsDetected = false;
                                                                    else
                                                                    {
                                                                        if ((iTopRng + iLastPosToTest + strAcrDef[j].Length - strToTest.Length) < perStart) isCapsDetected = false;
                                                                        else if ((iTopRng + iLastPosToTest) > perEnd) isCapsDetected = false;
                                                                        else
                                                                        {
                                                                            isCapsDetected = true;
                                                                            markMatch = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                else if (iTopRng + iFirstPosToTest > perEnd) isCapsDetected = false;
                                                                else
                                                                {
                                                                    isCapsDetected = true;
                                                                    markMatch = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // A hit followed by " et al" in its sentence is
                                                    // dropped.
                                                    if (rng.Text.IndexOf(acronymSentencePart + " et al") > -1) markMatch = false;
                                                }

                                                rng.SetRange(perStart, perEnd);
                                                if (!isCapsDetected)
                                                {
                                                    var rngFont = rng.Font;
                                                    // When no definition was involved, text shown in all
                                                    // caps or small caps by font setting is dropped.
                                                    if (rngFont.AllCaps == -1) markMatch = false;
                                                    else if (rngFont.SmallCaps == -1) markMatch = false;
                                                }
                                            }

                                            // For styles named with "Legal", a lowercase term that
                                            // follows "means", "means a", "means an" or "means
                                            // the" is a defined term and is dropped. The
                                            // 9-character window reads "eans the " for "means the
                                            // ".
                                            if (markMatch && oStyle != null && oStyle.Name != null && oStyle.Name.IndexOf("Legal") > -1)
                                            {
                                                if (strToTest.First().IsLowercase())
                                                {
                                                    var rngStart = rng.Start;
                                                    var rngEnd = rng.End;

                                                    //Check that before isn't means
                                                    rng.MoveStart(WdUnits.wdCharacter, -6);
                                                    var testPer = rng.Text.Substring(0, 6);
                                                    if (testPer == "means ") markMatch = false;
                                                    else
                                                    {
                                                        rng.MoveStart(WdUnits.wdCharacter, -2);
                                                        testPer = rng.Text.Substring(0, 8);
                                                        if (testPer == "means a ") markMatch = false;
                                                        else
                                                        {
                                                            rng.MoveStart(WdUnits.wdCharacter, -1);
                                                            testPer = rng.Text.Substring(0, 9);
                                                            if (testPer == "means an " || testPer == "eans the ") markMatch = false;
                                                        }
                                                    }

                                                    rng.SetRange(rngStart, rngEnd);
                                                }
                                            }

                                            break;
                                        }
                                        case 21:
                                        case 23:
                                        {
                                            // Checks 21 and 23 drop mixed-case hits shown in all
                                            // caps by the font.
                                            if (rng.Text.ToUpper() != rng.Text)
                                            {
                                                var rngFont = rng.Font;
                                                if (rngFont.AllCaps == -1) markMatch = false;
                                            }
                                            else if ((int)checkType.Id == 21)
                                            {
                                                //Check if it in a reference, if so we need to correct range accordingly
                                                var (rngHolder, isInReference) = ValidateIfAbbreviationIsInAReference(rng);
                                                // The helper may move the range while looking; it
                                                // gives back the same range, restored to its
                                                // original bounds.
                                                rng = rngHolder;
                                                if (isInReference)
                                                {
                                                    markMatch = false;
                                                }
                                            }
                                            if ((int)checkType.Id == 23)
                                            {
                                                // Check 23 files short terms (under 9 characters)
                                                // that start column 4's text in the extra arrays, as
                                                // long as the term is less than 3 characters longer
                                                // than that text.
                                                if (strToTestUpper.Length < 9)
                                                {
                                                    if (("|" + checkDataModel.arrResultsString[iGroup, 4]).IndexOf("|" + strToTestUpper) == 0)
                                                    {
                                                        if (strToTestUpper.Length < checkDataModel.arrResultsString[iGroup, 4].Length + 3) isAcronym = true;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        case 27:
                                            break;
                                        case 33:
                                        {
                                            // Check 33 drops all-lowercase hits. Other hits are
                                            // tested for being wrapped as " (X)".
                                            if (rng.Text == rng.Text.ToLower()) markMatch = false;
                                            else
                                            {
                                                var iStart = rng.Start;
                                                var iEnd = rng.End;
                                                var testOldEr = true;
                                                // The range is widened by 2 at the start and 1 at
                                                // the end. If it then reads " (X)" with no other
                                                // space, testOldEr is false and the widened range is
                                                // kept for the fix.
                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                rng.MoveStart(WdUnits.wdCharacter, -2);
                                                if (rng.Text.Substring(rng.Text.Length - 1, 1) == ")")
                                                {
                                                    if (rng.Text.Substring(0, 2) == " (")
                                                    {
                                                        if (rng.Text.LastIndexOf(" ") <= 0) testOldEr = false;
                                                    }
                                                }

                                                if (testOldEr)
                                                {
                                                    rng.Start = iStart;
                                                    rng.End = iEnd;
                                                }
                                            }
                                            break;
                                        }
                                        case 25:
                                        case 29:
                                        {
                                            // For checks 25 and 29, main hits inside brackets in
                                            // their sentence are dropped. An exact-text hit also
                                            // goes into strDoNotMatch for AcroFilter.
                                            if (isMain)
                                            {
                                                var iStartCount = rng.Start;
                                                var iEndCount = rng.End;
                                                rng.Expand(WdUnits.wdSentence);
                                                var strTestA = rng.Text;
                                                rng.SetRange(iStartCount, iEndCount);
                                                if (rng.Text.IsBracketed(strTestA))
                                                {
                                                    markMatch = false;
                                                    if (rng.Text.ToUpper() == strToTestUpper) strDoNotMatch = strDoNotMatch + "|" + strToTestUpper + "|";
                                                }

                                                if (markMatch)
                                                {
                                                    var tempSentence = strTestA.ToUpper();
                                                    var checkAgain = true;
                                                    strToTestUpper = strToTestUpper.ToUpper();
                                                    // A term followed in its sentence by a tab, colon,
                                                    // "=" after its first use, " - " or a spaced dash
                                                    // looks like a definition-list line, so checkAgain
                                                    // becomes false. ">" before or "<" after the term
                                                    // (markup) drops the hit.
                                                    if (tempSentence.IndexOf($"{strToTestUpper}{'\t'}") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf($"{strToTestUpper} {'\t'}") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf(strToTestUpper + ":") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf(strToTestUpper + "=") > tempSentence.IndexOf(strToTestUpper)) checkAgain = false;
                                                    else if (tempSentence.IndexOf(strToTestUpper + " - ") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf($"{strToTestUpper} {'—'}") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf($"{strToTestUpper} {'–'}") > -1) checkAgain = false;
                                                    else if (tempSentence.IndexOf(">" + strToTestUpper) > -1) markMatch = false;
                                                    else if (tempSentence.IndexOf(strToTestUpper + "<") > -1) markMatch = false;
                                                    if (checkAgain)
                                                    {
                                                        // The same definition-line tests are repeated for
                                                        // the plural with "S".
                                                        if (tempSentence.IndexOf($"{strToTestUpper}S{'\t'}") > -1) checkAgain = false;
                                                        else if (tempSentence.IndexOf($"{strToTestUpper}S {'\t'}") > -1) checkAgain = false;
                                                        else if (tempSentence.IndexOf(strToTestUpper + "S:") > -1) checkAgain = false;
                                                        else if (tempSentence.IndexOf(strToTestUpper + "S=") > tempSentence.IndexOf(strToTestUpper)) checkAgain = false;
                                                        else if (tempSentence.IndexOf(strToTestUpper + "S - ") > -1) checkAgain = false;
                                                        else if (tempSentence.IndexOf($"{strToTestUpper}S {'—'}") > -1) checkAgain = false;
                                                        else if (tempSentence.IndexOf($"{strToTestUpper}S {'–'}") > -1) checkAgain = false;
                                                    }

                                                    var testChar = strToTestUpper.FirstOrDefault();
                                                    if (!checkAgain)
                                                    {
                                                        // In a definition line, a tab or space followed by
                                                        // the term's first letter after the term marks the
                                                        // expansion; the hit is dropped when it comes within
                                                        // 12 characters of the term.
                                                        if (tempSentence.LastIndexOf($"{'\t'}{testChar}") > tempSentence.IndexOf(strToTestUpper)) markMatch = false;
                                                        else if (tempSentence.LastIndexOf($" {testChar}") > tempSentence.IndexOf(strToTestUpper))
                                                        {
                                                            if (tempSentence.LastIndexOf($" {testChar}") < (tempSentence.IndexOf(strToTestUpper) + 12)) markMatch = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (tempSentence.LastIndexOf($"{'\t'}{testChar}") > tempSentence.IndexOf(strToTestUpper))
                                                        {
                                                            if (tempSentence.LastIndexOf($"{'\t'}{testChar}") < tempSentence.IndexOf(strToTestUpper) + strToTestUpper.Length + 10) markMatch = false;
                                                        }
                                                    }

                                                    if (markMatch)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);

                                                        // A sentence that is just the term and a cell end
                                                        // ("\r\x07") is a table cell. The next cell starting
                                                        // with the term's first letter marks a two-column
                                                        // list of abbreviations, and the hit is dropped.
                                                        if (rng.Text.IndexOf("\r\x07") > -1)
                                                        {
                                                            if (tempSentence == $"{strToTestUpper}{'\r'}{'\x07'}")
                                                            {
                                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                rng.Expand(WdUnits.wdSentence);
                                                                strTestA = rng.Text;
                                                                tempSentence = strTestA.ToUpper();
                                                                if (tempSentence.IndexOf($"{strToTestUpper}{'\r'}{'\x07'}{strToTestUpper.Substring(0, 1)}") > -1) markMatch = false;
                                                            }
                                                        }

                                                        rng.SetRange(iStartCount, iEndCount);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // Reverse hits for these checks are widened to take
                                                    // in a closing bracket: directly, or after one
                                                    // closing quote. Otherwise the end goes back to
                                                    // where it was, and errors are swallowed.
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) != ")")
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                        var testEnd = rng.Text.Substring(rng.Text.Length - 1, 1);
                                                        if (testEnd != ")")
                                                        {
                                                            if (testEnd == "’" || testEnd == "”")
                                                            {
                                                                rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                                testEnd = rng.Text.Substring(rng.Text.Length - 1, 1);
                                                                if (testEnd != ")") rng.MoveEnd(WdUnits.wdCharacter, -2);
                                                            }
                                                            else rng.MoveEnd(WdUnits.wdCharacter, -1);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // ignored
                                                }
                                            }
                                            break;
                                        }
                                        case 31:
                                        {
                                            var rngStart = rng.Start;
                                            var rngEnd = rng.End;
                                            // Check 31 reads the hit's sentence. Inside a table
                                            // the sentence is read again one character earlier.
                                            rng.Expand(WdUnits.wdSentence);
                                            var sentence = rng.Text;
                                            var sentenceUpper = sentence.ToUpper();
                                            if (rng.Tables.Count > 0)
                                            {
                                                rng.MoveStart(WdUnits.wdCharacter, -1);
                                                rng.Expand(WdUnits.wdSentence);
                                                sentence = rng.Text;
                                            }

                                            if (checkDataModel.arrResultsCount[iGroup, 0] > 0)
                                            {
                                                // The group's column 2 text is the definition. If it
                                                // appears in the sentence and a word-start wildcard
                                                // search ("<" prefix) finds it, and it lies within
                                                // 175 characters of the hit on either side, the hit
                                                // is dropped.
                                                if (sentence.IndexOf(checkDataModel.arrResultsString[iGroup, 2]) > -1)
                                                {
                                                    if (CheckForTableRange(ref rng))
                                                    {
                                                        rng.Find.MatchWildcards = true;
                                                        if (rng.Find.Execute("<" + checkDataModel.arrResultsString[iGroup, 2]))
                                                        {
                                                            var isCloseToDefinition = true;
                                                            var testPos = sentence.IndexOf(strToTest);
                                                            var definitionPos = sentence.IndexOf(checkDataModel.arrResultsString[iGroup, 2]);
                                                            if (definitionPos > -1 && testPos > -1)
                                                            {
                                                                if (definitionPos > testPos + strToTest.Length + 175) isCloseToDefinition = false;
                                                                else if (testPos > definitionPos + checkDataModel.arrResultsString[iGroup, 2].Length + 175) isCloseToDefinition = false;
                                                            }

                                                            if (isCloseToDefinition)
                                                            {
                                                                markMatch = false;
                                                                rng.SetRange(rngStart, rngEnd);
                                                            }
                                                        }
                                                    }
                                                }

                                                if (markMatch)
                                                {
                                                    // A term holding full stops is also searched without
                                                    // them, and a find there drops the hit.
                                                    if (strToTestUpper.IndexOf(".") > -1)
                                                    {
                                                        if (CheckForTableRange(ref rng))
                                                        {
                                                            rng.Find.MatchWildcards = true;
                                                            if (rng.Find.Execute("<" + checkDataModel.arrResultsString[iGroup, 2].Replace(".", "")))
                                                            {
                                                                markMatch = false;
                                                                rng.SetRange(rngStart, rngEnd);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (markMatch)
                                            {
                                                var longerTerm = string.Empty;
                                                // Column 1 of every other group is split on "|" to
                                                // find a longer term containing this one, but not at
                                                // its start.
                                                for (var i = 0; i < checkDataModel.arrResultsString.GetUpperBound(0); i++)
                                                {
                                                    if (i != iGroup)
                                                    {
                                                        if (!string.IsNullOrEmpty(checkDataModel.arrResultsString[i, 1]))
                                                        {
                                                            var otherTerms = checkDataModel.arrResultsString[i, 1].Split(new[] { '|' });
                                                            for (var j = 0; j <= otherTerms.GetUpperBound(0); j++)
                                                            {
                                                                if (otherTerms[j].IndexOf(strToTestUpper) > 0)
                                                                {
                                                                    longerTerm = otherTerms[j].ToUpper();
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(longerTerm))
                                                {
                                                    // When the longer term appears in the sentence with
                                                    // hyphens, and its spaced form appears further on, a
                                                    // hit that ends within the hyphenated form is
                                                    // dropped.
                                                    var longerTermPos = sentenceUpper.IndexOf(longerTerm);
                                                    if (longerTermPos > 0)
                                                    {
                                                        longerTerm = longerTerm.ToUpper();
                                                        longerTerm = longerTerm.Replace("-", " ");
                                                        var longerTermSpacedPos = sentenceUpper.IndexOf(longerTerm);
                                                        if (longerTermPos < longerTermSpacedPos)
                                                        {
                                                            if (longerTermPos + longerTerm.Length + 2 > sentenceUpper.IndexOf(strToTestUpper) + strToTestUpper.Length)
                                                            {
                                                                markMatch = false;
                                                                rng.SetRange(rngStart, rngEnd);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            rng.SetRange(rngStart, rngEnd);
                                            if (markMatch && checkDataModel.arrResultsCount[iGroup, 0] > 0)
                                            {
                                                // The three characters after a counted hit must
                                                // include a space or one of . \r , ; ! ? ) ’ ”, so a
                                                // hit that runs into a longer word is dropped.
                                                rng.MoveEnd(WdUnits.wdCharacter, 3);
                                                var followingText = rng.Text.Substring(rng.Text.Length - 3, 3);
                                                var rxEnding = new Regex("[ \\.\\r\\,;\\!\\?\\)’”]");
                                                var endingMatches = rxEnding.Matches(followingText);
                                                if (endingMatches.Count == 0) markMatch = false;
                                                rng.SetRange(rngStart, rngEnd);
                                            }
                                            break;
                                        }
                                        case 54:
                                        {
                                            try
                                            {
                                                // Check 54 trims a trailing space from the hit;
                                                // errors reading the last character are swallowed.
                                                if (rng.Characters.Last.Text == " ") rng.MoveEnd(WdUnits.wdCharacter, -1);
                                            }
                                            catch
                                            {
                                                // ignored
                                            }
                                            break;
                                        }
                                        default:
                                            break;
                                    }
                                }
                            }

                            if (markMatch)
                            {
                                // The style's except-for, except-after and except-before terms are
                                // applied last, to the final shape of the range.
                                markMatch = ValidateAgainstExceptTerms(rng, checkDataModel.arrResultsString, iGroup, strToTest, checkType);
                            }

                            if (markMatch)
                            {
                                // Extra hits (acronym forms) and normal hits have separate arrays.
                                // Within each, reverse and main are split by isReverse.
                                if (isAcronym)
                                {
                                    if (isReverse)
                                    {
                                        var iCountReverse = checkDataModel.arrExtraCountResults[iGroup, 1];
                                        // Capacity is the array's column count, 500 from
                                        // GetRangeArrays. Hits past it are not stored.
                                        if (iCountReverse <= checkDataModel.arrExtraReverseRanges.GetUpperBound(1))
                                        {
                                            checkDataModel.arrExtraReverseRanges[iGroup, iCountReverse] = rng.Duplicate;
                                            checkDataModel.arrExtraCountResults[iGroup, 1] += 1;
                                        }
                                    }
                                    else
                                    {
                                        var iCountMain = checkDataModel.arrExtraCountResults[iGroup, 0];

                                        if (iCountMain <= checkDataModel.arrExtraMainMatches.GetUpperBound(1))
                                        {
                                            checkDataModel.arrExtraMainMatches[iGroup, iCountMain] = rng.Duplicate;
                                            checkDataModel.arrExtraCountResults[iGroup, 0] += 1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (isReverse)
                                    {
                                        var iCountReverse = checkDataModel.arrResultsCount[iGroup, 1];
                                        if (iCountReverse <= checkDataModel.arrReverseRanges.GetUpperBound(1))
                                        {
                                            checkDataModel.arrReverseRanges[iGroup, iCountReverse] = rng.Duplicate;
                                            checkDataModel.arrResultsCount[iGroup, 1] += 1;
                                        }
                                        else if (iCountReverse == checkDataModel.arrReverseRanges.GetUpperBound(1) + 1)
                                        {
                                            checkDataModel.arrResultsString = CheckTypes.GetById(checkType.Id).IfNone(CheckType.Empty).WriteToComment(iGroup, checkDataModel.arrResultsString, "More than 500 reverse matches found. Fix and test again to find more.");
                                        }
                                    }
                                    else
                                    {
                                        var iCountMain = checkDataModel.arrResultsCount[iGroup, 0];

                                        if (iCountMain <= checkDataModel.arrMainMatches.GetUpperBound(1))
                                        {
                                            checkDataModel.arrMainMatches[iGroup, iCountMain] = rng.Duplicate;
                                            checkDataModel.arrResultsCount[iGroup, 0] += 1;
                                        }
                                        else if (iCountMain == checkDataModel.arrMainMatches.GetUpperBound(1) + 1)
                                        {
                                            checkDataModel.arrResultsString = CheckTypes.GetById(checkType.Id).IfNone(CheckType.Empty).WriteToComment(iGroup, checkDataModel.arrResultsString, "More than 500 matches found. Fix and test again to find more.");
                                        }
                                    }
                                }
                            }

                            // Collapsing to the end makes the next search start after this hit,
                            // whether or not it was stored.
                            rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                        }
                    }
                }
            }
            return checkDataModel;
        }

        /// <summary>
        /// Decides whether a found range may be a match. It first checks that the position is new
        /// (escaping otherwise) and whether the range has a table of contents (per GatherInfo). It
        /// then clears markMatch for ranges in disallowed sections, no-proofing text, italics,
        /// ignored styles or references, as set by the style's TextSectionPreferences. The
        /// GatherInfo it builds is returned for the check 35 rules.
        /// </summary>
        private GatherInfo CheckAroundRange(ref Range rng, SectionsData oSections, int[] arrExpected, ref int[] arrRememberStops, CheckType checkType, ref bool gbBlnHitOnce, ref bool gbBlnHitTwice, ref int gbLngCurrentParagraph, ref int gbLngCurrentStoppingPoint, string strToTest, ref bool lookAgain, int iGroup, ref bool markMatch)
        {
            //Find out if within table of content
            var gbDetails = new GatherInfo(DocTesting, spellingService, logger);

            // With FastMode on, or no TOC found, a new stop point makes the range a candidate. A
            // repeated point escapes and asks the caller to look again.
            if (oPrefs.FastMode || !gbDetails.RangeHasToc(rng, wordVersion, 0, 0, (int)checkType.Id))
            {

                if (!HaveWeFoundPointBefore(ref arrRememberStops,
                    ref gbLngCurrentStoppingPoint, rng.Start,
                    ref gbBlnHitOnce, ref gbBlnHitTwice,
                    ref gbLngCurrentParagraph)) markMatch = true;
                else
                {
                    lookAgain = true;
                    EmergencyEscapeJump(DocTesting, ref gbBlnHitOnce,
                        ref gbBlnHitTwice, ref rng,
                        arrExpected, gbLngCurrentParagraph, strToTest);
                }
            }
            else
            {
                // Ranges with a TOC are candidates only for checks 37 and 38. A repeated point
                // escapes in the same way as above.
                if (HaveWeFoundPointBefore(ref arrRememberStops,
                    ref gbLngCurrentStoppingPoint, rng.Start,
                    ref gbBlnHitOnce, ref gbBlnHitTwice,
                    ref gbLngCurrentParagraph))
                {
                    lookAgain = true;
                    EmergencyEscapeJump(DocTesting, ref gbBlnHitOnce,
                        ref gbBlnHitTwice, ref rng,
                        arrExpected, gbLngCurrentParagraph, strToTest);
                }
                else if ((int)checkType.Id == 38 || (int)checkType.Id == 37) markMatch = true;
            }
            // markMatch can also arrive true from the caller's earlier passes. The filters below
            // test whatever value it holds now.
            if (markMatch)
            {
                var textBounds = TextBounds.New(rng.Start, rng.End);
                if (!oSections.IsRangeAllowed(textBounds)) markMatch = false;

                if (markMatch)
                {
                    // NoProofing of -1 (Word true) marks text set not to be spell-checked.
                    if (oStyle.TextSectionPreferences.IgnoreSectionsWithDoNotCheckSpelling)
                    {
                        if (rng.NoProofing == -1) markMatch = false;
                    }
                }

                if (markMatch)
                {
                    // Italic text is skipped for every check but 20 when the preference says so.
                    // Check 12 skips italic text anyway.
                    if ((int)checkType.Id != 20)
                    {
                        if (oStyle.TextSectionPreferences.IgnoreItalics)
                        {
                            if (rng.Font.Italic == -1) markMatch = false;
                        }
                        else
                        {
                            if ((int)checkType.Id == 12)
                            {
                                if (rng.Font.Italic == -1) markMatch = false;
                            }
                        }
                    }
                }

                if (markMatch)
                {
                    if (!string.IsNullOrEmpty(oStyle.TextSectionPreferences.StyleToIgnore))
                    {
                        if (oStyle.TextSectionPreferences.StyleToIgnore != "None")
                        {
                            var sectionStyle = rng.Style;
                            if (!string.IsNullOrEmpty(sectionStyle.NameLocal))
                            {
                                // The ignored style setting is a "|"-separated list. Both sides
                                // are upper-cased and wrapped in pipes, so only whole style names
                                // match.
                                var checkStyle = "|" + oStyle.TextSectionPreferences.StyleToIgnore.ToUpper() + "|";
                                if (checkStyle.IndexOf("|" + sectionStyle.NameLocal.ToUpper() + "|") > -1)
                                {
                                    markMatch = false;
                                }
                            }
                        }
                    }
                }

                if (markMatch)
                {
                    // Check 21 and the abbreviation format group of check 14 skip references even
                    // when IgnoreReferences is off.
                    if ((int)checkType.Id == 21 || ((int)checkType.Id == 14 && iGroup == (int)StyleTypes.AbbreviationFormat))
                    {
                        var textBoundsRef = TextBounds.New(rng.Start, rng.End);
                        if (!oSections.IsRangeOutsideOfReferences(textBoundsRef)) markMatch = false;
                    }
                    else
                    {
                        if (oStyle.TextSectionPreferences.IgnoreReferences)
                        {
                            var textBoundsRef = TextBounds.New(rng.Start, rng.End);
                            // With IgnoreReferences on, the listed check ids skip text inside
                            // references. Check 8 does so only for styles without "Legal" in their
                            // name; other ids are not filtered here.
                            switch ((int)checkType.Id)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 7:
                                case 9:
                                case 12:
                                case 13:
                                case 14:
                                case 16:
                                case 18:
                                case 19:
                                case 20:
                                case 23:
                                case 25:
                                case 27:
                                case 29:
                                case 31:
                                case 33:
                                case 35:
                                case 39:
                                case 41:
                                    if (!oSections.IsRangeOutsideOfReferences(textBoundsRef)) markMatch = false;
                                    break;
                                case 8:
                                    if (oStyle.Name.IndexOf("Legal") == -1)
                                    {
                                        if (!oSections.IsRangeOutsideOfReferences(textBoundsRef)) markMatch = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            return gbDetails;
        }

        /// <summary>
        /// Finds the next occurrence of the test text from rng and decides if it is acceptable. It
        /// repeats the search until a hit passes the case test or the search fails, then applies
        /// the word-boundary, apostrophe-or-s and punctuation rules for the check. A true result
        /// means rng now covers the accepted occurrence. It can also set lookAgain and change
        /// checkBefore, checkAfter and matchPos.
        /// </summary>
        private bool FindExactRange(AppName applicationName, ref Range rng, bool matchingCase, ref bool checkBefore, ref bool checkAfter, MatchCollection oMatches, bool allowApostropheOrS, string strBigPattern, bool selectionSearch, ref int[] arrRememberStops, CheckType checkType, ref int matchPos, Match oMatch, ref bool gbBlnHitOnce, ref bool gbBlnHitTwice, ref int gbLngCurrentParagraph, ref int gbLngCurrentStoppingPoint, string strToTest, string strToTestUpper, ref bool lookAgain, int iGroup)
        {
            var rangeOk = false;
            var endTimelessLoop = false;

            while (!endTimelessLoop)
            {
                // SelectionFind is called with wildcards off. A failed search ends the loop with
                // rangeOk false.
                if (!SelectionFind(applicationName, selectionSearch, checkType, ref rng, strToTest, matchingCase, false))
                {
                    endTimelessLoop = true;
                    continue;
                }

                // The start of the hit, kept to detect whether leaving a content control moved the
                // range.
                var iNewStop = rng.Start;

                if (rng.InContentControlPlaceholder())
                {
                    // A hit inside placeholder text is moved out of it. The placeholder text that
                    // was jumped over may hold later regex matches, which are skipped by advancing
                    // matchPos.
                    rng.JumpOutOfContentControlPlaceholderText();

                    //But we found the real match check we haven't gone beyond the bounds of ellipses!
                    var foundMatch = false;
                    var startingMatchPos = matchPos;

                    // The text between the found position and the new start, minus one character,
                    // is what the later matches are searched for in.
                    var haventFoundMatchText = DocTesting.Range(iNewStop, rng.Start - 1).Text;
                    while (!foundMatch)
                    {
                        matchPos += 1;
                        if (matchPos >= oMatches.Count)
                        {
                            foundMatch = true;
                            matchPos = startingMatchPos;
                            break;
                        }

                        // Each later match found in that text is consumed, and the search carries
                        // on after it. The first one not found steps matchPos back so the loop's
                        // own increment lands on it. Running out of matches restores the original
                        // matchPos.
                        var nextPosOfNewEllipsis = haventFoundMatchText.IndexOf(oMatches[matchPos].Value);
                        if (nextPosOfNewEllipsis == -1)
                        {
                            foundMatch = true;
                            matchPos -= 1;
                            continue;
                        }

                        haventFoundMatchText = haventFoundMatchText.SafeSubstring(nextPosOfNewEllipsis + oMatches[matchPos].Length);
                    }
                }

                // When leaving the placeholder moved the range, this occurrence is not used and
                // the method returns false.
                if (iNewStop != rng.Start)
                {
                    endTimelessLoop = true;
                    rangeOk = false;
                    break;
                }
                
                // Without case matching, any non-empty hit is accepted. An empty one is collapsed
                // and searched past.
                if (!matchingCase)
                {
                    if (!string.IsNullOrEmpty(rng.Text))
                    {
                        rangeOk = true;
                        endTimelessLoop = true;
                    }
                    else
                    {
                        rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                    }
                    continue;
                }

                //If the test text is within the matched text then we can use the selection that won't have matched due to the extra characters we use

                var testMatching = true;
                // A hit shorter than the test text cannot start with it, so it is collapsed and
                // searched past.
                if (string.IsNullOrEmpty(rng.Text) || rng.Text.Length < strToTest.Length)
                {
                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                    continue;                    
                }

                // With case matching, the hit must start with the test text in exactly its case.
                // Word's own search here ignores case.
                if (rng.Text.Substring(0, strToTest.Length) == strToTest)
                {
                    rangeOk = true;
                    endTimelessLoop = true;
                    testMatching = false;
                }
                else
                {
                    // A case mismatch at a position already seen ends the search, so Find cannot
                    // circle over the same place.
                    if (HaveWeFoundPointBefore(ref arrRememberStops, ref gbLngCurrentStoppingPoint, rng.Start, ref gbBlnHitOnce, ref gbBlnHitTwice, ref gbLngCurrentParagraph))
                    {
                        endTimelessLoop = true;
                        break;
                    }
                }

                if (testMatching)
                {
                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                }
            }
            if (rangeOk)
            {
                if ((int)checkType.Id == 42)
                {
                    // Check 42 tests the preceding character only when the test text does not
                    // start with "^".
                    if (strToTest.Substring(0, 1) == "^") checkBefore = false;
                    else checkBefore = true;
                }
                else if ((int)checkType.Id == 14)
                {
                    // Check 14 skips the preceding-character test for quotes with punctuation,
                    // dash spacing and hyphen-to-en-dash, where the hit sits next to other text.
                    checkBefore = !((StyleTypes)iGroup == StyleTypes.QuotesWithPunctuation) && !((StyleTypes)iGroup == StyleTypes.SpacingAroundDashes) && !((StyleTypes)iGroup == StyleTypes.ConvertHyphenToEnDash);
                }

                if (checkBefore)
                {
                    if ((int)checkType.Id == 8 || (int)checkType.Id == 14)
                    {
                        var fullPattern = strBigPattern.ToLower();
                        var oldFind = oMatch.Value.ToLower();
                        // Checks 8 and 14 also test the following character when the full pattern
                        // has this match text followed by a word boundary "\b".
                        checkAfter = !(fullPattern.IndexOf(oldFind + @"\b") == -1);
                    }

                    var isSymbol = false;
                    // A letter or digit touching the hit means it is part of a longer word, and
                    // the hit is normally refused.
                    if (IsCharacterBeforeRangeALetterOrNumber(rng, ref isSymbol, checkAfter))
                    {
                        // For check 14's "%", a preceding digit is expected. The hit is refused
                        // only when a letter or digit follows the sign.
                        if ((int)checkType.Id == 14 && strToTest == "%")
                        {
                            lookAgain = false;
                            rangeOk = true;
                            var iStartCount = rng.Start;
                            var iEndCount = rng.End;
                            var strNarrowRange = rng.Text;
                            rng.End = rng.End + 1;
                            if (strNarrowRange != rng.Text)
                            {
                                var lastChar = rng.Text.Last();
                                if (lastChar.IsUppercase() || lastChar.IsLowercase() || lastChar.IsNumeric() ||
                                    lastChar.IsForeignLetter())
                                {
                                    rangeOk = false;
                                }
                            }

                            rng.Start = iStartCount;
                            rng.End = iEndCount;
                        }
                        else if (checkType.Id != Ellipses.CheckType.Id)
                        {
                            // Ellipses allow touching letters; other checks collapse the hit and
                            // ask the caller to look again.
                            rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                            rangeOk = false;
                            lookAgain = true;
                        }
                    }
                    else
                    {
                        if (allowApostropheOrS)
                        {
                            switch ((int)checkType.Id)
                            {
                                case 21:
                                case 23:
                                case 25:
                                case 27:
                                case 29:
                                case 31:
                                case 33:
                                    // For these checks, a term with full stops of under 16
                                    // characters may take in a trailing full stop. The period
                                    // stays when a non-space follows it, or a space then a
                                    // non-space; it is taken off again when a control character
                                    // follows it or two spaces do.
                                    if (strToTestUpper.IndexOf(".") > -1)
                                    {
                                        if (strToTest.Length < 16)
                                        {
                                            rng.End = rng.End + 1;
                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) != ".") rng.End = rng.End - 1;
                                            else
                                            {
                                                for (var iGetOut = 1; iGetOut <= 2; iGetOut++)
                                                {
                                                    rng.MoveEnd(WdUnits.wdCharacter, 1);
                                                    var iCheckAscii = System.Convert.ToInt32(System.Convert.ToChar(rng.Text.Substring(rng.Text.Length - 1, 1)));
                                                    if (iCheckAscii < 32)
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, (-1 - iGetOut));
                                                        break;
                                                    }

                                                    if (iCheckAscii == 32)
                                                    {
                                                        if (iGetOut == 2)
                                                        {
                                                            rng.MoveEnd(WdUnits.wdCharacter, -3);
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        rng.MoveEnd(WdUnits.wdCharacter, -iGetOut);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    break;
                            }

                            //Cope with apostrophe and 's
                            if (IsCharacterAfterAnApostropheOrSOrPunc(ref rng))
                            {
                                if ((int)checkType.Id == 25)
                                {
                                    try
                                    {
                                        // For check 25, an all-capitals hit of at most 8
                                        // characters followed by "’s" or "'s" is widened to
                                        // include the possessive; otherwise its bounds are
                                        // restored.
                                        if (rng.Text.ToUpper() == rng.Text)
                                        {
                                            if (rng.Text.Length <= 8)
                                            {
                                                var iStartCount = rng.Start;
                                                var iEndCount = rng.End;
                                                rng.MoveEnd(WdUnits.wdCharacter, 2);
                                                var strPosTest = rng.Text.Substring(rng.Text.Length - 2, 2);
                                                if (strPosTest != "’s" && strPosTest != "'s") rng.SetRange(iStartCount, iEndCount);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // ignored
                                    }
                                }
                                rangeOk = true;
                            }
                            else
                            {
                                //Should we reverse collapse
                                var blnReverseCollapse = true;
                                // A letter after the hit normally rejects it, and the search moves
                                // on to the next regex match without looking again. Checks 23, 25,
                                // 31 and 33 keep hits longer than 10 characters.
                                if ((int)checkType.Id == 31 || (int)checkType.Id == 23 || (int)checkType.Id == 25 || (int)checkType.Id == 33)
                                {
                                    if (rng.Text.Length > 10) blnReverseCollapse = false;
                                }
                                if (blnReverseCollapse)
                                {
                                    rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                                    rangeOk = false;
                                    lookAgain = false;
                                }
                            }
                        }
                        else
                        {
                            // Without the apostrophe-or-s allowance, a hit after a right single
                            // quote is refused because IsCharacterBeforeRangeALetterOrNumber
                            // flagged it as an odd symbol.
                            rangeOk = true;
                            if (isSymbol)
                            {
                                rangeOk = false;
                            }
                        }
                    }
                }

                if (rangeOk)
                {
                    // A hit holding character 30 ('\x1E') is refused.
                    if (rng.Text.IndexOf('\x1E') > -1) rangeOk = false;
                }
            }

            return rangeOk;
        }

        /// <summary>
        /// Returns true only when lookAgain is already true, the style includes the group for this
        /// check, and AcroFilter accepts the match. The &amp;&amp; chain skips the later calls once
        /// one is false.
        /// </summary>
        private bool ShouldLookAgain(StyleId currentStyle, CheckDataModel checkDataModel, string strDoNotMatch, CheckType checkType, bool isReverse, string strToTestUpper, bool lookAgain, int iGroup)
        {
            lookAgain = lookAgain && CheckInclusionFilter(styleService, currentStyle, checkType, checkDataModel.arrResultsCount, iGroup);
            lookAgain = lookAgain && SearchFunctions.AcroFilter(checkType,
                checkDataModel.arrResultsCount,
                iGroup, strDoNotMatch, isReverse, strToTestUpper);

            return lookAgain;
        }

        /// <summary>
        /// Check 9 with sub-code 14 tests both sides of a hit. Other check 9 groups use the
        /// boundary defaults for the check; other checks keep the flags passed in.
        /// </summary>
        private static (bool checkBefore, bool checkAfter) CheckIsBespokeSpellingVariations(CheckDataModel checkDataModel, bool checkBefore, bool checkAfter, bool selectionSearch, CheckType checkType, int iGroup)
        {
            if ((int)checkType.Id == 9)
            {
                if (checkDataModel.arrResultsCount[iGroup, 2] == 14)
                {
                    checkBefore = true;
                    checkAfter = true;
                }
                else
                {
                    var (boundBefore, boundAfter, _) = SearchFunctions.BeforeAndAfter(checkType, selectionSearch);
                    checkBefore = boundBefore;
                    checkAfter = boundAfter;
                }
            }

            return (checkBefore, checkAfter);
        }

        /// <summary>
        /// Places the match in a result group through SearchFunctions.GetGroup, which also sets
        /// isMain, isReverse and lookAgain. A match placed in group 0 as neither main nor reverse
        /// is not searched for; for most check ids it is logged and HitError is set.
        /// </summary>
        private int GetGroup(CheckDataModel checkDataModel, bool reverseExists, int iCountDelimited, string[] arrMainStringsUCase, string[] arrReverseStringsUCase, bool includeEditorialCommentsRegex, CheckType checkType, 
            ref bool isReverse, string strToTest, string strToTestUpper, ref bool lookAgain, ref bool isMain)
        {
            var iGroup = SearchFunctions.GetGroup(checkType, reverseExists, ref isMain,
                    ref isReverse, checkDataModel.arrResultsCount, checkDataModel.arrResultsString, ref lookAgain,
                    includeEditorialCommentsRegex, strToTestUpper, iCountDelimited, arrMainStringsUCase, arrReverseStringsUCase);

            // Check 54 and ellipses may have matches outside the main and reverse forms, so they
            // are not treated as unmatched.
            if (iGroup == 0 && lookAgain && !isMain && !isReverse && (int)checkType.Id != 54 && checkType.Id != Ellipses.CheckType.Id)
            {
                lookAgain = false;
                if ((int)checkType.Id == 25)
                {
                    // Check 25 drops such matches quietly. Checks 1 and 2 do too, since neither is
                    // logged.
                    if (strToTest == strToTest.ToLower()) lookAgain = false;
                }
                else if ((int)checkType.Id != 1 && (int)checkType.Id != 2)
                {
                    var strProgress = $"Check: {System.Convert.ToString((int)checkType.Id)}\r";
                    strProgress += $"Couldn't match word: '{strToTest}'\r";
                    logger.LogDebug(strProgress);
                    HitError = true;
                }
            }

            return iGroup;
        }

        /// <summary>
        /// Re-runs the regex over rng's own text when footnotes are not ignored, so match values
        /// come from Word's text for that range. Empty text is replaced by a single space before
        /// matching.
        /// </summary>
        private MatchCollection GetMatchIfNoFootnotes(Range rng, MatchCollection oMatches, Regex basesearch)
        {
            if (!oStyle.TextSectionPreferences.IgnoreFootnotes)
            {
                var tagetText = rng.Text;
                if (string.IsNullOrEmpty(tagetText))
                {
                    tagetText = " ";
                }
                oMatches = basesearch.Matches(tagetText);
            }
            return oMatches;
        }

        /// <summary>
        /// Tests whether a four-character abbreviation with a full stop sits in a reference (an
        /// author-and-year entry). It reads the text before and after the abbreviation and restores
        /// the range before returning. The returned range is the same object that was passed in.
        /// </summary>
        public static (Range, bool) ValidateIfAbbreviationIsInAReference(Range rng)
        {
            var rangeIsInReference = false;

            //This is a special check for at the start of a reference
            if (!rng.Text.Contains("."))
            {
                return (rng, rangeIsInReference);
            }

            var origStart = rng.Start;
            var origEnd = rng.End;
            var checkYear = false;
            var yearCheck = rng.Text;
            // Only abbreviations starting past position 2, 4 characters long and not in
            // AbbreviationsNotReferences are tested.
            if (rng.Start > 2)
            {
                if (yearCheck.Length == 4)
                {
                    if (!IgnoreLists.AbbreviationsNotReferences.Contains(yearCheck))
                    {
                        rng.MoveStart(WdUnits.wdCharacter, -2);
                        // ", " before the abbreviation with a lowercase letter before that leads
                        // to the year test.
                        if (rng.Text.Substring(0, 2) == ", ")
                        {
                            rng.MoveStart(WdUnits.wdCharacter, -1);
                            if (rng.Text.First().IsLowercase()) checkYear = true;
                        }
                        else
                        {
                            // When a lowercase letter comes just before, the range is widened to
                            // the whole word. A word that then starts with a capital and follows a
                            // paragraph mark means the abbreviation opens a reference entry;
                            // otherwise the year test follows.
                            if (rng.Text.First().IsLowercase())
                            {
                                rng.Expand(WdUnits.wdWord);
                                if (rng.Text.Substring(rng.Text.Length - 1, 1) == " ")
                                    rng.MoveEnd(WdUnits.wdCharacter, -1);
                                var tWorc = rng.Text.Trim();
                                if (tWorc.First().IsUppercase())
                                {
                                    rng.MoveStart(WdUnits.wdCharacter, -1);
                                    if (rng.Text.FirstOrDefault() == '\r')
                                    {
                                        rangeIsInReference = true;
                                    }
                                    else checkYear = true;
                                }
                            }
                        }
                    }
                }
            }

            if (checkYear)
            {
                var strLast4 = rng.Text;
                rng.MoveEnd(WdUnits.wdCharacter, 1);

                // The year test reads the character after the abbreviation. A space followed by a
                // digit or "and" within 3 characters, or a comma followed by a space and a
                // capital, marks a reference.
                if (strLast4 != rng.Text)
                {
                    var checkDash = rng.Text.Last();
                    if (checkDash == ' ')
                    {
                        //Catch when actually part of a date range e.g. 2010 are new alla fine text - (pp. 275– 276)
                        rng.MoveEnd(WdUnits.wdCharacter, 3);
                        var strTestYear = rng.Text.Substring(rng.Text.Length - 3, 3);
                        if (strTestYear.First().IsNumeric() || strTestYear == "and")
                        {
                            rangeIsInReference = true;
                        }
                    }
                    else if (checkDash == ',')
                    {
                        rng.MoveEnd(WdUnits.wdCharacter, 2);
                        if (rng.Text.Substring(rng.Text.Length - 2, 1) == " " &&
                            rng.Text.Last().IsUppercase())
                        {
                            rangeIsInReference = true;
                        }
                    }
                }
            }

            // The range gets back its original bounds whatever was found.
            rng.SetRange(origStart, origEnd);

            return (rng, rangeIsInReference);
        }

        /// <summary>
        /// Moves the range end forward by moveCount, passes the lowercased, trimmed text to the
        /// given test, and moves the end back again.
        /// </summary>
        private void FindMatchInRange(Range rng, int moveCount, Action<string> matchLookAgainLogic)
        {
            rng.MoveEnd(WdUnits.wdCharacter, moveCount);
            var checkRetroInitialisme = rng.Text.ToLower().Trim();
            if (checkRetroInitialisme.Length < moveCount)
            {
                //Catch names at the very top of the document
                moveCount = checkRetroInitialisme.Length - (moveCount - checkRetroInitialisme.Length);
            }
            // The test can clear markMatch and set lookAgain through its closure over the caller's
            // variables.
            matchLookAgainLogic(checkRetroInitialisme);
            rng.MoveEnd(WdUnits.wdCharacter, -moveCount);
        }

        /// <summary>
        /// Locates the results of a check in the document. Each hit of the check's regex in the
        /// document text is found in the document and kept in the main, reverse or extra ranges of
        /// its group (column 0 of the results is a group's main text, column 1 its reverse; 2 and 3 for compound words), at
        /// most 500 a group, and the counts are made again from the hits found. The groups are
        /// then packed by SlideArraysAlong. The list checks' rows are paragraphs, located by LocateListItems.
        /// </summary>
        public CheckDataModel GetRangeArrays(AppName applicationName, StyleId currentStyle, CheckType checkType, CommonCheckDataModel commonCheckData,
            CheckDataModel checkDataModel, int[] arrExpected, SectionsData oSections, bool selectionSearch, bool includeEditorialCommentsRegex,
            string regexPattern, string docText)
        {
            // A check that found nothing has nothing to locate.
            if (checkDataModel.arrResultsString == null || checkDataModel.arrResultsCount == null)
                return checkDataModel;
            // List checks do not search text; their rows come from paragraphs and are located by
            // LocateListItems.
            if (checkType == CheckTypes.BulletPuncWithinAList || checkType == CheckTypes.PuncWithinANoList ||
                checkType == CheckTypes.BulletCapWithinAList || checkType == CheckTypes.CapWithinANoList)
                return LocateListItems(checkDataModel);

            const int maxMatches = 500;
            // Each row of arrResultsString is a group.
            int groups = checkDataModel.arrResultsString.GetUpperBound(0) + 1;
            var arrMainStringsUCase = new string[groups];
            var arrReverseStringsUCase = new string[groups];
            var reverseExists = false;
            var iCountDelimited = 0;
            // Compound words keep their two forms in columns 2 and 3, as its WrapOldResult reads them.
            var textColumn = checkType == CheckTypes.CompoundWords ? 2 : 0;
            for (var i = 0; i < groups; i++)
            {
                // Upper-case forms of each group's main and reverse text for GetGroup. A null cell
                // stays null.
                arrMainStringsUCase[i] = checkDataModel.arrResultsString[i, textColumn]?.ToUpper();
                arrReverseStringsUCase[i] = checkDataModel.arrResultsString[i, textColumn + 1]?.ToUpper();
                reverseExists |= !string.IsNullOrEmpty(arrReverseStringsUCase[i]);
                // Groups whose main text holds "|" (several forms in one cell) are counted for
                // GetGroup.
                if (arrMainStringsUCase[i]?.Contains("|") == true) iCountDelimited++;
                // Column 0 is rebuilt from the hits found, so the check's own counts are cleared.
                checkDataModel.arrResultsCount[i, 0] = 0;
                // Abbreviation used before its definition locates only the first use (AcroFilter) and keeps in column 1
                // the check's count of uses before the definition, which its pass rule reads.
                if (checkType != CheckTypes.AbbrevUsedBeforeDefinition) checkDataModel.arrResultsCount[i, 1] = 0;
            }

            // Room for 500 hits per group in each array. SearchRange writes a note to the group's
            // comment when it reaches that limit.
            checkDataModel.arrMainMatches = new Range[groups, maxMatches];
            checkDataModel.arrReverseRanges = new Range[groups, maxMatches];
            checkDataModel.arrExtraMainMatches = new Range[groups, maxMatches];
            checkDataModel.arrExtraReverseRanges = new Range[groups, maxMatches];
            checkDataModel.arrExtraCountResults = new int[groups, 2];

            // A pattern the check leaves open as a list ending in "|" is completed as GetRegexString completes it; one
            // that starts with "|" (the acronyms' "|NASA|Nasa") loses that bar, as CreateRegexPattern strips it.
            if (regexPattern.StartsWith("|")) regexPattern = regexPattern.Substring(1);
            // A pattern left open with a trailing "|" is rebuilt from the groups by
            // GetRegexString.
            if (regexPattern.EndsWith("|"))
                regexPattern = SearchFunctions.GetRegexString(checkType, reverseExists, checkDataModel.arrResultsString, null, 0, regexPattern).regexPattern;
            // The regex runs over docText. SearchRange may replace these matches with matches over
            // the document's own text when footnotes are not ignored.
            var basesearch = new Regex(regexPattern);
            var oMatches = basesearch.Matches(docText);
            // Sets the progress bar's range before the per-match notifications that SearchRange
            // sends.
            UpdateForm?.Invoke(0, oMatches.Count, 100);
            // Each check's own case matching, word-boundary tests and apostrophe-or-s allowance, as RegexResultsWrapper joins them.
            var (checkBefore, checkAfter, allowApostropheOrS) = SearchFunctions.BeforeAndAfter(checkType, selectionSearch);
            // The search starts from the whole document content with no title list.
            checkDataModel = SearchRange(applicationName, DocTesting.Content, currentStyle, checkType, checkDataModel, reverseExists, checkType.CaseSensitive(), checkBefore, checkAfter,
                oMatches, allowApostropheOrS, oSections, string.Empty, arrExpected, basesearch, iCountDelimited, arrMainStringsUCase, arrReverseStringsUCase,
                regexPattern, selectionSearch, includeEditorialCommentsRegex);
            // Capitalisation of phrases keeps its two forms apart by case alone ("Annual General Meeting", "annual general
            // meeting"), which GetGroup, comparing in upper case, files both under the first: a location written as the
            // second form is the group's reverse. Abbreviation in two forms likewise ("Nasa", "NASA"), whose texts
            // SetUpGroupArrays and GetTester keep in their own case.
            for (var i = 0; (checkType == CheckTypes.CapOfPhrases || checkType == CheckTypes.AbbrevInTwoForms) && i < groups; i++)
            {
                // Hits are moved back into place in the main array; those whose text equals column
                // 1 exactly are moved to the reverse array, keeping their order. Example: hits
                // "Annual General Meeting", "annual general meeting" and "Annual General Meeting"
                // leave main count 2 and reverse count 1.
                var main = 0;
                for (var k = 0; k < checkDataModel.arrResultsCount[i, 0]; k++)
                {
                    var site = checkDataModel.arrMainMatches[i, k];
                    checkDataModel.arrMainMatches[i, k] = null;
                    if (site.Text == checkDataModel.arrResultsString[i, 1])
                        checkDataModel.arrReverseRanges[i, checkDataModel.arrResultsCount[i, 1]++] = site;
                    else checkDataModel.arrMainMatches[i, main++] = site;
                }
                checkDataModel.arrResultsCount[i, 0] = main;
            }

            // Abbreviation used before its definition lists after its use the definition ("Term (ABBR)" or "ABBR (Term)"), the
            // last row, which its fix (Fix, the pane) turns into the abbreviation as the use turns into the definition.
            for (var i = 0; checkType == CheckTypes.AbbrevUsedBeforeDefinition && i < groups; i++)
            {
                // Groups with no use located have no definition to look for.
                if (checkDataModel.arrResultsCount[i, 0] == 0) continue;
                // The definition is searched for from the end of the first use to the end of the
                // document.
                var site = DocTesting.Range(checkDataModel.arrMainMatches[i, 0].End, DocTesting.Content.End);
                string term = checkDataModel.arrResultsString[i, 2], abbreviation = checkDataModel.arrResultsString[i, 0];
                // Find.Execute moves the range onto the text it finds, so the found definition
                // goes into the next main slot.
                if (site.Find.Execute(term + " (" + abbreviation + ")") || site.Find.Execute(abbreviation + " (" + term + ")"))
                    checkDataModel.arrMainMatches[i, checkDataModel.arrResultsCount[i, 0]++] = site;
            }

            var iCountMatches = 0;
            // Counting starts at zero. SlideArraysAlong packs the groups that failed the check to
            // the front and trims the count and string arrays to them.
            return SlideArraysAlong(checkDataModel, ref iCountMatches, reverseExists);
        }

        /// <summary>
        /// The list checks return a row a paragraph: its list in count column 0, the item's and the list's codes in 1 and
        /// 2, the classic rows Fix reads (arrCountResultsClassic). Each list becomes a group whose main locations are its
        /// items coded unlike the list and whose reverse are the rest, as Fix counts them, with the list in column 2.
        /// </summary>
        private CheckDataModel LocateListItems(CheckDataModel checkDataModel)
        {
            // Row p of the classic counts and strings stands for paragraph p. Row 0 is not used,
            // since paragraphs are numbered from 1.
            var classic = checkDataModel.arrResultsCount;
            var paragraphRows = checkDataModel.arrResultsString;
            // The distinct list numbers found in column 0, in order of first appearance. Zero and
            // negative values mean the paragraph is in no list.
            var lists = Enumerable.Range(0, classic.GetLength(0)).Select(p => classic[p, 0]).Where(g => g > 0).Distinct().ToList();
            // The per-paragraph rows are kept in arrCountResultsClassic for the fix step, while
            // arrResultsCount is rebuilt as one row per list.
            checkDataModel.arrCountResultsClassic = classic;
            checkDataModel.arrResultsCount = new int[lists.Count, classic.GetLength(1)];
            checkDataModel.arrResultsString = new string[lists.Count, paragraphRows.GetLength(1)];
            checkDataModel.arrMainMatches = new Range[lists.Count, classic.GetLength(0)];
            checkDataModel.arrReverseRanges = new Range[lists.Count, classic.GetLength(0)];
            checkDataModel.arrExtraMainMatches = new Range[lists.Count, 1];
            checkDataModel.arrExtraReverseRanges = new Range[lists.Count, 1];
            checkDataModel.arrExtraCountResults = new int[lists.Count, 2];
            var counts = checkDataModel.arrResultsCount;
            // Paragraph rows past the document's paragraph count, or past the classic array, are
            // not read.
            var paragraphs = Math.Min(classic.GetLength(0) - 1, DocTesting.Paragraphs.Count);
            for (var i = 0; i < lists.Count; i++)
            {
                // Column 2 of the new row is the list's number.
                counts[i, 2] = lists[i];
                for (var p = 1; p <= paragraphs; p++)
                {
                    if (classic[p, 0] != lists[i]) continue;
                    // The item's text, without its paragraph mark.
                    var item = DocTesting.Paragraphs[p].Range;
                    item.MoveEnd(WdUnits.wdCharacter, -1);
                    // An item whose code (column 1) equals its list's code (column 2) is filed as
                    // reverse, and its count goes up in column 1.
                    if (classic[p, 1] == classic[p, 2])
                    {
                        checkDataModel.arrReverseRanges[i, counts[i, 1]++] = item;
                        continue;
                    }
                    // The first item that differs from its list supplies the group's string row
                    // and, if there is one, its column 4 value.
                    if (counts[i, 0] == 0)
                    {
                        for (var k = 0; k < paragraphRows.GetLength(1); k++) checkDataModel.arrResultsString[i, k] = paragraphRows[p, k];
                        counts[i, 4] = classic.GetLength(1) > 4 ? classic[p, 4] : 0;
                    }
                    checkDataModel.arrMainMatches[i, counts[i, 0]++] = item;
                }
            }

            var iCountMatches = 0;
            // reverseExists is true, so SlideArraysAlong moves the reverse ranges along with the
            // main ones.
            return SlideArraysAlong(checkDataModel, ref iCountMatches, true);
        }

        /// <summary>
        /// Moves the groups that fail the check's pass test towards the front, so the kept groups
        /// form a solid block from row 0. It then trims the count, string and extra count arrays to
        /// that many rows. The range arrays are not shortened. iCountMatches is the number of kept
        /// rows.
        /// </summary>
        public CheckDataModel SlideArraysAlong(CheckDataModel checkData, ref int iCountMatches, bool reverseExists)
        {
            var testKeepLevel = SearchFunctions.GetIsPassResultForCheck(checkData.TestType.Id);

            for (var i = 0; i <= checkData.arrResultsCount.GetUpperBound(0); i++)
            {
                // The pass test comes from SearchFunctions.GetIsPassResultForCheck for this
                // check's TestType. A passing row is a gap to fill.
                var blnKeepLevel = testKeepLevel.Invoke(i, checkData.arrResultsCount, false);

                if (blnKeepLevel)
                {
                    // The first later row that fails the test is moved into the gap.
                    for (var j = i + 1; j <= checkData.arrResultsCount.GetUpperBound(0); j++)
                    {
                        if (!testKeepLevel.Invoke(j, checkData.arrResultsCount, false))
                        {
                            iCountMatches += 1;
                            // Ranges are copied as duplicates. The source row's range cells are
                            // not cleared, but its counts are zeroed below.
                            for (var k = 0; k < checkData.arrResultsCount[j, 0]; k++)
                            {
                                if (checkData.arrMainMatches[j, k] != null)
                                    checkData.arrMainMatches[i, k] = checkData.arrMainMatches[j, k].Duplicate;
                            }

                            if (reverseExists)
                            {
                                for (var k = 0; k < checkData.arrResultsCount[j, 1]; k++)
                                {
                                    checkData.arrReverseRanges[i, k] = checkData.arrReverseRanges[j, k].Duplicate;
                                }
                            }

                            // Extra main ranges are moved only when the extra count array has more
                            // than one row.
                            if (checkData.arrExtraCountResults.GetUpperBound(0) > 0)
                            {
                                for (var k = 0; k < checkData.arrExtraCountResults[j, 0]; k++)
                                {
                                    checkData.arrExtraMainMatches[i, k] =
                                        checkData.arrExtraMainMatches[j, k].Duplicate;
                                }
                            }

                            if (reverseExists)
                            {
                                for (var k = 0; k < checkData.arrExtraCountResults[j, 1]; k++)
                                {
                                    checkData.arrExtraReverseRanges[i, k] = checkData.arrExtraReverseRanges[j, k].Duplicate;
                                }
                            }

                            // Counts move to the gap and are zeroed at the source, so the source
                            // row can itself become a gap later in the outer loop.
                            for (var k = 0; k <= checkData.arrResultsCount.GetUpperBound(1); k++)
                            {
                                checkData.arrResultsCount[i, k] = checkData.arrResultsCount[j, k];
                                checkData.arrResultsCount[j, k] = 0;
                            }

                            for (var k = 0; k <= checkData.arrResultsString.GetUpperBound(1); k++)
                            {
                                if (!string.IsNullOrEmpty(checkData.arrResultsString[j, k]))
                                {
                                    // Non-empty strings are copied and the source cell is cleared
                                    // to "". An empty source gives an empty cell in the gap.
                                    checkData.arrResultsString[i, k] = string.Copy(checkData.arrResultsString[j, k]);
                                    checkData.arrResultsString[j, k] = "";
                                }
                                else checkData.arrResultsString[i, k] = "";
                            }

                            if (checkData.arrExtraCountResults.GetUpperBound(1) > 0)
                            {
                                for (var k = 0; k <= checkData.arrExtraCountResults.GetUpperBound(1); k++)
                                {
                                    checkData.arrExtraCountResults[i, k] = checkData.arrExtraCountResults[j, k];
                                    checkData.arrExtraCountResults[j, k] = 0;
                                }
                            }

                            // Only one row fills each gap.
                            break;
                        }
                    }
                }
                else iCountMatches += 1;
            }

            // Length is the total cell count (rows times columns), so trimming runs whenever the
            // kept rows are fewer than that.
            if (iCountMatches < checkData.arrResultsCount.Length)
            {
                // The extra count holder takes the results count array's column count; rows past
                // the old extra array are left at zero.
                var arrCountResultsHolder = new int[iCountMatches, checkData.arrResultsCount.GetUpperBound(1) + 1];
                var arrExtraCountResultsHolder = new int[iCountMatches, checkData.arrResultsCount.GetUpperBound(1) + 1];
                var arrStringResultsHolder = new string[iCountMatches, checkData.arrResultsString.GetUpperBound(1) + 1];
                for (var i = 0; i <= arrCountResultsHolder.GetUpperBound(0); i++)
                {
                    for (var j = 0; j <= checkData.arrResultsCount.GetUpperBound(1); j++)
                    {
                        arrCountResultsHolder[i, j] = checkData.arrResultsCount[i, j];
                    }

                    if (i <= checkData.arrExtraCountResults.GetUpperBound(0))
                    {
                        for (var j = 0; j <= checkData.arrExtraCountResults.GetUpperBound(1); j++)
                        {
                            arrExtraCountResultsHolder[i, j] = checkData.arrExtraCountResults[i, j];
                        }
                    }

                    for (var j = 0; j <= checkData.arrResultsString.GetUpperBound(1); j++)
                    {
                        if (!string.IsNullOrEmpty(checkData.arrResultsString[i, j]))
                            arrStringResultsHolder[i, j] = string.Copy(checkData.arrResultsString[i, j]);
                    }
                }

                checkData.arrResultsCount = arrCountResultsHolder;
                checkData.arrResultsString = arrStringResultsHolder;
                checkData.arrExtraCountResults = arrExtraCountResultsHolder;
            }

            return checkData;
        }

        /// <summary>
        /// Searches for strFindText from the start of rng and reports whether it was found, moving
        /// rng onto the hit. Long texts and "^" characters are adjusted for Word Find. A start
        /// inside a table is handled cell by cell, because Word Find stops at the end of a table
        /// when the search begins inside it.
        /// </summary>
        public bool SelectionFind(AppName applicationName, bool selectionSearch, CheckType checkType, ref Range rng, string strFindText, bool matchCase = false, bool matchWild = false)
        {
            var foundAWildCard = false;
            var selectionCopy = rng.Duplicate;
            selectionCopy.Collapse(WdCollapseDirection.wdCollapseStart);

            var differentRng = 0;

            // Word Find takes at most 255 characters. The rest is added back by extending the
            // hit's end. Example: a 300-character text searches its first 255 and then extends the
            // hit by 45.
            if (strFindText.Length > 255)
            {
                differentRng = strFindText.Length - 255;
                strFindText = strFindText.Substring(0, 255);
            }

            // Word Find treats "^" as a special-character code. Without wildcards, each "^" is
            // doubled to find it literally, unless the text already holds "^^".
            if (strFindText.IndexOf("^") > -1)
            {
                if (matchWild)
                {
                    // With wildcards, "^" is doubled only when the text holds no "^" followed by
                    // one of the listed code letters and no numeric or "u" character code.
                    if (strFindText.IndexOf("^^") == -1)
                    {
                        //Word needs each ^ to be replace with ^^ for some wildcards
                        var rxWildCards = new Regex(@"\^[2=~sptnml\+]");
                        var match = rxWildCards.Matches(strFindText);
                        if (match.Count == 0)
                        {
                            //Unicode characters
                            rxWildCards = new Regex(@"\^([0-9]{2,}|u[0-9A-Za-z]{1,})");
                            match = rxWildCards.Matches(strFindText);
                            if (match.Count == 0) strFindText = strFindText.Replace("^", "^^");
                        }
                    }
                }
                else
                {
                    if (strFindText.IndexOf("^^") == -1) strFindText = strFindText.Replace("^", "^^");
                }
            }

            if (selectionCopy.Tables.Count > 0)
            {
                //Find will stop at the end of a Table if the text begins in the middle
                //Add an extra check in case we're in a Table and the range is at the end of the cell, then look in next cell
                if (selectionCopy.End < selectionCopy.Tables[1].Range.End)
                {
                    //Need catch to stop error if it's last one and no cell
                    try
                    {
                        // The start is moved forward a character at a time until it is inside a
                        // cell. The catch covers the case of no following cell.
                        while (selectionCopy.Cells.Count == 0)
                        {
                            selectionCopy.Move(WdUnits.wdCharacter, 1);
                        }

                        if (selectionCopy.Start >= selectionCopy.Cells[1].Range.Start)
                        {
                            // The search is limited to the current cell, excluding its end mark.
                            selectionCopy.End = (selectionCopy.Cells[1].Range.End - 1);
                            if (RunSelection(applicationName, selectionSearch, checkType, ref selectionCopy, strFindText, differentRng, matchCase, matchWild))
                            {
                                rng = selectionCopy.Duplicate;
                                foundAWildCard = true;
                            }
                            else
                            {
                                // If nothing is in this cell, the search moves to the next cell
                                // and runs to the original range end. Check 35 does not do this.
                                if ((int)checkType.Id != 35)
                                {
                                    //Table Cell selection handling
                                    selectionCopy.Collapse(WdCollapseDirection.wdCollapseEnd);

                                    selectionCopy.Move(WdUnits.wdCell, 1);

                                    selectionCopy.End = rng.End;
                                    if (RunSelection(applicationName, selectionSearch, checkType, ref selectionCopy,
                                        strFindText, differentRng, matchCase, matchWild))
                                    {
                                        rng = selectionCopy.Duplicate;
                                        foundAWildCard = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A start before the cell start searches the whole range.
                            if (RunSelection(applicationName, selectionSearch, checkType, ref rng, strFindText, differentRng, matchCase, matchWild)) foundAWildCard = true;
                        }
                    }
                    catch
                    {
                        if (RunSelection(applicationName, selectionSearch, checkType, ref rng, strFindText, differentRng, matchCase, matchWild)) foundAWildCard = true;
                    }
                }
                else
                {
                    if (RunSelection(applicationName, selectionSearch, checkType, ref rng, strFindText, differentRng, matchCase, matchWild)) foundAWildCard = true;
                }
            }
            else
            {
                if (RunSelection(applicationName, selectionSearch, checkType, ref rng, strFindText, differentRng, matchCase, matchWild)) foundAWildCard = true;
            }

            return foundAWildCard;
        }

        /// <summary>
        /// Returns false when the hit is covered by one of the except terms in the group's style
        /// comment: a containing term (ExceptFor), a term just before (ExceptAfter) or a term just
        /// after (ExceptBefore). Comparisons are in upper case except for check 35, where case
        /// counts. The range is moved to look and set back after each term.
        /// </summary>
        public bool ValidateAgainstExceptTerms(Range range, string[,] arrStringResults, int iGroup, string strToTest, CheckType checkType)
        {
            var goodMatch = true;
            var strComments = checkType.GetComment(iGroup, arrStringResults, true);
            var exceptTerms = StyleInstructions.New(strComments).ExtractExceptTerms().Item2;

            var origStart = range.Start;
            var origEnd = range.End;
            var textToCheck = GetUpperCaseRangeText(range, checkType);
            foreach (var thisTerm in exceptTerms.ExceptFor)
            {
                // Example: except term "BIG APPLE" with hit "APPLE" contains the hit. extraStart
                // is 9 - 5 = 4, so the range widens 4 each way and reads text holding "BIG APPLE",
                // which makes the match bad.
                var finalFlag = (int)checkType.Id == 35 ? thisTerm.Value : thisTerm.Value.ToUpper();
                var exceptionFoundPosition = finalFlag.IndexOf(textToCheck);
                if (exceptionFoundPosition > -1)
                {
                    var extraStart = finalFlag.Length - strToTest.Length;
                    var extraEnd = extraStart;
                    // The backward move is capped at rng.Start so it cannot go before the document
                    // start.
                    if (extraStart > range.Start)
                    {
                        extraStart = range.Start;
                    }
                    range.MoveStart(WdUnits.wdCharacter, -extraStart);
                    range.MoveEnd(WdUnits.wdCharacter, extraEnd);

                    textToCheck = GetUpperCaseRangeText(range, checkType);
                    if (textToCheck.IndexOf(finalFlag) > -1)
                    {
                        goodMatch = false;
                    }
                    range.SetRange(origStart, origEnd);
                    textToCheck = GetUpperCaseRangeText(range, checkType);
                }
            }
            foreach (var thisTerm in exceptTerms.ExceptAfter)
            {

                // The start moves back by the term's length, and the first characters of the
                // widened text are compared with the term.
                range.MoveStart(WdUnits.wdCharacter, -thisTerm.Value.Length);
                if (thisTerm.Value.Length <= range.Text.Length)
                {
                    var regionToCheckBefore = GetTextToCheckBefore(range, checkType, thisTerm.Value);
                    var finalFlag = (int)checkType.Id == 35 ? thisTerm.Value : thisTerm.Value.ToUpper();

                    if (regionToCheckBefore == finalFlag)
                    {
                        goodMatch = false;
                    }
                    else if (finalFlag.Last() != ' ')
                    {
                        range.MoveStart(WdUnits.wdCharacter, -1);
                        regionToCheckBefore = GetTextToCheckBefore(range, checkType, thisTerm.Value);
                        if (regionToCheckBefore.Trim() == finalFlag)
                        {
                            goodMatch = false;
                        }
                    }
                }
                range.SetRange(origStart, origEnd);
            }
            foreach (var thisTerm in exceptTerms.ExceptBefore)
            {
                // The same test for a term after the hit, reading the widened text's last
                // characters.
                range.MoveEnd(WdUnits.wdCharacter, thisTerm.Value.Length);
                if (thisTerm.Value.Length <= range.Text.Length)
                {
                    var regionToCheckAfter = GetTextToCheckAfter(range, checkType, thisTerm.Value);
                    var finalFlag = (int)checkType.Id == 35 ? thisTerm.Value : thisTerm.Value.ToUpper();

                    if (regionToCheckAfter == finalFlag)
                    {
                        goodMatch = false;
                    }
                    else if (finalFlag.First() != ' ')
                    {
                        range.MoveEnd(WdUnits.wdCharacter, 1);
                        regionToCheckAfter = GetTextToCheckAfter(range, checkType, thisTerm.Value);
                        if (regionToCheckAfter.Trim() == finalFlag)
                        {
                            goodMatch = false;
                        }
                    }
                }
                range.SetRange(origStart, origEnd);
            }

            return goodMatch;
        }

        /// <summary>
        /// A null range or null text gives an empty string. Case is kept for check 35 and
        /// upper-cased for others.
        /// </summary>
        private static string GetUpperCaseRangeText(Range range, CheckType checkType)
        {
            var origText = range?.Text ?? string.Empty;
            var testString = origText;
            if ((int)checkType.Id != 35)
            {
                testString = testString.ToUpper();
            }

            return testString;
        }

        /// <summary>
        /// The first exclusion.Length characters of the range text. The caller checks that the text
        /// is long enough before calling, since Substring throws otherwise.
        /// </summary>
        public static string GetTextToCheckBefore(Range range, CheckType checkType, string exclusion)
        {
            var truncatedText = range.Text.Substring(0, exclusion.Length);
            return (int)checkType.Id == 35 ? truncatedText : truncatedText.ToUpper();
        }

        /// <summary>
        /// The last exclusion.Length characters of the range text, with the same case rule.
        /// </summary>
        public static string GetTextToCheckAfter(Range range, CheckType checkType, string exclusion)
        {
            var truncatedText = range.Text.Substring(range.Text.Length - exclusion.Length, exclusion.Length);
            return (int)checkType.Id == 35 ? truncatedText : truncatedText.ToUpper();
        }

        /// <summary>
        /// Perform select statement and return range of text found, if no matches then range not set
        /// </summary>
        /// <param name="applicationName">Application in use (e.g. Word, Powerpoint?)</param>
        /// <param name="selectionSearch">Use Find (false) or Select (true) to search text</param>
        /// <param name="checkType"></param>
        /// <param name="rng">Range to search with.  Note: Is modified if text found!</param>
        /// <param name="strFindText">Text to find</param>
        /// <param name="iExtraSelection"> </param>
        /// <param name="blnMC">(Optional) Is this case sensitive?</param>
        /// <param name="blnMW">(Optional) Does this contain wildcards?</param>
        /// <param name="blnOverRideCollapse">(Optional)</param>
        /// <returns></returns>
        internal bool RunSelection(AppName applicationName, bool selectionSearch, CheckType checkType, ref Range rng, string strFindText,
            int iExtraSelection, bool blnMC = false, bool blnMW = false, bool blnOverRideCollapse = false)
        {
            // Either Word Find on the range or Find on the application's Selection is used; a
            // found match moves rng in both modes.
            var foundMatch = false;

            if (!selectionSearch)
            {
                //Use Find
                try
                {
                    // Whole-word matching depends on the check. Case matching is set off, so case
                    // is compared by the caller.
                    rng.Find.MatchWholeWord = SearchFunctions.AllowWholeWordSearch(checkType);
                    rng.Find.MatchCase = false;
                    rng.Find.MatchWildcards = blnMW;
                    rng.Find.Wrap = WdFindWrap.wdFindStop;

                    if (!blnOverRideCollapse)
                    {
                        // Collapsing to the start makes Find search from the range start to the
                        // end of the story, with no wrap.
                        rng.Collapse(WdCollapseDirection.wdCollapseStart);
                    }

                    if (rng.Find.Execute(strFindText))
                    {
                        foundMatch = true;
                        // The characters cut off by the 255 limit are added back to the hit's end.
                        if (iExtraSelection > 0)
                        {
                            rng.MoveEnd(WdUnits.wdCharacter, iExtraSelection);
                        }
                    }
                    else
                    {
                        if (blnMW)
                            rng.Find.Execute(" ", null, null, false);
                    }
                }
                catch (Exception ex)
                {
                    // Word reports a wildcard pattern it cannot use in the exception message. The
                    // user is warned and told to fix the pattern; other exceptions leave
                    // foundMatch false.
                    if (ex.Message.IndexOf("Find What") > 3)
                    {
                        DialogHelper.ShowBox(null, $"The pattern '{strFindText}' cannot be checked. {applicationName} will still check any other wildcard patterns for this style. Please fix or remove the pattern using {applicationName}'s Stylesheet Editor.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                if (blnOverRideCollapse)
                    rng.Select();
                else
                {
                    try
                    {
                        // The Selection is moved to the main story first when it is elsewhere.
                        // Errors here are swallowed.
                        if (wordApp.Selection.StoryType != WdStoryType.wdMainTextStory)
                            wordApp.Selection.HomeKey(WdUnits.wdStory);
                    }
                    catch (Exception)
                    {
                        //Doesn't work well in some scenarios
                    }

                    // The search starts from a collapsed selection at the range start.
                    wordApp.Selection.SetRange(rng.Start, rng.Start);
                }

                wordApp.Selection.Find.MatchWholeWord = SearchFunctions.AllowWholeWordSearch(checkType);
                wordApp.Selection.Find.ClearFormatting();
                wordApp.Selection.Find.MatchCase = false;
                wordApp.Selection.Find.MatchWildcards = false;
                wordApp.Selection.Find.Wrap = WdFindWrap.wdFindStop;

                if (wordApp.Selection.Find.Execute(findText: strFindText))
                {
                    // The range takes the Selection's bounds when found, so callers see the hit in
                    // rng in both modes.
                    rng.SetRange(wordApp.Selection.Start, wordApp.Selection.End);
                    foundMatch = true;
                    if (iExtraSelection > 0)
                    {
                        rng.MoveEnd(WdUnits.wdCharacter, iExtraSelection);
                    }
                }
            }

            return foundMatch;
        }

        /// <summary>
        /// Is the character before the range a letter or number?
        /// </summary>
        /// <param name="rng"></param>
        /// <param name="oddSymbol"></param>
        /// <param name="checkAfterAsWell"></param>
        /// <returns></returns>
        private static bool IsCharacterBeforeRangeALetterOrNumber(Range rng, ref bool oddSymbol, bool checkAfterAsWell = false)
        {
            // Tests the character before the range, and optionally the one after, for a letter or
            // digit; the range is restored before returning. A range at position 1 or less, or
            // starting with a space or currency sign, is not tested before. A right single quote
            // before sets oddSymbol.
            var isAnEn = false;
            var strStartHold = rng.Text;
            var startStartRange = rng.Start;
            var startEndRange = rng.End;
            if (rng.Start > 1)
            {
                var firstCharOfTheRange = rng.Text.Substring(0, 1);
                if (" £$€¥".IndexOf(firstCharOfTheRange) == -1)
                {
                    rng.Start = rng.Start - 1;
                    if (strStartHold != rng.Text)
                    {
                        // Moving the start by one normally adds one character. When more text
                        // appears (a field or hidden text), the character just before the original
                        // text is used.
                        if (strStartHold.Length == rng.Text.Length - 1)
                        {
                            var checkChar = rng.Text.ToCharArray()[0];
                            if (checkChar.IsUppercase()) isAnEn = true;
                            else if (checkChar.IsLowercase()) isAnEn = true;
                            else if (checkChar.IsNumeric()) isAnEn = true;
                            else if (checkChar.IsForeignLetter()) isAnEn = true;
                            else if ("’".IndexOf(checkChar) > -1)
                            {
                                isAnEn = false;
                                oddSymbol = true;
                            }
                            else isAnEn = false;
                        }
                        else
                        {
                            var strPosCheck = rng.Text.IndexOf(strStartHold);
                            if (strPosCheck > 0)
                            {
                                strPosCheck -= 1;
                                var checkChar = rng.Text[strPosCheck];
                                if (checkChar.IsUppercase()) isAnEn = true;
                                else if (checkChar.IsLowercase()) isAnEn = true;
                                else if (checkChar.IsNumeric()) isAnEn = true;
                                else if (checkChar.IsForeignLetter()) isAnEn = true;
                                else isAnEn = false;
                            }
                        }
                    }
                }
            }

            // The following character is tested only when the preceding one was not a letter or
            // digit, and only when the range does not end with a space or paragraph mark.
            if (checkAfterAsWell && !isAnEn)
            {
                rng.Start = startStartRange;
                rng.End = startEndRange;
                var lastCharOfTheRange = rng.Text.Substring(rng.Text.Length - 1, 1);
                if (lastCharOfTheRange != " " && lastCharOfTheRange != "\r")
                {
                    rng.End = rng.End + 1;
                    if (strStartHold != rng.Text)
                    {
                        var checkChar = rng.Text.ToCharArray()[rng.Text.Length - 1];
                        if (checkChar.IsUppercase()) isAnEn = true;
                        else if (checkChar.IsLowercase()) isAnEn = true;
                        else if (checkChar.IsNumeric()) isAnEn = true;
                        else if (checkChar.IsForeignLetter()) isAnEn = true;
                        else isAnEn = false;
                    }
                }
            }

            rng.Start = startStartRange;
            rng.End = startEndRange;
            return isAnEn;
        }

        /// <summary>
        /// Tests what follows the range and reports true for an apostrophe, a trailing "s" that
        /// ends the word, or punctuation. Example: "NASA" followed by "'" gives true with the range
        /// unchanged; "NASAs " gives true with the range widened to "NASAs"; "NASAsomething" gives
        /// false.
        /// </summary>
        private static bool IsCharacterAfterAnApostropheOrSOrPunc(ref Range rng)
        {
            var lastCharIsAPostOrS = false;
            var strStartHold = rng.Text;
            var startStartRange = rng.Start;
            var startEndRange = rng.End;
            var iSpaceKeeper = 0;

            // The end moves one position at a time, up to 20, until the text grows. This skips
            // positions that add no visible text; iSpaceKeeper records how many moves that took.
            for (var i = 0; i < 20; i++)
            {
                // Move by 1 character...
                rng.End = rng.End + 1;
                // ... how many characters have we moved?
                iSpaceKeeper = i + 1;
                // have we included new text (i.e. has the character we moved to been within the existing range)
                if (rng.Text.Length > strStartHold.Length)
                {
                    break;
                }
            }

            switch (rng.Text.Substring(rng.Text.Length - 1, 1))
            {
                case "s":
                case "S":
                    // After an "s", one more character is read. A letter or digit means the "s"
                    // starts a longer word; anything else means a plural or possessive ending.
                    rng.End = rng.End + 1;
                    if (strStartHold != rng.Text)
                    {
                        var checkLetter = rng.Text.Last();
                        if (checkLetter.IsUppercase())
                        {
                            lastCharIsAPostOrS = false;
                        }
                        else
                        {
                            if (checkLetter.IsLowercase()) lastCharIsAPostOrS = false;
                            else if (checkLetter.IsNumeric()) lastCharIsAPostOrS = false;
                            else if (checkLetter.IsForeignLetter()) lastCharIsAPostOrS = false;
                            else lastCharIsAPostOrS = true;
                        }
                        // A false result restores the end. A true result leaves the end one
                        // position past the original, so the "s" is included.
                        if (!lastCharIsAPostOrS) rng.End = rng.End - (iSpaceKeeper + 1);
                        else rng.End = rng.End - iSpaceKeeper;
                    }
                    break;

                case "'":
                case "’":
                    // An apostrophe restores the end and reports true; the apostrophe is not taken
                    // into the range.
                    rng.End = rng.End - iSpaceKeeper;
                    lastCharIsAPostOrS = true;
                    break;

                default:
                    // Any other following character reports true unless it is a letter or digit.
                    // Text that did not grow (the document end) reports false.
                    if (strStartHold != rng.Text)
                    {
                        var checkLetter = rng.Text.ToCharArray()[rng.Text.Length - 1];
                        if (checkLetter.IsUppercase())
                        {
                            lastCharIsAPostOrS = false;
                        }
                        else
                        {
                            if (checkLetter.IsLowercase()) lastCharIsAPostOrS = false;
                            else if (checkLetter.IsNumeric()) lastCharIsAPostOrS = false;
                            else if (checkLetter.IsForeignLetter()) lastCharIsAPostOrS = false;
                            else lastCharIsAPostOrS = true;
                        }
                    }
                    rng.End = rng.End - iSpaceKeeper;
                    break;
            }

            return lastCharIsAPostOrS;
        }

        /// <summary>
        /// Records document positions where a search stopped, and reports whether a position was
        /// seen before, which means Find is looping. Slots from 1 to lngTopPoint hold positions;
        /// slot 0 is not used. A new position is added at the top and resets the escape flags and
        /// lngPara. Example: with 120 and 340 stored, 340 gives true, while 500 gives false and is
        /// stored in slot 3.
        /// </summary>
        internal static bool HaveWeFoundPointBefore(ref int[] arrLongArrayPoints, ref int lngTopPoint, int lngPointToCheck, ref bool firstHit, ref bool secondHit, ref int lngPara)
        {
            bool blnBefore = false;

            // When the top reaches the last slot, the array grows by the current top. Example:
            // 5000 slots with a top of 4999 become 9999.
            if (lngTopPoint >= arrLongArrayPoints.GetUpperBound(0))
            {
                int[] arrLongArrayPointsNew = new int[arrLongArrayPoints.Length + lngTopPoint];
                for (int i = 0; i < arrLongArrayPoints.Length; i++)
                {
                    arrLongArrayPointsNew[i] = arrLongArrayPoints[i];
                }
                arrLongArrayPoints = arrLongArrayPointsNew;
            }

            if (lngTopPoint != 0)
            {
                for (var i = 1; i <= lngTopPoint; i++)
                {
                    if (arrLongArrayPoints[i] == lngPointToCheck)
                    {
                        // Position 0 found in slot 1 is not counted as a repeat, so a search from
                        // the document start is not stopped by its own first stop. It is not added
                        // again either.
                        if (lngPointToCheck != 0) blnBefore = true;
                        else if (i != 1) blnBefore = true;
                        break;
                    }
                    else
                    {
                        blnBefore = false;
                        if (i == lngTopPoint)
                        {
                            lngTopPoint = lngTopPoint + 1;
                            arrLongArrayPoints[lngTopPoint] = lngPointToCheck;
                            break;
                        }
                    }
                }
            }
            else
            {
                lngTopPoint = lngTopPoint + 1;
                arrLongArrayPoints[lngTopPoint] = lngPointToCheck;
                blnBefore = false;
            }

            if (!blnBefore)
            {
                firstHit = false;
                secondHit = false;
                lngPara = 0;
            }

            return blnBefore;
        }

        /// <summary>
        /// Moves a stuck search forward and returns true only when it gives up. It first tries to
        /// leave a table, by searching the text between the range and the table end in chunks or by
        /// jumping past the table. Otherwise it jumps ahead by paragraphs using the expected-type
        /// grouping from GatherMethods, stepping in two stages tracked by firstHit and secondHit.
        /// </summary>
        internal static bool EmergencyEscapeJump(Document docTesting, ref bool firstHit, ref bool secondHit, ref Range currentRng, int[] arrExpected, int lngCountOfPara = 0, string strToFind = "")
        {
            var foundResult = true;
            bool jumpOut = false;
            bool foundRng = false;

            //Decide whether to use text or just jump out
            if (!firstHit)
            {
                //If there are no tables don't even try
                if (currentRng.Tables.Count > 0) jumpOut = true;
            }
            else
            {
                if (!secondHit)
                    jumpOut = true;
            }

            if (jumpOut)
            {
                //Sometimes there may be a bit of text left e.g. if Table is preceeded by a space
                var testingTwo = false;
                var tryTextSearch = false;
                if (firstHit)
                {
                    secondHit = true;
                    testingTwo = true;
                }
                else
                {
                    firstHit = true;

                    // The text search is tried only on the first stage and only when there is text
                    // to search for; otherwise the range goes straight past the table.
                    if (string.IsNullOrEmpty(strToFind)) testingTwo = true;
                    else tryTextSearch = true;
                }

                //Just jump out of table
                int tabEnd = 0;

                if (tryTextSearch)
                {
                    int cStart = currentRng.Start;
                    int cEnd = currentRng.End;
                    foreach (Table tabLastOne in currentRng.Tables)
                    {
                        tabEnd = tabLastOne.Range.End;
                        break;
                    }

                    // The stretch from the range end to the table end is split into 2, 4 or 8
                    // equal chunks by length. Example: range end 1000 and table end 1300 give 300,
                    // so 4 chunks of 75 from 1000, 1075, 1150 and 1225.
                    int diffHowMuch = tabEnd - cEnd;
                    int divided = 0;
                    if (diffHowMuch < 100) divided = 2;
                    else if (diffHowMuch < 500) divided = 4;
                    else divided = 8;
                    int chunked = diffHowMuch / divided;

                    for (int i = 1; i <= divided; i++)
                    {
                        int thistart = cEnd + ((i - 1) * chunked);
                        int thisend = thistart + chunked;
                        currentRng.SetRange(thistart, thisend);
                        currentRng.Find.MatchWildcards = true;
                        // The search text gets a word-start "<" and escaped brackets for wildcard
                        // matching; once prefixed it is not changed again.
                        if (strToFind.IndexOf("<") == -1)
                        {
                            strToFind = strToFind.Replace("(", @"\(");
                            strToFind = "<" + strToFind;
                        }
                        if (CheckForTableRange(ref currentRng))
                        {
                            if (currentRng.Find.Execute(strToFind))
                            { 
                                int tryStop = currentRng.Start;
                                // A find beyond the range end leaves the range on that chunk, so
                                // the caller searches again from there without jumping past the
                                // table.
                                if (tryStop > cEnd)
                                {
                                    currentRng.SetRange(thistart, thisend);
                                    testingTwo = false;
                                    foundResult = false;
                                    break;
                                }
                                if (i == divided) testingTwo = true;
                            }
                            else
                            {
                                if (i == divided) testingTwo = true;
                            }
                        }
                    }
                }
                if (testingTwo)
                {
                    if (tabEnd == 0)
                    {
                        foreach (Table tabLastOne in currentRng.Tables)
                        {
                            tabEnd = tabLastOne.Range.End;
                            break;
                        }
                    }

                    // Jumping out puts the range just past the first table's end up to the
                    // document end.
                    currentRng.SetRange(tabEnd + 1, docTesting.Content.End);
                    foundResult = false;
                }
            }

            if (foundResult)
            {
                int[,] expectedPrevious = GatherMethods.intPreviousNonBlank(arrExpected, arrExpected.Length - 2);
                int[,] grouped = GatherMethods.fnGroupExpectedTypes(arrExpected, expectedPrevious);
                int paraCountLimit = 0;
                // The paragraph to jump from is the caller's count, or else the number of
                // paragraphs before the current one.
                if (lngCountOfPara > 0) paraCountLimit = lngCountOfPara;
                else paraCountLimit = docTesting.Range(0, currentRng.Paragraphs[1].Range.Start).Paragraphs.Count;

                bool test = false;

                if (!firstHit)
                {
                    firstHit = true;
                    test = true;
                }
                else if (!secondHit)
                {
                    secondHit = true;
                    test = true;
                }

                if (test)
                {
                    // Column 2 of the grouped table for this paragraph, when larger, is a later
                    // paragraph to jump to. Otherwise the jump is 50 paragraphs, or to the next
                    // row's value when that lies further on.
                    if (grouped[paraCountLimit, 2] > paraCountLimit)
                    {
                        paraCountLimit = grouped[paraCountLimit, 2];
                        lngCountOfPara = paraCountLimit;
                    }
                    else
                    {
                        if (paraCountLimit + 50 <= grouped.GetUpperBound(0))
                        {
                            if (grouped[paraCountLimit + 1, 2] > paraCountLimit + 50)
                            {
                                paraCountLimit = grouped[paraCountLimit + 1, 2];
                            }
                            else paraCountLimit += 50;
                            lngCountOfPara = paraCountLimit;
                        }
                        else
                        {
                            foundRng = true;
                            firstHit = false;
                            secondHit = false;
                        }
                    }

                    // The range restarts at the end of the target paragraph and runs to the
                    // document end.
                    if (!foundRng) currentRng.SetRange(docTesting.Paragraphs[paraCountLimit].Range.End, docTesting.Content.End);
                }
                else
                {
                    // Both stages already used: the flags are cleared and the method returns true.
                    firstHit = false;
                    secondHit = false;
                    foundRng = true;
                }
            }

            return foundRng;
        }

        /// <summary>
        /// Returns the position just after the tracked change that encloses the range, or just
        /// after the paragraph when none does. It widens the passed range to its paragraph as a
        /// side effect. Example: a hit at 210–215 inside a revision at 205–240 gives 241; with no
        /// enclosing revision and the paragraph ending at 260, it gives 261.
        /// </summary>
        internal static int TrackChangeEnd(Range rngInTrackedChange)
        {
            var lngToReturn = 0;
            int lngPreviousStart = 0, lngPreviousEnd = 0;
            var lngStartOfQuote = rngInTrackedChange.Start;
            var lngEndOfQuote = rngInTrackedChange.End;
            rngInTrackedChange.Expand(WdUnits.wdParagraph);
            var getOutCounter = 0;
            // The loop stops after twice the revision count, or when a revision repeats the
            // previous start or end, so an enumeration that keeps returning the same revision
            // ends.
            var revCount = 2 * rngInTrackedChange.Revisions.Count;
            try
            {
                foreach (Revision revInEndTest in rngInTrackedChange.Revisions)
                {
                    getOutCounter += 1;
                    var lngRevisionStart = revInEndTest.Range.Start;
                    var lngRevisionEnd = revInEndTest.Range.End;
                    if (lngRevisionStart == lngPreviousStart)
                    {
                        break;
                    }
                    if (lngRevisionEnd == lngPreviousEnd)
                    {
                        break;
                    }
                    if (getOutCounter > revCount)
                    {
                        if (revCount != 0)
                        {
                            break;
                        }
                    }
                    // Only a revision starting before and ending after the original range counts
                    // as enclosing it.
                    if (lngRevisionStart < lngStartOfQuote)
                    {
                        if (lngRevisionEnd > lngEndOfQuote)
                        {
                            lngToReturn = revInEndTest.Range.End;
                            break;
                        }
                    }
                    lngPreviousStart = revInEndTest.Range.Start;
                    lngPreviousEnd = revInEndTest.Range.End;
                }
            }
            catch (Exception)
            {
                //Error may have occurred due to a clumsy edit
            }

            if (lngToReturn == 0) lngToReturn = rngInTrackedChange.End;
            return lngToReturn + 1;
        }

        /// <summary>
        /// Removes a trailing character 7 (cell end) from the range. Returns false only when that
        /// leaves no text; a range without the mark returns true unchanged.
        /// </summary>
        private static bool CheckForTableRange(ref Range rngToCheck)
        {
            bool blnCheckTable = true;
            var strToCheck = rngToCheck.Text;
            if (!string.IsNullOrEmpty(strToCheck))
            {
                var lngDashCheck = Convert.ToInt32(Convert.ToChar(strToCheck.Substring(strToCheck.Length - 1, 1)));
                if (lngDashCheck == 7)
                {
                    rngToCheck.MoveEnd(WdUnits.wdCharacter, -1);
                    if (string.IsNullOrEmpty(rngToCheck.Text)) blnCheckTable = false;
                }
            }
            return blnCheckTable;
        }

        /// <summary>
        /// Replace range of text with new text (while preserving any tracked changes)
        /// </summary>
        /// <param name="checkType"></param>
        /// <param name="ReplaceRng">Original text (return changes on exit)</param>
        /// <param name="strToUse">Replacement text</param>
        public void ReplaceFunction(CheckType checkType, ref Range ReplaceRng, string strToUse)
        {
            // An edit is made character by character only when the range has text, no revisions,
            // and the same length as the new text; the check id is not 7, 59 or 60; the text is
            // over one character; and either the Word version is not 9 or revisions are not being
            // tracked.
            bool blnChange = false;
            int ptr = 0;

            if (!string.IsNullOrEmpty(ReplaceRng.Text))
            {
                ptr = ReplaceRng.Text.Length;
                if (ReplaceRng.Revisions.Count == 0)
                {
                    if (ptr == strToUse.Length)
                    {
                        if ((int)checkType.Id != 7 && (int)checkType.Id != 59 && (int)checkType.Id != 60)
                        {
                            if (ptr > 1)
                            {
                                if (wordVersion != 9) blnChange = true;
                                else if (!DocTesting.TrackRevisions) blnChange = true;
                            }
                        }
                    }
                }
            }
            else blnChange = false;

            if (blnChange)
            {
                wordApp.ScreenUpdating = false;
                var strExistingTest = ReplaceRng.Text;
                // Characters is 1-based, so matCount starting at 1 lines up Characters[i + 1] with
                // text index i. Leading characters with no text raise the offset.
                int matCount = 1;
                for (int i = 0; i < ptr; i++)
                {
                    if (i == 0)
                    {
                        for (int iDashTest = 0; iDashTest < 2; iDashTest++)
                        {
                            if (ReplaceRng.Characters[i + iDashTest + 1].Text == null) matCount += 1;
                            else { break; }
                        }
                    }

                    string strNext = strExistingTest.Substring(i, 1);

                    // Only differing characters are rewritten, so unchanged characters keep their
                    // formatting. Example: "organise" to "organize" rewrites only index 6.
                    if (strNext != strToUse.Substring(i, 1))
                    {
                        // A one-character range whose single character is the whole text is
                        // replaced through the range itself.
                        if (ReplaceRng.Characters[i + matCount].Text != ReplaceRng.Text)
                        {
                            ReplaceRng.Characters[i + matCount].Text = strToUse.Substring(i, 1);
                        }
                        else ReplaceRng.Text = strToUse.Substring(i, 1);
                    }
                }
                // When the length changed, the range is widened by one and pulled back again if
                // that character is a space or control character.
                if (ReplaceRng.Text.Length != strExistingTest.Length)
                {
                    ReplaceRng.MoveEnd(WdUnits.wdCharacter, 1);
                    string asciipoo = ReplaceRng.Text.Substring(ReplaceRng.Text.Length - 1, 1);
                    if (System.Convert.ToInt32(System.Convert.ToChar(asciipoo)) <= 32) ReplaceRng.MoveEnd(WdUnits.wdCharacter, -1);
                }
                ReplaceRng.Select();
                wordApp.ScreenUpdating = true;
            }
            else
            {
                //Punctuation replacement
                if ((int)checkType.Id == 44 || (int)checkType.Id == 45 || (int)checkType.Id == 48)
                {
                    var strPunctuationBefore = string.Empty;
                    if (!string.IsNullOrEmpty(ReplaceRng.Text))
                    {
                        int lngGetGatherCode = TextAdjuster.GetGatherPunctuationCode(ReplaceRng.Text);
                        PunctuationSigns texc = new PunctuationSigns();
                        string[] sharp = texc.PunctuationSymbols(false);
                        strPunctuationBefore = sharp[lngGetGatherCode];
                    }

                    strToUse = ReplacePunctuation(ReplaceRng, strPunctuationBefore, strToUse);

                    //'Now need to add the character at the end
                    bool blnInsertAfter = false;
                    bool blnDeleteBefore = false;
                    char chkBefore;
                    // An empty replacement means the last character should be deleted. Empty range
                    // text means the new character should be added after.
                    if (string.IsNullOrEmpty(strToUse)) blnDeleteBefore = true;
                    else if (string.IsNullOrEmpty(ReplaceRng.Text)) blnInsertAfter = true;
                    else
                    {
                        chkBefore = ReplaceRng.Text.Last();
                        // When the range ends in a letter, the new text's last character is
                        // normally added after it. A lowercase ending with "and"/"or" in both
                        // texts, or a new text that starts like the old, is replaced instead.
                        if (chkBefore.IsUppercase()) blnInsertAfter = true;
                        else if (chkBefore.IsLowercase())
                        {
                            if (ReplaceRng.Text.IndexOf(" and") > -1 || ReplaceRng.Text.IndexOf(" or") > -1)
                            {
                                if (strToUse.IndexOf(" and") == -1 && strToUse.IndexOf(" or") == -1)
                                {
                                    string strReplaceCheck = ReplaceRng.Text.Substring(0, 1);
                                    if (ReplaceRng.Text.IndexOf(strToUse) == 0)
                                    {
                                        //Exact match
                                    }
                                    else if (strReplaceCheck != ";" && strReplaceCheck != ",")
                                    {
                                        if (strToUse.Length > 3)
                                        {
                                            if (strToUse.Substring(0, 3) == ReplaceRng.Text.Substring(0, 3))
                                            {
                                                //Don't insert after
                                            }
                                            else
                                            {
                                                blnInsertAfter = true;
                                            }
                                        }
                                        else
                                        {
                                            blnInsertAfter = true;
                                        }
                                    }
                                }
                                else blnInsertAfter = true;
                            }
                            else blnInsertAfter = true;
                        }
                        else if (chkBefore.IsForeignLetter()) blnInsertAfter = true;
                        else if (strToUse.IndexOf(" and") > -1 || strToUse.IndexOf(" or") > -1)
                        {
                            // When the range ends in other punctuation and the new text has
                            // "and"/"or", insertion follows a semicolon or comma. Other
                            // punctuation endings are deleted.
                            if (chkBefore == ';' || chkBefore == ',') blnInsertAfter = true;
                        }
                        else
                            blnDeleteBefore = true;
                    }

                    //Go back to checking where punctuation both before and after e.g. (e.g i.e, etc., and/or
                    if (blnInsertAfter)
                    {
                        blnInsertAfter = false;
                        // An insertion goes ahead only if the new text ends in punctuation and the
                        // range ends in a letter. A deletion needs the reverse.
                        if (TextAdjuster.EndPuncForFix(strToUse))
                        {
                            //Check last letter not punctation
                            if (TextAdjuster.EndLetterForFix(ReplaceRng.Text)) blnInsertAfter = true;
                        }
                    }
                    else if (blnDeleteBefore)
                    {
                        blnDeleteBefore = false;
                        //only try if the last character in the proposed strNew is punctuation
                        if (TextAdjuster.EndPuncForFix(ReplaceRng.Text))
                        {
                            //Check last letter not punctation
                            if (TextAdjuster.EndLetterForFix(strToUse)) blnDeleteBefore = true;
                        }
                    }

                    if (blnInsertAfter) ReplaceRng.InsertAfter(strToUse.Substring(strToUse.Length - 1, 1));
                    else if (blnDeleteBefore)
                    {
                        int lngStart = ReplaceRng.Start;
                        int lngEnd = ReplaceRng.End;
                        ReplaceRng.Collapse(WdCollapseDirection.wdCollapseEnd);
                        ReplaceRng.MoveStart(WdUnits.wdCharacter, -1);
                        // The last character is deleted and the range is shrunk by one, so it
                        // still covers the remaining text.
                        ReplaceRng.Delete();
                        ReplaceRng.SetRange(lngStart, lngEnd - 1);
                    }
                    else
                    {
                        ReplaceRng.Text = strToUse;
                    }
                    ReplaceRng.Select();
                }
                else if ((int)checkType.Id == 33)
                {
                    // Check 33 replaces the whole text in one step.
                    ReplaceRng.Text = strToUse;
                    ReplaceRng.Select();
                }
                else
                {
                    wordApp.ScreenUpdating = false;

                    //Attempt single character swaps
                    var curExistingTest = ReplaceRng.Text;
                    var origStart = ReplaceRng.Start;

                    // The number of positions to walk is the larger of the shorter text length and
                    // the range's span, so hidden positions inside the range are also visited.
                    int numberOfChanges = ptr;

                    if (strToUse.Length < numberOfChanges) numberOfChanges = strToUse.Length;

                    int currentLength = ReplaceRng.End - ReplaceRng.Start;

                    if (currentLength > numberOfChanges) numberOfChanges = currentLength;

                    if (numberOfChanges == 0 && (int)checkType.Id == 60)
                    {
                        ReplaceRng.Text = "";
                    }

                    int loopOfChanges = 0;
                    Range tempRng = ReplaceRng.Duplicate;
                    for (int i = 0; i < numberOfChanges; i++)
                    {
                        //'If trying to amend character is null, don't bother, up to number of orig characters
                        tempRng.SetRange(origStart + i, origStart + i + 1);
                        // Positions with no text are skipped without advancing loopOfChanges,
                        // which keeps the text index in step while i follows document positions.
                        if (tempRng.Text != null)
                        {
                            string currentLetter = curExistingTest.Substring(loopOfChanges, 1);
                            // The first differing character starts the replacement of the whole
                            // tail. Example: "travelled" to "traveled" differs at index 6, so the
                            // range from there, "led", becomes "ed".
                            if (loopOfChanges < strToUse.Length && currentLetter != (strToUse.Substring(loopOfChanges, 1)))
                            {
                                ReplaceRng.SetRange(origStart + i, ReplaceRng.End);

                                // The tail is replaced only when the range from that point reads
                                // as expected. Otherwise the whole range is replaced with the new
                                // text.
                                if (ReplaceRng.Text == (curExistingTest.Substring(loopOfChanges, curExistingTest.Length - loopOfChanges)))
                                {
                                    //It's only on the characters  - need try catch because it will fail if that text has footnote in it
                                    try
                                    {
                                        // Text holding a footnote reference is not replaced in the
                                        // main story, because setting Text there would remove the
                                        // footnote; a debug message is logged instead.
                                        if (ReplaceRng.StoryType == WdStoryType.wdFootnotesStory ||
                                            ReplaceRng.StoryType == WdStoryType.wdEndnotesStory ||
                                            ReplaceRng.Footnotes.Count == 0)
                                            ReplaceRng.Text = strToUse.Substring(loopOfChanges, strToUse.Length - loopOfChanges);
                                        else
                                            logger.LogDebug(
                                                "Some changes could not be made due to footnotes in the text. Please make the change manually.");

                                    }
                                    catch (COMException firstInstanceOfError)
                                    {
                                        HitError = true;
                                        if (ReplaceRng.StoryType == WdStoryType.wdFootnotesStory ||
                                            ReplaceRng.StoryType == WdStoryType.wdEndnotesStory)
                                        {
                                            // This COM error code in footnote or endnote stories
                                            // gets its own message; other errors log message and
                                            // stack.
                                            if (firstInstanceOfError.ErrorCode == -2146823036)
                                            {
                                                logger.LogDebug(
                                                    "Some changes could not be made due to wildcard matches found in footnotes");
                                            }
                                            else
                                                logger.LogDebug(firstInstanceOfError.Message +
                                                                firstInstanceOfError.StackTrace);
                                        }
                                        else
                                            logger.LogDebug(firstInstanceOfError.Message + firstInstanceOfError.StackTrace);
                                    }
                                }
                                else
                                {
                                    ReplaceRng.SetRange(origStart, ReplaceRng.End);
                                    ReplaceRng.Text = strToUse;
                                }

                                break;
                            }
                            // At the last position with no difference found but the texts still
                            // unequal, the rest of the new text replaces what follows, or the
                            // whole range is replaced when it is longer.
                            if (i == (numberOfChanges - 1) && strToUse != ReplaceRng.Text)
                            {
                                if (ReplaceRng.Text.Length <= strToUse.Length)
                                {
                                    ReplaceRng.SetRange(origStart + i + 1, ReplaceRng.End);
                                    ReplaceRng.Text = strToUse.Substring(loopOfChanges + 1, strToUse.Length - loopOfChanges - 1);
                                }
                                else ReplaceRng.Text = strToUse;
                                break;
                            }

                            loopOfChanges += 1;
                        }
                    }
                    // The range is reset to start at the original position and selected, so the
                    // user sees the edited text.
                    ReplaceRng.SetRange(origStart, ReplaceRng.End);
                    ReplaceRng.Select();

                    wordApp.ScreenUpdating = true;
                }
            }
        }

        /// <summary>
        /// Works out the replacement text for a punctuation fix from the range text, the existing
        /// punctuation and the new punctuation. Example: text "red; green", before ";" and after
        /// "," gives "red, green".
        /// </summary>
        private static string ReplacePunctuation(Range rngSelected, string strPunctuationBefore, string strPunctuationAfter, int lngOptionalReverseCode = 0)
        {
            var strReturn = string.Empty;
            var noPunctuationBefore = false;
            string selectedText;
            if (string.IsNullOrEmpty(strPunctuationBefore)) noPunctuationBefore = true;
            else
            {
                var trimmedBefore = strPunctuationBefore.Trim();
                var trimmedAfter = strPunctuationAfter.Trim();
                // When the existing punctuation is "and" or "or", a range up to 4 characters
                // longer whose extra characters are only spaces, commas or semicolons is treated
                // as entirely existing punctuation. A longer range takes in a comma, semicolon or
                // space before the word.
                if (trimmedBefore == "and" || trimmedBefore == "or")
                {
                    var rangeText = rngSelected.Text;
                    var rangeLength = rangeText.Length;
                    var beforeLength = strPunctuationBefore.Length;
                    if (rangeLength > beforeLength)
                    {
                        if (rangeLength < beforeLength + 5)
                        {
                            var leftOver = rangeText.Replace(strPunctuationBefore, "");
                            var onlySeparators = true;
                            for (var i = 0; i < leftOver.Length; i++)
                            {
                                switch (Convert.ToInt32(Convert.ToChar(leftOver.Substring(i, 1))))
                                {
                                    case 32:
                                    case 44:
                                    case 59:
                                        break;
                                    default:
                                        onlySeparators = false;
                                        break;
                                }
                            }
                            if (onlySeparators) strPunctuationBefore = string.Copy(rangeText);
                        }
                        else
                        {
                            if (rngSelected.Text.IndexOf(", " + strPunctuationBefore) > -1) strPunctuationBefore = ", " + strPunctuationBefore;
                            else if (rngSelected.Text.IndexOf("; " + strPunctuationBefore) > -1) strPunctuationBefore = "; " + strPunctuationBefore;
                            else if (rngSelected.Text.IndexOf(" " + strPunctuationBefore) > -1) strPunctuationBefore = " " + strPunctuationBefore;
                        }
                    }
                }
                else if (trimmedAfter == "and" || trimmedAfter == "or")
                {
                    // A new "and"/"or" gets a leading space and then the old comma or semicolon.
                    // Without one, the reverse code picks it: the default 0 gives a comma, so ","
                    // then " and" becomes ", and".
                    if (trimmedAfter == strPunctuationAfter) strPunctuationAfter = " " + strPunctuationAfter;
                    if (strPunctuationBefore == ";" || strPunctuationBefore == ",") strPunctuationAfter = strPunctuationBefore + strPunctuationAfter;
                    else
                    {
                        switch (lngOptionalReverseCode)
                        {
                            case 0:
                            case 1:
                            case 2:
                                strPunctuationAfter = "," + strPunctuationAfter;
                                break;
                            case 7:
                                strPunctuationAfter = ";" + strPunctuationAfter;
                                break;
                            case 9:
                                strPunctuationAfter = "," + strPunctuationAfter;
                                break;
                        }
                    }
                }
            }

            selectedText = rngSelected.Text;
            if (!noPunctuationBefore)
            {
                if (selectedText.IndexOf(strPunctuationBefore) > -1)
                {
                    // When new and old punctuation already appear together, the old is removed.
                    // Otherwise the old is replaced by the new.
                    if (selectedText.IndexOf(strPunctuationAfter + strPunctuationBefore) == -1)
                    {
                        if (selectedText.Length > 5 && strPunctuationAfter.Length > 5)
                        {
                            // For long texts that start like the new text, the two are walked
                            // together from the third character to find where they part, and only
                            // the differing tail is put in.
                            if (selectedText.Substring(0, 3) == strPunctuationAfter.Substring(0, 3))
                            {
                                var strReplacement = string.Empty;
                                var shortestLength = selectedText.Length;
                                if (strPunctuationAfter.Length < shortestLength) shortestLength = strPunctuationAfter.Length;
                                for (var i = 2; i <= shortestLength; i++)
                                {
                                    if (selectedText.Substring(0, i) != strPunctuationAfter.Substring(0, i)) strReplacement = strPunctuationAfter.Substring(i - 1, strPunctuationAfter.Length - i + 1);
                                    else
                                    {
                                        var nextChar = selectedText[i];
                                        if (nextChar.IsEnglishLetter()) continue;
                                        if (nextChar.IsForeignLetter()) continue;
                                        strReturn = strPunctuationAfter.Substring(0, i + 1);
                                        break;
                                    }
                                }
                                if (!string.IsNullOrEmpty(strReplacement)) strReturn = selectedText.Replace(strPunctuationBefore, strReplacement);
                            }
                            else strReturn = selectedText.Replace(strPunctuationBefore, strPunctuationAfter);
                        }
                        else strReturn = selectedText.Replace(strPunctuationBefore, strPunctuationAfter);
                    }
                    else strReturn = selectedText.Replace(strPunctuationBefore, "");
                }
                else
                {
                    // When the old punctuation is not in the text, matching characters are counted
                    // from the end. Example: "apples and" against ", and" matches 4 ("d", "n",
                    // "a", " "), so "apples" plus the new punctuation is returned.
                    var matchingChars = 0;
                    for (var i = 0; i < selectedText.Length; i++)
                    {
                        if (i < strPunctuationBefore.Length)
                        {
                            var selectedChar = selectedText.Substring(selectedText.Length - i - 1, 1).ToUpper();
                            var beforeChar = strPunctuationBefore.Substring(strPunctuationBefore.Length - i - 1, 1).ToUpper();
                            if (selectedChar == beforeChar) matchingChars++;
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

                    if (matchingChars > 0)
                    {
                        if (selectedText.Length - matchingChars > 0)
                        {
                            // Up to 3 more characters before the matched end are taken in: spaces
                            // continue, while listed punctuation (including the ellipsis, 8230) is
                            // taken and ends the count.
                            for (var i = 1; i <= 3 && selectedText.Length - matchingChars > 0; i++)
                            {
                                var stopLooking = false;
                                switch (Convert.ToInt32(Convert.ToChar(selectedText.Substring(selectedText.Length - matchingChars - 1, 1))))
                                {
                                    case 32:
                                        matchingChars++;
                                        break;
                                    case 33:
                                    case 44:
                                    case 46:
                                    case 58:
                                    case 59:
                                    case 63:
                                    case 8230:
                                        stopLooking = true;
                                        matchingChars++;
                                        break;
                                    default:
                                        stopLooking = true;
                                        break;
                                }
                                if (stopLooking)
                                {
                                    break;
                                }
                            }
                            strReturn = selectedText.Substring(0, selectedText.Length - matchingChars) + strPunctuationAfter;
                        }
                    }
                }
            }
            else
            {
                // Without old punctuation, multi-word text has the new punctuation appended. A
                // one-character last word below code 32 (a paragraph mark, for example) puts it
                // after the last occurrence of the word before.
                if (rngSelected.Words.Count > 1)
                {
                    var lastWord = rngSelected.Words[rngSelected.Words.Count].Text;
                    if (lastWord.Length > 1) strReturn = rngSelected.Text + strPunctuationAfter;
                    else
                    {
                        if (lastWord.First().IsBelow32())
                        {
                            // Only the last occurrence of the word before it is followed by the punctuation.
                            var prevWord = rngSelected.Words[rngSelected.Words.Count - 1].Text;
                            var prevPos = rngSelected.Text.LastIndexOf(prevWord);
                            strReturn = prevPos > -1 ? rngSelected.Text.Insert(prevPos + prevWord.Length, strPunctuationAfter) : rngSelected.Text + strPunctuationAfter;
                        }
                        else strReturn = rngSelected.Text + strPunctuationAfter;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(rngSelected.Text))
                    {
                        // A single word with a two-character new value starting with the same
                        // character is replaced by that value. Otherwise the punctuation is added
                        // after the trimmed word.
                        if (strPunctuationAfter.Length == 2)
                        {
                            if (strPunctuationAfter.Substring(0, 1) == rngSelected.Text.Substring(0, 1)) strReturn = strPunctuationAfter;
                            else strReturn = rngSelected.Text.Replace(rngSelected.Words[rngSelected.Words.Count].Text.Trim(), rngSelected.Words[rngSelected.Words.Count].Text.Trim() + strPunctuationAfter);
                        }
                        else strReturn = rngSelected.Text.Replace(rngSelected.Words[rngSelected.Words.Count].Text.Trim(), rngSelected.Words[rngSelected.Words.Count].Text.Trim() + strPunctuationAfter);
                    }
                    else strReturn = strPunctuationAfter;
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Forwards progress values to UpdateForm; the arguments keep the same defaults as the
        /// delegate.
        /// </summary>
        private void TrackProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0)
        {
            UpdateForm?.Invoke(count, topValue, proportionOfBar, countDirect);
        }

        /// <summary>
        /// A style that is not found counts as included. StyleChoicesOnly limits the check to bespoke
        /// groups. None returns false here, which turns lookAgain off.
        /// </summary>
        private static bool CheckInclusionFilter(
            IStyleReaderService styleService,
            StyleId styleId,
            CheckType checkType,
            int[,] arrCountResults,
            int iGroup) =>
            styleService.GetStyle(styleId)
                .Map(s => s.GetCheckResultsInclusion(checkType.Id))
                .Map(checkResultsInclusion => ApplyCheckInclusionFilter(checkType, arrCountResults, iGroup, checkResultsInclusion))
                .IfNone(true);

        /// <summary>
        /// StyleChoicesOnly keeps a group only when the check reports it as bespoke. None drops it.
        /// Any other value keeps it.
        /// </summary>
        private static bool ApplyCheckInclusionFilter(
            CheckType checkType,
            int[,] arrCountResults,
            int iGroup,
            TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckResultsInclusion checkResultsInclusion) =>
            checkResultsInclusion switch
            {
                TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckResultsInclusion.StyleChoicesOnly =>
                    checkType.IsItBespoke(arrCountResults, iGroup),
                TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckResultsInclusion.None =>
                    false,
                _ =>
                    true
            };

        /// <summary>
        /// Progress callback. Its defaulted parameters allow the one-, three- and four-argument
        /// calls made in this class.
        /// </summary>
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
    }
}
