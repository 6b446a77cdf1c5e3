/*
 * A Word task pane hosted by Add-in Express that holds the pane's sub-panes, a lazily built
 * application model and multi-document objects, and shared services reached through
 * SingletonServices. The constructor initializes the designer components, sets the icon and
 * application name, shows the loading screen and captures the current thread's dispatcher.
 * LoadPerfectIt must be called afterwards: it sets up logging, gives the model its first-check
 * callback and initializes licensing, then either finishes startup or shows an error and disables
 * the controls. The select-checks menu and its popup tree are built side by side from the current
 * style's checks, while resizing and disposal keep the sub-panes in step.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.MSO;
using AddinExpress.ToolbarControls;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.PerfectIt.UI.Winforms.Views;
using TorvoTor.Spelling;
using LanguageExt.ClassInstances;
using PerfectIt.AsposeSupport.License;
using PerfectIt.Controllers;
using PerfectIt.DataTypes;
using PerfectIt.DataTypes.Logging;
using PerfectIt.Helpers;
using PerfectIt.Legacy;
using PerfectIt.Legacy.Hosts;
using PerfectIt.Managers;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.Properties;
using PerfectIt.Shared;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Preferences;
using PerfectIt.Shared.Services;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Hosts;
using PerfectIt.Word.TaskPaneUI;
using PerfectIt.Word.TaskPaneUI.Pages;
using TracerAttributes;
using Document = TorvoTor.PerfectIt.Interop.Word.Document;
using Range = TorvoTor.PerfectIt.Interop.Word.Range;

namespace PerfectIt
{
    [TraceOn(TraceTarget.Private)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LocalizableElement")]
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        private IProgressUpdateService progressUpdateService;
        /// <summary>
        /// Created on first access and cached in multiDocWriter, so later reads return the same
        /// collection. The cached value is the result of Add, which is why the JSON writer is
        /// already registered on every read.
        /// </summary>
        public MultiDocWriterCollection MultiDocWriter => multiDocWriter ?? (multiDocWriter = 
            new MultiDocWriterCollection(FileHelper.FullFilePath(string.Empty)).Add(new MultiDocJsonWriter()));
        public MultiDocSettingsModel MultiDocSettings => multiDocSettings ?? (multiDocSettings = new MultiDocSettingsModel());
        /// <summary>
        /// The first read of the controller also creates the settings model, because it is built
        /// from MultiDocSettings rather than from the field.
        /// </summary>
        public MultiDocController MultiDocController => multiDocController ?? (multiDocController = new MultiDocController(MultiDocSettings));

        /// <summary>
        /// Starts as the Empty instance rather than null.
        /// </summary>
        private IssueInfoViewModel issueInfoViewModel = IssueInfoViewModel.Empty;
        /// <summary>
        /// Captured when the field is initialized, before the constructor body runs; the
        /// constructor reads module.HostApp to work out the application name.
        /// </summary>
        private AddinModule module = AddinModule.CurrentInstance;

        /// <summary>
        /// Settable and may be null, which is why SetupLicenseData checks it before touching the
        /// MultiDoc ribbon group.
        /// </summary>
        public AddinModule PerfectItRibbon { get; set; } = AddinModule.CurrentInstance;

        private readonly Dispatcher dispatcher;

        public string summaryOfChangesLog { get; set; }

        private string strMainPrefWord { get; set; }

        private string strReversePrefWord { get; set; }

        private string strDatabase { get; set; }

        private bool blnReporting { get; set; }

        /// <summary>
        /// The delegate reads the preference on each call instead of keeping a copy, so it always
        /// reflects the current user setting.
        /// </summary>
        private Func<bool> getShowAutosaveNotification => () => SingletonServices.UserPreferencesService.ShowAutosaveNotification;

        /// <summary>
        /// Writes straight through to the shared preferences service, so any other reader of
        /// ShowAutosaveNotification sees the change at once.
        /// </summary>
        private Action<bool> setShowAutosaveNotification => b => SingletonServices.UserPreferencesService.ShowAutosaveNotification = b;

        private static readonly int minSize;

        private static readonly int maxSize;


        /// <summary>
        /// DPI-scaled threshold that OnResize uses to decide whether the layout panel counts as low
        /// height.
        /// </summary>
        private readonly int minDefaultHeight = Utils.GetDPISize(426);

        private readonly int minDefaultSize = Utils.GetDPISize(250);

        private readonly int maxDefaultSize = Utils.GetDPISize(500);

        private readonly int minAdditionalTasksHeight = Utils.GetDPISize(260);

        private MultiDocWriterCollection multiDocWriter = null;

        private MultiDocSettingsModel multiDocSettings = null;

        private MultiDocController multiDocController = null;

        private VerticalContainer verticalContainer = null;

        private Balloons oBalloons = null;

        private bool blnDoneNag = false;

        private WaitForm oWait;

        private const int MinimumSelectionLength = 200;

        private const int MinimizedHeight = 100;

        private readonly AppName applicationName;

        /// <summary>
        /// Built on first access of Model. Its CurrentStyle comes from the user preferences at that
        /// moment, and the value stored is whatever ResetDocumentData returns.
        /// </summary>
        private Lazy<AppModel<Document, Range>> model = new Lazy<AppModel<Document, Range>>(() => new AppModel<Document, Range>{CurrentStyle = SingletonServices.UserPreferencesService.CurrentStyle}.ResetDocumentData());


        private IndicatorsPane indicators = null;
        private ErrorNavigationPane errorNavigation = null;
        private StartInstructionsPane startInstruction = null;
        private StartPage startPage = null;
        private LoadingPage loadingScreen = null;
        private CheckDetailsHolderPane checkDetailsHolder = null;
        private TaskListContainerPane taskListContainer = null;
        private TopMenu topMenuPanel = null;
        private MyListBoxProperties oMainListDetails = null;
        private MyListBoxProperties oExtraMainListDetails = null;
        private MyListBoxProperties oReverseListDetails = null;
        private MyListBoxProperties oExtraReverseListDetails = null;
        private MyListBoxProperties oAdditionalTasksListDetails = null;
        private int lngCountTotalSkipClicks = 0;
        private int lngCountReverseSkipClicks = 0;
        private string strDocText;
        private string docTextForRegex = null;
        private int gbLngWordVer = 0;
        private bool blnUseSelectionForText = false;
        public DateTime startTime;
        public DateTime endTime;
        /// <summary>
        /// Starts as WordApp.Empty and is the instance passed to LoadingService.Initialize.
        /// </summary>
        private WordApp WordApp = WordApp.Empty;
        private bool enabled = true;
        public bool blnKeyBoardMode = false;
        public bool blnChangesOnly = false;
        private int PIVersion = 0;
        private CurrentViews currentView = CurrentViews.Unknown;
        private bool ignoreFixWarning = false;
        private int iCountCantFix = 0;
        private bool fixRunning = false;
        public bool blnMustClose = false;
        private bool blnJustDeactivated = false;
        private bool blnShowedAStyleTipAtStart = false;
        private Balloons.BalloonPurpose timerBalloon;
        /// <summary>
        /// One-shot flag: OnResize repaints the whole pane once when it is set and then clears it.
        /// </summary>
        private bool splitterResize = false;
        private IContainer components = null;
        private ADXWordControlAdapter adxWordControlAdapter1;
        private System.Windows.Forms.Timer timer1;

        public PerfectItTaskPane()
        {
            InitializeComponent();
            // Copies the enabled state only after InitializeComponent has run.
            enabled = base.Enabled;
            Icon = AdxTaskPaneHelper.GetTaskPaneIcon();
            applicationName = HostAppExtensions.GetAppName(module.HostApp);

            blnMustClose = false;

            // The loading screen is shown before any licensing or logging work, so the pane has
            // content while LoadPerfectIt runs.
            MakeScreen(DataTypes.CurrentViews.Loading);

            // Dispatcher.CurrentDispatcher belongs to the calling thread, so the pane must be
            // constructed on the UI thread for this to be the UI dispatcher.
            dispatcher = Dispatcher.CurrentDispatcher;
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.MarshalThrough(dispatcher, this);
        }

        public void LoadPerfectIt()
        {
            try
            {
                // Refresh forces an immediate repaint, so the loading screen is drawn before the
                // blocking initialization below starts.
                Refresh();

                // Logging is initialized first because every later step, including the failure
                // branch, writes to Logger.
                LoggingSetupHelper.InitializeLog();

                // The model runs the first check of the start page through the pane.
                Model.RunFirstTest = RunFirstCheck;

                // Map runs SetupLicenseData only when initialization succeeded, and Match then
                // chooses the path. On success, the license data goes to
                // FinishBringingEverythingUpToDate. On failure, the message is logged, an error
                // form is shown with an empty continuation, and the pane's controls are disabled.
                var result = LoadingService.Initialize(WordApp, LicenseRegistration, LicenseModel);
                var licenseData = result.Map(SetupLicenseData);
                licenseData.Match(d => FinishBringingEverythingUpToDate(d), f =>
                {
                    Logger.LogError(f.Message);
                    ShowErrorFormAndContinue(Logger.ToText(), false, () =>
                    {
                    });
                    // Only the pane's direct child controls are disabled. Their children become
                    // unusable through their disabled parents.
                    foreach (Control c in Controls) c.Enabled = false;
                }, null);
            }
            catch (Exception e)
            {
                Logger.LogCritical(FileHelper.EscapeExceptionStackTraceDivider(e));
                LogHelper.WriteLog(Logger);
                ShowErrorFormAndContinue(e, "startup procedure", false, ()=> {});
            }
        }

        /// <summary>
        /// Copies the loaded license state into the shared LicenseModel, logs it and updates the
        /// pane title. The MultiDoc ribbon group is shown only when the license is registered and
        /// the MultiDoc setting is on. For an unregistered license, it also logs the trial state
        /// and shows the Activate menu item.
        /// </summary>
        private LicenseData SetupLicenseData(LicenseDataModel data)
        {
            LicenseModel.CurrentLicense = data.CurrentLicense;
            LicenseModel.Trial = data.Trial;
            LicenseModel.IsRegistered = data.IsRegistered;
            LicenseModel.TrialValid = data.TrialValid;
            LicenseModel.TrialInstalled = data.TrialInstalled;
            LicenseModel.IsFirstRun = data.IsFirstRun;
            LicenseModel.NagType = data.NagType;

            Logger.LogInfo("Checked key\r\n");
            LogHelper.WriteLog(Logger);

            AdxTaskPaneHelper.SetTaskpaneTitle(this, applicationName, LicenseModel.IsRegistered,
                LicenseModel?.CurrentLicense?.Name, Settings.Default.MultiDoc, VersionHelper.Beta);

            if (PerfectItRibbon != null)
            {
                PerfectItRibbon.GroupMultiDoc.Visible =
                    LicenseModel.IsRegistered && Settings.Default.MultiDoc;
            }

            if (!LicenseModel.IsRegistered)
            {
                Logger.LogInfo("Checked key\r\n");
                LogHelper.WriteLog(Logger);

                AdxTaskPaneHelper.SetTaskpaneTitle(this, applicationName, LicenseModel.IsRegistered,
                    LicenseModel?.CurrentLicense?.Name, Settings.Default.MultiDoc, VersionHelper.Beta);

                if (PerfectItRibbon != null)
                {
                    PerfectItRibbon.GroupMultiDoc.Visible =
                        LicenseModel.IsRegistered && Settings.Default.MultiDoc;
                }

                if (!LicenseModel.IsRegistered)
                {
                    Logger.LogInfo($"Is trial installed: {LicenseModel.TrialInstalled}\r\n");
                    Logger.LogInfo($"Trial Expires: {LicenseModel.Trial.WordTrialExpiry}\r\n");
                    LogHelper.WriteLog(Logger);
                }

                Logger.LogInfo("New PerfectIt Log");
                LogHelper.WriteLog(Logger);

                TopMenuPanel.activatePerfectItMenuItem.Visible = true;
                // The menu text includes the host application's name, taken from the AppName
                // worked out in the constructor.
                TopMenuPanel.activatePerfectItMenuItem.Text = $"Activate {applicationName}";
            }

            // Falls back to a new LicenseData when no current license is set, so callers never
            // receive null.
            var result = LicenseModel.CurrentLicense ?? new LicenseData();
            return result;
        }

        public Models.AppModel<Document, Range> Model => model.Value;

        public ISpellingService SpellingService => SingletonServices.SpellingService;
        public ILoggerService Logger => SingletonServices.Logger;
        public IFeaturesService FeaturesService => SingletonServices.FeaturesService;
        public UserPreferences PreferencesService => SingletonServices.UserPreferencesService;
        public ILicenseRegistration LicenseRegistration => SingletonServices.LicenseRegistrationService;
        public LicenseDataModel LicenseModel => SingletonServices.LicenseModel;
        public IStyleReaderWriterService StyleService => SingletonServices.StyleService;

        public IProgressUpdateService ProgressUpdateService => progressUpdateService ?? (progressUpdateService = new ProgressUpdateService(AddToProgressBar));

        /// <summary>
        /// Rebuilds the select-checks menu and its popup tree together, so both list the same
        /// entries in the same order.
        /// </summary>
        private void BuildSelectCheckLists(MainStripMenuItemEx selectChecksMenuItem, PopupTreeView selectChecksPopup)
        {
            selectChecksPopup.Nodes.Clear();
            selectChecksMenuItem.DropDownItems.Clear();

            // Removing the handler before adding it keeps a single subscription when the lists are
            // rebuilt more than once.
            selectChecksPopup.SelectedNodeChanged -= CurrentTestTreeViewNode_Click;
            selectChecksPopup.SelectedNodeChanged += CurrentTestTreeViewNode_Click;

            // The menu shows every check the style allows within the enabled features.
            // Model.SelectedChecks keeps only those the user has not excluded in preferences.
            var checksToInclude = ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks);
            Model.SelectedChecks= ChecksToIncludeHelper.RemoveExcludedChecksFrom(checksToInclude, PreferencesService.SelectedChecks);

            // Each grouping result is either a category, which becomes a submenu and a parent tree
            // node, or a single check, which becomes a top-level item.
            CheckTypeHelper.GroupBySelectionCategory(checksToInclude).Iter(g => g.Match(
                Right: group => AddSelectCheckSubMenu(selectChecksMenuItem.DropDownItems, selectChecksPopup.Nodes, group),
                Left: check => AddSelectCheckItem(selectChecksMenuItem.DropDownItems, selectChecksPopup.Nodes, check)));

            // The two fixed entries are added after all the checks, so they always appear last,
            // and each has its own click handler instead of SelectTestItem_Click.
            AddSelectCheckItem(selectChecksMenuItem.DropDownItems,
                selectChecksPopup.Nodes,
                "FinalizationTasks",
                "Finalization Tasks",
                ShowFinalizationTasks_Click);

            AddSelectCheckItem(selectChecksMenuItem.DropDownItems,
                selectChecksPopup.Nodes,
                "Reports",
                "Reports",
                ShowReports_Click);
        }

        /// <summary>
        /// Adds one category as a submenu and a matching parent tree node, then adds each check in
        /// the group beneath both.
        /// </summary>
        private void AddSelectCheckSubMenu(ToolStripItemCollection menu, TreeNodeCollection treeNodes, IGrouping<string, CheckType> g)
        {
            // Submenus with ids are so they can be accessed from automated UI testing.
            var stripItemEx = new MainStripMenuItemEx
            {
                Name = g.Key.Replace(" ", string.Empty) + "SubMenu",
                Text = g.Key
            };

            menu.Add(stripItemEx);

            var topNode = new TreeNode(g.Key);
            treeNodes.Add(topNode);

            foreach (CheckType c in g)
            {
                AddSelectCheckItem(
                    stripItemEx.DropDownItems,
                    topNode.Nodes,
                    c);
            }
        }

        /// <summary>
        /// Uses the check's Name as the menu item id and its DisplayName as the visible text, and
        /// wires the item to SelectTestItem_Click.
        /// </summary>
        private void AddSelectCheckItem(ToolStripItemCollection menu, TreeNodeCollection treeNodes, CheckType c)
        {
            AddSelectCheckItem(menu, treeNodes, c.Name.Value, c.DisplayName.Value, SelectTestItem_Click);
        }

        /// <summary>
        /// The tree node is created from the display text alone, without the id or the click
        /// handler. Clicks in the popup reach the pane only through its SelectedNodeChanged
        /// subscription.
        /// </summary>
        private void AddSelectCheckItem(ToolStripItemCollection menu, TreeNodeCollection treeNodes, string name, string displayName, EventHandler onClick)
        {
            var ti = new MainStripMenuItemEx
            {
                Name = name,
                Text = displayName
            };

            menu.Add(ti);
            ti.Click += onClick;

            treeNodes.Add(displayName);
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // When the resize came from a splitter, Invalidate(true) repaints the pane and all its
            // children. The flag is then cleared, so only that one resize triggers the full
            // repaint.
            if (splitterResize)
            {
                Invalidate(true);
            }
            splitterResize = false;

            // The container and check info may not exist yet, for example while the pane is still
            // loading. If GetDPISize(426) returns 426, a 400-pixel layout panel sets LowHeight to
            // true and a 500-pixel one sets it to false.
            if (verticalContainer != null && CurrentCheckInfo != null)
            {
                CurrentCheckInfo.LowHeight = verticalContainer.LayoutPanel.Height <= minDefaultHeight;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Sub-panes are disposed only on an explicit Dispose, not from a finalizer, and each
            // field is nulled afterwards so no disposed pane is reached through it.
            if (disposing)
            {
                indicators?.Dispose();
                indicators = null;
                checkDetailsHolder.FixContainer?.Dispose();
                checkDetailsHolder.FixContainer = null;
                loadingScreen?.Dispose();
                loadingScreen = null;
                startInstruction?.Dispose();
                startInstruction = null;
                startPage?.Dispose();
                startPage = null;
                checkDetailsHolder.CurrentCheckInfo?.Dispose();
                checkDetailsHolder.CurrentCheckInfo = null;
                checkDetailsHolder.DetailedExplanation?.Dispose();
                checkDetailsHolder.DetailedExplanation = null;
                taskListContainer?.Dispose();
                taskListContainer = null;
                verticalContainer?.Dispose();
                verticalContainer = null;

                // Releases the designer-created components, which include the timer and the Word
                // control adapter.
                components?.Dispose();
            }
            // The base class is disposed in both cases, whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
