/*
 * Runs a Word AutoFix dialog. It lists the search and replace pairs of the chosen style's AutoFix
 * rule in a read-only grid, and on OK it runs a WildcardFR search over the active document or the
 * user's selection, then shows a report or an error form. The constructor fills the style combo
 * and the grid. Picking another style in the combo, or saving from the style editor, sets
 * _model.CurrentStyle and refreshes the grid. The OK handler checks the document, changes the
 * revisions display through checkRevisionsSetup, builds bookmark sections and turns the searcher's
 * progress events into bar steps through a shared set of rate fields. The Closing handler puts
 * back the ruler, Find and revisions settings stored in the user preferences.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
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
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using PerfectIt.Helpers;
using PerfectIt.Models;
using Window = Microsoft.Office.Interop.Word.Window;

namespace PerfectIt
{
    public partial class AutoFix : Form
    {
        private readonly ISpellingService _spellingService;
        private readonly ILoggerService   _LoggerService;

        private readonly IStyleService    _styleService;
        private readonly IFeaturesService _featuresService;

        /// <summary>
        /// Shared application model. It carries CurrentStyle, which selects the grid's rows and the
        /// rules the search uses, and docTesting, the Word document being fixed.
        /// </summary>
        private readonly AppModel  _model;
        private readonly Help      _help;
        private readonly Preferences.UserPreferences _userPreferences;

        /// <summary>
        /// Set by checkRevisionsSetup when the revisions display has been switched off for the run.
        /// It is passed to the searcher, and the Closing handler reads it to decide whether Word's
        /// display must be put back.
        /// </summary>
        private bool _blnSelectionSearch;

        /// <summary>
        /// Holds the application name from the features service. It is passed to FindMatches as the
        /// sender text.
        /// </summary>
        private string _senderString = string.Empty;
        public bool readOnly;
        /// <summary>
        /// The Word instance the fixes run against. The OK handler takes its active document, its
        /// selection and its screen-updating flag from here.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application WordApp;

        /// <summary>
        /// The text span to search. It is the whole document by default and is narrowed to the
        /// selection when the user agrees in the OK handler.
        /// </summary>
        private Range _range;

        private WaitForm progressForm;
        private int topProgressValue;
        /// <summary>
        /// Share of the progress bar, in percent, that this check's results may fill.
        /// ResetProgressTracking sets it to 50 and the OK handler then raises it to 100.
        /// </summary>
        private decimal topProgressBarPercent = 50M;
        /// <summary>
        /// The part of the bar given to the current result set. setRate scales it by
        /// topProgressBarPercent.
        /// </summary>
        private decimal proportionOfBar;
        /// <summary>
        /// Progress built up so far, kept as a decimal so that fractional steps add up before the
        /// bar moves.
        /// </summary>
        private decimal rateOfInc;
        /// <summary>
        /// Progress added for each result reported. setRate sets it and AddValue multiplies the
        /// count by it.
        /// </summary>
        private decimal rateOfIncDo;

        private static LoggerAdapter _logger = LogManagerAdapter.GetLogger( typeof( AutoFix ) );


        public AutoFix( ISpellingService spellingService, ILoggerService logger,
              IStyleService styleService, IFeaturesService featuresService, Preferences.UserPreferences userPreferences,
              AppModel model, Help helpService)
        {
            using (var scope = _logger.TraceEnter("AutoFix( ISpellingService spellingService, ILoggerService logger, IStyleService styleService, IFeaturesService featuresService, UserPreferences userPreferences, AppModel model, Help helpService, bool revStatus, string listName )",
                ("spellingService", spellingService),
                ("logger", logger),
                ("styleService", styleService),
                ("featuresService", featuresService),
                ("userPreferences", userPreferences),
                ("model", model),
                ("helpService", helpService)
            ))
            {
                try
                {
                    // Every dependency is checked before InitializeComponent runs, so the event
                    // handlers it wires never see a missing service.
                    _LoggerService = logger ?? throw new ArgumentNullException("logger");
                    _spellingService = spellingService ?? throw new ArgumentNullException("spellingService");
                    _model = model ?? throw new ArgumentNullException("model");
                    _help = helpService ?? throw new ArgumentNullException(nameof(helpService));
                    _featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
                    _styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));

                    // Builds the controls. It must come before updateStyleList and RefreshGrid,
                    // because both of them fill controls created here.
                    InitializeComponent();

                    _senderString = featuresService.ApplicationName;

                    // The combo's selection handler, wired in InitializeComponent, reads
                    // _userPreferences, so it is assigned and read before the style list is
                    // filled.
                    _userPreferences = userPreferences ?? throw new ArgumentNullException(nameof(userPreferences));
                    _userPreferences.Read();

                    // The saved preference decides which style the dialog opens with.
                    // updateStyleList falls back to MyStyleName if that style is not among the
                    // available ones.
                    model.CurrentStyle = userPreferences.CurrentStyle;

                    var styles = styleService.GetAvailableStyles( false );

                    updateStyleList( model.CurrentStyle, styles );

                    RefreshGrid();

                    // Help is hidden when IsSolriza reports true.
                    buttonHelp.Visible = !featuresService.IsSolriza();
                }
                catch (Exception e)
                {
                    // Records the failure on the trace scope and then rethrows, so the caller
                    // still sees the constructor fail.
                    scope.Exception(e);
                    throw;
                }
            }
        }


        /// <summary>
        /// Returns a delegate rather than a value, so the style editor reads
        /// ShowAutosaveNotification at the moment it needs it and sees later changes.
        /// </summary>
        private Func<bool> showAutoSaveNotification()
        {
            return () => _userPreferences.ShowAutosaveNotification;
        }


        /// <summary>
        /// Hands the style editor a callback that writes the autosave-notification choice back into
        /// _userPreferences.
        /// </summary>
        private Action<bool> autoSavePreferenceAction()
        {
            return value => updateShowAutoSavePreference( value );
        }


        /// <summary>
        /// Rebuilds the combo from m and shows e in it. Entries with an empty name are skipped. If
        /// e is not among the named entries, the text falls back to StyleListHelper.MyStyleName.
        /// </summary>
        private void updateStyleList( StyleId e, LanguageExt.Lst<StyleId> m )
        {
            comboStyle.Items.Clear();
            var found = false;
            foreach( var styleChoice in m )
            {
                if( string.IsNullOrEmpty( styleChoice.Name ) )
                {
                    // Unnamed styles are left out. Even when such an entry equals e, it does not
                    // count as found.
                    continue;
                }
                
                comboStyle.Items.Add( new StyleListItem( styleChoice ) );
                if( e == styleChoice )
                {
                    found = true;
                }
            }

            // Example: if e is a style that was deleted, found stays false and the combo shows
            // MyStyleName. _model.CurrentStyle is not changed here.
            var selectedStyle = found ? e : StyleId.New( StyleListHelper.MyStyleName );

            // The explicit string conversion of StyleListItem gives the display text to set on the
            // combo.
            comboStyle.Text = (string) new StyleListItem( selectedStyle );
        }


        public bool HitError { get; set; }


        /// <summary>
        /// Loads the AutoFix choices of the current style into the grid. A missing style or a
        /// missing AutoFix rule gives an empty row set rather than an error, because the lookups
        /// are chained with Bind.
        /// </summary>
        private void RefreshGrid()
        {
            // Each choice that is not ignored becomes one row, and its term lists are joined with
            // ", ". Example: search terms {"utilise","utilize"} and replace term {"use"} give
            // SearchFor "utilise, utilize" and Replace "use". Rows are sorted by SearchFor.
            var checks = _styleService.GetStyle( _model.CurrentStyle )
                                      .Bind( e => e.Rules.Find( CheckTypes.AutoFix.Id )
                                                    .Bind( r => r.Choices.Where( c => !c.Ignore ) )
                                                    .Map( c =>
                                                          new { CheckId = CheckTypes.AutoFix.Id, SearchFor = string.Join( ", ", c.SearchTerms ), Replace = string.Join( ", ", c.ReplaceTerms ) } )
                                                    .OrderBy( t => t.SearchFor ) );

            // Binding through a BindingSource creates the columns from the anonymous type's
            // property names. formatGrid looks up columns by those exact names, so renaming a
            // property here breaks formatGrid.
            var bs = new BindingSource();
            bs.DataSource = checks;
            dataGridViewMain.DataSource = bs;

            formatGrid();
        }


        /// <summary>
        /// Renames the headers, makes every column read-only, hides the columns whose header text
        /// matches the listed names, and sets every visible column to half the grid's width.
        /// </summary>
        private void formatGrid()
        {
            // With no columns bound there is nothing to format. Indexing "SearchFor" on an empty
            // column set would throw.
            if( dataGridViewMain.Columns.Count > 0 )
            {
                dataGridViewMain.Columns[ "SearchFor" ].HeaderText = "Search For";
                dataGridViewMain.Columns[ "Replace" ].HeaderText = "Replace With";

                foreach( DataGridViewColumn dataGridViewCol in dataGridViewMain.Columns )
                {
                    dataGridViewCol.ReadOnly = true;
                }

                var dgvWidth = dataGridViewMain.Width;
                int cnt = 0;
                foreach( DataGridViewColumn dataGridViewCol in dataGridViewMain.Columns )
                {
                    if( dataGridViewCol.Visible )
                        cnt += 1;
                }

                foreach( DataGridViewColumn dataGridViewCol in dataGridViewMain.Columns )
                {
                    // Matching is on HeaderText, so this loop has to run after the renaming above.
                    if( dataGridViewCol.HeaderText == "Replace With" )
                    {
                        dataGridViewCol.ReadOnly = true;
                    }
                    else if( dataGridViewCol.HeaderText == "Site" )
                        dataGridViewCol.Visible = false;
                    else if( dataGridViewCol.HeaderText == "Relationships" )
                        dataGridViewCol.Visible = false;
                    else if( dataGridViewCol.HeaderText == "Related" )
                        dataGridViewCol.Visible = false;
                    else if( dataGridViewCol.HeaderText == "Superseded_By" )
                        dataGridViewCol.Visible = false;

                    // Every column ends up read-only, whatever branch it took above.
                    dataGridViewCol.ReadOnly = true;
                }

                foreach( DataGridViewColumn DataGridViewCol in dataGridViewMain.Columns )
                {
                    // Example: for a grid 420 pixels wide, each visible column is set to 210
                    // pixels.
                    if( DataGridViewCol.Visible )
                        DataGridViewCol.Width = dgvWidth / 2;
                }
            }
        }


        private void btnCancelClick( object sender, EventArgs e )
        {
            Close();
        }


        /// <summary>
        /// Stops the form being resized by dragging its edges. After default processing, any
        /// WM_NCHITTEST result from HTLEFT to HTBOTTOMRIGHT is replaced with HTBORDER.
        /// </summary>
        protected override void WndProc( ref Message msg )
        {
            base.WndProc( ref msg );
            if( msg.Msg == 0x84 )
            {
                var result = msg.Result.ToInt32();
                if( result >= 10 && result <= 17 )
                    msg.Result = new IntPtr( 18 );
            }
        }

        /// <summary>
        /// Returns true only when a document is open, is unprotected or allows only revisions, and
        /// holds text. As a side effect it sets _range to the whole document.
        /// </summary>
        private bool checkForActiveDocument()
        {
            var result = true;
            if( _model.docTesting == null )
            {
                try
                {
                    // Word throws when no document is open. The exception is swallowed so that the
                    // null check below can show the message instead.
                    _model.docTesting = WordApp.ActiveDocument;
                }
                catch( Exception )
                {
                }
            }

            if( _model.docTesting != null )
            {
                switch( _model.docTesting.ProtectionType )
                {
                    // Only these two protection types let the fix go ahead. Any other protection
                    // blocks the run with a message.
                    case WdProtectionType.wdNoProtection:
                    case WdProtectionType.wdAllowOnlyRevisions:
                        break;
                    default:
                        result = false;
                        DialogHelper.ShowBox( this, "You cannot edit a protected document.", "", MessageBoxButtons.OK );
                        break;
                }

                if( result )
                {
                    _range = _model.docTesting.Range();
                    // An empty document fails the check. The message is shown only when the
                    // MultiDoc setting is off, so a run over several documents is not interrupted.
                    if( _range.Text.Length < 1 )
                    {
                        result = false;
                        if( !Properties.Settings.Default.MultiDoc )
                            DialogHelper.ShowBox( this, "Cannot perform a check as this document is empty.", "", MessageBoxButtons.OK );
                    }
                }
            }
            else
            {
                result = false;
                DialogHelper.ShowBox( this, "Cannot perform a check as no document is open.", "", MessageBoxButtons.OK );
            }

            return result;
        }


        /// <summary>
        /// Re-reads preferences, makes the picked combo entry the current style through
        /// StyleListItem's explicit conversion to StyleId, then reloads the grid's rows for that
        /// style.
        /// </summary>
        private void comboStyle_SelectedIndexChanged( object sender, EventArgs e )
        {
            _userPreferences.Read();

            _model.CurrentStyle = (StyleId) ( comboStyle.SelectedItem as StyleListItem );

            RefreshGrid();
        }


        #region Button events

        private void buttonHelp_Click( object sender, EventArgs e )
        {
            // Help File
            _help.AutoFix();
        }


        /// <summary>
        /// Runs the fix. It checks the document, sets up revisions display, narrows the range to
        /// the selection if the user asks, builds sections from bookmark pairs, runs the searcher
        /// with progress feedback, and then shows either the report or the error form.
        /// </summary>
        private void buttonOk_Click( object sender, EventArgs e )
        {
            try
            {
                // Always re-reads the active document, because the user may have switched
                // documents while the dialog was open. If Word throws, the previous reference
                // stays.
                _model.docTesting = WordApp.ActiveDocument;
            }
            catch( Exception )
            {
            }

            var documentOk = checkForActiveDocument();
            if( !documentOk )
                return;

            _userPreferences.Read();

            Enabled = false;
            // Stores the user's Find options before the search changes them. The Closing handler
            // puts them back.
            _userPreferences.StartedSearchMatchCase = WordApp.Selection.Find.MatchCase;
            _userPreferences.StartedSearchMatchWild = WordApp.Selection.Find.MatchWildcards;

            // _range is reset to the whole document here. Only a Yes to the selection prompt below
            // narrows it.
            _range = _model.docTesting.Range();

            checkRevisionsSetup();

            // A selection of more than two characters triggers the prompt. Yes limits the run to
            // the selection, No searches the whole document, and Cancel aborts the run.
            if( WordApp.Selection.End - WordApp.Selection.Start > 2 )
            {
                var confirmationResult = DialogHelper.ShowBox( this,
                    "Selected text intersecting with tables or footnotes may not be fixed." + Environment.NewLine + Environment.NewLine +
                                                               "Do you want to search the selection?", "Fix selection?", MessageBoxButtons.YesNoCancel );

                if( DialogHelper.IsYesOrOK( confirmationResult ) )
                {
                    _range.SetRange( WordApp.Selection.Start, WordApp.Selection.End );
                }
                else if( confirmationResult == DialogResult.No )
                {
                }
                else if( confirmationResult == DialogResult.Cancel )
                    documentOk = false;
            }

            if( documentOk )
            {
                var str = string.Empty;

                Cursor.Current = Cursors.WaitCursor;

                var mode = CheckTypes.AutoFix;

                var testData = new TestData
                               {
                                   TestType = mode,
                                   CheckRunType = CheckRunTypes.SingleFile
                               };

                
                progressForm = new WaitForm( "Performing " + _featuresService.ApplicationName + " check...", _featuresService.ApplicationName + " Progress Bar" );
                // The reset sets topProgressBarPercent to 50, so the next line has to come after
                // it to give this check the full bar.
                ResetProgressTracking();
                topProgressBarPercent = 100.0M;
                progressForm.Show( WinAPI.GetOwnerWindow() );

                progressForm.AddInstruction( testData.TestType.GetDescriptionForSelector( null, true ), "Searching ..." );
                progressForm.ResetProgress();

                if( !progressForm.Visible )
                {
                    Enabled = false;
                    progressForm.Show();
                }

                progressForm.Refresh();

                StyleResults comparisons;

                int gintStart;
                int gintEnd;
                int[] arrExpected = new int[1];
                string[,] arrStringResults = new string[1, 1];
                int[,] arrCountResults = new int[1, 1];
                Range[,] arrMainMatches = new Range[1, 1];
                SectionsData docSections;

                var searcher = new WildcardFR(_featuresService, _spellingService, _LoggerService, _styleService);

                if( _featuresService.IsSolriza() )
                {
                    var cp = new ChangeDocumentProperties( _model.docTesting, ChangeDocumentProperties.SelectProgram.AutoFix );
                    cp.AddComment();
                }

                // If the style has no results for AutoFix, an empty StyleResults is used and the
                // search proceeds with nothing to compare.
                comparisons = _styleService.GetStyleResultsForCheck( _model.CurrentStyle, mode )
                                           .IfNone( new StyleResults() );

                // The sections start as a single span covering _range. Bookmark ranges are added
                // below.
                var sections = SectionsData.Empty
                                           .With( TextPosition.New( _range.Start ), TextPosition.New( _range.End ), quoteRanges:null, bookmarkRanges:null );

                gintStart = 0;
                gintEnd = 0;
                int bmcount = _model.docTesting.Bookmarks.Count;
                // Pairs bookmarks by prefix. The start comes from one whose upper-cased name
                // begins with STYLE_ and the end from one beginning with EXC_. Each complete pair
                // becomes a numbered range.
                if( bmcount > 0 )
                {
                    if( sections == null )
                        sections = SectionsData.Empty;

                    var i = 0;
                    foreach( Bookmark bm in _model.docTesting.Bookmarks )
                    {
                        try
                        {
                            string name = bm.Name.ToUpper();
                            var len = name.Length;
                            if( len >= 6 && name.Substring( 0, 6 ) == "STYLE_" )
                                gintStart = bm.Start;
                            else if( len >= 4 && name.Substring( 0, 4 ) == "EXC_" )
                                gintEnd = bm.End;

                            // Example: STYLE_A starting at 100 followed by EXC_A ending at 250
                            // adds key 0 with bounds 100 to 250, then both markers reset for the
                            // next pair. A bookmark at position 0 never completes a pair, because
                            // both values must be above zero.
                            if( gintStart > 0 && gintEnd > 0 )
                            {
                                sections = sections.With( bookmarkRanges: sections.BookmarkRanges.AddOrUpdate( BookmarkKey.New( i ), TextBounds.New( gintStart, gintEnd ) ) );
                                ++i;
                                gintStart = 0;
                                gintEnd = 0;
                            }
                        }
                        catch( Exception )
                        {
                        }
                    }

                    // When no pair was completed, the bookmark ranges are set to an empty map.
                    if( i == 0 )
                        sections = sections.With( bookmarkRanges: Map<BookmarkKey, TextBounds>.Empty );
                }

                docSections = sections;

                bool blnUpdatedDocument = false;

                try
                {
                    // The searcher reports progress through this event. WildcardFR_UpdateForm
                    // turns it into progress bar steps.
                    searcher.UpdateForm += WildcardFR_UpdateForm;
                    searcher.HitError = HitError;
                    searcher.blnSelectionSearch = _blnSelectionSearch;
                    searcher.WordApp = WordApp;
                    searcher.docTesting = _model.docTesting;
                    searcher.oStyle = comparisons;
                    searcher.arrExpected = arrExpected;
                    searcher.oPrefs = _userPreferences;
                    searcher.oSections = docSections;
                    searcher.arrMainMatches = arrMainMatches;
                    searcher.arrStringResults = arrStringResults;
                    searcher.arrCountResults = arrCountResults;
                    searcher.gbLngWordVer = 12;
                    searcher.docRange = _range;
                    searcher.FunctionChooser = mode;

                    // Screen updating is switched off for speed during the search. The finally
                    // block turns it back on even if the search throws.
                    WordApp.ScreenUpdating = false;

                    var confirmFixes = chkConfirmFixes.Checked;

                    searcher.FindMatches( false, confirmFixes, _senderString );

                    // The searcher's count and string arrays are read back after FindMatches and
                    // passed to CheckRunner.PresentResults to build the report text.
                    testData.arrResultsCount = searcher.arrCountResults;
                    testData.arrResultsString = searcher.arrStringResults;

                    str += CheckRunner.PresentResults( _LoggerService, testData, new FixData(), string.Empty );

                    progressForm?.Hide();
                }
                catch( Exception ex )
                {
                    var str5 = ErrorInfo( "Word " );
                    _LoggerService.LogCritical( str5, ex );
                    // The flag is set on failure and sends the run to the error form below rather
                    // than the report.
                    blnUpdatedDocument = true;
                }
                finally
                {
                    if( WordApp != null )
                        WordApp.ScreenUpdating = true;
                }

                // The report is shown only when there was neither an exception nor a searcher
                // error. The placeholder {_senderString} in the text becomes "Word", and the
                // dialog closes after the report.
                if( !searcher.HitError && !blnUpdatedDocument )
                {
                    if( string.IsNullOrEmpty( str ) )
                        str = "No fixes found.";

                    var dialogResult = new ReportDisplay( str.Replace("{_senderString}", "Word"), "Results" );

                    if( DialogHelper.IsYesOrOK( dialogResult.ShowDialog() ) )
                    {
                    }
                    else
                    {
                    }

                    Close();
                }

                // A searcher error also takes the error path. The diagnostic text is logged first.
                if( searcher.HitError )
                {
                    var sErrorText = ErrorInfo( "Results" );
                    _LoggerService.LogDebug( sErrorText );
                    blnUpdatedDocument = true;
                }

                if( blnUpdatedDocument )
                {
                    // If the user chooses not to continue from the error form, the dialog is
                    // hidden and the handler returns before re-enabling.
                    if( !ShowErrorFormAndContinue( _LoggerService.ToText(), true ) )
                    {
                        Hide();
                        progressForm?.Hide();
                        return;
                    }
                }
            }

            // Reached after a cancelled selection prompt, after a report, or after the user
            // continues past an error. It re-enables the form disabled at the start.
            Enabled = true;
            progressForm?.Hide();
        }
        #endregion

        /// <summary>
        /// Decides from the RevMode preference whether revisions should be hidden for the run, then
        /// hides or restores revisions and rulers. It also saves the starting display state so the
        /// Closing handler can restore it.
        /// </summary>
        private void checkRevisionsSetup()
        {
            // Remembers whether revisions were already switched off before this call, so that the
            // state saved earlier is not overwritten and a change back can be noticed.
            var revStatus = false;
            if( _blnSelectionSearch )
            {
                revStatus = true;
            }

            switch( _userPreferences.RevMode )
            {
                case RevisionsMode.AlwaysTurnOff:
                    _blnSelectionSearch = true;
                    break;

                case RevisionsMode.WhenRequired:
                    // WhenRequired turns the flag on only when the range has revisions or tracking
                    // is on. Otherwise it leaves the flag as it was.
                    if( _range.Revisions.Count > 0 || _model.docTesting.TrackRevisions )
                        _blnSelectionSearch = true;
                    break;

                case RevisionsMode.ChooseEachTime:
                    _blnSelectionSearch = false;
                    // ChooseEachTime asks only when the range has more than five revisions or
                    // tracking is on, and the revisions are shown. Yes switches the saved mode to
                    // WhenRequired, so the question is not asked again.
                    if( _range.Revisions.Count > 5 || _model.docTesting.TrackRevisions )
                    {
                        if( _model.docTesting.ShowRevisions )
                        {
                            var dr = DialogHelper.ShowBox(this, "The document contains tracked changes. Do you want to turn off revisions mode and continue to search?", "Revisions Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if( DialogHelper.IsYesOrOK( dr ) )
                            {
                                _userPreferences.RevMode = RevisionsMode.WhenRequired;
                                _userPreferences.Write();
                                _blnSelectionSearch = true;
                            }
                        }
                    }
                    break;
            }

            if( _blnSelectionSearch )
            {
                // The starting display is stored only on the first switch to hidden. Storing it
                // later would record the already-hidden state.
                if( !revStatus )
                {
                    _userPreferences.StartedWithRevisions = _model.docTesting.ShowRevisions;
                    _userPreferences.StartedWithRulers = WordApp.ActiveWindow.DisplayRulers;
                }

                if( _userPreferences.RevMode == RevisionsMode.AlwaysTurnOff || _userPreferences.StartedWithRevisions )
                {
                    if( _userPreferences.RevisionsModeWarning )
                    {
                        using( var warnMessage = new ConfirmBox( "The document has revisions that will not be seen.", false, "Revisions Check", false, string.Empty, string.Empty ) )
                        {
                            warnMessage.StartPosition = FormStartPosition.CenterParent;

                            if( DialogHelper.IsYesOrOK( warnMessage.ShowDialog() ) )
                            {
                                // Ticking the stop-showing box and confirming turns off this
                                // warning for later runs.
                                _userPreferences.RevisionsModeWarning = ! warnMessage.StopShowingCheckbox;
                                _userPreferences.Write();
                            }
                        }
                    }

                    _blnSelectionSearch = true;
                    _model.docTesting.ShowRevisions = false;

                    WordApp.ActiveWindow.DisplayRulers = false;
                }
            }
            else
            {
                // The flag went from on to off in this call, so the user is told, and the stored
                // revisions and ruler settings are put back.
                if( revStatus )
                {
                    DialogHelper.ShowBox( this, "Any revisions in your document are now visible.", "", MessageBoxButtons.OK );

                    // Now turn if back on ...
                    if( _userPreferences.StartedWithRevisions )
                        _model.docTesting.ShowRevisions = true;
                    if( _userPreferences.StartedWithRulers )
                        WordApp.ActiveWindow.DisplayRulers = true;
                }
            }

        }


        /// <summary>
        /// Builds a diagnostic block of text with the add-in and Word versions, the OS version, the
        /// sender, the regional culture, the document name, the current style and the
        /// selection-search flag. If building it fails, it returns whatever text was built so far.
        /// </summary>
        public string ErrorInfo( string senderString )
        {
            using (var scope = _logger.TraceEnter(
                                  "ErrorInfo(string sendingObjName )",
                                  ("senderString", senderString)
                              ))
            {
                try
                {
                    string strMessageText = string.Empty;

                    try
                    {
                        var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                        var assemblyName = executingAssembly.GetName();
                        strMessageText = strMessageText + "PerfectIt Version " + assemblyName.Version.Major + "." +
                                                          assemblyName.Version.Minor + "." + assemblyName.Version.Build + "." +
                                                          assemblyName.Version.Revision + " ";

                        try
                        {
                            if( WordApp != null )
                                strMessageText = strMessageText + "running on Word Version " + Convert.ToString( WordApp.Version ) + " ";
                        }
                        catch( Exception ex )
                        {
                            // A failure to read Word's version is logged and logging is switched
                            // to the file logger. The rest of the block is still built.
                            _LoggerService.LogCritical( "Failed to retrieve word version" );
                            _LoggerService.LogCritical( ex );
                            LoggerFileRedirect.SwitchToFileLogger( _LoggerService );
                        }

                        try
                        {
                            strMessageText += "on " + Environment.OSVersion.Version + Environment.NewLine;
                        }
                        catch( Exception )
                        {
                            _LoggerService.LogCritical( "Failed to append environment os version" );
                            LoggerFileRedirect.SwitchToFileLogger( _LoggerService );
                        }

                        strMessageText += "Error Number " + Convert.ToString( 59 ) + " occurred from " + senderString + " " + Environment.NewLine;

                        var currentUiCulture = CultureInfo.InstalledUICulture;
                        strMessageText += "Current Regional Options: " + currentUiCulture.Name.ToUpper() + " " + Environment.NewLine;

                        if( _model.docTesting != null )
                            strMessageText += "Open Document is " + FileHelper.EscapeFilename(_model.docTesting.Name) + " " + Environment.NewLine;

                        if( _model != null )
                        {
                            strMessageText += $"Current Style is {_model.CurrentStyle}{Environment.NewLine}";
                        }

                        strMessageText += "blnSelectionSearch = " + _blnSelectionSearch.ToString() + " " + Environment.NewLine;
                    }
                    catch( Exception )
                    {
                    }

                    var returnString = strMessageText;

                    scope.Result( returnString );

                    return scope.Exit(
                        returnString
                    );
                }
                catch (Exception e)
                {
                    scope.Exception(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Shows the collected log in an ExceptionForm and returns whether the user chose to
        /// continue. When MultiDoc is set, the form is skipped and the result is true. Any failure
        /// closes this dialog and returns false.
        /// </summary>
        public bool ShowErrorFormAndContinue( string strLogText, bool blnShowContinue )
        {
            using (var scope = _logger.TraceEnter(
                                  "ShowErrorFormAndContinue(ref string strLogText, ref bool blnShowContinue )",
                                  ("strLogText", strLogText),
                                  ("blnShowContinue", blnShowContinue)
                              ))
            {
                try
                {
                    var continueProcessing = false;

                    try
                    {
                        // get file name 
                        string strTempFilePath = LoggerFileRedirect.SwitchToFileLogger( _LoggerService );

                        // Switching to the file logger returns the log file's path. Its whole
                        // content replaces strLogText when it is not empty.
                        var sr = new StreamReader( strTempFilePath );
                        var strFileText = sr.ReadToEnd();
                        sr.Close();

                        if( !string.IsNullOrEmpty( strFileText ) )
                            strLogText = string.Copy( strFileText );

                        try
                        {
                            // Diagnostic text is appended only when the log lacks it, so it is not
                            // repeated.
                            if( strLogText.IndexOf( "running on Word Version " ) == -1 )
                            {
                                strLogText = strLogText + ErrorInfo( "{_senderString}" );
                            }
                        }
                        catch( Exception )
                        {
                        }

                        if( !string.IsNullOrEmpty( strLogText ) )
                        {
                            // When the marker is found after the start of the text, everything up
                            // to 17 characters past its last occurrence is dropped.
                            var intPos = strLogText.LastIndexOf( "0000000" );
                            if( intPos > 0 )
                                strLogText = strLogText.Substring( intPos + 17, strLogText.Length - intPos - 17 );
                            var logStart = strLogText.IndexOf( "PerfectIt Version " );
                            if( logStart > 0 )
                            {
                                // Moves the part that starts at the diagnostic header to the
                                // front. Example: "abc PerfectIt Version 1.2" becomes "PerfectIt
                                // Version 1.2", a newline, then "abc ".
                                var strReorderedLogText = strLogText.Substring( logStart, strLogText.Length - logStart );
                                strReorderedLogText = strReorderedLogText + Environment.NewLine + strLogText.Substring( 0, logStart );
                                strLogText = string.Copy( strReorderedLogText );
                                if( strLogText.IndexOf( "Couldn't find key string" ) > -1 )
                                    strLogText = "Internal Error - please contact support (unrecognised xml style reference)----->" + strLogText;
                            }

                            // now tidy up any PerfectIt environments ... 
                            strLogText = strLogText.Replace( "PerfectIt Version ", "" );
                            strLogText = strLogText.Replace( "Version 21", "" );
                            strLogText = strLogText.Replace( "59 occurred from ", "" );
                            strLogText = strLogText.Replace( "{_senderString}  ", "" );
                            strLogText = strLogText.Replace( "blnSelectionSearch = False ", "" );
                            strLogText = strLogText.Replace( "blnSelectionSearch = True ", "" );
                        }

                        if( !Properties.Settings.Default.MultiDoc )
                        {
                            var exceptionForm = new ExceptionForm( _featuresService, strLogText, blnShowContinue );
                            using( exceptionForm )
                            {
                                exceptionForm.StartPosition = FormStartPosition.CenterParent;

                                if( DialogHelper.IsYesOrOK( exceptionForm.ShowDialog() ) )
                                    continueProcessing = true;
                                else
                                    continueProcessing = false;
                            }
                        }
                        else
                            continueProcessing = true;

                        // Screen updating is turned back on here as well, because the error path
                        // can be reached while it is still off.
                        if( WordApp != null )
                            WordApp.ScreenUpdating = true;
                    }
                    catch( Exception )
                    {
                        Close();
                    }

                    var result = continueProcessing;

                    scope.Result( result );

                    return scope.Exit(
                        result
                    );
                }
                catch (Exception e)
                {
                    scope.Exception(e);
                    throw;
                }
            }
        }


        /// <summary>
        /// Forwards the searcher's progress event. A positive value adds results, positive
        /// numberOfResults and topProgressBarPercent set a new rate, and a positive increment moves
        /// the bar directly. The parameter topProgressBarPercent hides the field of the same name.
        /// </summary>
        private void WildcardFR_UpdateForm(int value, int numberOfResults, int topProgressBarPercent, int increment )
        {
            if( value > 0 )
                AddValue( value );

            // Requiring numberOfResults to be above zero keeps setRate from dividing by zero.
            if( (numberOfResults > 0) && (topProgressBarPercent > 0) )
                setRate( numberOfResults, topProgressBarPercent );

            if( increment > 0 )
                incrementProgressBar( increment );
        }


        private void incrementProgressBar( int increment )
        {
            var increment1 = increment;

            // The update is queued on the form's UI thread with BeginInvoke, whichever thread
            // raises the event. It also needs the form's window handle to exist.
            BeginInvoke( new System.Action( () => { progressForm.AddToProgress( increment1 ); } ) );
        }


        /// <summary>
        /// Sets how much one result advances the bar. Example: with topProgressBarPercent 100,
        /// topValue 200 and proportionOfBar 50, the field becomes 50 and each result adds 0.25.
        /// </summary>
        public void setRate( int topValue, decimal proportionOfBar )
        {
            using (var scope = _logger.TraceEnter(
                                  "setRate(int topValue, decimal proportionOfBar)",
                                  ("topValue", topValue),
                                  ("proportionOfBar", proportionOfBar)
                              ))
            {
                try
                {
                    this.topProgressValue = topValue;
                    // Scales the caller's percentage by the bar share this check owns. With the
                    // share at 50, a request for 50 gives 25.
                    this.proportionOfBar = proportionOfBar / 100 * topProgressBarPercent;
                    rateOfIncDo = this.proportionOfBar / this.topProgressValue;
                }
                catch (Exception e)
                {
                    scope.Exception(e);
                    throw;
                }
            }
        }


        /// <summary>
        /// Adds count results to the running total and moves the bar by the whole steps crossed.
        /// Example: at a rate of 0.25, count 6 takes the total from 0 to 1.5, which rounds to 2, so
        /// the bar moves 2. Then count 2 reaches 2.0, still 2, so nothing moves.
        /// </summary>
        public void AddValue( int count )
        {
            using (var scope = _logger.TraceEnter(
                                  "AddValue(int count)",
                                  ("count", count)
                              ))
            {
                try
                {
                    var old = (int) Math.Round( rateOfInc );
                    rateOfInc = rateOfInc + count * rateOfIncDo;
                    var no = (int) Math.Round( rateOfInc );
                    if( no - old >= 1 )
                        incrementProgressBar( no - old );
                }
                catch (Exception e)
                {
                    scope.Exception(e);
                    throw;
                }
            }
        }


        /// <summary>
        /// Clears the rate state before a new run so steps from an earlier run do not carry over.
        /// </summary>
        public void ResetProgressTracking()
        {
            using (var scope = _logger.TraceEnter("ResetProgressTracking()"))
            {
                try
                {
                    topProgressBarPercent = 50;
                    rateOfInc = 0; // reset ...
                    rateOfIncDo = 0;
                    proportionOfBar = 0;
                }
                catch (Exception e)
                {
                    scope.Exception(e);
                    throw;
                }
            }
        }


        /// <summary>
        /// When the run hid revisions, puts back the stored ruler display, the Find match-case and
        /// wildcard options, and the revisions display. Errors are swallowed so the form always
        /// closes.
        /// </summary>
        private void AutoFix1_Closing( object sender, FormClosingEventArgs e )
        {
            if( _blnSelectionSearch )
            {
                try
                {
                    if( WordApp != null )
                    {
                        if( _userPreferences.StartedWithRulers )
                            WordApp.ActiveWindow.DisplayRulers = true;

                        if( WordApp.Selection != null )
                        {
                            WordApp.Selection.Find.MatchCase = _userPreferences.StartedSearchMatchCase;
                            WordApp.Selection.Find.MatchWildcards = _userPreferences.StartedSearchMatchWild;

                            // Now turn if back on ...
                            if( _userPreferences.StartedWithRevisions )
                                _model.docTesting.ShowRevisions = true;
                        }
                    }
                }
                catch( Exception )
                {
                }
            }
        }


        private void updateShowAutoSavePreference( bool value )
        {
            _userPreferences.ShowAutosaveNotification = value;
        }


        /// <summary>
        /// Passed to the style editor as its help callback for building a style.
        /// </summary>
        private void buildingAStyle()
        {
            _help.BuildingAStyle();
        }
    }
}
