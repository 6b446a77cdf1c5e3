/*
 * Shows the AutoFix find/replace pairs of a chosen style sheet in a read-only grid and runs them
 * against the active Word document. The constructor reads the saved preferences and fills the
 * dropdown and the grid; choosing another style, or closing the style editor with OK, rebuilds the
 * grid from model.CurrentStyle. Start AutoFix first validates the document in AllowStart, lets
 * SetRevisionsMode hide revisions and rulers, may narrow the range to the selection, and collects
 * PSTART/PEND bookmark pairs into a SectionsData. It then runs a WildcardFR search whose progress
 * reaches the wait form through TrackProgress, and shows a summary or sends failures through
 * ErrorInfo and ShowErrorFormAndContinue. FormClosing restores the rulers, find options and
 * revision display that were saved in userPreferences, but only when revisions mode was used.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using PerfectIt.Helpers;
using PerfectIt.Word.Services;
using Range = TorvoTor.PerfectIt.Interop.Word.Range;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

#nullable enable

namespace PerfectIt;

#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
public partial class AutoFix : Form
{
    #region Declaration
    private readonly AppName applicationName;
    private readonly ISpellingService spellingService;
    private readonly ILoggerService logger;
    private readonly IStyleReaderWriterService styleService;
    private readonly IFeaturesService featuresService;
    /// <summary>
    /// Not used by this form itself; it is handed unchanged to the StyleSheetEditor opened from the
    /// Edit Styles button.
    /// </summary>
    private readonly LanguageExt.Lst<StyleCombiner.Combiner> combiners;
    private readonly ILicenseModel licenseModel;
    /// <summary>
    /// Shared model that holds the document under test (docTesting) and the selected style
    /// (CurrentStyle); several handlers below read and overwrite both.
    /// </summary>
    private readonly Models.AppModel<Document, Range> model;
    private readonly HelpDocumentationService helpService;
    private readonly PerfectIt.Shared.Preferences.UserPreferences userPreferences;
    /// <summary>
    /// One tracer for the class; the constructor and the public helpers record entry, exit and
    /// exceptions through it.
    /// </summary>
    private static readonly LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(AutoFix));

    /// <summary>
    /// Set by SetRevisionsMode when the check runs with revisions hidden. Its value is passed to
    /// WildcardFR.selectionSearch, and FormClosing restores the display only when it is true. It
    /// keeps its value between clicks of the Start button.
    /// </summary>
    bool blnSelectionSearch = false;
    private string title = string.Empty;
    public bool readOnly;
    /// <summary>
    /// Must be set by the caller before Start AutoFix is clicked, because the start handler reads
    /// Selection and ScreenUpdating from it without a null check.
    /// </summary>
    public TorvoTor.PerfectIt.Interop.Word.Application WordApp = null!;
    /// <summary>
    /// Set to the whole document in AllowStart and again in the start handler, and possibly
    /// narrowed to the selection before the search runs.
    /// </summary>
    private Range? docRange = null;
    private TorvoTor.Controls.Forms.WaitForm? oWait = null;
    /// <summary>
    /// Progress state. valueOfTotalBar is the span of the whole bar, valuePerCount is the share of
    /// one match, and currentValue accumulates fractional progress so that only whole steps reach
    /// the wait form.
    /// </summary>
    int maxNumberOfMatches = 0;
    decimal valueOfTotalBar = 50;
    decimal valueOfBarForSection = 0;
    decimal valuePerCount = 0;
    decimal currentValue = 0;

    /// <summary>
    /// Passed into WildcardFR before a run and set from the style editor's result or from a failure
    /// when the editor is opened; callers can read it once the form closes.
    /// </summary>
    public bool HitError { get; set; }

    /// <summary>
    /// Getter and setter delegates that let the StyleSheetEditor read and change the autosave
    /// notification preference through this form's userPreferences.
    /// </summary>
    private Func<bool> getShowAutosaveNotification => () => userPreferences.ShowAutosaveNotification;
    private Action<bool> setShowAutosaveNotification => b => userPreferences.ShowAutosaveNotification = b;
    #endregion

    #region PublicMethods
    public AutoFix(AppName applicationName,
                   ISpellingService spellingService,
                   ILoggerService logger,
                   IStyleReaderWriterService styleService,
                   IFeaturesService featuresService,
                   LanguageExt.Lst<StyleCombiner.Combiner> combiners,
                   PerfectIt.Shared.Preferences.UserPreferences userPreferences,
                   Models.AppModel<Document, Range> model,
                   HelpDocumentationService helpService,
                   ILicenseModel licenseModel)
    {
        // Name used to pair each TraceEnter with its TraceLeave; the same pattern of enter,
        // timestamp, leave or rethrow appears in every traced method below.
        const string traceMethod = ".ctor(AppName, ISpellingService, ILoggerService, IStyleReaderWriterService, IFeaturesService, Lst`1, UserPreferences, AppModel`2, HelpDocumentationService, ILicenseModel)";
        tracer.TraceEnter(traceMethod, null,
            new[] { "applicationName", "spellingService", "logger", "styleService", "featuresService", "combiners", "userPreferences", "model", "helpService", "licenseModel" },
            new object[] { applicationName, spellingService, logger, styleService, featuresService, combiners, userPreferences, model, helpService, licenseModel });
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            // Every dependency except combiners is checked here, before InitializeComponent, so a
            // missing one throws ArgumentNullException before any controls are built.
            this.applicationName = applicationName ?? throw new ArgumentNullException(nameof(applicationName));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
            this.model = model ?? throw new ArgumentNullException(nameof(model));
            this.helpService = helpService ?? throw new ArgumentNullException(nameof(helpService));
            this.featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
            this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            this.licenseModel = licenseModel ?? throw new ArgumentNullException(nameof(licenseModel));
            this.combiners = combiners;

            // Must run before FillListOfStyles and PopulateGrid, which use the dropdown and the
            // grid that it creates.
            InitializeComponent();

            this.title = applicationName.Value;
            this.userPreferences = userPreferences ?? throw new ArgumentNullException(nameof(userPreferences));
            // Reloads the stored preferences so that the saved style becomes model.CurrentStyle
            // before the list and the grid are filled.
            this.userPreferences.Read();
            model.CurrentStyle = userPreferences.CurrentStyle;
            // Only styles that the current license's style locks permit are offered.
            var styleNames = styleService.GetAvailableStyles(licenseModel.CurrentLicense.GetStyleLocks());
            FillListOfStyles(model.CurrentStyle, styleNames);
            PopulateGrid();
            buttonHelp.Visible = true;
        }
        catch (Exception ex)
        {
            // A failure is traced with the exception and rethrown, so a partly built form is never
            // returned to the caller.
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }

        tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), null, null);
    }

    protected override void WndProc(ref Message m)
    {
        // The base handler must run first: the check below rewrites the hit-test result that it
        // stored in m.Result.
        base.WndProc(ref m);

        // 132 is the code for "where is the mouse" - WM_NCHITTEST
        if (m.Msg == 132)
        {
            // convert the reply to an int, just incase
            int result = m.Result.ToInt32();
            // report the sizing borders (10-17) as a plain border (18) so the form cannot be resized
            if (result >= 10 && result <= 17)
                m.Result = (IntPtr)18;

        }
    }

    /// <summary>
    /// Returns true only when a document is available, its protection is none or
    /// tracked-changes-only, and its text is not empty. Each refusal shows a message, except a
    /// blank document under the MultiDoc setting, which is refused silently. As a side effect it
    /// sets docRange to the whole document.
    /// </summary>
    private bool AllowStart()
    {
        var blnAllowStart = true;

        if (model.docTesting == null)
        {
            try
            {
                // Any exception from reading the active document is swallowed; docTesting then
                // stays null and the else branch below reports it.
                model.docTesting = WordApp.ActiveDocument;
            }
            catch (Exception)
            {
            }
        }

        if (model.docTesting != null)
        {
            // Tracked-changes-only protection is accepted because the fixes can still be made as
            // revisions; any other protection type blocks the run.
            if (model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions && model.docTesting.ProtectionType != WdProtectionType.wdNoProtection)
            {
                blnAllowStart = false;
                DialogHelper.ShowBox(this, "This document is protected. Please remove protection or close iCE.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            if (blnAllowStart)
            {
                docRange = model.docTesting.Range();
                // Empty text means there is nothing to check, so the start is refused.
                if (docRange.Text.Length < 1)
                {
                    blnAllowStart = false;
                    if (!Properties.Settings.Default.MultiDoc)
                        DialogHelper.ShowBox(this, "The document is blank. Please run iCE on a full document.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
        }
        else
        {
            blnAllowStart = false;
            DialogHelper.ShowBox(this, "Either no document is open or a document is in protected view. If a document is open in protected view, please click 'Enable Editing' to use iCE.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        return blnAllowStart;
    }
    #endregion

    #region Control
    /// <summary>
    /// Refills the dropdown with one StyleListItem per style, skipping entries whose Name is null
    /// or empty. If the current style is not among those added, the shown text falls back to the
    /// MyStyleName style. For example, with styles [A, "", B] and current style C, the items are A
    /// and B and the text names MyStyleName. model.CurrentStyle itself is not changed here.
    /// </summary>
    private void FillListOfStyles(StyleId currentStyle, LanguageExt.Lst<StyleId> styleNames)
    {
        dropdownSelectStyle.Items.Clear();
        bool currentFound = false;
        foreach (StyleId styleName in styleNames)
        {
            if (string.IsNullOrEmpty(styleName.Name))
                continue;

            dropdownSelectStyle.Items.Add(StyleListItem.New(styleName, false));
            if (currentStyle == styleName)
                currentFound = true;
        }
        dropdownSelectStyle.Text = (string)(currentFound
            ? StyleListItem.New(currentStyle, false)
            : StyleListItem.New(StyleId.New(StyleListHelper.MyStyleName), false));
    }

    /// <summary>
    /// Builds the grid rows from the AutoFix rule of the current style. The optional style is bound
    /// through the rule's flattened choices, ignored choices are dropped, and each remaining choice
    /// becomes a row whose terms are joined with "|". For example, SearchTerms ["colour",
    /// "colours"] with ReplaceTerms ["color"] give SearchFor "colour|colours" and ReplaceWith
    /// "color". Rows are sorted by SearchFor, and a missing style or a missing AutoFix rule gives
    /// an empty grid.
    /// </summary>
    private void PopulateGrid()
    {
        var oStyle = styleService.GetStyle(model.CurrentStyle)
            .Bind(r => r.Rules.Find(CheckTypes.AutoFix.Id).Bind(c => c.Choices.FlattenValues()).Where(x => !x.Ignore))
            .Map(x => new { CheckName = CheckTypes.AutoFix.Id, SearchFor = string.Join("|", x.SearchTerms), ReplaceWith = string.Join("|", x.ReplaceTerms) })
            .OrderBy(o => o.SearchFor);
        // Wrapping the sequence in a BindingSource lets the grid generate its columns from the
        // properties of the anonymous row type.
        var bs = new BindingSource { DataSource = oStyle };
        dataGridViewStyles.DataSource = bs;

        // Must follow the DataSource assignment, because the columns exist only after binding.
        SetupColumnNamesAndVisibility();
    }

    /// <summary>
    /// Renames the Find and Preferred headers, makes every column read-only, hides columns by
    /// header text and splits the width between the visible columns. It does nothing when binding
    /// produced no columns.
    /// </summary>
    private void SetupColumnNamesAndVisibility()
    {
        if (dataGridViewStyles.Columns.Count > 0)
        {
            dataGridViewStyles.Columns["SearchFor"].HeaderText = "Find";
            dataGridViewStyles.Columns["ReplaceWith"].HeaderText = "Preferred";
            foreach (DataGridViewColumn col in dataGridViewStyles.Columns)
            {
                col.ReadOnly = true;
            }

            int totalWidth = dataGridViewStyles.Width;
            int visibleColumns = 0;
            foreach (DataGridViewColumn col in dataGridViewStyles.Columns)
            {
                if (col.Visible) visibleColumns += 1;
            }

            // Matching uses header text, so it runs after the renames above; each column ends
            // read-only whichever branch it takes.
            foreach (DataGridViewColumn col in dataGridViewStyles.Columns)
            {
                if (col.HeaderText == "CheckName")
                {
                    col.ReadOnly = true;
                }
                else if (col.HeaderText == "CheckNumber")
                {
                    col.Visible = false;
                }
                else if (col.HeaderText == "IgnoreWord")
                {
                    col.Visible = false;
                }
                else if (col.HeaderText == "CaseSensitive")
                    col.Visible = false;
                else if (col.HeaderText == "UniqueID")
                    col.Visible = false;
                col.ReadOnly = true;
            }

            // Each visible column gets half the grid width, measured before any column change. For
            // example, a grid 420 pixels wide gives every visible column 210.
            foreach (DataGridViewColumn col in dataGridViewStyles.Columns)
            {
                if (col.Visible)
                {
                    col.Width = totalWidth / 2;
                }
            }
        }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        // Closing raises FormClosing, which restores the Word display when revisions mode was
        // used.
        Close();
    }
#endregion


    /// <summary>
    /// Sets model.CurrentStyle from the selected item and rebuilds the grid. The cast relies on
    /// FillListOfStyles adding only StyleListItem entries. The choice is stored only in the model;
    /// it is not written to userPreferences here.
    /// </summary>
    private void dropdownSelectStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        userPreferences.Read();
        model.CurrentStyle = (dropdownSelectStyle.SelectedItem as StyleListItem)!.StyleId;
        PopulateGrid();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
        helpService.AutoFix();
    }

    /// <summary>
    /// Runs AutoFix on the active document. The steps are: validate, configure revisions mode,
    /// optionally limit the range to the selection, build the section bounds, run WildcardFR with
    /// progress, then report the result or show the error path.
    /// </summary>
    private void buttonStartFix_Click(object sender, EventArgs e)
    {
        try
        {
            // Points the model at whichever document is active now; a failure is swallowed and
            // AllowStart then tries again or reports the missing document.
            model.docTesting = WordApp.ActiveDocument;
        }
        catch (Exception)
        {
        }

        bool blnAllowStart = AllowStart();
        if (blnAllowStart)
        {
            userPreferences.Read();
            // The form stays disabled for the run and is enabled again at the end, except when the
            // user stops at the error form.
            Enabled = false;
            // The user's Find options are saved before the wildcard search changes them;
            // FormClosing puts them back, but only when blnSelectionSearch is set.
            userPreferences.StartedSearchMatchCase = WordApp.Selection.Find.MatchCase;
            userPreferences.StartedSearchMatchWild = WordApp.Selection.Find.MatchWildcards;
            // Reset to the whole document because SetRevisionsMode counts the revisions in this
            // range.
            docRange = model.docTesting.Range();
            SetRevisionsMode();
            // A selection longer than two characters prompts the user. Yes narrows docRange to the
            // selection, No keeps the whole document, and Cancel abandons the run. For example, a
            // selection from 10 to 11 has length 1 and gives no prompt.
            if (WordApp.Selection.End - WordApp.Selection.Start > 2)
            {
                var answer = DialogHelper.ShowBox(this, "Do you want iCE to only check the selected text?",
                                                  "Check selection?", MessageBoxButtons.YesNoCancel);
                if (DialogHelper.IsYesOrOK(answer))
                {
                    docRange.SetRange(WordApp.Selection.Start, WordApp.Selection.End);
                }
                else if (answer == DialogResult.Cancel)
                    blnAllowStart = false;
            }

            if (blnAllowStart)
            {
                var FunctionChooser = CheckTypes.AutoFix;
                string strMessage = string.Empty;
                Cursor.Current = Cursors.WaitCursor;
                FixData fd = new FixData();
                TestData td = new TestData();
                td.TestType = FunctionChooser;
                td.CheckRunType = CheckRunTypes.SingleFile;

                oWait = new TorvoTor.Controls.Forms.WaitForm(String.Format("Please wait while {0} is working", applicationName), String.Format("{0} is checking your document", applicationName));
                // The reset sets the bar span to 50, and the next line raises it to 100 so that
                // the percentages passed to setRate map onto the whole bar.
                ResetProgressTracking();
                valueOfTotalBar = 100;
                oWait.Show(WinAPI.GetOwnerWindow());
                oWait.AddInstruction(td.TestType.GetDescriptionForSelector(null, true), "AutoFix is checking your document");
                oWait.ResetProgress();
                // If showing the wait form with the Word window as owner did not make it visible,
                // it is shown again without an owner.
                if (!oWait.Visible)
                {
                    this.Enabled = false;
                    oWait.Show();
                }
                oWait.Refresh();

                // A missing style yields an empty StyleResults, so the search runs with no rules
                // rather than failing.
                var oStyle = styleService.GetStyle(model.CurrentStyle).Bind(s => s.GetStyleResultsForCheck(FunctionChooser)).IfNone(new StyleResults());

                SectionsData oSections = SectionsData.Empty;


                // TextPosition only accepts values of zero or more, so a negative range start or
                // end is rejected here.
                var docStart = LanguageExt.NumType<TextPosition, TInt, int, GreaterOrEq<TInt, int, I0>>.New(docRange.Start);
                var docEnd = LanguageExt.NumType<TextPosition, TInt, int, GreaterOrEq<TInt, int, I0>>.New(docRange.End);
                var quoteDictionary = default(Map<QuoteKey, TextBounds>?);
                var bookmarkDictionary = default(Map<BookmarkKey, TextBounds>?);
                var paragraphDictionary = default(Map<ParagraphKey, TextBounds>?);
                var headerDictionary = default(Map<HeaderKey, TextBounds>?);
                var abstractDictionary = default(Map<AbstractKey, TextBounds>?);
                var tableDictionary = default(Map<TableKey, TextBounds>?);
                var figureDictionary = default(Map<FigureTitleKey, TextBounds>?);
                var referenceDictionary = default(Map<ReferenceKey, TextBounds>?);
                var fieldDictionary = default(Map<FieldKey, TextBounds>?);
                var sectionDictionary = default(Map<SectionKey, TextBounds>?);
                var pageNumberDictionary = default(Map<ParagraphKey, bool>?);





                // StartPoint and EndPoint carry the range that will be checked; every map argument
                // passed here is null.
                oSections = oSections.With(
                    StartPoint: docStart,
                    EndPoint: docEnd,
                    QuoteRanges: quoteDictionary,
                    BookmarkRanges: bookmarkDictionary,
                    ParagraphRanges: paragraphDictionary,
                    HeaderRanges: headerDictionary,
                    AbstractRanges: abstractDictionary,
                    TableRanges: tableDictionary,
                    FigureTitleRanges: figureDictionary,
                    ReferenceRanges: referenceDictionary,
                    FieldsNotToCheck: fieldDictionary,
                    SectionsNotToCheck: sectionDictionary,
                    ParasToRemoveForRefs: pageNumberDictionary
                    );

                // Pairs bookmarks into bounds while walking the document's bookmark collection. A
                // name starting with PSTART (any case) records its start, and a name starting with
                // PEND records its end. Once both are non-zero, an entry keyed by the running
                // index i is added and both are cleared. For example, PStart1 at 100 followed by
                // PEnd1 ending at 250 adds key 0 with bounds (100, 250). A start at position 0
                // counts as unset.
                int iBookmarkStart = 0;
                int iBookmarkEnd = 0;
                int iBookmarkCount = model.docTesting.Bookmarks.Count;

                if (iBookmarkCount > 0)
                {
                    if (oSections == null)
                        oSections = SectionsData.Empty;

                    int i = 0;
                    foreach (Bookmark bm in model.docTesting.Bookmarks)
                    {
                        // An exception on one bookmark skips only that bookmark; the pairing state
                        // carries on to the next one.
                        try
                        {
                            string strBMName = bm.Name.ToUpper();
                            if (strBMName.Length >= 6 && strBMName.Substring(0, 6) == "PSTART")
                            {
                                iBookmarkStart = bm.Start;
                            }
                            else if (strBMName.Length >= 4 && strBMName.Substring(0, 4) == "PEND")
                            {
                                iBookmarkEnd = bm.End;
                            }

                            if (iBookmarkStart > 0 && iBookmarkEnd > 0)
                            {
                                oSections = oSections.With(
                                   StartPoint: null,
                                   EndPoint: null,
                                   QuoteRanges: null,
                                   BookmarkRanges: oSections.BookmarkRanges.AddOrUpdate(LanguageExt.NumType<BookmarkKey, TInt, int, GreaterOrEq<TInt, int, I0>>.New(i), TextBounds.New(iBookmarkStart, iBookmarkEnd)),

                                       ParagraphRanges: null,
                                       HeaderRanges: null,
                                       AbstractRanges: null,
                                       TableRanges: null,
                                       FigureTitleRanges: null,
                                       ReferenceRanges: null,
                                       FieldsNotToCheck: null,
                                       SectionsNotToCheck: null,
                                       ParasToRemoveForRefs: null
                                   );
                                i++;
                                iBookmarkStart = 0;
                                iBookmarkEnd = 0;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // When no pair was completed, BookmarkRanges is set to an explicitly empty
                    // map.
                    if (i == 0)
                    {
                        oSections = oSections.With(
                            StartPoint: null,
                            EndPoint: null,
                            QuoteRanges: null,
                            BookmarkRanges: Map<BookmarkKey, TextBounds>.Empty,
                            ParagraphRanges: null,
                            HeaderRanges: null,
                            AbstractRanges: null,
                            TableRanges: null,
                            FigureTitleRanges: null,
                            ReferenceRanges: null,
                            FieldsNotToCheck: null,
                            SectionsNotToCheck: null,
                            ParasToRemoveForRefs: null
                            );
                    }
                }

                // The arrays are 1x1 starting values handed to WildcardFR; the results are read
                // back from the wildcardFR fields afterwards, not from these locals.
                var blnError = false;
                int[]? arrExpected = new int[1];
                string[,] arrStringResults = new string[1, 1];
                int[,] arrCountResults = new int[1, 1];
                Range[,]? arrMainMatches = new Range[1, 1];
                var wildcardFR = new PerfectIt.WildcardFR(spellingService, logger, styleService);
                try
                {
                    // The subscription routes WildcardFR's progress updates into TrackProgress,
                    // which moves the wait form's bar.
                    wildcardFR.UpdateForm += TrackProgress;
                    wildcardFR.HitError = HitError;
                    wildcardFR.selectionSearch = blnSelectionSearch;
                    wildcardFR.WordApp = WordApp;
                    wildcardFR.docTesting = model.docTesting;
                    wildcardFR.oStyle = oStyle;
                    wildcardFR.arrExpected = arrExpected;
                    wildcardFR.oPrefs = userPreferences;
                    wildcardFR.oSections = oSections;
                    wildcardFR.arrMainMatches = arrMainMatches;
                    wildcardFR.arrStringResults = arrStringResults;
                    wildcardFR.arrCountResults = arrCountResults;
                    wildcardFR.gbLngWordVer = 12;
                    wildcardFR.docRange = docRange;
                    wildcardFR.FunctionChooser = FunctionChooser;

                    // Screen updating is turned off for the search; the finally block turns it
                    // back on even when the search throws.
                    WordApp.ScreenUpdating = false;
                    // The footnotes checkbox decides whether other story ranges are searched, and
                    // no per-match confirmation is requested.
                    wildcardFR.FindMatches(applicationName, allowUserVerify: false, storySearch: checkFootnotes.Checked);
                    td.arrResultsCount = wildcardFR.arrCountResults;
                    td.arrResultsString = (string[,])wildcardFR.arrStringResults;
                    // The summary text of the changes becomes the report message; an empty summary
                    // is replaced with a default message below.
                    strMessage += SummaryOfChangesService.PresentResults(logger, td.TestType, td, fd);
                    if (oWait != null) oWait.Hide();
                }
                catch (Exception except)
                {
                    // Any exception is logged as critical with the diagnostic header and marks the
                    // run as failed.
                    string sysResults = ErrorInfo("oGetRanges.GetRangeArrays");
                    logger.LogCritical(sysResults, except);
                    blnError = true;
                }
                finally
                {
                    if (WordApp != null) WordApp.ScreenUpdating = true;
                }


                // On success the report is shown with line feeds converted to CRLF for the dialog,
                // and then this form closes.
                if (!wildcardFR.HitError && !blnError)
                {
                    if (string.IsNullOrEmpty(strMessage)) strMessage = "AutoFix did not make any changes to your document";
                    ReportDisplay repDisplay = new ReportDisplay(strMessage.Replace("\n", "\r\n"), "AutoFix");
                    repDisplay.ShowDialog();
                    Close();


                }

                // An error flagged inside WildcardFR is logged and then follows the same error
                // path as an exception.
                if (wildcardFR.HitError)
                {
                    string senderString = ErrorInfo("AutoFix");
                    logger.LogDebug(senderString);
                    blnError = true;
                }
                if (blnError)
                {
                    // When the user chooses not to continue, the form is hidden and the handler
                    // returns without re-enabling it.
                    if (!ShowErrorFormAndContinue(logger.ToText(), true))
                    {
                        this.Hide();
                        if (oWait != null) oWait.Hide();
                        return;
                    }
                }
            }
        }
        // Reached after a refused start, a Cancel at the selection prompt, or a Continue at the
        // error form.
        Enabled = true;
        oWait?.Hide();
    }




    /// <summary>
    /// Opens the style sheet editor on the current style, with the MyStyleName style as the target
    /// for new work, inside a per-monitor DPI-aware context. An OK result rebuilds the grid and
    /// then the dropdown. The editor's HitError is copied back whatever the result. Any exception
    /// is logged, sets HitError and closes this form.
    /// </summary>
    private void buttonLaunchStyles_Click(object sender, EventArgs e)
    {
        try
        {
            var newStyle = StyleId.New(StyleListHelper.MyStyleName);
            using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
            {
                using (var myForm = new StyleSheetEditor(applicationName, styleService, logger, featuresService, combiners, () =>
                {
                    helpService.BuildingAStyle();
                },
                                           model.CurrentStyle, newStyle, TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode.Editing, getShowAutosaveNotification, setShowAutosaveNotification))
                {
                    if (DialogHelper.IsYesOrOK(myForm.ShowDialog(WinAPI.GetOwnerWindow())))
                    {
                        PopulateGrid();
                        FillListOfStyles(model.CurrentStyle, styleService.GetAvailableStyles(licenseModel.CurrentLicense.GetStyleLocks()));
                    }
                    HitError = myForm.HitError;
                }
            }
        }
        catch (Exception ex)
        {
            logger.LogDebug(ex);
            HitError = true;
            Close();
        }
    }

    /// <summary>
    /// The saved revisions mode decides whether the search runs with revisions hidden. Always mode always
    /// hides them. Sometimes hides them when the range has revisions or tracking is on. Never offers to
    /// switch to Sometimes when there are more than five revisions or tracking is on, and only while
    /// revisions are displayed. A Yes answer is saved.
    /// </summary>
    private void SetRevisionsMode()
    {
        // Records whether revisions mode was already on from an earlier run in this form, which
        // decides below whether to save the display state or ask for a restart.
        bool blnSelectionAlreadySet = false;

        if (blnSelectionSearch) blnSelectionAlreadySet = true;




        if (userPreferences.RevMode == RevisionsMode.Always)
            blnSelectionSearch = true;
        else if (userPreferences.RevMode == RevisionsMode.Sometimes)
        {
            if (docRange!.Revisions.Count > 0 || model.docTesting!.TrackRevisions)
                blnSelectionSearch = true;
        }
        else if (userPreferences.RevMode == RevisionsMode.Never)
        {
            blnSelectionSearch = false;
            if (docRange!.Revisions.Count > 5 || model.docTesting!.TrackRevisions)
            {
                if (model.docTesting.ShowRevisions)
                {
                    var result = DialogHelper.ShowBox(this, "Revisions mode increases accuracy and is essential for working with tracked changes. However, it is slower and means you cannot see tracked changes while checking with iCE. Turn revisions mode on now?", "Revisions Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogHelper.IsYesOrOK(result))
                    {
                        userPreferences.RevMode = RevisionsMode.Sometimes; userPreferences.Write(); blnSelectionSearch = true;
                    }
                }
            }
        }

        // Entering revisions mode for the first time saves the current revisions display and
        // rulers, so that FormClosing can restore them.
        if (blnSelectionSearch)
        {
            if (!blnSelectionAlreadySet)
            {
                userPreferences.StartedWithRevisions = model.docTesting!.ShowRevisions;
                userPreferences.StartedWithRulers = WordApp.ActiveWindow.DisplayRulers;
            }

            // Revisions and rulers are hidden only in Always mode or when revisions were shown at
            // the start. The warning's "stop showing" choice is saved only when the dialog is
            // confirmed.
            if (userPreferences.RevMode == RevisionsMode.Always || userPreferences.StartedWithRevisions)
            {
                if (userPreferences.RevisionsModeWarning)
                {
                    using (var myForm = new ConfirmBox("Rulers and tracked revisions cannot be seen while iCE is running in revisions mode. Your document has not been altered. Revisions will be displayed again when you close iCE.", false, "Revisions Mode", false))
                    {
                        myForm.StartPosition = FormStartPosition.CenterParent;
                        if (DialogHelper.IsYesOrOK(myForm.ShowDialog()))
                        {
                            userPreferences.RevisionsModeWarning = !myForm.StopShowingCheckbox;
                            userPreferences.Write();
                        }
                    }
                }

                blnSelectionSearch = true;
                model.docTesting.ShowRevisions = false;
                WordApp.ActiveWindow.DisplayRulers = false;
            }
        }
        else
        {
            // Revisions mode was on from an earlier run but is not chosen now, so the user is told
            // to restart and the saved display state is put back.
            if (blnSelectionAlreadySet)
            {
                DialogHelper.ShowBox(this, "To change modes, please restart", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                if (userPreferences.StartedWithRevisions) model.docTesting.ShowRevisions = true;
                if (userPreferences.StartedWithRulers) WordApp.ActiveWindow.DisplayRulers = true;
            }
        }
    }



    /// <summary>
    /// Builds a multi-line diagnostic header with the product version and build, the Word version,
    /// the Windows version, a fixed Stage line, the sender, the installed UI culture in upper case
    /// (en-US becomes EN-US), the escaped file name, the style and the selection-search flag. The
    /// Word and Windows parts are guarded separately, so a failure drops only that line. The outer
    /// catch returns whatever was built so far.
    /// </summary>
    public string ErrorInfo(string senderString)
    {
        const string traceMethod = "ErrorInfo(String)";
        tracer.TraceEnter(traceMethod, null, new[] { "senderString" }, new object[] { senderString });
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            string returnString = string.Empty;
            try
            {
                returnString = returnString + "PerfectIt: " + VersionHelper.VersionAndBuildType + Environment.NewLine;
                try
                {
                    if (WordApp != null)
                        returnString = returnString + "Word: " + WordApp.Version + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    logger.LogCritical("Cannot get Word version");
                    logger.LogCritical(ex);
                    LogHelper.WriteLog(logger);
                }
                try
                {
                    returnString += string.Format("Windows Version: {0}{1}", Environment.OSVersion.Version, Environment.NewLine);
                }
                catch (Exception)
                {
                    logger.LogCritical("Cannot get Windows version");
                    LogHelper.WriteLog(logger);
                }
                returnString += string.Format("Stage: {0}{1}", 59, Environment.NewLine);
                returnString = returnString + "Sender: " + senderString + Environment.NewLine;
                CultureInfo currentCI = CultureInfo.InstalledUICulture;
                returnString = returnString + "Region: " + currentCI.Name.ToUpper() + Environment.NewLine;
                if (model.docTesting != null)
                    returnString = returnString + "File: " + FileHelper.EscapeFilename(model.docTesting.Name) + Environment.NewLine;
                if (model != null)
                {
                    returnString += string.Format("Style: {0}{1}", model.CurrentStyle, Environment.NewLine);
                }
                returnString += string.Format("Selection search: {0}{1}", blnSelectionSearch, Environment.NewLine);
            }
            catch (Exception) { }
            var result = returnString;
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new string?[] { null }, new object[] { result });
            return result;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }
    }


    /// <summary>
    /// Writes the log, reads it back and shows it in the exception form. It returns true when the
    /// user chooses to continue, or always under the MultiDoc setting. Any failure on the way
    /// closes this form and returns false.
    /// </summary>
    public bool ShowErrorFormAndContinue(string strLogText, bool blnShowContinue)
    {
        const string traceMethod = "ShowErrorFormAndContinue(String, Boolean)";
        tracer.TraceEnter(traceMethod, null, new[] { "strLogText", "blnShowContinue" }, new object[] { strLogText, blnShowContinue });
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            bool blnDontStop = false;

            try
            {
                // The text read back from the written log file replaces strLogText unless the file
                // is empty.
                string path = LogHelper.WriteLog(logger);
                var sr = new System.IO.StreamReader(path);
                string strLastLog = sr.ReadToEnd();

                sr.Close();
                if (!string.IsNullOrEmpty(strLastLog))
                    strLogText = string.Copy(strLastLog);


                try
                {
                    // The diagnostic header is added when the log text lacks a "Word: " line.
                    if (strLogText.IndexOf("Word: ") == -1)
                    {
                        strLogText = strLogText + ErrorInfo("Missing details");
                    }
                }
                catch (Exception)
                {

                }

                if (!string.IsNullOrEmpty(strLogText))
                {
                    // Only the text after the last "New PerfectIt Log" marker is kept; 17 is that
                    // marker's length. A marker at index 0 leaves the text unchanged.
                    int iLastPos = strLogText.LastIndexOf("New PerfectIt Log");
                    if (iLastPos > 0)
                        strLogText = strLogText.Substring(iLastPos + 17, strLogText.Length - iLastPos - 17);

                    // Moves the part starting at "PerfectIt: " to the front and the text before it
                    // to the end after a CRLF. For example, "abc PerfectIt: 1.0" becomes
                    // "PerfectIt: 1.0\r\nabc ". A header already at index 0 is left in place.
                    int iLogBegins = strLogText.IndexOf("PerfectIt: ");
                    if (iLogBegins > 0)
                    {

                        string strEnd = strLogText.Substring(iLogBegins, strLogText.Length - iLogBegins);
                        strEnd = strEnd + "\r\n" + strLogText.Substring(0, iLogBegins);

                        strLogText = string.Copy(strEnd);

                        // When the footnote wildcard note appears anywhere in the log, it is
                        // repeated at the top so it is seen first.
                        if (strLogText.IndexOf("Some changes could not be made due to wildcard matches found in footnotes") > -1)
                            strLogText = "Some changes could not be made due to wildcard matches found in footnotes." + "\r\n\r\n" + strLogText;
                    }

                    strLogText = strLogText.Replace(@"C:\Users\Developer\Documents\Visual Studio 2010\Projects\PerfectIt Working\trunk\", string.Empty);
                    strLogText = strLogText.Replace("qPbnCCmUw$GTwM8$VeIKfmEyBQIuVIAINqDCWiNBLQe6BBQQ5gSp2IpY6I43As14vb4b8BhzQpCPEa0zEloPQ8g", string.Empty);
                    strLogText = strLogText.Replace("qNZKcaZiCW5V1SHMq62wTK7qXr_IYHzW$IGYAfdSl6i1bqO260BAHfIWqVl5JKW6H.#=q7_QgS_dBH0z3_ECo4pAxXw", string.Empty);
                    strLogText = strLogText.Replace("qddZZ4ocIIody8gdhhltaMpdj9PBdy", string.Empty);
                    strLogText = strLogText.Replace("qj$iYHpehS3LImiGH143G0Dq13bXXNzOV5PeOlhrcVbw", string.Empty);
                    strLogText = strLogText.Replace("qwYf3VGK0hdYcFt9v4kxJN7DGoio3SLPvaZOpJdd3pff_XfURRnc7bOcCqm9o18Oo", string.Empty);
                }
                if (!Properties.Settings.Default.MultiDoc)
                {
                    using (var exceptionForm = new PerfectIt.Shared.ExceptionHandling.ExceptionForm(strLogText, blnShowContinue))
                    {
                        exceptionForm.StartPosition = FormStartPosition.CenterParent;
                        if (DialogHelper.IsYesOrOK(exceptionForm.ShowDialog()))
                            blnDontStop = true;
                        else
                            blnDontStop = false;
                    }
                }
                else
                    blnDontStop = true;
                if (WordApp != null) WordApp.ScreenUpdating = true;
            }
            catch (Exception)
            {
                Close();
            }
            var result = blnDontStop;
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new string?[] { null }, new object[] { result });
            return result;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }
    }


    /// <summary>
    /// Dispatches a progress event by its positive arguments: count advances by matches, topValue
    /// with proportionOfBar sets the rate, and countDirect adds bar steps directly. Several can
    /// apply in one call. The topValue guard keeps setRate from dividing by zero.
    /// </summary>
    private void TrackProgress(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0)
    {
        if (count > 0) AddValue(count);
        if (topValue > 0 && proportionOfBar > 0) setRate(topValue, proportionOfBar);
        if (countDirect > 0) AddToProgressBar(countDirect);
    }

    private void AddToProgressBar(int count)
    {
        // BeginInvoke queues the update on the form's UI thread and returns without waiting for
        // it.
        BeginInvoke(new Action(() => oWait!.AddToProgress(count)));
    }

    /// <summary>
    /// Spreads proportionOfBar percent of the bar span over topValue matches. For example, a span
    /// of 100, a proportion of 40 and 200 matches give 40 units for the section and 0.2 per match.
    /// A topValue of 0 throws DivideByZeroException from the decimal division.
    /// </summary>
    public void setRate(int topValue, decimal proportionOfBar)
    {
        const string traceMethod = "setRate(Int32, Decimal)";
        tracer.TraceEnter(traceMethod, null, new[] { "topValue", "proportionOfBar" }, new object[] { topValue, proportionOfBar });
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            maxNumberOfMatches = topValue;
            valueOfBarForSection = proportionOfBar / 100 * valueOfTotalBar;
            valuePerCount = valueOfBarForSection / maxNumberOfMatches;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }

        tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), null, null);
    }

    public void AddValue(int count)
    {
        const string traceMethod = "AddValue(Int32)";
        tracer.TraceEnter(traceMethod, null, new[] { "count" }, new object[] { count });
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            // Rounds before and after adding, so only whole steps are forwarded. For example, 0.3
            // plus 2 × 0.2 gives 0.7; Round(0.3) = 0 and Round(0.7) = 1, so one step is added.
            // Math.Round rounds halves to even, so 0.5 rounds to 0.
            int previousValue = (int)Math.Round(currentValue);
            currentValue += count * valuePerCount;
            int newValue = (int)Math.Round(currentValue);
            if (newValue - previousValue >= 1)
                AddToProgressBar(newValue - previousValue);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }

        tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), null, null);
    }

    /// <summary>
    /// Puts the bar span back to 50 and clears the accumulated progress and rate before a new run.
    /// </summary>
    public void ResetProgressTracking()
    {
        const string traceMethod = "ResetProgressTracking()";
        tracer.TraceEnter(traceMethod, null, null, null);
        long traceEnterTimestamp = Stopwatch.GetTimestamp();
        try
        {
            valueOfTotalBar = 50;
            currentValue = 0;
            valuePerCount = 0;
            valueOfBarForSection = 0;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
            throw;
        }

        tracer.TraceLeave(traceMethod, null, traceEnterTimestamp, Stopwatch.GetTimestamp(), null, null);
    }

    /// <summary>
    /// Restores the rulers, the saved Find options and the revision display only when revisions
    /// mode was used. Any error is swallowed so that closing is never blocked.
    /// </summary>
    private void AutoFix_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (blnSelectionSearch)
        {
            try
            {
                if (WordApp != null)
                {
                    if (userPreferences.StartedWithRulers)
                        WordApp.ActiveWindow.DisplayRulers = true;

                    if (WordApp.Selection != null)
                    {
                        WordApp.Selection.Find.MatchCase = userPreferences.StartedSearchMatchCase;
                        WordApp.Selection.Find.MatchWildcards = userPreferences.StartedSearchMatchWild;
                        if (userPreferences.StartedWithRevisions)
                            model.docTesting!.ShowRevisions = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
#pragma warning restore CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
