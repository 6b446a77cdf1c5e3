/*
 * Runs tables of Word find-and-replace patterns and a list of document cleanup actions through the
 * Word interop API. RunCleanupList maps each enabled settings row to a cleanup index. For each one
 * it either writes pattern rows into four shared tables or edits the document at once through
 * StorySearcher, RunCleanTest and the loop routines. It then calls FindMatches four times,
 * repointing oStyle.FindReplace between calls. FindMatches reorders pattern rows, hands each to
 * SearchLoop over the document or its stories, drops overlapping matches and, outside cleanup
 * mode, passes the arrays to Ranges.SlideArraysAlong. Callers set oStyle, docTesting, WordApp,
 * arrExpected and FunctionChooser beforehand.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using PerfectIt.Models;
using PerfectIt.Preferences;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Window = Microsoft.Office.Interop.Word.Window;

namespace PerfectIt
{
    public partial class WildcardFR
    {
        /// <summary>
        /// Progress callback. FindMatches raises it once with (0, last pattern row index, 100, 0)
        /// before the pattern loop. It then raises it with the single argument 1 at the start of
        /// every row, empty rows included, so a listener can advance one step per row. The null
        /// checks mean nothing happens when no handler is attached.
        /// </summary>
        public event UpdateFormHandler UpdateForm;
        /// <summary>
        /// Backing field of HitError. The space and punctuation loops set it through the property
        /// after logging a second COM failure or an unexpected exception. RunCleanTest passes this
        /// field by reference to RemoveTrailingSpaces, so that routine can set it directly.
        /// </summary>
        private bool hitError;

        public bool HitError
        {
            get { return hitError; }
            set { hitError = value; }
        }

        /// <summary>
        /// The four services are checked for null by the constructor and handed unchanged to every
        /// Ranges instance FindMatches builds. loggerService also receives the debug lines written
        /// when a document search fails twice.
        /// </summary>
        private readonly IFeaturesService featuresService;
        private readonly ISpellingService spellingService;
        private readonly TorvoTor.Logging.ILoggerService loggerService;
        private readonly IStyleService styleService;

        /// <summary>
        /// Each service is tested in parameter order, and the first null one raises
        /// ArgumentNullException naming it, so no field is assigned unless all four are present.
        /// The exception is traced through traceLogger and rethrown unchanged.
        /// </summary>
        public WildcardFR(
            IFeaturesService featuresService,
            ISpellingService spellingService,
            TorvoTor.Logging.ILoggerService logger,
            IStyleService styleService)
        {
            // The methods here share one tracing shape: TraceEnter with parameter names and
            // values, a Stopwatch timestamp, then TraceLeave with the exception followed by a bare
            // throw in the catch. On success they call TraceLeave with any result or ref value.
            // The bare throw keeps the exception's stack trace for callers.
            traceLogger.TraceEnter (
                "new WildcardFR",
                null,
                new [] { "featuresService", "spellingService", "logger", "styleService" },
                new object[] { featuresService, spellingService, logger, styleService }
            );
            long startTicks = Stopwatch.GetTimestamp ();
            try
            {
                if (featuresService == null)
                {
                    throw new ArgumentNullException ( "featuresService" );
                }

                if (spellingService == null)
                {
                    throw new ArgumentNullException ( "spellingService" );
                }

                if (logger == null)
                {
                    throw new ArgumentNullException ( "logger" );
                }

                if (styleService == null)
                {
                    throw new ArgumentNullException ( "styleService" );
                }

                this.featuresService = featuresService;
                this.spellingService = spellingService;
                this.loggerService = logger;
                this.styleService = styleService;
            }
            catch (Exception exception)
            {
                traceLogger.TraceLeave (
                   "new WildcardFR",
                   null,
                   startTicks,
                   Stopwatch.GetTimestamp (),
                   new [] { "exception" },
                   new object[] { exception }
               );
                throw;
            }
            traceLogger.TraceLeave (
                "new WildcardFR",
                null,
                startTicks,
                Stopwatch.GetTimestamp (),
                null,
                null
            );
        }

        /// <summary>
        /// Static and shared by every instance. Static field initialisers run before the first
        /// instance constructor, so the constructor above can trace through it even though it is
        /// declared later in the file.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter traceLogger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger ( typeof ( WildcardFR ) );

        #region "variables"
        /// <summary>
        /// The backing fields in this region are hidden from the debugger's variable windows by
        /// DebuggerBrowsable(Never). Their values are seen through the public properties further
        /// down.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private bool selectionSearch;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private Application wordApplication;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private Document testDocument;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private StyleResults styleResults;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private int[] expectedCounts;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private UserPreferences userPreferences;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private SectionsData sectionsData;
        /// <summary>
        /// One row per pattern row of the current table and one column per match. FindMatches
        /// allocates it afresh as [rows, 500] on every call, so matches from an earlier pass are
        /// gone once the next pass starts. The overlap pass nulls entries and shifts later entries
        /// left to close the gaps.
        /// </summary>
        public Range[, ] arrMainMatches;
        /// <summary>
        /// Four columns per pattern row. Outside cleanup mode FindMatches reallocates it on each
        /// call; in cleanup mode it is left as it is, and RunCleanupList writes the setting's name
        /// into column 0 of the row at cleanupIndex. Rows whose column-1 strings are equal are the
        /// ones compared for overlapping matches.
        /// </summary>
        public string[, ] arrStringResults;
        /// <summary>
        /// Four counters per row. Outside cleanup mode, FindMatches decrements column 0 whenever an
        /// overlapping match is dropped; RunCleanupList sets column 0 to 1 for each cleanup that
        /// ran. Column 3 collects how many changes a cleanup routine made. RunCleanupList writes
        /// into this array before any FindMatches call, so it must already have a row for every
        /// cleanup index.
        /// </summary>
        public int[, ] arrCountResults;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private int wordVersion;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private CheckType functionChooser;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private bool wildSearch;
        [System.Diagnostics.DebuggerBrowsable ( System.Diagnostics.DebuggerBrowsableState.Never )]
        private Range documentRange;
        #endregion
        #region "other variables"
        /// <summary>
        /// Several cleanup loops copy this range's bounds onto the range they are given when
        /// FunctionChooser is CheckTypes.Cleanup, so it has to be set before those loops run in
        /// cleanup mode.
        /// </summary>
        public Range docRange
        {
            get { return documentRange; }
            set { documentRange = value; }
        }
        /// <summary>
        /// Row index shared by RunCleanupList and every routine it calls. The pattern writers use
        /// it as the row in oStyle.FindReplace and in the straight and second tables; the counting
        /// routines use it as the row in arrCountResults. It holds the position of the current
        /// setting's name in the list of bespoke style descriptions.
        /// </summary>
        private int cleanupIndex;
        #endregion
        #region "new variables for cleanup functionality"
        /// <summary>
        /// When true, searches go through WordApp.Selection.Find rather than the range's own Find,
        /// and each hit's bounds are copied back into the range. Story loops clear it for footnote
        /// and endnote stories and put the saved value back after each story.
        /// </summary>
        public bool blnSelectionSearch
        {
            get { return selectionSearch; }
            set { selectionSearch = value; }
        }
        /// <summary>
        /// Passed to each Ranges instance FindMatches creates. When selection search is on, its
        /// Selection carries the Find settings and the search position for the loop routines and
        /// RunStartExecution.
        /// </summary>
        public Application WordApp
        {
            get { return wordApplication; }
            set { wordApplication = value; }
        }
        /// <summary>
        /// The document every search and cleanup acts on. FindMatches searches its Range() or its
        /// StoryRanges, and the document-wide cleanups convert numbering, accept revisions and read
        /// revision counts on it.
        /// </summary>
        public Document docTesting
        {
            get { return testDocument; }
            set { testDocument = value; }
        }
        public StyleResults oStyle
        {
            get { return styleResults; }
            set { styleResults = value; }
        }
        /// <summary>
        /// FindMatches reads it only to see whether any entry is non-zero; when all are zero, it is
        /// replaced with a new 300-element zero array.
        /// </summary>
        public int[] arrExpected
        {
            get { return expectedCounts; }
            set { expectedCounts = value; }
        }
        public UserPreferences oPrefs
        {
            get { return userPreferences; }
            set { userPreferences = value; }
        }
        public SectionsData oSections
        {
            get { return sectionsData; }
            set { sectionsData = value; }
        }
        /// <summary>
        /// Passed to each Ranges instance FindMatches creates. FindMatches replaces a value of 0
        /// with 14 after building its Ranges instance for that call.
        /// </summary>
        public int gbLngWordVer
        {
            get { return wordVersion; }
            set { wordVersion = value; }
        }
        /// <summary>
        /// Chooses the mode. With CheckTypes.Cleanup, FindMatches searches even without a bespoke
        /// style, can swap in the straight table, keeps the result arrays, and skips the overlap
        /// pass and SlideArraysAlong. The caps, underline, highlight, space, punctuation and
        /// hidden-text loops also reset their range to docRange in this mode.
        /// </summary>
        public CheckType FunctionChooser
        {
            get { return functionChooser; }
            set { functionChooser = value; }
        }
        /// <summary>
        /// Read only in cleanup mode: when false, FindMatches points oStyle.FindReplace at
        /// arrFindReplaceStraight before searching. In any other mode FindMatches sets it to true.
        /// </summary>
        public bool searchWild
        {
            get { return wildSearch; }
            set { wildSearch = value; }
        }
        /// <summary>
        /// RunCleanupList allocates the straight and two second-pass tables with the same row count
        /// as oStyle.FindReplace and five columns. A row is filled only when the cleanup at that
        /// index writes it, with column 0 holding the search pattern and column 1 the replacement.
        /// FindMatches skips rows left empty.
        /// </summary>
        public string[, ] arrFindReplaceStraight;
        public string[, ] arrSecondFindReplaceWild;
        public string[, ] arrSecondFindReplaceStraight;
        public CleanupChoice cleanFunctions;
        #endregion

        /// <summary>
        /// Searches the document once for each non-empty row of oStyle.FindReplace and stores the
        /// hit ranges in arrMainMatches. It does nothing unless a bespoke style exists or the mode
        /// is cleanup, and the table has rows. blnStorySearch chooses between one whole-document
        /// range and a walk over the main, footnote and endnote stories. allowUserVerify and
        /// strTitle go to SearchLoop unchanged. Afterwards it drops overlapping hits and, outside
        /// cleanup, compacts the arrays through Ranges.SlideArraysAlong.
        /// </summary>
        public void FindMatches (

            bool allowUserVerify,

            bool blnStorySearch,

            string strTitle)
        {
            traceLogger.TraceEnter (
                "FindMatches",
                null,
                new [] { "allowUserVerify", "blnStorySearch", "strTitle" },
                new object[] { allowUserVerify, blnStorySearch, strTitle }
            );
            long startTicks = Stopwatch.GetTimestamp ();
            try
            {
                bool e;
                // The run flag starts from BespokeExists, and cleanup mode forces it on. The
                // static object.Equals calls tolerate a null FunctionChooser, so null counts as
                // not being in cleanup mode.
                e = oStyle.BespokeExists;
                if (!Equals ( FunctionChooser, null ) && Equals ( FunctionChooser, CheckTypes.Cleanup ))
                {
                    e = true;
                    if (!searchWild)
                    {
                        // Replacing the reference means this call reorders the straight table
                        // itself in place, and oStyle.FindReplace keeps pointing at it after the
                        // call returns.
                        oStyle.FindReplace = arrFindReplaceStraight;
                    }
                }

                else
                {
                    // Outside cleanup mode searchWild is set to true here and stays true after the
                    // call.
                    searchWild = true;
                }

                if (e)
                {
                    // A table allocated with zero rows has an upper bound of -1, which turns the
                    // run off.
                    if (oStyle.FindReplace.GetUpperBound ( 0 ) == -1)
                        e = false;
                }

                if (e)
                {
                    Ranges inRanges;
                    inRanges = new Ranges ( featuresService, spellingService, loggerService, styleService, WordApp, gbLngWordVer, docTesting );
                    bool checkItems;
                    checkItems = false;
                    int ij;
                    // Scans for any non-zero expected count. When there is none, or the array is
                    // empty, arrExpected becomes a fresh 300-element zero array; nothing else in
                    // this method reads it.
                    for (ij = 0; ij <= arrExpected.GetUpperBound ( 0 ); ij++)
                        if (arrExpected[ij] != 0)
                        {
                            checkItems = true;
                        break;
                    }

                    if (!checkItems)
                        arrExpected = new int[300];
                    // A version of 0 becomes 14. inRanges above was already built with the value
                    // as it stood before this line.
                    if (gbLngWordVer == 0)
                        gbLngWordVer = 14;
                    string[] arrHolder;
                    // Swap buffer sized to one row of the table, that is, the column count.
                    arrHolder = new string[oStyle.FindReplace.GetUpperBound ( 1 ) + 1];
                    int i;
                    // Reorders rows so that a pattern found inside a later row's pattern moves
                    // below it. j follows the outer pattern's current row: each swap moves the
                    // pattern to row k and sets j = k, so the same outer text can keep moving past
                    // further containing rows. Trace with ["ab", "xaby", "zab"]: i = 0 swaps with
                    // row 1, giving ["xaby", "ab", "zab"] and j = 1; row 2 contains "ab" and 2 >
                    // 1, giving ["xaby", "zab", "ab"]. Equal texts and empty rows never swap.
                    for (i = 0; i <= oStyle.FindReplace.GetUpperBound ( 0 ); i++)
                    {
                        int j;
                        j = i;
                        if (!string.IsNullOrEmpty ( oStyle.FindReplace[i, 0] ))
                        {
                            string strToCheckOuter;
                            // The outer text is copied before the inner loop starts. Comparisons
                            // therefore keep using this row's pattern as it was when the outer
                            // loop reached it, even after swaps have moved other text into row i.
                            strToCheckOuter = string.Copy ( oStyle.FindReplace[i, 0] );
                            int k;
                            for (k = 0; k <= oStyle.FindReplace.GetUpperBound ( 0 ); k++)
                            {
                                int l;
                                l = k;
                                if (!string.IsNullOrEmpty ( oStyle.FindReplace[k, 0] ))
                                {
                                    string strToCheckInner;
                                    strToCheckInner = string.Copy ( oStyle.FindReplace[k, 0] );
                                    if (strToCheckOuter != strToCheckInner)
                                    {
                                        // A later row whose pattern text holds the outer pattern as a
                                        // substring is swapped with the outer row. For example, if
                                        // "ab" sits in row 0 and "xaby" in row 3, the two rows
                                        // change places, so "xaby" is searched before "ab".
                                        if (strToCheckInner.IndexOf ( strToCheckOuter ) > -1 && k > j)
                                        {
                                            int ll;
                                            for (ll = 0; ll <= arrHolder.GetUpperBound ( 0 ); ll++)
                                            {
                                                // Swaps every column of rows j and l through
                                                // arrHolder. Null or empty cells on either side come
                                                // out as string.Empty, so swapped rows hold no nulls
                                                // afterwards.
                                                if (!string.IsNullOrEmpty ( oStyle.FindReplace[j, ll] ))
                                                    arrHolder[ll] = string.Copy ( oStyle.FindReplace[j, ll] );
                                                else

                                                    arrHolder[ll] = string.Empty;
                                                if (!string.IsNullOrEmpty ( oStyle.FindReplace[l, ll] ))
                                                    oStyle.FindReplace[j, ll] = string.Copy ( oStyle.FindReplace[l, ll] );
                                                else

                                                    oStyle.FindReplace[j, ll] = string.Empty;
                                                if (!string.IsNullOrEmpty ( arrHolder[ll] ))
                                                    oStyle.FindReplace[l, ll] = string.Copy ( arrHolder[ll] );
                                                else

                                                    oStyle.FindReplace[l, ll] = string.Empty;
                                            }

                                            // The outer pattern now sits in row k, so later
                                            // containing rows are compared against that position.
                                            j = k;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Result row index passed to SearchLoop. It grows by one per non-empty pattern
                    // row outside cleanup mode and stays 0 in cleanup mode. With rows ["A", "",
                    // "B"] outside cleanup, row 0 is searched with maxResults 0 and row 2 with
                    // maxResults 1, while m is 0 and 2.
                    int maxResults;
                    maxResults = 0;
                    int maxStringMatches;
                    // Column count of arrMainMatches and the per-row match limit handed to
                    // SearchLoop.
                    maxStringMatches = 500;
                    int mainArrayMaxResults;
                    mainArrayMaxResults = oStyle.FindReplace.GetUpperBound ( 0 );
                    // Outside cleanup, the string and count tables are rebuilt with one row per
                    // pattern row, so their row index matches the table's. In cleanup mode they
                    // are kept, which lets the counts and names written by RunCleanupList survive
                    // all four passes.
                    if (Equals ( FunctionChooser, null ) || !Equals ( FunctionChooser, CheckTypes.Cleanup ))
                    {
                        arrStringResults = new string[mainArrayMaxResults + 1, 4];
                        arrCountResults = new int[mainArrayMaxResults + 1, 4];
                    }

                    // Rebuilt on every call, so only the hits of the current table are held after
                    // the pass.
                    arrMainMatches = new Range[mainArrayMaxResults + 1, maxStringMatches];
                    if (UpdateForm != null)
                        UpdateForm ( 0, mainArrayMaxResults, 100, 0 );
                    int m;
                    for (m = 0; m <= mainArrayMaxResults; m++)
                    {
                        if (UpdateForm != null)
                            UpdateForm ( 1 );
                        if (!string.IsNullOrEmpty ( oStyle.FindReplace[m, 0] ))
                        {
                            string[, ] arrFormatMatches;
                            string textToMatch;
                            textToMatch = oStyle.FindReplace[m, 0];
                            // The row text goes through SearchFunctions twice. One call gives the
                            // two-dimensional array of format entries handed to SearchLoop; the
                            // other gives the text that is actually searched.
                            arrFormatMatches = SearchFunctions.PatternFormats ( textToMatch );
                            textToMatch = SearchFunctions.PatternWithoutFormatting ( textToMatch );
                            string textToMatch2;
                            textToMatch2 = string.Copy ( textToMatch );
                            string lsep;
                            // When the culture's list separator is anything but "[", every "[" is
                            // replaced by the separator inside each parenthesised group that does
                            // not begin with "!" and holds a bracketed part. Trace with separator
                            // ";": "(a[bc])" matches as a whole and becomes "(a;bc])". Only
                            // textToMatch2 changes; the table row keeps its text.
                            lsep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                            if (lsep != "[")
                            {
                                Regex reg;
                                reg = new Regex ( @"\(((?!\!)([^\)]+\[.*?\][^\(]*)*?)\)" );
                                textToMatch2 = reg.Replace ( textToMatch2, (Match match) => { string inText; inText = match.ToString (); string replaceText; replaceText = CultureInfo.CurrentCulture.TextInfo.ListSeparator; inText = inText.Replace ( "[", replaceText ); return inText; } );
                            }

                            // Without story search, one range spanning the main document is
                            // searched.
                            if (!blnStorySearch)
                            {
                                Range baseRange;
                                baseRange = docTesting.Range ();
                                SearchLoop ( inRanges, textToMatch2, maxResults, m, arrFormatMatches, allowUserVerify, maxStringMatches, strTitle, baseRange );
                            }

                            else
                            {
                                // Story search visits only main text, footnote and endnote
                                // stories. Footnote and endnote stories clear blnSelectionSearch
                                // for their SearchLoop calls, and the saved value is restored
                                // after each story, whatever its type.
                                foreach (Range tRanges in docTesting.StoryRanges)
                                {
                                    Range maiRange;
                                    maiRange = tRanges;
                                    bool runSearch;
                                    runSearch = false;
                                    bool currentSelection;
                                    currentSelection = blnSelectionSearch;
                                    switch (maiRange.StoryType)
                                    {
                                        case WdStoryType.wdMainTextStory:
                                            runSearch = true;
                                        break;

                                        case WdStoryType.wdFootnotesStory:
                                        case WdStoryType.wdEndnotesStory:
                                            blnSelectionSearch = false;
                                        runSearch = true;
                                        break;

                                        default:
                                            runSearch = false;
                                        break;
                                    }

                                    if (runSearch)
                                    {
                                        SearchLoop ( inRanges, textToMatch2, maxResults, m, arrFormatMatches, allowUserVerify, maxStringMatches, strTitle, tRanges );
                                        while (tRanges.NextStoryRange != null)
                                        {
                                            SearchLoop ( inRanges, textToMatch2, maxResults, m, arrFormatMatches, allowUserVerify, maxStringMatches, strTitle, tRanges );
                                        }
                                    }

                                    blnSelectionSearch = currentSelection;
                                }
                            }

                            // Only non-empty rows move the result row on, and only outside cleanup
                            // mode; see the trace at maxResults.
                            if (Equals ( FunctionChooser, null ) || !Equals ( FunctionChooser, CheckTypes.Cleanup ))
                                maxResults++;
                        }
                    }

                    // Overlap pass, run outside cleanup and only when some row counted a hit in
                    // column 0. It pairs each row that has a column-0 string with each later row n
                    // that has the same column-1 string. Any two of their stored hits that share a
                    // Start or an End are treated as one hit: the shorter text is dropped, and on
                    // equal length row n's hit goes. The row that lost the hit loses one from
                    // column 0. Each pair of rows compares up to 500 × 500 slot pairs.
                    if (arrCountResults != null)
                    {
                        if (Equals ( FunctionChooser, null ) || !Equals ( FunctionChooser, CheckTypes.Cleanup ))
                        {
                            bool checkNonNull;
                            checkNonNull = false;
                            int l;
                            for (l = 0; l <= arrCountResults.GetUpperBound ( 0 ); l++)
                                if (arrCountResults[l, 0] > 0)
                                {
                                    checkNonNull = true;
                                break;
                            }

                            if (checkNonNull)
                            {
                                int row;
                                for (row = 0; row <= arrStringResults.GetUpperBound ( 0 ); row++)
                                {
                                    if (arrStringResults[row, 0] != null)
                                    {
                                        int n;
                                        for (n = row + 1; n <= arrStringResults.GetUpperBound ( 0 ); n++)
                                        {
                                            if (arrStringResults[row, 1] == arrStringResults[n, 1])
                                            {
                                                bool checkRemap;
                                                checkRemap = false;
                                                int q;
                                                q = n;
                                                int o;
                                                for (o = 0; o <= arrMainMatches.GetUpperBound ( 1 ); o++)
                                                {
                                                    int p;
                                                    for (p = 0; p <= arrMainMatches.GetUpperBound ( 1 ); p++)
                                                    {
                                                        if (!(arrMainMatches[n, p] == null) && !(arrMainMatches[row, o] == null))
                                                        {
                                                            if (arrMainMatches[row, o].Start == arrMainMatches[n, p].Start || arrMainMatches[row, o].End == arrMainMatches[n, p].End)
                                                            {
                                                                int tempP;
                                                                tempP = p;
                                                                q = n;
                                                                // Trace: row 0 holds "hello" at 10–15 and row 3
                                                                // holds "hel" at 10–13. The starts match and row 3's
                                                                // text is not longer, so q stays 3 and its slot is
                                                                // cleared. Had row 3 held "hello!" at 10–16, q would
                                                                // become 0 and row 0's slot would go instead.
                                                                if (arrMainMatches[n, p].Text.Length > arrMainMatches[row, o].Text.Length)
                                                                {
                                                                    q = row;
                                                                    tempP = o;
                                                                }

                                                                arrMainMatches[q, tempP] = null;
                                                                arrCountResults[q, 0]--;
                                                                // checkRemap is raised when the cleared slot leaves
                                                                // a gap. That means a non-null slot just before it,
                                                                // or, for slot 0 in a row above 0, a non-null slot
                                                                // just after it.
                                                                if (!checkRemap && tempP > 0 && !(arrMainMatches[q, tempP - 1] == null))
                                                                    checkRemap = true;
                                                                else
                                                                    if (!checkRemap && tempP == 0 && q > 0 && !(arrMainMatches[q, tempP + 1] == null))
                                                                    checkRemap = true;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Compaction runs on row q as it stands after both
                                                // loops, the row of the last removal for this pair
                                                // of rows. Each null slot takes a Duplicate of the
                                                // next non-null slot to its right, which is then
                                                // cleared. Trace [A, null, B, null, C]: slot 1 takes
                                                // B, giving [A, B, null, null, C], then slot 2 takes
                                                // C, giving [A, B, C, null, null].
                                                if (checkRemap)
                                                {
                                                    int p;
                                                    for (p = 0; p <= arrMainMatches.GetUpperBound ( 1 ); p++)
                                                    {
                                                        if (arrMainMatches[q, p] == null)
                                                        {
                                                            int adjust;
                                                            for (adjust = p + 1; adjust <= arrMainMatches.GetUpperBound ( 1 ); adjust++)
                                                            {
                                                                if (!(arrMainMatches[q, adjust] == null))
                                                                {
                                                                    arrMainMatches[q, p] = arrMainMatches[q, adjust].Duplicate;
                                                                    arrMainMatches[q, adjust] = null;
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
                    }

                    int numOnly;
                    numOnly = 0;
                    bool runClean;
                    runClean = false;
                    // Compaction through Ranges.SlideArraysAlong runs only outside cleanup mode
                    // and when the check's Id is not CheckId.New(0). The data model carries the
                    // three result arrays plus fresh 1×1 extra and reverse arrays. Only the count,
                    // string and match arrays are read back from the returned model.
                    if (!Equals ( FunctionChooser.Id, CheckId.New ( 0 ) ) && !Equals ( FunctionChooser, CheckTypes.Cleanup ))
                    {
                        CheckDataModel data;
                        data = new CheckDataModel
                        {
                            TestType = FunctionChooser, arrResultsCount = arrCountResults, arrResultsString = arrStringResults, arrExtraCountResults = new int[1, 1], arrMainMatches = arrMainMatches, arrReverseRanges = new Range[1, 1], arrExtraMainMatches = new Range[1, 1], arrExtraReverseRanges = new Range[1, 1]
                        };
                        data = inRanges.SlideArraysAlong ( data, ref numOnly, runClean );
                        arrCountResults = data.arrResultsCount;
                        arrStringResults = data.arrResultsString;
                        arrMainMatches = data.arrMainMatches;
                    }
                }
            }

            catch (Exception exception)
            {
                traceLogger.TraceLeave (
                   "FindMatches",
                   null,
                   startTicks,
                   Stopwatch.GetTimestamp (),
                   new [] { "exception" },
                   new object[] { exception }
               );
                throw;
            }
            traceLogger.TraceLeave (
                "FindMatches",
                null,
                startTicks,
                Stopwatch.GetTimestamp (),
                null,
                null
            );
        }

        /// <summary>
        /// Applies a '¦'-separated list of formatting options to fontRange. Empty entries are
        /// skipped, and the first non-empty one first clears bold, italic, underline, caps,
        /// highlight, sub- and superscript and both strikethroughs, so the options build on plain
        /// text. A list with no non-empty entry changes nothing. Options apply in list order.
        /// Trace: "Bold¦¦FontSize12" clears, sets bold, skips the empty entry, then sets size 12.
        /// </summary>
        public void ChangeRange (
            Range fontRange,
            string formatPattern)
        {
            traceLogger.TraceEnter (
                "ChangeRange",
                null,
                new [] { "fontRange", "formatPattern" },
                new object[] { fontRange, formatPattern }
            );
            long startTicks = Stopwatch.GetTimestamp ();
            try
            {
                string[] arrOptions;
                arrOptions = formatPattern.Split ( '¦' );
                bool gotOne;
                gotOne = false;
                int i;
                for (i = 0; i <= arrOptions.GetUpperBound ( 0 ); i++)
                {
                    if (!string.IsNullOrEmpty ( arrOptions[i] ))
                    {
                        if (!gotOne)
                        {
                            fontRange.Font.Bold = 0;
                            fontRange.Font.Italic = 0;
                            fontRange.Font.Underline = WdUnderline.wdUnderlineNone;
                            fontRange.Font.AllCaps = 0;
                            fontRange.Font.SmallCaps = 0;
                            fontRange.HighlightColorIndex = WdColorIndex.wdAuto;
                            fontRange.Font.Subscript = 0;
                            fontRange.Font.Superscript = 0;
                            fontRange.Font.DoubleStrikeThrough = 0;
                            fontRange.Font.StrikeThrough = 0;
                            gotOne = true;
                        }

                        string strToCheck;
                        strToCheck = arrOptions[i];
                        string switchHolder;
                        switchHolder = strToCheck;
                        // C# compares switch strings ordinally and with case, so "bold" in lower
                        // case matches no label. It falls to the prefix tests, where it is
                        // ignored.
                        switch (switchHolder)
                        {
                            case "Bold":
                                fontRange.Font.Bold = -1;
                            break;
                            case "Italic":
                                fontRange.Font.Italic = -1;
                            break;
                            case "Underline":
                                fontRange.Font.Underline = WdUnderline.wdUnderlineSingle;
                            break;
                            case "StrikeThrough":
                                fontRange.Font.DoubleStrikeThrough = -1;
                            break;
                            case "DoubleUnderline":
                                fontRange.Font.StrikeThrough = -1;
                            break;
                            case "Superscript":
                                fontRange.Font.Superscript = -1;
                            break;
                            case "Subscript":
                                fontRange.Font.Subscript = -1;
                            break;
                            case "SmallCaps":
                                fontRange.Font.SmallCaps = -1;
                            break;
                            case "AllCaps":
                                fontRange.Font.AllCaps = -1;
                            break;
                            case "Green":
                                fontRange.HighlightColorIndex = WdColorIndex.wdYellow;
                            break;
                            case "Normal":
                                // The built-in style options pass a WdBuiltinStyle value boxed in
                                // an object, because set_Style takes its argument by reference as
                                // object.
                                object markup;
                                markup = WdBuiltinStyle.wdStyleNormal;
                                fontRange.set_Style ( ref markup );
                            break;
                            case "Heading1":
                                object markup1;
                                markup1 = WdBuiltinStyle.wdStyleHeading1;
                                fontRange.set_Style ( ref markup1 );
                            break;
                            case "Heading2":
                                object markup2;
                                markup2 = WdBuiltinStyle.wdStyleHeading2;
                                fontRange.set_Style ( ref markup2 );
                            break;
                            case "Heading3":
                                object markup3;
                                markup3 = WdBuiltinStyle.wdStyleHeading3;
                                fontRange.set_Style ( ref markup3 );
                            break;
                            case "Heading4":
                                object markup4;
                                markup4 = WdBuiltinStyle.wdStyleHeading4;
                                fontRange.set_Style ( ref markup4 );
                            break;
                            // Options that match no case are read by prefix: "Style<name>",
                            // "FontSize<n>" or "Font<name>". Any other option is ignored.
                            default:
                                if (arrOptions[i].StartsWith ( "Style", StringComparison.Ordinal ))
                            {
                                string checkStyle;
                                // Everything after the five-character "Style" prefix is the style
                                // name, so "StyleQuote" applies a style named "Quote".
                                checkStyle = arrOptions[i].Substring ( 5, arrOptions[i].Length - 5 );
                                object styleMarkup;
                                    styleMarkup = checkStyle;
                                    fontRange.set_Style ( ref styleMarkup );
                            }
                            else
                                    if (arrOptions[i].StartsWith ( "Font", StringComparison.Ordinal ))
                            {
                                // A "FontSize" prefix followed by at least one character is read
                                // as a whole number of points, so "FontSize12" sets size 12. Text
                                // that Convert.ToInt32 cannot parse throws FormatException, which
                                // is traced and rethrown. Other "Font" options name a font:
                                // "FontBody" sets the font name to "Body".
                                if (arrOptions[i].Length > 8 && arrOptions[i].Substring ( 0, 8 ) == "FontSize")
                                {
                                    string checkSize;
                                    checkSize = arrOptions[i].Substring ( 8, arrOptions[i].Length - 8 );
                                    int checkSizeVal;
                                    checkSizeVal = Convert.ToInt32 ( checkSize );
                                        fontRange.Font.Size = checkSizeVal;
                            }
                            else
                            {
                                string checkFont;
                                checkFont = arrOptions[i].Substring ( 4, arrOptions[i].Length - 4 );
                                        fontRange.Font.Name = checkFont;
                            }
                        }
                            break;
                        }
                    }
                }
            }
    catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeRange",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeRange",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Builds the format text used with a wildcard replacement from the range's current formatting.
    /// It returns an empty string unless strFixPattern is non-empty, contains '¦' and contains no
    /// "¦=" marker. The replacements written by ReplaceRangeSeparatorToEndash and
    /// AutoFormatSmartQuotes carry that marker, so they would come back empty.
    /// </summary>
    public string GetWildVersion (

        string strFixPattern,
        Range rng)
    {
        traceLogger.TraceEnter (
            "GetWildVersion",
            null,
            new [] { "strFixPattern", "rng" },
            new object[] { strFixPattern, rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        string retval;
        try
        {
            string strToReplace;
            strToReplace = string.Empty;
            if (!string.IsNullOrEmpty ( strFixPattern ))
            {
                if (strFixPattern.IndexOf ( "¦" ) > -1)
                {
                    if (!(strFixPattern.IndexOf ( "¦=" ) > -1))
                    {
                        string[,] arrFormat;
                        // GetCurrentFormat yields rows of two strings. leftFound marks a row whose
                        // column 1 is empty and rightFound one whose column 1 is set; both count
                        // only rows with a non-empty column 0.
                        arrFormat = GetCurrentFormat ( rng );
                        bool leftFound;
                        leftFound = false;
                        bool rightFound;
                        rightFound = false;
                        int i;
                        for (i = 0; i <= arrFormat.GetUpperBound ( 0 ); i++)
                        {
                            if (!string.IsNullOrEmpty ( arrFormat[i, 0] ))
                            {
                                if (!string.IsNullOrEmpty ( arrFormat[i, 1] ))
                                    rightFound = true;
                                else
                                    leftFound = true;
                            }
                        }

                        // When both kinds exist, rows with text but an empty column 1 get "<", so
                        // every entry is wrapped the same way.
                        if (leftFound && rightFound)
                        {
                            int k;
                            for (k = 0; k <= arrFormat.GetUpperBound ( 0 ); k++)
                            {
                                if (!string.IsNullOrEmpty ( arrFormat[k, 0] ))
                                {
                                    if (string.IsNullOrEmpty ( arrFormat[k, 1] ))
                                        arrFormat[k, 1] = "<";
                                }
                            }
                        }

                        strToReplace = string.Empty;
                        int j;
                        // Each row contributes column 1, column 0 and column 1 again; null cells
                        // add nothing, because string concatenation treats null as empty. Trace
                        // rows ("A", "") and ("B", "x"): both flags are set, row 0 gets "<", and
                        // the result is "<A<xBx".
                        for (j = 0; j <= arrFormat.GetUpperBound ( 0 ); j++)
                        {
                            strToReplace = strToReplace + arrFormat[j, 1] + arrFormat[j, 0] + arrFormat[j, 1];
                        }
                    }
                }
            }

            retval = strToReplace;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "GetWildVersion",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "GetWildVersion",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new string[] { null },
            new object[] { retval }
        );
        return retval;
    }

    /// <summary>
    /// Builds the text that restores rng's present formatting. Format rows are wrapped the same way
    /// as in GetWildVersion. When strFixWord holds a "¦Style" option, matched without regard to
    /// case, the text is framed by the range's style, font name and size entries, written with the
    /// option names ChangeRange reads.
    /// </summary>
    public string GetUndoText (

        Range rng,

        string strFixWord)
    {
        traceLogger.TraceEnter (
            "GetUndoText",
            null,
            new [] { "rng", "strFixWord" },
            new object[] { rng, strFixWord }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        string retval;
        try
        {
            string[,] arrFormat;
            // The same two-column format rows as in GetWildVersion, taken from the range as it is
            // now.
            arrFormat = GetCurrentFormat ( rng );
            bool gotValue;
            gotValue = false;
            {
                int m;
                for (m = 0; m <= arrFormat.GetUpperBound ( 0 ); m++)
                {
                    if (!string.IsNullOrEmpty ( arrFormat[m, 1] ))
                    {
                        gotValue = true;
                    break;
                }
                }
            }

            // When no row has a column-1 value, row 0 gets "<", so the first entry is still
            // wrapped. This line needs at least one row in the array.
            if (!gotValue)
                arrFormat[0, 1] = "<";
            string strToReplace;
            strToReplace = string.Empty;
            int n;
            for (n = 0; n <= arrFormat.GetUpperBound ( 0 ); n++)
            {
                strToReplace = strToReplace + arrFormat[n, 1] + arrFormat[n, 0] + arrFormat[n, 1];
            }

            string strToCheck;
            strToCheck = @"¦Style[^¦]*";
            Regex oRegExp;
            // Any "¦Style" entry, in any letter case, up to the next '¦' triggers the framing
            // below. Only the presence of a match matters, not its text.
            oRegExp = new Regex ( @"¦Style[^¦]*", RegexOptions.IgnoreCase );
            MatchCollection oMatches;
            oMatches = oRegExp.Matches ( strFixWord );
            if (oMatches.Count > 0)
            {
                Style showStyle;
                // The style's NameLocal, its name in the user's language, drives the choice below.
                // The tests are substring checks made in order, so a style whose name contains
                // "Heading 1" anywhere is written as Heading1¦ before the title test is reached.
                showStyle = (Style)rng.Style;
                string useStyle;
                useStyle = showStyle.NameLocal;
                string startChar;
                startChar = string.Empty;
                // Heading and title styles are matched by their localised English or German names
                // and mapped to the heading options of ChangeRange. Titles and any other style are
                // written as "Style<name>¦".
                if (useStyle.IndexOf ( "Heading 1" ) > -1)
                    startChar = "Heading1¦";
                else
                    if (useStyle.IndexOf ( "Title" ) > -1 || useStyle.IndexOf ( "Titel" ) > -1)
                    startChar = "Style" + useStyle + "¦";
                else
                        if (useStyle.IndexOf ( "Heading 2" ) > -1 || useStyle.IndexOf ( "Überschrift 2" ) > -1)
                    startChar = "Heading2¦";
                else
                            if (useStyle.IndexOf ( "Heading 3" ) > -1 || useStyle.IndexOf ( "Überschrift 3" ) > -1)
                    startChar = "Heading3¦";
                else
                                if (useStyle.IndexOf ( "Heading 4" ) > -1 || useStyle.IndexOf ( "Überschrift 4" ) > -1)
                    startChar = "Heading4¦";
                else

                startChar = "Style" + useStyle + "¦";
                string setFont;
                // The font name and size are written with the "Font" and "FontSize" prefixes that
                // ChangeRange's default branch reads.
                setFont = "Font" + rng.Font.Name + "¦";
                string setSize;
                setSize = "FontSize" + rng.Font.Size.ToString () + "¦";
                // The same three entries surround the body on both sides. Trace with style
                // "Heading 2", font "Body" and size 11: "Heading2¦FontBody¦FontSize11¦" + body +
                // "Heading2¦FontBody¦FontSize11¦". The size comes from the float's ToString in the
                // current culture.
                strToReplace = startChar + setFont + setSize + strToReplace + startChar + setFont + setSize;
            }

            retval = strToReplace;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "GetUndoText",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "GetUndoText",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new string[] { null },
            new object[] { retval }
        );
        return retval;
    }
    #region "new cleanup functions"
    /// <summary>
    /// Counts how many characters of strStr equal chTest, using LINQ's Count with a predicate. An
    /// empty string gives 0, and "a¦b¦c" with '¦' gives 2.
    /// </summary>
    private int CountCharacter (
        string strStr,
        char chTest)
    {
        Func<char, bool> predicate;
        predicate = delegate (char chT)
        {
            return chT == chTest ? true : false;
        };
        int retval;
        retval = strStr.Count ( predicate );
        return retval;
    }

    /// <summary>
    /// Runs every enabled cleanup in the style's settings, then searches with the tables those
    /// cleanups filled. Immediate cleanups edit the document while the settings are walked, so
    /// their order follows the settings rows. Pattern cleanups only write rows, which the four
    /// FindMatches calls at the end apply.
    /// </summary>
    public void RunCleanupList (

        string strTitle)
    {
        traceLogger.TraceEnter (
            "RunCleanupList",
            null,
            new [] { "strTitle" },
            new object[] { strTitle }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            PunctuationSigns ln;
            ln = new PunctuationSigns ();
            string[] arrStyles;
            // The number of descriptions returned sets the row count of all four tables, and a
            // description's position is the index its cleanup writes to.
            arrStyles = ln.BespokeStyleDescriptions ( 60 );
            // All four tables are rebuilt here, so rows written by an earlier run are gone. Cells
            // start as null, which FindMatches treats as empty.
            oStyle.FindReplace = new string[arrStyles.GetUpperBound ( 0 ) + 1, 5];
            arrFindReplaceStraight = new string[arrStyles.GetUpperBound ( 0 ) + 1, 5];
            arrSecondFindReplaceWild = new string[arrStyles.GetUpperBound ( 0 ) + 1, 5];
            arrSecondFindReplaceStraight = new string[arrStyles.GetUpperBound ( 0 ) + 1, 5];
            bool runStoryOrSelection;
            runStoryOrSelection = true;
            int i;
            for (i = 0; i <= oStyle.Settings.GetUpperBound ( 0 ); i++)
            {
                if (!string.IsNullOrEmpty ( oStyle.Settings[i, 0] ))
                {
                    // Settings rows whose column 1 is "9999999" are passed over, as are rows with
                    // no name.
                    if (oStyle.Settings[i, 1] != "9999999")
                    {
                        // The setting's name is looked up by exact, case-sensitive string
                        // equality, and its position becomes cleanupIndex.
                        cleanupIndex = 0;
                        int j;
                        for (j = 0; j <= arrStyles.GetUpperBound ( 0 ); j++)
                        {
                            if (oStyle.Settings[i, 0] == arrStyles[j])
                            {
                                cleanupIndex = j;
                            break;
                            }
                        }

                        // Fresh for each setting, so cases 9 and 14 store that cleanup's own total
                        // in column 3.
                        int iLocations;
                        iLocations = 0;
                        // The cases fall into three kinds. Pattern writers fill table rows for the
                        // later FindMatches passes; StorySearcher calls edit each story at once
                        // with a CleanupChoice; document-wide calls convert numbering or accept
                        // revisions. An index with no case only gets the marks written after the
                        // switch.
                        switch (cleanupIndex)
                        {
                            case 0:
                                RemoveBlankParagraphs ();
                            break;
                            case 1:
                                RemoveSectionBreaks ();
                            break;
                            case 2:
                                StorySearcher ( CleanupChoice.RemoveHyperlinksLoop, ref iLocations );
                            break;
                            case 3:
                                RemoveAutoNumbering ();
                            break;
                            case 4:
                                RemoveColumnBreaks ();
                            break;
                            case 5:
                                RemoveOptionalHyphens ();
                            break;
                            case 6:
                                StorySearcher ( CleanupChoice.RemoveTableShadingLoop, ref iLocations );
                            break;
                            case 7:
                                StorySearcher ( CleanupChoice.RemoveBookmarksLoop, ref iLocations );
                            break;
                            case 8:
                                RemoveSoftHyphens ();
                            break;
                            case 9:
                                StorySearcher ( CleanupChoice.RemoveMultipleSpacesLoop, ref iLocations );
                                arrCountResults[cleanupIndex, 3] = iLocations;
                            break;
                            case 10:
                                RemovePageBreaks ();
                            break;
                            case 11:
                                RemoveSpaceAfterOpeningQuotes ();
                            break;
                            case 12:
                                // Turning story search off here holds for every remaining setting
                                // and for all four FindMatches passes, which then search one
                                // whole-document range.
                                runStoryOrSelection = false;
                                RemoveSpaceAfterBeforeParagraph ();
                            break;
                            case 13:
                                RemoveSpaceBetweenNumberAndPercent ();
                            break;
                            case 14:
                                StorySearcher ( CleanupChoice.RemoveSpaceBeforePunctuationLoop, ref iLocations );
                                arrCountResults[cleanupIndex, 3] = iLocations;
                            break;
                            case 15:
                                RemoveSpaceBeforeClosingQuotes ();
                            break;
                            case 16:
                                RemoveSpaceAfterOpeningParenthesis ();
                            break;
                            case 17:
                                StorySearcher ( CleanupChoice.ChangeHiddenTextToVisible, ref iLocations );
                            break;
                            case 18:
                                ReplaceNonBreakingSpacesWithSpace ();
                            break;
                            case 19:
                                ReplaceNonBreakingHyphensWithHyphen ();
                            break;
                            case 20:
                                ReplaceTabToSpace ();
                                break;
                            case 21:
                                StorySearcher ( CleanupChoice.ChangeAllCapsToUppercaseText, ref iLocations );
                                break;
                            case 22:
                                ReplaceManualLineBreaksToSpaces ();
                                break;
                            case 23:
                                StorySearcher ( CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop, ref iLocations );
                            break;
                            case 24:
                                StorySearcher ( CleanupChoice.ReplaceFontColourToBlack, ref iLocations );
                            break;
                            case 25:
                                ReplaceRangeSeparatorToEndash ();
                            break;
                            case 26:
                                ReplaceDoubleSpaceHyphenToDash ();
                                break;
                            case 27:
                                ChangeAutomaticListNumberingToText ();
                                break;
                            case 28:
                                StorySearcher ( CleanupChoice.ReplaceUnderliningToItalicsLoop, ref iLocations );
                                break;
                            case 29:
                                AutoFormatSmartQuotes ();
                                break;
                            case 30:
                                AcceptTrackedRevisions ();
                                break;
                            case 31:
                                StorySearcher ( CleanupChoice.RemoveHighlightingLoop, ref iLocations );
                            break;
                            case 32:
                                StorySearcher ( CleanupChoice.RemoveHiddenText, ref iLocations );
                            break;
                        }

                        // Marks the row as run in column 0 and copies the setting's name into
                        // column 0 of the string table, whatever kind of cleanup ran.
                        arrCountResults[cleanupIndex, 0] = 1;
                        arrStringResults[cleanupIndex, 0] = string.Copy ( oStyle.Settings[i, 0] );
                    }
                }
            }

            // Four passes in a fixed order. Pass 1 uses the main wildcard table. Pass 2 points
            // oStyle.FindReplace at the second wildcard table. Pass 3 clears searchWild, so
            // FindMatches swaps in arrFindReplaceStraight. Pass 4 first repoints
            // arrFindReplaceStraight at the second straight table, which FindMatches then swaps
            // in. Reordering inside FindMatches changes each table in place. Afterwards
            // oStyle.FindReplace and arrFindReplaceStraight both refer to the second straight
            // table.
            FunctionChooser = CheckTypes.Cleanup;
            searchWild = true;
            FindMatches ( false, runStoryOrSelection, strTitle );
            oStyle.FindReplace = arrSecondFindReplaceWild;
            FindMatches ( false, runStoryOrSelection, strTitle );
            searchWild = false;
            FindMatches ( false, runStoryOrSelection, strTitle );
            arrFindReplaceStraight = arrSecondFindReplaceStraight;
            FindMatches ( false, runStoryOrSelection, strTitle );
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RunCleanupList",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RunCleanupList",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Like the other pattern writers, this only writes row cleanupIndex and changes nothing in the
    /// document. A wildcard row and a straight row are written, so the edit happens in passes 1 and
    /// 3 of RunCleanupList.
    /// </summary>
    public void RemoveBlankParagraphs ()
    {
        traceLogger.TraceEnter (
            "RemoveBlankParagraphs",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"^13{1,}";
            oStyle.FindReplace[cleanupIndex, 1] = "¶";
            arrFindReplaceStraight[cleanupIndex, 0] = @"^p#{1,}";
            arrFindReplaceStraight[cleanupIndex, 1] = "^p";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveBlankParagraphs",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveBlankParagraphs",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Writes only the straight table, so only pass 3 applies it. The empty replacement removes
    /// each hit.
    /// </summary>
    public void RemoveSectionBreaks ()
    {
        traceLogger.TraceEnter (
            "RemoveSectionBreaks",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            arrFindReplaceStraight[cleanupIndex, 0] = @"^12";
            arrFindReplaceStraight[cleanupIndex, 1] = string.Empty;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSectionBreaks",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSectionBreaks",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Converts the document's numbering to text through Word's ConvertNumbersToText, with the
    /// optional argument left out. The change count is the rise in docTesting.Revisions.Count: 4
    /// before and 9 after adds 5 to column 3. When the count does not rise, nothing is added.
    /// </summary>
    public void RemoveAutoNumbering ()
    {
        traceLogger.TraceEnter (
            "RemoveAutoNumbering",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try

        {
            int oldCount;
            oldCount = 0;
            oldCount = docTesting.Revisions.Count;
            object toType;
            toType = Type.Missing;
            docTesting.ConvertNumbersToText ( ref toType );
            if (docTesting.Revisions.Count > oldCount)
                arrCountResults[cleanupIndex, 3] += docTesting.Revisions.Count - oldCount;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveAutoNumbering",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveAutoNumbering",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows, both with empty replacements, applied in passes 1 and 3.
    /// </summary>
    public void RemoveColumnBreaks ()
    {
        traceLogger.TraceEnter (
            "RemoveColumnBreaks",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"^14";
            oStyle.FindReplace[cleanupIndex, 1] = string.Empty;
            arrFindReplaceStraight[cleanupIndex, 0] = @"^n";
            arrFindReplaceStraight[cleanupIndex, 1] = string.Empty;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveColumnBreaks",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveColumnBreaks",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows with empty replacements, so hits are deleted in passes 1 and 3.
    /// </summary>
    public void RemoveOptionalHyphens ()
    {
        traceLogger.TraceEnter (
            "RemoveOptionalHyphens",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"^29";
            oStyle.FindReplace[cleanupIndex, 1] = string.Empty;
            arrFindReplaceStraight[cleanupIndex, 0] = @"^-";
            arrFindReplaceStraight[cleanupIndex, 1] = string.Empty;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveOptionalHyphens",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveOptionalHyphens",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Only the wildcard table is written, so pass 1 alone applies it.
    /// </summary>
    public void RemoveSoftHyphens ()
    {
        traceLogger.TraceEnter (
            "RemoveSoftHyphens",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"^31";
            oStyle.FindReplace[cleanupIndex, 1] = string.Empty;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSoftHyphens",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSoftHyphens",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Only the straight table is written, so pass 3 alone applies it.
    /// </summary>
    public void RemovePageBreaks ()
    {
        traceLogger.TraceEnter (
            "RemovePageBreaks",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            arrFindReplaceStraight[cleanupIndex, 0] = @"^m";
            arrFindReplaceStraight[cleanupIndex, 1] = string.Empty;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemovePageBreaks",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemovePageBreaks",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// The wildcard row has two groups and keeps only the first, so the run matched by the second
    /// group after the quote character is removed. The straight row carries its own replacement and
    /// runs in pass 3.
    /// </summary>
    public void RemoveSpaceAfterOpeningQuotes ()
    {
        traceLogger.TraceEnter (
            "RemoveSpaceAfterOpeningQuotes",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([“‘])([  ]{1,})";
            oStyle.FindReplace[cleanupIndex, 1] = @"\1";
            arrFindReplaceStraight[cleanupIndex, 0] = @"^039^039";
            arrFindReplaceStraight[cleanupIndex, 1] = @"""";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceAfterOpeningQuotes",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceAfterOpeningQuotes",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Fills all four tables, so each of the four passes applies one of its rows. RunCleanupList
    /// also turns story search off for this cleanup.
    /// </summary>
    public void RemoveSpaceAfterBeforeParagraph ()
    {
        traceLogger.TraceEnter (
            "RemoveSpaceAfterBeforeParagraph",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"(^13{1,} )";
            oStyle.FindReplace[cleanupIndex, 1] = @"¶";
            arrFindReplaceStraight[cleanupIndex, 0] = @"^p ";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^p";
            // The second wildcard row replaces its match with "¶" followed by group 2, the single
            // character that ended the run, so that character survives.
            arrSecondFindReplaceWild[cleanupIndex, 0] = @"(^13{1,}[  ]{1,})([^  ])";
            arrSecondFindReplaceWild[cleanupIndex, 1] = @"¶\2";
            arrSecondFindReplaceStraight[cleanupIndex, 0] = @"^p ";
            arrSecondFindReplaceStraight[cleanupIndex, 1] = @"^p";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceAfterBeforeParagraph",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceAfterBeforeParagraph",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard only, with three groups: a digit, a run of the bracketed characters and a percent
    /// sign. The replacement "\1\3" keeps the digit and the percent sign and drops the run between
    /// them.
    /// </summary>
    public void RemoveSpaceBetweenNumberAndPercent ()
    {
        traceLogger.TraceEnter (
            "RemoveSpaceBetweenNumberAndPercent",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([0-9])([  ]{1,})(%)";
            oStyle.FindReplace[cleanupIndex, 1] = @"\1\3";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceBetweenNumberAndPercent",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceBetweenNumberAndPercent",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows. The wildcard replacement keeps group 2, the closing quote
    /// character, and drops the run before it.
    /// </summary>
    public void RemoveSpaceBeforeClosingQuotes ()
    {
        traceLogger.TraceEnter (
            "RemoveSpaceBeforeClosingQuotes",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([  ]{1,})([’”’”])";
            oStyle.FindReplace[cleanupIndex, 1] = @"\2";
            arrFindReplaceStraight[cleanupIndex, 0] = @"([  ]{1,})(^039^039)";
            arrFindReplaceStraight[cleanupIndex, 1] = @"""";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceBeforeClosingQuotes",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceBeforeClosingQuotes",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows. The wildcard replacement keeps group 1, the parenthesis, and
    /// drops the run after it.
    /// </summary>
    public void RemoveSpaceAfterOpeningParenthesis ()
    {
        traceLogger.TraceEnter (
            "RemoveSpaceAfterOpeningParenthesis",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"(\()([  ]{1,})";
            oStyle.FindReplace[cleanupIndex, 1] = @"\1";
            arrFindReplaceStraight[cleanupIndex, 0] = @"( ^)";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^)";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceAfterOpeningParenthesis",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceAfterOpeningParenthesis",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows, both with the same replacement code, applied in passes 1 and 3.
    /// </summary>
    public void ReplaceNonBreakingSpacesWithSpace ()
    {
        traceLogger.TraceEnter (
            "ReplaceNonBreakingSpacesWithSpace",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([ ]{1,})";
            oStyle.FindReplace[cleanupIndex, 1] = @"^32";
            arrFindReplaceStraight[cleanupIndex, 0] = @"^s";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^32";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceNonBreakingSpacesWithSpace",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceNonBreakingSpacesWithSpace",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Straight table only, so pass 3 alone applies it.
    /// </summary>
    public void ReplaceNonBreakingHyphensWithHyphen ()
    {
        traceLogger.TraceEnter (
            "ReplaceNonBreakingHyphensWithHyphen",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            arrFindReplaceStraight[cleanupIndex, 0] = @"^~";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^45";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceNonBreakingHyphensWithHyphen",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceNonBreakingHyphensWithHyphen",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard table only, so pass 1 alone applies it.
    /// </summary>
    public void ReplaceTabToSpace ()
    {
        traceLogger.TraceEnter (
            "ReplaceTabToSpace",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"^009";
            oStyle.FindReplace[cleanupIndex, 1] = @"^32";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceTabToSpace",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceTabToSpace",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows with the same replacement code, applied in passes 1 and 3.
    /// </summary>
    public void ReplaceManualLineBreaksToSpaces ()
    {
        traceLogger.TraceEnter (
            "ReplaceManualLineBreaksToSpaces",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = "^11";
            oStyle.FindReplace[cleanupIndex, 1] = @"^32";
            arrFindReplaceStraight[cleanupIndex, 0] = "^l";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^32";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceManualLineBreaksToSpaces",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceManualLineBreaksToSpaces",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard only. The replacement mixes group references with '¦'-marked text and ends with the
    /// "¦=¦" marker. GetWildVersion returns empty for any strFixPattern containing "¦=", so no
    /// current formatting is added to this one.
    /// </summary>
    public void ReplaceRangeSeparatorToEndash ()
    {
        traceLogger.TraceEnter (
            "ReplaceRangeSeparatorToEndash",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"(\^28)([  ]{1,})(\^28)([  ]{1,})";
            oStyle.FindReplace[cleanupIndex, 1] = @"\1¦–¦\3¦=¦";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceRangeSeparatorToEndash",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceRangeSeparatorToEndash",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Wildcard and straight rows. The wildcard replacement keeps groups 1 and 3 around the middle
    /// group and puts a replacement code in its place.
    /// </summary>
    public void ReplaceDoubleSpaceHyphenToDash ()
    {
        traceLogger.TraceEnter (
            "ReplaceDoubleSpaceHyphenToDash",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([^  ])(\^45)([^  ])";
            oStyle.FindReplace[cleanupIndex, 1] = @"\1^0150\3";
            arrFindReplaceStraight[cleanupIndex, 0] = @"^45^45";
            arrFindReplaceStraight[cleanupIndex, 1] = @"^0150";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceDoubleSpaceHyphenToDash",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceDoubleSpaceHyphenToDash",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Fills all four tables, one row each. The main wildcard replacement carries the "¦=" marker
    /// like the range-separator cleanup. The straight rows have plain replacements, used in passes
    /// 3 and 4.
    /// </summary>
    public void AutoFormatSmartQuotes ()
    {
        traceLogger.TraceEnter (
            "AutoFormatSmartQuotes",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            oStyle.FindReplace[cleanupIndex, 0] = @"([“”])";
            oStyle.FindReplace[cleanupIndex, 1] = @"¦""¦\1¦=¦";
            arrSecondFindReplaceWild[cleanupIndex, 0] = @"(^034)(^034)";
            arrSecondFindReplaceWild[cleanupIndex, 1] = @"^0147^0148";
            arrFindReplaceStraight[cleanupIndex, 0] = @"([“”])";
            arrFindReplaceStraight[cleanupIndex, 1] = "\"";
            arrSecondFindReplaceStraight[cleanupIndex, 0] = @"^034";
            arrSecondFindReplaceStraight[cleanupIndex, 1] = @"""";
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "AutoFormatSmartQuotes",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "AutoFormatSmartQuotes",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Runs one CleanupChoice over the document's stories. Field, hyperlink, visibility, font
    /// colour, bookmark, table and revision choices visit every story. The caps, highlight,
    /// underline, spaces, punctuation, hidden-text and trailing-space choices visit only main,
    /// footnote and endnote stories, with selection search off in notes. iLocations is passed by
    /// reference, so totals add up across every story range handled.
    /// </summary>
    public void StorySearcher (
        CleanupChoice chooseClean,
        ref int iLocations)
    {
        traceLogger.TraceEnter (
            "StorySearcher",
            null,
            new [] { "chooseClean", "iLocations" },
            new object[] { chooseClean, iLocations }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            foreach (Range tRanges in docTesting.StoryRanges)
            {
                bool runSearch;
                runSearch = false;
                bool currentSelection;
                currentSelection = blnSelectionSearch;
                switch (chooseClean)
                {
                    case CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop:
                    case CleanupChoice.RemoveHyperlinksLoop:
                    case CleanupChoice.ChangeHiddenTextToVisible:
                    case CleanupChoice.ReplaceFontColourToBlack:
                    case CleanupChoice.RemoveBookmarksLoop:
                    case CleanupChoice.RemoveTableShadingLoop:
                    case CleanupChoice.OnlyCheckChanges:
                    case CleanupChoice.CheckAll:
                    case CleanupChoice.HighlightChanges:
                    case CleanupChoice.CountChanges:
                        runSearch = true;
                    break;
                    case CleanupChoice.ChangeAllCapsToUppercaseText:
                    case CleanupChoice.RemoveHighlightingLoop:
                    case CleanupChoice.ReplaceUnderliningToItalicsLoop:
                    case CleanupChoice.RemoveMultipleSpacesLoop:
                    case CleanupChoice.RemoveSpaceBeforePunctuationLoop:
                    case CleanupChoice.RemoveHiddenText:
                    case CleanupChoice.RemoveTrailingSpaces:
                        // The inner switch picks the story types for the second group of choices.
                        // The saved selection flag is restored at the end of each story.
                        switch (tRanges.StoryType)
                    {
                        case WdStoryType.wdMainTextStory:
                            runSearch = true;
                        break;
                        case WdStoryType.wdFootnotesStory:
                        case WdStoryType.wdEndnotesStory:
                            blnSelectionSearch = false;
                        runSearch = true;
                        break;
                        default:
                            runSearch = false;
                        break;
                    }

                    break;
                }

                if (runSearch)
                {
                    RunCleanTest ( tRanges, chooseClean, ref iLocations );
                    int i;
                    i = 0;
                    // Each linked story range is processed in turn; the cap of 31 extra calls
                    // still bounds this loop.
                    Range nextRange;
                    nextRange = tRanges.NextStoryRange;
                    while (nextRange != null)
                    {
                        i++;
                        RunCleanTest ( nextRange, chooseClean, ref iLocations );
                        nextRange = nextRange.NextStoryRange;
                        if (i > 30)
                            break;
                    }
                }

                blnSelectionSearch = currentSelection;
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "StorySearcher",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "StorySearcher",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Maps a CleanupChoice to the routine that does the work on one range. Only the spaces,
    /// trailing-space, punctuation, highlight-changes, check-changes and count choices touch
    /// iLocations. The other routines that count write into arrCountResults column 3.
    /// </summary>
    public void RunCleanTest (
        Range rng,
        CleanupChoice chooseClean,
        ref int iLocations)
    {
        traceLogger.TraceEnter (
            "RunCleanTest",
            null,
            new [] { "rng", "chooseClean", "iLocations" },
            new object[] { rng, chooseClean, iLocations }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            switch (chooseClean)
            {
                case CleanupChoice.ChangeAutoTextToPlainTextInWordFieldsLoop:
                    ChangeAutoTextToPlainTextInWordFieldsLoop ( rng );
                break;
                case CleanupChoice.RemoveHyperlinksLoop:
                    RemoveHyperlinksLoop ( rng );
                break;
                case CleanupChoice.ChangeHiddenTextToVisible:
                    ChangeHiddenTextToVisibleLoop ( rng );
                break;
                case CleanupChoice.ReplaceFontColourToBlack:
                    ReplaceFontColourToBlackLoop ( rng );
                break;
                case CleanupChoice.RemoveBookmarksLoop:
                    RemoveBookmarksLoop ( rng );
                break;
                case CleanupChoice.RemoveTableShadingLoop:
                    RemoveTableShadingLoop ( rng );
                break;
                case CleanupChoice.ChangeAllCapsToUppercaseText:
                    ChangeAllCapsToUppercaseText ( rng );
                break;
                case CleanupChoice.RemoveHighlightingLoop:
                    RemoveHighlightingLoop ( rng );
                break;
                case CleanupChoice.ReplaceUnderliningToItalicsLoop:
                    ReplaceUnderliningToItalicsLoop ( rng );
                break;
                case CleanupChoice.RemoveHiddenText:
                    RemoveHiddenText ( rng );
                break;
                case CleanupChoice.RemoveMultipleSpacesLoop:
                    RemoveMultipleSpacesLoop ( ref iLocations, rng );
                break;
                case CleanupChoice.RemoveTrailingSpaces:
                    RemoveTrailingSpaces ( ref iLocations, ref hitError, rng );
                break;
                case CleanupChoice.RemoveSpaceBeforePunctuationLoop:
                    RemoveSpaceBeforePunctuationLoop ( ref iLocations, rng );
                break;
                case CleanupChoice.HighlightChanges:
                    HighlightChanges ( rng, ref iLocations );
                break;
                case CleanupChoice.OnlyCheckChanges:
                    OnlyCheckChanges ( rng, ref iLocations );
                break;
                case CleanupChoice.CheckAll:
                    CheckAll ( rng );
                break;
                case CleanupChoice.CountChanges:
                    CountRevisions ( rng, ref iLocations );
                break;
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RunCleanTest",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RunCleanTest",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Highlights in yellow the range of every revision in the story whose text is not empty,
    /// adding one to iLocations for each.
    /// </summary>
    public void HighlightChanges (
        Range rngStory,
        ref int iLocations)
    {
        traceLogger.TraceEnter (
            "HighlightChanges",
            null,
            new [] { "rngStory", "iLocations" },
            new object[] { rngStory, iLocations }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            // The inner catch swallows any failure. An error ends the walk at that revision, the
            // earlier highlights and counts are kept, and nothing is traced as an exception.
            try
            {
                foreach (Revision eachRevision in rngStory.Revisions)
                {
                    if (!string.IsNullOrEmpty ( eachRevision.Range.Text ))
                    {
                        eachRevision.Range.HighlightColorIndex = WdColorIndex.wdYellow;
                        iLocations++;
                    }
                }
            }

            catch
            {
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "HighlightChanges",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "HighlightChanges",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Adds the story's revision count to iLocations. If reading the count fails, the total stays
    /// as it was and no exception leaves the method.
    /// </summary>
    public void CountRevisions (
        Range rngStory,
        ref int iLocations)
    {
        traceLogger.TraceEnter (
            "CountRevisions",
            null,
            new [] { "rngStory", "iLocations" },
            new object[] { rngStory, iLocations }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            try
            {
                iLocations += rngStory.Revisions.Count;
            }

            catch
            {
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "CountRevisions",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "CountRevisions",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Marks every revision other than deletions, style changes and property changes with two empty
    /// bookmarks at its start and end. Names carry the running iLocations value: with iLocations 3
    /// the pair is "undone3" and "endundone3", and iLocations then becomes 4. Calls over several
    /// stories therefore give unique names.
    /// </summary>
    public void OnlyCheckChanges (
        Range rngStory,
        ref int iLocations)
    {
        traceLogger.TraceEnter (
            "OnlyCheckChanges",
            null,
            new [] { "rngStory", "iLocations" },
            new object[] { rngStory, iLocations }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            Range newRange;
            try
            {
                foreach (Revision eachRevision in rngStory.Revisions)
                {
                    if (eachRevision.Type != WdRevisionType.wdRevisionDelete && eachRevision.Type != WdRevisionType.wdRevisionStyle && !(eachRevision.Type == WdRevisionType.wdRevisionProperty))
                    {
                        if (!string.IsNullOrEmpty ( eachRevision.Range.Text ))
                        {
                            // Each bookmark sits on a collapsed Duplicate, so the revision's own
                            // range is not moved. Any failure is swallowed by the inner catch and
                            // ends the walk.
                            newRange = eachRevision.Range.Duplicate;
                            newRange.SetRange ( newRange.Start, newRange.Start );
                            newRange.Bookmarks.Add ( "undone" + Convert.ToString ( iLocations ) );
                            newRange = eachRevision.Range.Duplicate;
                            newRange.SetRange ( newRange.End, newRange.End );
                            newRange.Bookmarks.Add ( "endundone" + Convert.ToString ( iLocations ) );
                            iLocations++;
                        }
                    }
                }
            }

            catch
            {
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "OnlyCheckChanges",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "OnlyCheckChanges",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Deletes the bookmarks whose upper-cased names start with "UNDONE" or "ENDU", which takes in
    /// both names OnlyCheckChanges creates. The length checks keep Substring from throwing on short
    /// names.
    /// </summary>
    public void CheckAll (
        Range rngStory)
    {
        traceLogger.TraceEnter (
            "CheckAll",
            null,
            new [] { "rngStory" },
            new object[] { rngStory }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            string upperName;
            int nameLength;
            foreach (Bookmark eachBookmark in rngStory.Bookmarks)
            {
                upperName = eachBookmark.Name.ToUpper ();
                nameLength = upperName.Length;
                if (nameLength >= 6 && upperName.Substring ( 0, 6 ) == "UNDONE")
                    eachBookmark.Delete ();
                else
                    if (nameLength >= 4 && upperName.Substring ( 0, 4 ) == "ENDU")
                    eachBookmark.Delete ();
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "CheckAll",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "CheckAll",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Resets the texture and both pattern colours of each table in the story whose shading differs
    /// from none and automatic in any of the three. Each table changed counts once.
    /// </summary>
    public void RemoveTableShadingLoop (
        Range rngStory)
    {
        traceLogger.TraceEnter (
            "RemoveTableShadingLoop",
            null,
            new [] { "rngStory" },
            new object[] { rngStory }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            foreach (Table eachTable in rngStory.Tables)
            {
                if ((int)eachTable.Shading.Texture != 0 || eachTable.Shading.ForegroundPatternColor != WdColor.wdColorAutomatic || !(eachTable.Shading.BackgroundPatternColor == WdColor.wdColorAutomatic))
                {
                    eachTable.Shading.Texture = WdTextureIndex.wdTextureNone;
                    eachTable.Shading.ForegroundPatternColor = WdColor.wdColorAutomatic;
                    eachTable.Shading.BackgroundPatternColor = WdColor.wdColorAutomatic;
                    arrCountResults[cleanupIndex, 3]++;
                }
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveTableShadingLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveTableShadingLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Deletes every bookmark in the story and counts each one in column 3.
    /// </summary>
    public void RemoveBookmarksLoop (
        Range rngStory)
    {
        traceLogger.TraceEnter (
            "RemoveBookmarksLoop",
            null,
            new [] { "rngStory" },
            new object[] { rngStory }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            foreach (Bookmark eachBookmark in rngStory.Bookmarks)
            {
                eachBookmark.Delete ();
                arrCountResults[cleanupIndex, 3]++;
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveBookmarksLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveBookmarksLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Unlinks every field that is not a hyperlink, leaving its displayed result as text, and
    /// counts each one. Hyperlink fields are left to RemoveHyperlinksLoop.
    /// </summary>
    public void ChangeAutoTextToPlainTextInWordFieldsLoop (
        Range rng)
    {
        traceLogger.TraceEnter (
            "ChangeAutoTextToPlainTextInWordFieldsLoop",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            foreach (Field eachField in rng.Fields)
            {
                if (!(eachField.Type == WdFieldType.wdFieldHyperlink))
                {
                    eachField.Unlink ();
                    arrCountResults[cleanupIndex, 3]++;
                }
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeAutoTextToPlainTextInWordFieldsLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeAutoTextToPlainTextInWordFieldsLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Unlinks hyperlink fields only, counting each in column 3.
    /// </summary>
    public void RemoveHyperlinksLoop (
        Range rng)
    {
        traceLogger.TraceEnter (
            "RemoveHyperlinksLoop",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            foreach (Field eachField in rng.Fields)
            {
                if (eachField.Type == WdFieldType.wdFieldHyperlink)
                {
                    eachField.Unlink ();
                    arrCountResults[cleanupIndex, 3]++;
                }
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveHyperlinksLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveHyperlinksLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Works paragraph by paragraph. Any non-zero Hidden value, not only true, makes the whole
    /// paragraph visible and adds one to column 3.
    /// </summary>
    public void ChangeHiddenTextToVisibleLoop (
        Range rngStory)
    {
        traceLogger.TraceEnter (
            "ChangeHiddenTextToVisibleLoop",
            null,
            new [] { "rngStory" },
            new object[] { rngStory }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            Range lineRange;
            foreach (Paragraph eachLine in rngStory.Paragraphs)
            {
                lineRange = eachLine.Range;
                if (lineRange.Font.Hidden != 0)
                {
                    lineRange.Font.Hidden = 0;
                    arrCountResults[cleanupIndex, 3]++;
                }
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeHiddenTextToVisibleLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeHiddenTextToVisibleLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Per paragraph: a ColorIndex whose integer value is non-zero is set to wdAuto for the whole
    /// paragraph and counted once. A paragraph with several coloured words therefore adds one.
    /// </summary>
    public void ReplaceFontColourToBlackLoop (
        Range rngStory)
    {
        traceLogger.TraceEnter (
            "ReplaceFontColourToBlackLoop",
            null,
            new [] { "rngStory" },
            new object[] { rngStory }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            Range lineRange;
            foreach (Paragraph eachLine in rngStory.Paragraphs)
            {
                lineRange = eachLine.Range;
                if ((int)lineRange.Font.ColorIndex != 0)
                {
                    lineRange.Font.ColorIndex = WdColorIndex.wdAuto;
                    arrCountResults[cleanupIndex, 3]++;
                }
            }
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceFontColourToBlackLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceFontColourToBlackLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Finds text with the AllCaps font attribute and replaces it with real upper-case letters. In
    /// cleanup mode the range first takes docRange's bounds. Find is set up for a plain forward
    /// search matching the AllCaps font property. When selection search is on, the same settings
    /// are copied to the Selection's Find, which searches in its place.
    /// </summary>
    public void ChangeAllCapsToUppercaseText (
        Range rng)
    {
        traceLogger.TraceEnter (
            "ChangeAllCapsToUppercaseText",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = false;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.MatchWildcards = false;
            rng.Find.Forward = true;
            rng.Find.Font.AllCaps = 1;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = false;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.MatchWildcards = false;
                WordApp.Selection.Find.Forward = true;
                WordApp.Selection.Find.Font.AllCaps = 1;
            }

            ChangeAllCapsToUppercaseTextSearchFunction ( rng );
            while (rng.NextStoryRange != null)
            {
                ChangeAllCapsToUppercaseTextSearchFunction ( rng );
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeAllCapsToUppercaseText",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeAllCapsToUppercaseText",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Loops until a search misses. Each hit has AllCaps cleared, its text replaced by the
    /// upper-case form of itself and one added to column 3. The range then collapses to the hit's
    /// end, so the next search starts after it. Trace: a hit on "Abc" shown in capitals becomes the
    /// text "ABC" with AllCaps off.
    /// </summary>
    public void ChangeAllCapsToUppercaseTextSearchFunction (
        Range rng)
    {
        traceLogger.TraceEnter (
            "ChangeAllCapsToUppercaseTextSearchFunction",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            bool gotOne;
            gotOne = true;
            while (gotOne)
            {
                if (!blnSelectionSearch)
                {
                    // Execute with empty text matches on the Find's font setting alone.
                    if (rng.Find.Execute ( string.Empty ))
                    {
                        rng.Font.AllCaps = 0;
                        rng.Text = rng.Text.ToUpper ();
                        arrCountResults[cleanupIndex, 3]++;
                        rng.Collapse ( WdCollapseDirection.wdCollapseEnd );
                    }

                    else
                        gotOne = false;
                }

                else
                {
                    // In selection mode the Selection is set to the range before each search, and
                    // the hit's bounds come back from the Selection.
                    WordApp.Selection.SetRange ( rng.Start, rng.End );
                    if (WordApp.Selection.Find.Execute ( string.Empty ))
                    {
                        rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                        rng.Font.AllCaps = 0;
                        rng.Text = rng.Text.ToUpper ();
                        arrCountResults[cleanupIndex, 3]++;
                        rng.SetRange ( rng.End, rng.End );
                    }

                    else
                        gotOne = false;
                }
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeAllCapsToUppercaseTextSearchFunction",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeAllCapsToUppercaseTextSearchFunction",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Same steps as RemoveAutoNumbering: the rise in the document's revision count after
    /// ConvertNumbersToText goes into column 3.
    /// </summary>
    public void ChangeAutomaticListNumberingToText ()
    {
        traceLogger.TraceEnter (
            "ChangeAutomaticListNumberingToText",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try

        {
            int oldCount;
            oldCount = 0;
            oldCount = docTesting.Revisions.Count;
            object toType;
            toType = Type.Missing;
            docTesting.ConvertNumbersToText ( ref toType );
            if (docTesting.Revisions.Count > oldCount)
                arrCountResults[cleanupIndex, 3] += docTesting.Revisions.Count - oldCount;
        }
        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ChangeAutomaticListNumberingToText",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ChangeAutomaticListNumberingToText",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// With at least one revision, the count is written into column 3, replacing what was there,
    /// and then all revisions are accepted. A document without revisions is left alone.
    /// </summary>
    public void AcceptTrackedRevisions ()
    {
        traceLogger.TraceEnter (
            "AcceptTrackedRevisions",
            null,
            null,
            null
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (!(docTesting.Revisions.Count < 1))
            {
                arrCountResults[cleanupIndex, 3] = docTesting.Revisions.Count;
                docTesting.AcceptAllRevisions ();
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "AcceptTrackedRevisions",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "AcceptTrackedRevisions",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Turns single-underlined text into italic without underline, counting each hit in column 3.
    /// The Find setup matches the caps loop, with a single underline as the searched format.
    /// </summary>
    public void ReplaceUnderliningToItalicsLoop (
        Range rng)
    {
        traceLogger.TraceEnter (
            "ReplaceUnderliningToItalicsLoop",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = false;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.MatchWildcards = false;
            rng.Find.Forward = true;
            rng.Find.Font.Underline = WdUnderline.wdUnderlineSingle;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = false;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.MatchWildcards = false;
                WordApp.Selection.Find.Forward = true;
                WordApp.Selection.Find.Font.Underline = WdUnderline.wdUnderlineSingle;
            }

            bool gotOne;
            gotOne = true;
            while (gotOne)
            {
                if (blnSelectionSearch)
                {
                    WordApp.Selection.SetRange ( rng.Start, rng.End );
                    if (WordApp.Selection.Find.Execute ( string.Empty ) && (rng.End - rng.Start) > 0)
                    {
                        rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                        rng.Font.Underline = WdUnderline.wdUnderlineNone;
                        rng.Font.Italic = 1;
                        arrCountResults[cleanupIndex, 3]++;
                        rng.SetRange ( rng.End, rng.End );
                    }

                    else
                    {
                        gotOne = false;
                    }
                }

                else
                {
                    // Execute has already moved rng onto the hit, so the length test applies to
                    // the hit itself. An empty hit ends the loop as if nothing were found.
                    if (rng.Find.Execute ( string.Empty ) && (rng.End - rng.Start) > 0)
                    {
                        rng.Font.Underline = WdUnderline.wdUnderlineNone;
                        rng.Font.Italic = 1;
                        arrCountResults[cleanupIndex, 3]++;
                        rng.SetRange ( rng.End, rng.End );
                    }

                    else
                    {
                        gotOne = false;
                    }
                }
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "ReplaceUnderliningToItalicsLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "ReplaceUnderliningToItalicsLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Clears highlighting of a chosen colour. The colour number comes from column 1 of
    /// oStyle.Settings row cleanupIndex and is parsed with Convert.ToInt32, so non-numeric text
    /// throws. Find looks for any highlighted text, and each hit is handled by its colour as
    /// described below.
    /// </summary>
    public void RemoveHighlightingLoop (
        Range rng)
    {
        traceLogger.TraceEnter (
            "RemoveHighlightingLoop",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = false;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.MatchWildcards = false;
            rng.Find.Forward = true;
            rng.Find.Highlight = 1;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = false;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.MatchWildcards = false;
                WordApp.Selection.Find.Forward = true;
                WordApp.Selection.Find.Highlight = 1;
            }

            bool gotOne;
            gotOne = true;
            while (gotOne)
            {
                if (!blnSelectionSearch)
                {
                    if (rng.Find.Execute ( string.Empty ))
                    {
                        int checkColour;
                        checkColour = Convert.ToInt32 ( oStyle.Settings[cleanupIndex, 1] );
                        // A hit whose highlight equals the chosen colour is cleared and counted,
                        // and so is any hit when the setting is 17. Trace: setting "7" with a hit
                        // whose index is 7 clears it and adds one. A hit of index 4 with setting 7
                        // is passed over.
                        if (checkColour == (int)rng.HighlightColorIndex || checkColour == 17)
                        {
                            rng.HighlightColorIndex = WdColorIndex.wdAuto;
                            arrCountResults[cleanupIndex, 3]++;
                            rng.SetRange ( rng.End, rng.End );
                        }

                        else
                            if (rng.HighlightColorIndex == (WdColorIndex)9999999)
                        {
                            // When the hit's HighlightColorIndex is 9999999, each character is
                            // tested on its own and only those of the chosen colour are cleared.
                            // The hit adds one to the count if any character changed.
                            bool changAdded;
                            changAdded = false;
                            int k;
                            for (k = 1; k <= rng.Characters.Count; k++)
                            {
                                if ((int)rng.Characters[k].HighlightColorIndex == checkColour)
                                {
                                    rng.Characters[k].HighlightColorIndex = WdColorIndex.wdAuto;
                                    changAdded = true;
                                }
                            }

                            if (changAdded)
                                arrCountResults[cleanupIndex, 3]++;
                            rng.SetRange ( rng.End, rng.End );
                        }

                        else
                            rng.SetRange ( rng.End, rng.End );
                    }

                    else
                        gotOne = false;
                }

                else
                {
                    WordApp.Selection.SetRange ( rng.Start, rng.End );
                    if (WordApp.Selection.Find.Execute ( string.Empty ))
                    {
                        rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                        if (rng.Start < WordApp.Selection.Start)
                        {
                            break;
                        }

                        rng.End = WordApp.Selection.End;
                        // In selection mode a hit of exactly one space has its highlight cleared
                        // without being counted, and the range collapses to its start for the next
                        // search.
                        if (rng.Text != " ")
                        {
                            int checkColour;
                            checkColour = Convert.ToInt32 ( oStyle.Settings[cleanupIndex, 1] );
                            if (checkColour == (int)rng.HighlightColorIndex || checkColour == 17)
                            {
                                rng.HighlightColorIndex = WdColorIndex.wdAuto;
                                arrCountResults[cleanupIndex, 3]++;
                            }

                            else
                                if (rng.HighlightColorIndex == (WdColorIndex)9999999)
                            {
                                bool changAdded;
                                changAdded = false;
                                int k;
                                for (k = 1; k <= rng.Characters.Count; k++)
                                {
                                    if ((int)rng.Characters[k].HighlightColorIndex == checkColour)
                                    {
                                        rng.Characters[k].HighlightColorIndex = WdColorIndex.wdAuto;
                                        changAdded = true;
                                    }
                                }

                                if (changAdded)
                                    arrCountResults[cleanupIndex, 3]++;
                            }

                            rng.SetRange ( rng.End, rng.End );
                        }

                        else
                        {
                            rng.HighlightColorIndex = WdColorIndex.wdAuto;
                            rng.SetRange ( rng.Start, rng.Start );
                        }
                    }

                    else
                        gotOne = false;
                }
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveHighlightingLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveHighlightingLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }

    /// <summary>
    /// Deletes runs of extra space characters. Without selection search it runs one wildcard pass;
    /// with it, a second non-wildcard pass is added, and when the Selection's Find rejects
    /// MatchWildcards only the second pass runs. Revision display is turned off for the search and
    /// put back afterwards. Deletions are counted in iLocations.
    /// </summary>
    public void RemoveMultipleSpacesLoop (
        ref int iLocations,
        Range rng)
    {
        traceLogger.TraceEnter (
            "RemoveMultipleSpacesLoop",
            null,
            new [] { "iLocations", "rng" },
            new object[] { iLocations, rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            bool firstSearchOnly;
            firstSearchOnly = false;
            int loopStart;
            loopStart = 0;
            int loopMax;
            // loopMax is 2 with selection search and 1 without. loopStart moves to 1 only if
            // setting the Selection's wildcards throws.
            loopMax = blnSelectionSearch ? 2 : 1;
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = false;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Forward = true;
            rng.Find.MatchWildcards = true;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = false;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Replacement.Text = string.Empty;
                WordApp.Selection.Find.Forward = true;
                try
                {
                    WordApp.Selection.Find.MatchWildcards = true;
                    firstSearchOnly = true;
                }

                catch (COMException)
                {
                    loopStart = 1;
                }
            }

            bool gotOne;
            gotOne = true;
            int endCount;
            // endCount is taken once, so every pass restarts over the document content as it stood
            // on entry.
            endCount = docTesting.Content.End;
            string targetListSeperator;
            targetListSeperator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string previousVal;
            previousVal = string.Empty;
            bool revisionShow;
            revisionShow = false;
            // Revisions are hidden while searching, and revisionShow remembers whether to turn
            // them back on at the end.
            if (docTesting.ShowRevisions)
            {
                docTesting.ShowRevisions = false;
                revisionShow = true;
            }

            try
            {
                bool hasException;
                hasException = false;
                int whileLoop;
                // Each pass restarts from the start of the document and loops until
                // RunStartExecution returns -1.
                for (whileLoop = loopStart; whileLoop < loopMax; whileLoop++)
                {
                    rng.SetRange ( 0, endCount );
                    gotOne = true;
                    while (gotOne)
                    {
                        try
                        {
                            if (whileLoop == 0)
                            {
                                if (firstSearchOnly)
                                {
                                    WordApp.Selection.Find.MatchWildcards = true;
                                }

                                rng.Find.MatchWildcards = true;
                                // Pass 0 searches with wildcards for a pattern built around the
                                // current list separator. It is rebuilt on each iteration because
                                // a COM failure below can change the separator.
                                previousVal = @"'([{(”’" + targetListSeperator + @"]{1,})";
                                int ex;
                                ex = RunStartExecution ( rng, previousVal );
                                if (ex >= 0)
                                {
                                    if (!string.IsNullOrEmpty ( rng != null ? rng.Text : null ) && rng.Text.Length > 1)
                                    {
                                        bool gotSpace;
                                        gotSpace = false;
                                        // gotSpace is set when the character just before the hit
                                        // has code 13, and such a hit is never deleted. The start
                                        // is stepped back and forward again to read that
                                        // character.
                                        if (rng.Start > 1)
                                        {
                                            rng.MoveStart ( WdUnits.wdCharacter, -1 );
                                            if (Convert.ToInt32 ( Convert.ToChar ( rng.Text.Substring ( 0, 1 ) ) ) == 13)
                                                gotSpace = true;
                                            rng.MoveStart ( WdUnits.wdCharacter, 1 );
                                        }

                                        int rngTest;
                                        rngTest = rng.Start;
                                        // The hit's first character is kept by moving the start
                                        // one step right. The rest is deleted only if it is
                                        // non-empty, all whitespace and the start really moved.
                                        // Trace: a three-character hit at 100 not preceded by code
                                        // 13 keeps the character at 100. It deletes the two
                                        // characters after it if they are whitespace and adds one
                                        // to iLocations; the next search starts at 101.
                                        if (!blnSelectionSearch)
                                        {
                                            rng.MoveStart ( WdUnits.wdCharacter, 1 );
                                        }

                                        else
                                        {
                                            WordApp.Selection.MoveStart ( WdUnits.wdCharacter, 1 );
                                            rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                                        }

                                        if (!string.IsNullOrEmpty ( rng != null ? rng.Text : null ) && string.IsNullOrEmpty ( rng.Text.Trim () ) && rng.Start != rngTest && !gotSpace)
                                        {
                                            try
                                            {
                                                rng.Text = string.Empty;
                                                iLocations++;
                                            }

                                            catch (COMException)
                                            {
                                                // If Word refuses the deletion, the range collapses
                                                // to its end and the search resumes after the hit.
                                                rng.Collapse ( WdCollapseDirection.wdCollapseEnd );
                                                ex = rng.End;
                                            }
                                        }

                                        ex++;
                                    }

                                    rng.SetRange ( ex, ex );
                                }

                                else
                                    gotOne = false;
                            }

                            else
                            {
                                if (firstSearchOnly)
                                {
                                    WordApp.Selection.Find.MatchWildcards = false;
                                }

                                rng.Find.MatchWildcards = false;
                                previousVal = @"  {1,}";
                                int ex;
                                ex = RunStartExecution ( rng, previousVal );
                                if (!blnSelectionSearch)
                                {
                                    // Pass 1 searches without wildcards, then stretches the hit's
                                    // end over following characters from the same two-character
                                    // set, so the whole run is handled at once.
                                    rng.MoveEndWhile ( "  ", Type.Missing );
                                }

                                else
                                {
                                    WordApp.Selection.MoveEndWhile ( "  ", Type.Missing );
                                }

                                if (ex >= 0)
                                {
                                    if (!string.IsNullOrEmpty ( rng != null ? rng.Text : null ) && rng.Text.Length > 1)
                                    {
                                        bool gotSpace;
                                        gotSpace = false;
                                        if (rng.Start > 1)
                                        {
                                            rng.MoveStart ( WdUnits.wdCharacter, -1 );
                                            if (Convert.ToInt32 ( Convert.ToChar ( rng.Text.Substring ( 0, 1 ) ) ) == 13)
                                                gotSpace = true;
                                            rng.MoveStart ( WdUnits.wdCharacter, 1 );
                                        }

                                        int rngTest;
                                        rngTest = rng.Start;
                                        if (!blnSelectionSearch)
                                        {
                                            rng.MoveStart ( WdUnits.wdCharacter, 1 );
                                        }

                                        else
                                        {
                                            WordApp.Selection.MoveStart ( WdUnits.wdCharacter, 1 );
                                            rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                                        }

                                        if (!string.IsNullOrEmpty ( rng != null ? rng.Text : null ) && string.IsNullOrEmpty ( rng.Text.Trim () ) && rng.Start != rngTest && !gotSpace)
                                        {
                                            try
                                            {
                                                rng.Text = string.Empty;
                                                iLocations++;
                                            }

                                            catch (COMException)
                                            {
                                                rng.Collapse ( WdCollapseDirection.wdCollapseEnd );
                                                ex = rng.End;
                                            }
                                        }

                                        ex += 1;
                                    }

                                    rng.SetRange ( ex, ex );
                                }

                                else
                                    gotOne = false;
                            }
                        }

                        catch (COMException ce)
                        {
                            // The first COM failure only sets hasException and, when the separator
                            // is ")" or "_", swaps it for the other; the same search is then tried
                            // again. The flag is never cleared in this call, so any later failure
                            // logs the search text and range bounds, sets HitError and moves
                            // logging to a file. It then ends the current pass.
                            if (!hasException)
                                hasException = true;
                            else

                            {
                                loggerService.LogDebug ( "Search string was " + previousVal + "\n" );
                                loggerService.LogDebug ( "Range start was " + rng.Start.ToString () + "\n" );
                                loggerService.LogDebug ( "Range end was " + rng.End.ToString () + "\n" );
                                loggerService.LogDebug ( "Exception was thrown:\n" );
                                loggerService.LogDebug ( ce );
                                HitError = true;
                                LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                                break;
                            }

                            if (targetListSeperator == ")")
                                targetListSeperator = "_";
                            else

                            if (targetListSeperator == "_")
                                targetListSeperator = ")";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception is logged the same way and ends all passes. Errors in that
                // logging are swallowed, so the method still restores the range and revision
                // display below.
                try
                {
                    if (!Equals ( rng, null ))
                    {
                        loggerService.LogDebug ( "Search string was " + previousVal + "\n" );
                        loggerService.LogDebug ( "Range start was " + rng.Start.ToString () + "\n" );
                        loggerService.LogDebug ( "Range end was " + rng.End.ToString () + "\n" );
                        loggerService.LogDebug ( "Exception was thrown:\n" );
                        loggerService.LogDebug ( e );
                        HitError = true;
                        LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                    }
                }
                catch
                {
                }
            }

            // These lines run after successful and failed searches alike, because the catch above
            // absorbs the exception.
            rng.SetRange ( 0, endCount );
            docTesting.ShowRevisions = revisionShow;
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveMultipleSpacesLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveMultipleSpacesLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Runs a non-wildcard search that deletes each hit, minus its last character, when what
    /// remains is whitespace only and carries no comments. Returns true when it logged a failure. A
    /// hit starting before the previous one ends the loop, so a search that wraps to earlier text
    /// stops. Trace: after a hit starting at 120, iHold is 121, and a new hit at 40 breaks out.
    /// </summary>
    private bool RunWildSpaceQuery (
        Range worker,
        bool blnUseSelection,
        string targetListSeperator,
        ref int iLocations)
    {
        bool exceptionHit;
        exceptionHit = false;
        try
        {
            bool gotOne;
            gotOne = true;
            bool hasException;
            hasException = false;
            int iHold;
            iHold = 0;
            while (gotOne)
            {
                try
                {
                    if (blnUseSelection)
                    {
                        WordApp.Selection.Find.MatchWildcards = false;
                    }

                    worker.Find.MatchWildcards = false;
                    string whatToFind;
                    whatToFind = @"  {1,}";
                    int startPos;
                    startPos = RunStartExecution ( worker, whatToFind );
                    if (startPos >= 0)
                    {
                        if (iHold != 0 && startPos < iHold)
                        {
                            break;
                        }

                        if (!string.IsNullOrEmpty ( worker.Text ))
                        {
                            if (!blnSelectionSearch)
                            {
                                worker.MoveEnd ( WdUnits.wdCharacter, -1 );
                            }

                            else
                            {
                                WordApp.Selection.MoveEnd ( WdUnits.wdCharacter, -1 );
                                worker.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                            }

                            try
                            {
                                // The comment count test leaves text alone when a Word comment
                                // lies in the hit. A COM failure while deleting moves the next
                                // start to the range's end.
                                if (!string.IsNullOrEmpty ( worker.Text ) && string.IsNullOrEmpty ( worker.Text.Trim () ))
                                {
                                    if (worker.Comments.Count == 0)
                                    {
                                        iLocations++;
                                        worker.Text = string.Empty;
                                    }
                                }
                            }

                            catch (COMException)
                            {
                                startPos = worker.End;
                            }

                            startPos++;
                        }

                        iHold = startPos;
                        worker.SetRange ( startPos, startPos );
                    }

                    else
                        gotOne = false;
                }

                catch (COMException ce)
                {
                    if (!hasException)
                    {
                        hasException = true;
                    }

                    else
                    {
                        loggerService.LogDebug ( "Search string was " + targetListSeperator + " seperated space\n" );
                        loggerService.LogDebug ( "Range start was " + worker.Start.ToString () + "\n" );
                        loggerService.LogDebug ( "Range end was " + worker.End.ToString () + "\n" );
                        loggerService.LogDebug ( "Exception was thrown:\n" );
                        loggerService.LogDebug ( ce );
                        exceptionHit = true;
                        LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                        break;
                    }

                    // The same separator swap as in the other loops, done after the first COM
                    // failure before the search is retried.
                    if (targetListSeperator == ")")
                    {
                        targetListSeperator = "_";
                    }

                    else if (targetListSeperator == "_")
                    {
                        targetListSeperator = ")";
                    }
                }
            }
        }
        catch (Exception e)
        {
            try
            {
                if (worker != null)
                {
                    loggerService.LogDebug ( "Search string was " + targetListSeperator + " seperated space\n" );
                    loggerService.LogDebug ( "Range start was " + worker.Start.ToString () + "\n" );
                    loggerService.LogDebug ( "Range end was " + worker.End.ToString () + "\n" );
                    loggerService.LogDebug ( "Exception was thrown:\n" );
                    loggerService.LogDebug ( e );
                    exceptionHit = true;
                    LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                }
            }
            catch
            {
            }
        }
        return exceptionHit;
    }

    /// <summary>
    /// Runs one search from worker's start and returns the hit's start, or -1 when nothing is
    /// found. With the range's own Find, Execute moves worker onto the hit. In selection mode the
    /// Selection is collapsed at worker's start and searched, and its bounds are copied into
    /// worker. A hit at position 0 returns 0, which callers treat as found.
    /// </summary>
    private int RunStartExecution (
        Range worker,
        string whatToFind)
    {
        if (!blnSelectionSearch)
        {
            if (worker.Find.Execute ( whatToFind ))
            {
                return worker.Start;
            }
        }

        else
        {
            WordApp.Selection.SetRange ( worker.Start, worker.Start );
            if (WordApp.Selection.Find.Execute ( whatToFind ))
            {
                worker.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                return worker.Start;
            }
        }

        return -1;
    }

    /// <summary>
    /// Deletes whitespace runs that stand before punctuation. iLocations is set to 0 on entry, so
    /// the value passed back counts only this call. Without selection search a single wildcard
    /// search is repeated. With selection search, up to ten passes mix wildcard and plain-text
    /// searches with five punctuation sets.
    /// </summary>
    public void RemoveSpaceBeforePunctuationLoop (
        ref int iLocations,
        Range rng)
    {
        traceLogger.TraceEnter (
            "RemoveSpaceBeforePunctuationLoop",
            null,
            new [] { "iLocations", "rng" },
            new object[] { iLocations, rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            iLocations = 0;
            int firstSearch;
            firstSearch = 0;
            int maxSearch;
            maxSearch = 1;
            // maxSearch is 10 in selection mode and 1 otherwise. If the Selection's Find rejects
            // wildcards, pass 0 is skipped.
            if (blnSelectionSearch)
                maxSearch = 10;
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = false;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Forward = true;
            rng.Find.MatchWildcards = true;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = false;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Replacement.Text = string.Empty;
                WordApp.Selection.Find.Forward = true;
                try
                {
                    WordApp.Selection.Find.MatchWildcards = true;
                }

                catch (COMException)
                {
                    firstSearch = 1;
                    maxSearch = 10;
                }
            }

            bool gotOne;
            gotOne = true;
            int endCount;
            endCount = docTesting.Content.End;
            bool hasException;
            hasException = false;
            string targetListSeperator;
            targetListSeperator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string previousVal;
            previousVal = string.Empty;
            bool revisionShow;
            revisionShow = false;
            // Revisions are hidden during the search and restored from revisionShow at the end, as
            // in the multiple-spaces loop.
            if (docTesting.ShowRevisions)
            {
                docTesting.ShowRevisions = false;
                revisionShow = true;
            }

            try
            {
                int firstPuncSearch;
                for (firstPuncSearch = firstSearch; firstPuncSearch < maxSearch; firstPuncSearch++)
                {
                    // punc holds one of five fixed suffixes chosen by punctuationLoop.
                    for (int punctuationLoop = 0; punctuationLoop < 5; punctuationLoop++)
                    {
                        rng.SetRange ( 0, endCount );
                        string punc;
                        punc = string.Empty;
                        switch (punctuationLoop)
                        {
                            case 0:
                                punc = @")(^034,:;¦!?)";
                            break;
                            case 1:
                                punc = @")(,";
                            break;
                            case 2:
                                punc = @")(:";
                            break;
                            case 3:
                                punc = @")(;";
                            break;
                            case 4:
                                punc = @")([!?]";
                            break;
                        }

                        gotOne = true;
                        while (gotOne)
                        {
                            try
                            {
                                // In pass 0 only punctuationLoop 0 runs, since the while loop
                                // breaks at once for the others.
                                if (firstPuncSearch == 0)
                                {
                                    if (punctuationLoop > 0)
                                    {
                                        break;
                                    }
                                }

                                int ex;
                                ex = 0;
                                if (!blnSelectionSearch)
                                {
                                    // Without selection search the range always runs the fixed
                                    // wildcard pattern, whatever the pass or punc. With maxSearch
                                    // 1 this is a single pattern searched to the end.
                                    if (rng.Find.Execute ( @"'([{(”’" + targetListSeperator + @"]{1,})" ))
                                    {
                                        ex = rng.End;
                                    }
                                }

                                else
                                {
                                    WordApp.Selection.SetRange ( rng.Start, rng.Start );
                                    // The search text depends on the pass. Pass 0 uses the
                                    // wildcard pattern with the list separator, pass 1 a
                                    // plain-text search ending in punc, and passes 7 and 8 fixed
                                    // strings joined to punc. Every other pass prepends two
                                    // characters to the previous search text.
                                    switch (firstPuncSearch)
                                    {
                                        case 0:
                                            WordApp.Selection.Find.MatchWildcards = true;
                                        previousVal = @"'([{(”’" + targetListSeperator + @"]{1,})";
                                        break;
                                        case 1:
                                            WordApp.Selection.Find.MatchWildcards = false;
                                        previousVal = "  " + punc;
                                        break;
                                        case 7:
                                            previousVal = "[^34^(^41^947^948^9472^9473^8900^2013^9312Ý“’–—‘”;^]" + punc;
                                        break;
                                        case 8:
                                            previousVal = "  " + punc;
                                        break;
                                        default:
                                            previousVal = "  " + previousVal;
                                        break;
                                    }

                                    if (WordApp.Selection.Find.Execute ( previousVal ))
                                    {
                                        rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                                        ex = rng.End;
                                    }

                                    // In selection mode's pass 0 the hit is widened by one
                                    // character. If that next character is an English letter
                                    // according to IsEnglishLetter, ex becomes 0 and the search
                                    // for this pattern ends.
                                    if (ex > 0 && firstPuncSearch == 0)
                                    {
                                        rng.MoveEnd ( WdUnits.wdCharacter, 1 );
                                        if (rng.Text.Last ().IsEnglishLetter ())
                                            ex = 0;
                                        rng.MoveEnd ( WdUnits.wdCharacter, -1 );
                                    }
                                }

                                // On a hit, the last character is cut off the range, and what
                                // remains is deleted and counted if it is whitespace only. COM
                                // errors on deletion are ignored. Trace: a hit at 50–53 is cut to
                                // 50–52; if those two characters are whitespace they are deleted
                                // and iLocations rises by one. The next search starts at 53.
                                if (ex > 0)
                                {
                                    if (!string.IsNullOrEmpty ( rng.Text ))
                                    {
                                        if (!blnSelectionSearch)
                                        {
                                            rng.MoveEnd ( WdUnits.wdCharacter, -1 );
                                        }

                                        else
                                        {
                                            WordApp.Selection.MoveEnd ( WdUnits.wdCharacter, -1 );
                                            rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                                        }

                                        try
                                        {
                                            if (rng != null && rng.Text != null && string.IsNullOrEmpty ( rng.Text.Trim () ))
                                            {
                                                rng.Text = string.Empty;
                                                iLocations++;
                                            }
                                        }

                                        catch (COMException)
                                        {
                                        }
                                    }

                                    rng.SetRange ( ex, ex );
                                }

                                else
                                    gotOne = false;
                            }

                            catch (COMException ce)
                            {
                                // Same retry rule as the multiple-spaces loop: the first COM
                                // failure may swap the separator and retry, and a later one logs,
                                // sets HitError and leaves the current pattern.
                                if (!hasException)
                                    hasException = true;
                                else

                                {
                                    loggerService.LogDebug ( "Search string was " + targetListSeperator + ", _, : ; ! ? seperator\n" );
                                    loggerService.LogDebug ( "Range start was " + rng.Start.ToString () + "\n" );
                                    loggerService.LogDebug ( "Range end was " + rng.End.ToString () + "\n" );
                                    loggerService.LogDebug ( "Exception was thrown:\n" );
                                    loggerService.LogDebug ( ce );
                                    HitError = true;
                                    LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                                    break;
                                }

                                if (targetListSeperator == ")")
                                    targetListSeperator = "_";
                                else

                                if (targetListSeperator == "_")
                                    targetListSeperator = ")";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                try
                {
                    if (!Equals ( rng, null ))
                    {
                        loggerService.LogDebug ( "Search string was " + targetListSeperator + ", _, : ; ! ? seperator\n" );
                        loggerService.LogDebug ( "Range start was " + rng.Start.ToString () + "\n" );
                        loggerService.LogDebug ( "Range end was " + rng.End.ToString () + "\n" );
                        loggerService.LogDebug ( "Exception was thrown:\n" );
                        loggerService.LogDebug ( e );
                        HitError = true;
                        LoggerFileRedirect.SwitchToFileLogger ( loggerService );
                    }
                }
                catch
                {
                }
            }

            docTesting.ShowRevisions = revisionShow;
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveSpaceBeforePunctuationLoop",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveSpaceBeforePunctuationLoop",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            new [] { "iLocations" },
            new object[] { iLocations }
        );
    }

    /// <summary>
    /// Deletes hidden text, counting each hit in column 3. Unlike the other find loops, Format is
    /// true here, so the Hidden font setting takes part in the search. In selection mode the Find
    /// text is cleared explicitly.
    /// </summary>
    public void RemoveHiddenText (
        Range rng)
    {
        traceLogger.TraceEnter (
            "RemoveHiddenText",
            null,
            new [] { "rng" },
            new object[] { rng }
        );
        long startTicks = Stopwatch.GetTimestamp ();
        try
        {
            if (Equals ( FunctionChooser, CheckTypes.Cleanup ))
                rng.SetRange ( docRange.Start, docRange.End );
            rng.Find.MatchAlefHamza = false;
            rng.Find.MatchCase = false;
            rng.Find.MatchWholeWord = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.Format = true;
            rng.Find.MatchKashida = false;
            rng.Find.MatchDiacritics = false;
            rng.Find.MatchControl = false;
            rng.Find.MatchSoundsLike = false;
            rng.Find.MatchAllWordForms = false;
            rng.Find.MatchWildcards = false;
            rng.Find.Forward = true;
            rng.Find.Font.Hidden = 1;
            if (blnSelectionSearch)
            {
                WordApp.Selection.Find.ClearFormatting ();
                WordApp.Selection.Find.MatchAlefHamza = false;
                WordApp.Selection.Find.MatchCase = false;
                WordApp.Selection.Find.MatchWholeWord = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.Format = true;
                WordApp.Selection.Find.MatchKashida = false;
                WordApp.Selection.Find.MatchDiacritics = false;
                WordApp.Selection.Find.MatchControl = false;
                WordApp.Selection.Find.MatchSoundsLike = false;
                WordApp.Selection.Find.MatchAllWordForms = false;
                WordApp.Selection.Find.MatchWildcards = false;
                WordApp.Selection.Find.Forward = true;
                WordApp.Selection.Find.Font.Hidden = 1;
                WordApp.Selection.Find.Text = string.Empty;
            }

            bool gotOne;
            gotOne = true;
            while (gotOne)
            {
                if (!blnSelectionSearch)
                {
                    if (rng.Find.Execute ( string.Empty ))
                    {
                        rng.Text = string.Empty;
                        arrCountResults[cleanupIndex, 3]++;
                        rng.SetRange ( rng.End, rng.End );
                    }

                    else
                        gotOne = false;
                }

                else
                {
                    // As in the other selection loops, the Selection takes the range's bounds
                    // before each search, and a hit's bounds are copied back before deleting.
                    WordApp.Selection.SetRange ( rng.Start, rng.End );
                    if (WordApp.Selection.Find.Execute ( string.Empty ))
                    {
                        rng.SetRange ( WordApp.Selection.Start, WordApp.Selection.End );
                        rng.Text = string.Empty;
                        arrCountResults[cleanupIndex, 3]++;
                        rng.SetRange ( rng.End, rng.End );
                    }

                    else
                        gotOne = false;
                }
            }
        }

        catch (Exception exception)
        {
            traceLogger.TraceLeave (
               "RemoveHiddenText",
               null,
               startTicks,
               Stopwatch.GetTimestamp (),
               new [] { "exception" },
               new object[] { exception }
           );
            throw;
        }
        traceLogger.TraceLeave (
            "RemoveHiddenText",
            null,
            startTicks,
            Stopwatch.GetTimestamp (),
            null,
            null
        );
    }
    #endregion

    /// <summary>
    /// Choices understood by StorySearcher and RunCleanTest. These numbers are separate from
    /// RunCleanupList's cleanupIndex cases: RemoveHyperlinksLoop is 1 here but runs from case 2
    /// there.
    /// </summary>
    public enum CleanupChoice
    {
        ChangeAutoTextToPlainTextInWordFieldsLoop = 0,
        RemoveHyperlinksLoop = 1,
        ChangeHiddenTextToVisible = 2,
        ReplaceFontColourToBlack = 3,
        RemoveBookmarksLoop = 4,
        ChangeAllCapsToUppercaseText = 5,
        RemoveTableShadingLoop = 6,
        RemoveHighlightingLoop = 7,
        ReplaceUnderliningToItalicsLoop = 8,
        RemoveMultipleSpacesLoop = 9,
        RemoveSpaceBeforePunctuationLoop = 10,
        OnlyCheckChanges = 11,
        CheckAll = 12,
        HighlightChanges = 13,
        CountChanges = 14,
        RemoveHiddenText = 15,
        RemoveTrailingSpaces = 16,
    }

    /// <summary>
    /// Progress callback type. Every parameter defaults to 0, which lets FindMatches raise it with
    /// a single argument per row.
    /// </summary>
    public delegate void UpdateFormHandler ( int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0 );
}
}
