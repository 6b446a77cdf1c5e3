/*
 * Sets up the style sheet editor form: the constructor checks and stores its dependencies, builds
 * the controls, creates one service per editing area, applies the layout for each editor mode and
 * then fills the screens for the starting style. Every per-area service is given the same style
 * reader/writer and the Prepare method of a single StyleCustomizationPreparer, so they all prepare
 * customisations against the same default style. PopulateScreens fetches the style's items, warns
 * about any dataset that is missing or malformed, binds each grid and combo box to its table and
 * applies the selected check-type filter. HitError records whether the last fetch failed. The
 * CurrentStyle and TaskbarTitle properties keep the window caption in step with the selected
 * style, so TaskbarTitle must be set before CurrentStyle is ever assigned through its setter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorvoTor.Controls;
using CheckBox = TorvoTor.Controls.CheckBox;
using Label = TorvoTor.Controls.Label;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Dialogs;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Model;
using TorvoTor.PerfectIt.StyleSheetEditor.Model.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using static TorvoTor.PerfectIt.Styles.StyleCombiner;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using LanguageExt;
using System.ComponentModel.Design;
using TorvoTor.PerfectIt.StyleSheetEditor.Events;
using TorvoTor.PerfectIt.StyleSheetEditor.Utilities;
using TorvoTor.PerfectIt.StyleSheetEditor.Services.Legacy;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        #region Fields

        /// <summary>
        /// Backing fields for the three protected view-model properties further down. The shown
        /// code never assigns them.
        /// </summary>
        private AlwaysFindViewModel alwaysFindViewModel;
        private NeverFindViewModel neverFindViewModel;
        private WildcardViewModel wildcardViewModel;
        private readonly AppName applicationName;
        private readonly ILoggerService logger;
        private readonly IStyleReaderWriterService styleService;
        private readonly IFeaturesService featuresService;
        /// <summary>
        /// The help action passed in as buildAStyleHelpDoc; the constructor rejects null, so this
        /// is never null once construction succeeds.
        /// </summary>
        private readonly Action helpDocCaller;
        private readonly StyleId defaultMyStyle;
        /// <summary>
        /// Getter and setter for the "show autosave notification" preference. They are passed in as
        /// delegates so this form reads and writes the setting without owning where it is stored.
        /// </summary>
        private readonly Func<bool> getShowAutosaveNotification;
        private readonly Action<bool> setShowAutosaveNotification;
        /// <summary>
        /// Stored as given, with no null check. It is handed to BuildTablesExtraInfoData each time
        /// PopulateScreens succeeds.
        /// </summary>
        private readonly Lst<Combiner> combiners;
        private ComboBox cboBodyDialogue;
        private ComboBox cboDefaultAddition;
        private ComboBox cboDefaultDeletion;
        private Button cmdAddAlwaysFind;
        private Button cmdDeleteAlwaysFind;
        private DataGridView dgAdditions;
        /// <summary>
        /// Data tables that back the editor's grids; tblCheckOptions is rebuilt from the
        /// checks-to-include dataset on each successful PopulateScreens.
        /// </summary>
        private DataTable dsAdditions;
        private TextBox txtAlwaysFindPath;
        private TextBox txtNeverFindPath;
        private DataTable tblCheckOptions;
        private DataTable tblItalicWords;
        private DataTable tblNeverFind;
        private DataTable tblPhraseToIgnore;
        private DataTable tblSectionToSkip;
        private DataTable tblSuperScript;
        private DataTable tblWildcard;
        private DataTable tblAlwaysFind;
        private DataTable tblChecksToInclude;
        /// <summary>
        /// Set once in the constructor from the style service's read-only test for the starting
        /// style.
        /// </summary>
        private bool styleIsReadOnly;
        private string styleSheetFileName;
        private bool styleSheetIsSaved;
        /// <summary>
        /// Backing field for StyleSheetEditMode, whose setter also switches the visible tab.
        /// </summary>
        private EditorMode styleSheetEditMode;
        private StyleSheetEditorTitle styleSheetEditorTitle;
        /// <summary>
        /// Backing field for CurrentStyle. The constructor writes this field directly, so the title
        /// refresh in the property setter does not run during construction.
        /// </summary>
        private StyleId currentStyle;
        /// <summary>
        /// Thirteen column-name slots, all set to empty strings at the start of the constructor, so
        /// they hold a string rather than null from the moment the form exists.
        /// </summary>
        private string lastChangedColumn;
        private string lastChangedColumn2;
        private string lastChangedColumn3;
        private string lastChangedColumn4;
        private string lastChangedColumn5;
        private string lastChangedColumn6;
        private string lastChangedColumn7;
        private string lastChangedColumn8;
        private string lastChangedColumn9;
        private string lastChangedColumn10;
        private string lastChangedColumn11;
        private string lastChangedColumn12;
        private string lastChangedColumn13;
#pragma warning disable CS0169
        private bool isNewStyleSheet;
        private bool isDialogueInitialized;
        private bool isStyleSheetEditorInitialized;
#pragma warning restore CS0169
        /// <summary>
        /// Set to true in the constructor after all services exist and before the layout loop and
        /// PopulateScreens run.
        /// </summary>
        private bool isLoaded;
        public bool blnLoaded;
        /// <summary>
        /// Spinner image, assigned before the try block so the readonly field is set even if
        /// building the controls fails.
        /// </summary>
        private readonly Bitmap spinner;
        /// <summary>
        /// Shared preparer whose Prepare method is handed to every per-area service below.
        /// </summary>
        private readonly StyleCustomizationPreparer styleCustomizationPreparer;
        private readonly StyleDetailsService styleDetailsService;
        private readonly AlwaysFindService alwaysFindService;
        private readonly NeverFindService neverFindService;
        private readonly SettingsService settingsService;
        private readonly PrefixesService prefixesService;
        private readonly ItalicsService italicsService;
        private readonly SuperscriptService superscriptService;
        private readonly WildcardService wildcardService;
        private readonly FineTuningService fineTuningService;
        private readonly SectionsToSkipService sectionsToSkipService;
        private readonly ChecksToIncludeService checksToIncludeService;
        /// <summary>
        /// Backing field for HitError. PopulateScreens sets it to false on a successful fetch and
        /// to true on an error payload.
        /// </summary>
        private bool hitError;
        /// <summary>
        /// Backing field for IsChecksToIncludeChanged, written only through
        /// SetChecksToIncludeChanged.
        /// </summary>
        private bool isChecksToIncludeChanged;
        /// <summary>
        /// Backing field for StyleDetailsModel, written only through SetStyleDetailsModel.
        /// </summary>
        private StyleDetailsViewModel styleDetailsModel;

        #endregion

        #region Controls

        private IContainer components;
        private ExComboBox cboStyleSheetName;
        private Label lblStyleSheetShowHide;
        private Button cmdSave;
        private Button cmdSaveAs;
        private Button cmdClose;
        private Button cmdHelp;
        private Label lblStyleSheet;
        private Label lblDescription;
        private ExTextBox txtDescription;
        private CheckBox chkShowWarningsInBibliography;
        private Label lblBibliographyEntryTypes;
        private TabControl tbsAreas;
        private TabPage tabStyleDetails;
        private TabPage tabAlwaysFind;
        private Label lblAlwaysFind;
        private Button cmdAlwaysFindNew;
        private Button cmdAlwaysFindRemove;
        private ExTextBox txtAlwaysFindSearch;
        private ExComboBox cboAlwaysFindFilter;
        private Label lblAlwaysFindFilter;
        private TabPage tabNeverFind;
        private Label lblNeverFind;
        private Button cmdNeverFindNew;
        private ExComboBox cboNeverFindFilter;
        private Label lblNeverFindFilter;
        private ExComboBox cboNeverFindScope;
        private ExComboBox cboNeverFindCategory;
        private Label lblNeverFindCategory;
        private TabPage tabWildcards;
        private Button cmdWildcardNew;
        private Button cmdWildcardMenu;
        private Label lblWildcard;
        private ExComboBox cboWildcardFilter;
        private Label lblWildcardFilter;
        private TabPage tabPhrasesToIgnore;
        private TabPage tabSuperscript;
        private ExTextBox txtPhraseToIgnore;
        private ExTextBox txtSuperscriptWord;
        private Button cmdPhraseToIgnoreNew;
        private Button cmdPhraseToIgnoreExtra;
        private ExTextBox txtPhraseToIgnoreSearch;
        private Label lblPhraseToIgnore;
        private ExComboBox cboSuperscriptScope;
        private Label lblSuperscriptScope;
        private Button cmdSuperscriptNew;
        private Button cmdSuperscriptDelete;
        private ExTextBox txtSuperscriptSearch;
        private ExTextBox txtSuperscriptNote;
        private Label lblSuperscriptSearch;
        private Label lblSuperscriptNote;
        private Button cmdSuperscriptExtra;
        private Label lblSuperscriptFilter;
        private ExComboBox cboSuperscriptFilter;
        private DoubleBufferedDataGridView gridAlwaysFind;
        private DoubleBufferedDataGridView gridNeverFind;
        private DoubleBufferedDataGridView gridSuperScript;
        private DoubleBufferedDataGridView gridPhraseToIgnore;
        private DoubleBufferedDataGridView gridWildcard;
        private ExComboBox cboPhraseToIgnoreFilter;
        private TabPage tabSettings;
        private GroupBox grpGeneral;
        private GroupBox grpNumbers;
        private Button cmdResetSettings;
        private ExTextBox txtDecimalSeparator;
        private Label lblDecimalSeparator;
        private ExTextBox txtThousandsSeparator;
        private ExTextBox txtRangeSeparator;
        private Label lblThousandsSeparator;
        private Label lblRangeSeparator;
        private ExTextBox txtNumberWords;
        private Label lblNumberWords;
        private CheckBox chkSpellOutNumbers;
        private GroupBox grpLists;
        private ExTextBox txtListPunctuation;
        private Label lblListPunctuation;
        private CheckBox chkCheckLists;
        private Label lblMinimumListItems;
        private NumericUpDown numMinimumListItems;
        private TabPage tabItalicWords;
        private DoubleBufferedDataGridView gridItalicWords;
        private Button cmdItalicWordNew;
        private Button cmdItalicWordExtra;
        private ExTextBox txtItalicWord;
        private Label lblItalicWord;
        private ExComboBox cboItalicsFilter;
        private Label lblItalicsFilter;
        private GroupBox grpProximity;
        private NumericUpDown numProximityWords;
        private Label lblProximityWords;
        private ExTextBox txtProximityNote;
        private Label lblProximityNote;
        private Label lblMaximumDistance;
        private NumericUpDown numMaximumDistance;
        private CheckBox chkUseProximity;
        private Label lblMinimumOccurrences;
        private NumericUpDown numMinimumOccurrences;
        private DoubleBufferedDataGridView gridSectionToSkip;
        private TabPage tabSectionsToSkip;
        private TabPage tabChecksToInclude;
        private DoubleBufferedDataGridView gridChecksInclude;
        private Button cmdChecksSelectAll;
        private Button cmdChecksClearAll;
        private Label lblChecksRange;
        private ExComboBox cboStyleSheetChecksRange;
        private Label lblChecksToInclude;
        private ExComboBox cboStyleSheetChecksToInclude;
        private GroupBox grpCapitalisation;
        private CheckBox chkCapitaliseAfterColon;
        private GroupBox groupUppercaseLetters;
        private CheckBox chkAfterColon;
        private CheckBox chkAfterSemicolon;
        private GroupBox grpSpelling;
        private TextBox txtSpellingNote;
        private Label lblSpelling;
        private GroupBox grpPunctuation;
        private CheckBox chkSerialComma;
        private CheckBox chkSpaceBeforeUnits;
        private CheckBox chkQuotesPunctuation;
        private CheckBox chkEllipsis;
        private CheckBox chkDashes;
        private Label lblPunctuation;
        private Label lblCapitalisation;
        private TabPage tabLogo;
        private Button cmdBrowseLogo;
        private Button cmdClearLogo;
        private PictureBox pLogo;
        private ExTextBox txtCustomLogo;
        private ExTextBox txtCustomTitle;
        private OpenFileDialog dlgOpenLogo;
        private Label lblCustomLogo;
        private Label lblCustomTitle;
        private Label lblFooter;
        private ExTextBox txtFooter;
        private Label lblOptions;
        private CheckBox chkShowNotes;
        private CheckBox chkAutosave;
        private CheckBox chkAfterColonLanguage2021;
        private CheckBox chkShowReadOnly;
        private Button cmdImport;
        private Button cmdExport;
        private Label readOnly;
        private GroupBox grpOptions;

        #endregion


        #region Constructor

        /// <summary>
        /// Creates the Style Sheet Editor.
        /// </summary>
        /// <param name="applicationName">Application name</param>
        /// <param name="styleService">Style reader service</param>
        /// <param name="logger">Logging services</param>
        /// <param name="featuresService">A features service.</param>
        /// <param name="combiners"> A list of combiners used when displaying CheckList items.</param>
        /// <param name="buildAStyleHelpDoc">An Action displaying a build a style help documentation.</param>
        /// <param name="editorMode">Editor mode. Default or advanced.</param>
        /// <param name="getShowAutosaveNotification">Function to obtain whether the show autosave is enabled.</param>
        /// <param name="setShowAutosaveNotification">Action to update the show autosave setting.</param>
        public StyleSheetEditor(
            AppName applicationName,
            IStyleReaderWriterService styleService,
            ILoggerService logger,
            IFeaturesService featuresService,
            Lst<Combiner> combiners,
            Action buildAStyleHelpDoc,
            StyleId currentStyle,
            StyleId defaultMyStyle,
            EditorMode editorMode,
            Func<bool> getShowAutosaveNotification,
            Action<bool> setShowAutosaveNotification
        )
        {
            // Logs entry with every parameter name paired with its value, in the same order,
            // before any argument is checked, so a null argument still appears in the trace.
            log.TraceEnter(nameof(StyleSheetEditor), null,
                new[]
                {
                    nameof(applicationName),
                    nameof(styleService),
                    nameof(logger),
                    nameof(featuresService),
                    nameof(combiners),
                    nameof(buildAStyleHelpDoc),
                    nameof(currentStyle),
                    nameof(defaultMyStyle),
                    nameof(editorMode),
                    nameof(getShowAutosaveNotification),
                    nameof(setShowAutosaveNotification)
                },
                new object[]
                {
                    applicationName,
                    styleService,
                    logger,
                    featuresService,
                    combiners,
                    buildAStyleHelpDoc,
                    currentStyle,
                    defaultMyStyle,
                    editorMode,
                    getShowAutosaveNotification,
                    setShowAutosaveNotification
                });

            // Start timestamp; it is passed with the end timestamp to TraceLeave on both the
            // success and the failure path.
            var fnSw = System.Diagnostics.Stopwatch.GetTimestamp();

            this.lastChangedColumn = "";
            this.lastChangedColumn2 = "";
            this.lastChangedColumn3 = "";
            this.lastChangedColumn4 = "";
            this.lastChangedColumn5 = "";
            this.lastChangedColumn6 = "";
            this.lastChangedColumn7 = "";
            this.lastChangedColumn8 = "";
            this.lastChangedColumn9 = "";
            this.lastChangedColumn10 = "";
            this.lastChangedColumn11 = "";
            this.lastChangedColumn12 = "";
            this.lastChangedColumn13 = "";


            // Loaded from the embedded image resources; this happens before InitializeComponent
            // and outside the try, so a failure here is not logged by the catch below.
            this.spinner = Resources.StyleSheetEditorImages.spinner;

            try
            {
                // Must run first inside the try, because every later step reads or writes controls
                // such as lblStyleSheetShowHide, chkAfterColonLanguage2021 and tbsAreas.
                InitializeComponent();

                // Each required dependency is checked in turn; the first null throws
                // ArgumentNullException, which the catch logs and rethrows. defaultMyStyle and
                // combiners are stored without a check.
                this.applicationName = applicationName ?? throw new ArgumentNullException(nameof(applicationName));
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
                this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
                this.featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
                this.helpDocCaller = buildAStyleHelpDoc ?? throw new ArgumentNullException(nameof(buildAStyleHelpDoc));
                this.defaultMyStyle = defaultMyStyle;
                this.getShowAutosaveNotification = getShowAutosaveNotification ?? throw new ArgumentNullException(nameof(getShowAutosaveNotification));
                this.setShowAutosaveNotification = setShowAutosaveNotification ?? throw new ArgumentNullException(nameof(setShowAutosaveNotification));
                this.combiners = combiners;
                // Runs after the applicationName field is assigned, because the label text is
                // formatted from that field.
                WhenShowHideChangeText();

                this.currentStyle = currentStyle;

                // Without the sentence-splitting feature, the 2021 language option is hidden and
                // its group box is shortened by 20 pixels so no empty gap is left where the
                // checkbox was.
                if (!featuresService.AvailableFeatures.HasFlag(PerfectItFeature.SentenceSplitting))
                {
                    chkAfterColonLanguage2021.Visible = false;
                    groupUppercaseLetters.Height -= 20;
                }

                // Sets up the application name used for titles; it runs before the default title
                // for the current style is built on the next line.
                StyleSheetEditorTitleCon.SetupApplicationTitle(ApplicationName);

                // The TaskbarTitle setter also writes the form's Text from the title object, so
                // the caption is set here. It must precede any use of the CurrentStyle setter,
                // which refreshes this title object.
                TaskbarTitle = StyleSheetEditorTitleCon.DefaultTitle(currentStyle);
                // Reads the read-only state through the CurrentStyle property, which returns the
                // field assigned just above.
                this.styleIsReadOnly = styleService.IsCurrentStyleReadOnly(CurrentStyle);

                // Goes through the property, so the tab at index (int)editorMode becomes selected
                // as well as the mode being stored.
                StyleSheetEditMode = editorMode;

                // One preparer is built from the style service and the default style, and its
                // Prepare method is handed to each per-area service. All areas therefore prepare
                // customisations the same way.
                this.styleCustomizationPreparer = new StyleCustomizationPreparer(styleService, defaultMyStyle);
                this.styleDetailsService = new StyleDetailsService(styleService, this.styleCustomizationPreparer.Prepare);
                this.alwaysFindService = new AlwaysFindService(styleService, this.styleCustomizationPreparer.Prepare);
                this.neverFindService = new NeverFindService(styleService, this.styleCustomizationPreparer.Prepare);
                this.settingsService = new SettingsService(styleService, this.styleCustomizationPreparer.Prepare);
                this.prefixesService = new PrefixesService(styleService, this.styleCustomizationPreparer.Prepare);
                this.italicsService = new ItalicsService(styleService, this.styleCustomizationPreparer.Prepare);
                this.superscriptService = new SuperscriptService(styleService, this.styleCustomizationPreparer.Prepare);
                this.wildcardService = new WildcardService(styleService, this.styleCustomizationPreparer.Prepare);
                this.fineTuningService = new FineTuningService(styleService, this.styleCustomizationPreparer.Prepare);
                this.sectionsToSkipService = new SectionsToSkipService(styleService, this.styleCustomizationPreparer.Prepare);
                this.checksToIncludeService = new ChecksToIncludeService(styleService, this.styleCustomizationPreparer.Prepare);

                // Marked loaded before the layout loop and PopulateScreens run.
                this.isLoaded = true;

                // Runs for i from 0 to 10 inclusive, which is 11 passes, casting each number to
                // EditorMode so SetupLayoutForAllSheetModes is called once per mode value. The
                // rest of the body applies the same control settings on every pass.
                for (int i = 0; i <= 10; i++)
                {
                    SetupLayoutForAllSheetModes((EditorMode)i);

                    // These four fields can be null, so each is checked before it is formatted or
                    // its drop-down style is changed.
                    if (this.cmdAddAlwaysFind is not null)
                    {
                        FormatButton(this.cmdAddAlwaysFind, false);
                    }

                    if (this.cmdDeleteAlwaysFind is not null)
                    {
                        FormatButton(this.cmdDeleteAlwaysFind, false);
                    }

                    if (this.cboDefaultAddition is not null)
                    {
                        // DropDownList makes the combo box accept only values from its list, with
                        // no free text.
                        this.cboDefaultAddition.DropDownStyle = ComboBoxStyle.DropDownList;
                    }

                    if (this.cboDefaultDeletion is not null)
                    {
                        this.cboDefaultDeletion.DropDownStyle = ComboBoxStyle.DropDownList;
                    }

                    // Turning off grid deletion means the Delete key cannot remove rows from these
                    // seven grids.
                    this.gridAlwaysFind.AllowUserToDeleteRows = false;
                    this.gridSectionToSkip.AllowUserToDeleteRows = false;
                    this.gridNeverFind.AllowUserToDeleteRows = false;
                    this.gridPhraseToIgnore.AllowUserToDeleteRows = false;
                    this.gridWildcard.AllowUserToDeleteRows = false;
                    this.gridItalicWords.AllowUserToDeleteRows = false;
                    this.gridSuperScript.AllowUserToDeleteRows = false;

                    // Hides the extra-action buttons, the wildcard menu button and the
                    // bibliography-warning controls. PopulateScreens can still set the checkbox's
                    // Checked state while it is hidden.
                    cmdSuperscriptExtra.Visible = false;
                    cmdPhraseToIgnoreExtra.Visible = false;
                    cmdWildcardMenu.Visible = false;
                    cmdItalicWordExtra.Visible = false;
                    chkShowWarningsInBibliography.Visible = false;
                    lblBibliographyEntryTypes.Visible = false;
                }

                // The wildcard menu is added before the screens are populated.
                AddWildcardMenu();
                // The selectedCheckId argument is left at its default. A failed fetch sets
                // HitError instead of throwing, so construction still completes in that case.
                PopulateScreens(currentStyle);

                // Update controls containers visibility.
                SetLoadControlsVisibility(currentStyle);

                // Sets the logo picture box background through the LogoBackColor property.
                this.LogoBackColor = SystemColors.Control;

                itlInit();
            }

            catch (Exception err)
            {
                // Logs leave with the exception attached, then rethrows with a bare throw so the
                // original stack trace is kept.
                log.TraceLeave(nameof(StyleSheetEditor), null,
                           fnSw,
                           System.Diagnostics.Stopwatch.GetTimestamp(),
                           new[] { nameof(err) },
                           new object[] {err});
                throw;
            }

            // Success-path leave log, with no extra names or values.
            log.TraceLeave(nameof(StyleSheetEditor), null,
                       fnSw,
                       System.Diagnostics.Stopwatch.GetTimestamp(),
                       null,
                       null);
        }


        #endregion

        #region Private Variables
        /// <summary>
        /// One static logger for the type, shared by every StyleSheetEditor instance and used for
        /// the enter/leave traces.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StyleSheetEditor));

        #endregion

        #region Properties

        /// <summary>
        /// Plain get/set wrapper over the field, with no side effects. The same holds for the two
        /// view-model properties below.
        /// </summary>
        protected AlwaysFindViewModel AlwaysFindViewModel
        {
            get
            {
                return this.alwaysFindViewModel;
            }
            set
            {
                this.alwaysFindViewModel = value;
            }
        }

        protected NeverFindViewModel NeverFindViewModel
        {
            get
            {
                return this.neverFindViewModel;
            }

            set
            {
                this.neverFindViewModel = value;
            }
        }

        protected WildcardViewModel WildcardViewModel
        {
            get
            {
                return this.wildcardViewModel;
            }
            set
            {
                this.wildcardViewModel = value;
            }
        }

        /// <summary>
        /// Returns the wrapped string of the AppName. The constructor rejects a null
        /// applicationName, so this property does not see null once construction succeeds.
        /// </summary>
        protected string ApplicationName => this.applicationName.Value;

        /// <summary>
        /// Gets or sets the <see cref="StyleSheetEditor"/>'s <see cref="EditorMode"/>
        /// </summary>
        public EditorMode StyleSheetEditMode
        {
            get => this.styleSheetEditMode;
            // The tab index is set before the field is stored, so any handler that tbsAreas raises
            // while the tab changes still sees the previous mode in styleSheetEditMode.
            set
            {
                this.tbsAreas.SelectedIndex = (int)value;
                this.styleSheetEditMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="StyleSheetEditorTitle"/>'s <see cref="StyleSheetEditorTitle"/>.
        /// </summary>
        public StyleSheetEditorTitle TaskbarTitle
        {
            get => this.styleSheetEditorTitle;
            // Assigning the title also rewrites the form's caption through ToTitleString, so the
            // two cannot drift apart.
            set
            {
                this.styleSheetEditorTitle = value;
                Text = this.styleSheetEditorTitle.ToTitleString();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="CurrentStyle"/> property.
        /// </summary>
        public StyleId CurrentStyle
        {
            get => this.currentStyle;
            // The previous value is kept so the title is refreshed only when the style actually
            // changes. Setting the same StyleId again leaves the caption untouched.
            set
            {
                var previousStyle = this.currentStyle;
                this.currentStyle = value;

                if (this.currentStyle != previousStyle)
                {
                    // Updating StyleSheetEditorTitle StyleId object to notify subscribers about current style change
                    this.TaskbarTitle = this.styleSheetEditorTitle.RefreshStyleId(this.currentStyle);
                }
            }
        }

        /// <summary>
        /// Read by callers after PopulateScreens to learn whether the last style fetch failed.
        /// </summary>
        public bool HitError
        {
            get => this.hitError;
            set => this.hitError = value;
        }

        /// <summary>
        /// Gets whether <c>ChecksToInclude</c> has been changed.
        /// </summary>
        public bool IsChecksToIncludeChanged => this.isChecksToIncludeChanged;

        /// <summary>
        /// Private writer, so outside code can only read the flag through IsChecksToIncludeChanged.
        /// </summary>
        private void SetChecksToIncludeChanged(bool checksToIncludeChanged)
        {
            this.isChecksToIncludeChanged = checksToIncludeChanged;
        }

        public StyleDetailsViewModel StyleDetailsModel => this.styleDetailsModel;

        /// <summary>
        /// Private writer behind the read-only StyleDetailsModel property.
        /// </summary>
        private void SetStyleDetailsModel(StyleDetailsViewModel styleDetailsModel)
        {
            this.styleDetailsModel = styleDetailsModel;
        }

        #endregion

        #region Events

        /// <summary>
        /// Event which fires when a useful change has been made to the Style Sheet Editor's style name.
        /// </summary>
        public event EventHandler StyleNameChanged;

        #endregion

        #region Public Property

        /// <summary>
        /// Reads and writes the logo picture box's background colour directly; the property holds
        /// no state of its own.
        /// </summary>
        public Color LogoBackColor
        {
            get { return this.pLogo.BackColor; }
            set { this.pLogo.BackColor = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Puts the application name into the show/hide label using a format string from the text
        /// resources.
        /// </summary>
        private void WhenShowHideChangeText()
        {
            lblStyleSheetShowHide.Text = string.Format(TextResource.WhenPerfectItRunningCheck, applicationName);
        }

        /// <summary>
        /// Public so callers can reload the screens for another style. selectedCheckId defaults to
        /// an empty string and is only logged in the shown code.
        /// </summary>
        public void PopulateScreens(StyleId currentStyle, string selectedCheckId = "")
        {

            log.TraceEnter(nameof(PopulateScreens), null,
                new[] { nameof(currentStyle), nameof(selectedCheckId) },
                new object[] { currentStyle, selectedCheckId });

            // Start timestamp for the leave trace, on the same pattern as the constructor.
            var fnSw = System.Diagnostics.Stopwatch.GetTimestamp();

            // FetchStyleItems returns a result that is matched into a success handler and an error
            // handler. Exceptions thrown inside the success handler, for example from binding,
            // reach the catch below.
            try
            {
                // Only the success branch fills the screens. On an error payload the screens are left as
                // they were, and HitError is set.
                StyleSheetEditorPresenterUtilities.FetchStyleItems(styleService, currentStyle, default).Match(
styleItemsValues =>
{
    // The success value is a tuple: the legacy table view models and the style definition, whose
    // Errors list is copied into the build data.
    var (styleItemViewModels, styleDefinition) = styleItemsValues;
    // The data object always starts with SelectedStyleStateResult true, so HitError is cleared on
    // every successful fetch.
    var legacyModel = new BuildTablesExtraInfoData()
    {
        LegacyTableData = styleItemViewModels,
        Combiners = this.combiners,
        SelectedStyleStateResult = true,
        SelectedStyleErrors = styleDefinition.Errors,
        StyleDefinitionData = styleDefinition,
        FeaturesService = this.featuresService,
    };


    var populateScreensData = legacyModel;
    this.HitError = !populateScreensData.SelectedStyleStateResult;

    // The read-only label follows the read-only flag that the build data reports for the selected
    // style.
    this.readOnly.Visible = populateScreensData.SelectedStyleIsReadOnly;


    // Null is mapped to an empty string first. "1" checks the box, "0" clears it, and anything
    // else, such as "yes" or empty, leaves the checkbox as it was.
    switch (populateScreensData.SelectedStyleShowWarningsInBibliography ?? "")
    {
        case "1":
            this.chkShowWarningsInBibliography.Checked = true;
            break;
        case "0":
            this.chkShowWarningsInBibliography.Checked = false;
            break;
        default:
            break;
    }

    // Shows one message box for each dataset that is null or does not hold exactly one table. For
    // a null dataset the ?. gives null, null == 1 is false and the negation is true, so it alerts.
    // A dataset with two tables alerts too. Each check is independent, so several modal boxes can
    // appear one after another.
    void popAlerts()
    {
        // This table is disposed in the finally block even if showing an alert throws.
        DataTable dtNeverFind = BuildHelpers.BuildTableNeverFind();

        try
        {
            // Sanity check.
            if (!(populateScreensData.DsIndefiniteArticles?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.IndefiniteArticlesError);
            }

            if (!(populateScreensData.DsDefiniteArticles?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.DefiniteArticlesError);
            }

            if (!(populateScreensData.DsExemptionsForIndefiniteArticleBeforeRegex?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.ExemptionsError);
            }

            if (!(populateScreensData.DsAlwaysFind?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.AlwaysFindItemsError);
            }

            if (!(populateScreensData.DsNeverFind?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.NeverFindItemsError);
            }

            if (!(populateScreensData.DsPhrasesToIgnore?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.PhrasesToIgnoreError);
            }

            // Sanity check.
            if (!(populateScreensData.DsItalics?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.ItalicWordsError);
            }

            // Sanity check.
            if (!(populateScreensData.DsSuperscripts?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.SuperscriptError);
            }

            // Sanity check.
            if (!(populateScreensData.DsSectionsToSkip?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.SectionsToSkipError);
            }

            // Sanity check.
            if (!(populateScreensData.DsChecksToInclude?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.ChecksToIncludeError);
            }

            // Sanity check.
            if (!(populateScreensData.DsWildCards?.Tables.Count == 1))
            {
                MessageBox.Show(TextResource.WildcardsError);
            }
        }

        finally
        {
            dtNeverFind?.Dispose();
        }
    }

    popAlerts();

    // A local table of check ranges; it backs cboStyleSheetChecksRange and is passed by ref to
    // SetUpAlliedControls below.
    var tblCheckRanges = BuildHelpers.BuildTableCheckRanges();

    // Stored on the field because the checks-to-include combo box and SetUpAlliedControls both use
    // it.
    this.tblCheckOptions = StyleSheetEditorModelFunctions.BuildTableCheckOptions(populateScreensData.DsChecksToInclude);

    // Pairs each grid or combo box with the dataset or table it shows, so all of them can be bound
    // in one call.
    var gridSources = new[]
        {
            new ControlDtsSource(this.dgAdditions, populateScreensData.DsAdditions),
            new ControlDtsSource(this.gridAlwaysFind, populateScreensData.DsAlwaysFind),
            new ControlDtsSource(this.gridNeverFind, populateScreensData.DsNeverFind),
            new ControlDtsSource(this.gridPhraseToIgnore, populateScreensData.DsPhrasesToIgnore),
            new ControlDtsSource(this.gridWildcard, populateScreensData.DsWildCards),
            new ControlDtsSource(this.gridItalicWords, populateScreensData.DsItalics),
            new ControlDtsSource(this.gridSuperScript, populateScreensData.DsSuperscripts),
            new ControlDtsSource(this.gridSectionToSkip, populateScreensData.DsSectionsToSkip),
            new ControlDtsSource(this.settingsGrid, populateScreensData.DsSettings),
            new ControlDtsSource(this.cboStyleSheetChecksToInclude, tblCheckOptions),
            new ControlDtsSource(this.gridChecksInclude, populateScreensData.DsChecksToInclude),
            new ControlDtsSource(this.gridLocalCurrencySymbols, populateScreensData.DsLocalCurrencies),
            new ControlDtsSource(this.gridAutoSuffixCapitalise, populateScreensData.DsAutomaticCapitalisationAfterSlash),
            new ControlDtsSource(this.gridHeadingFormats, populateScreensData.DsUnitsAndHeadingFormats),
            new ControlDtsSource(this.gridCapitaliseFirstWord, populateScreensData.DsCapitalisationOfFirstWord),
            new ControlDtsSource(this.gridIndefiniteArticles, populateScreensData.DsIndefiniteArticles),
            new ControlDtsSource(this.gridExceptionsForIndefiniteArticleBeforeRegex, populateScreensData.DsExemptionsForIndefiniteArticleBeforeRegex),
            new ControlDtsSource(this.gridDefiniteArticles, populateScreensData.DsDefiniteArticles),
            new ControlDtsSource(this.cboStyleSheetChecksRange, tblCheckRanges),
            new ControlDtsSource(this.gridBibliographyEntryTypes, populateScreensData.DsBibliographyEntryTypes)
        };

    // Binds every control in gridSources to its source.
    StyleSheetEditorControlBuilder.BuildDataSourcesAndTables(gridSources);

    // Passed by ref, so the method can replace the range combo box, the checks grid, the options
    // table and the local ranges table as well as change them.
    SetUpAlliedControls(ref cboStyleSheetChecksRange, ref gridChecksInclude, ref tblCheckOptions, ref tblCheckRanges);

    // The first checked option wins: open checks filter on "O", partial-match on "P", compound on
    // "C". If none is checked, an empty type is passed.
    if (this.optOpenChecks.Checked)
    {
        StyleSheetEditorModelFunctions.ApplyChecksTypeFilter(ref this.gridChecksInclude, "O");
    }

    else if (this.optPartialMatchChecks.Checked)
    {
        StyleSheetEditorModelFunctions.ApplyChecksTypeFilter(ref this.gridChecksInclude, "P");
    }

    else if (this.optCompoundChecks.Checked)
    {
        StyleSheetEditorModelFunctions.ApplyChecksTypeFilter(ref this.gridChecksInclude, "C");
    }

    else
    {
        StyleSheetEditorModelFunctions.ApplyChecksTypeFilter(ref this.gridChecksInclude, "");
    }

    // Uses the style definition from the fetch, so it runs only on the success path, after the
    // grids are bound.
    SetApplyRulesTags(populateScreensData.StyleDefinitionData);
},
errPayload =>
{
    // Only the flag changes here, so callers must read HitError to tell that the fetch failed.
    this.HitError = true;
},
null);
            }

            catch (Exception err)
            {
                // Logs leave with the exception and rethrows, keeping the stack trace, as the
                // constructor does.
                log.TraceLeave(nameof(PopulateScreens), null,
                           fnSw,
                           System.Diagnostics.Stopwatch.GetTimestamp(),
                           new[] { nameof(err) },
                           new object[] {err});
                throw;
            }
            // Success-path leave trace, also reached after an error payload, because that branch
            // does not throw.
            log.TraceLeave(nameof(PopulateScreens), null,
                       fnSw,
                       System.Diagnostics.Stopwatch.GetTimestamp(),
                       null,
                       null);
        }

        /// <summary>
        /// Filter the input table (control's table) using a rule. Depending on the type of input, the filter is applied to the desired column.
        /// </summary>
        /// <param name="controlUsingTable">The table where changes will be made.</param>
        /// <param name="input">Value to filter.</param>
        /// <param name="filterUsingColumn">Name of the column used to filter.</param>
        private void FilterChecksUsingInput(DataGridView controlUsingTable, string input, string filterUsingColumn)
        {
            // The grid's DataSource must be a DataTable; otherwise the as-cast below gives null
            // and setting RowFilter throws a NullReferenceException.
            var filterValue = string.Empty;

            // An empty dropdown value or the all-checks entry means no filtering.
            if (StyleSheetEditorValidationHelper.IsChecksDropdownValueEmptyOrAllChecks(input))
            {
                filterValue = string.Empty;
            }
            else
            {
                // Looks up the check whose Id equals the input after trimming and upper-casing
                // both sides, so " abc " matches an Id of "ABC". On a match the check's own Id
                // value is used, otherwise the raw input.
                var check = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.All.Find(ck => ck.Id.Value.Trim().ToUpperInvariant() == input.Trim().ToUpperInvariant());
                filterValue = check.Match(ck => ck.Id.Value, () => input);
            }

            // A blank value clears the filter. Otherwise the filter becomes filterUsingColumn =
            // 'value', with the value trimmed and each single quote doubled so it stays a single
            // string literal: O'Brien becomes 'O''Brien'.
            if (string.IsNullOrWhiteSpace(filterValue))
            {
                (controlUsingTable.DataSource as DataTable).DefaultView.RowFilter = string.Empty;
                // Returns here so the empty filter is not replaced by an equality test against an
                // empty string.
                return;
            }

            (controlUsingTable.DataSource as DataTable).DefaultView.RowFilter = $"{filterUsingColumn} = '{filterValue.Trim().Replace("'", "''")}'";
        }

        #endregion
    }
}
