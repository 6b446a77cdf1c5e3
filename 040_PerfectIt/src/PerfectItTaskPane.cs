/*
 * Hosts the add-in's Word task pane. The constructor builds DPI-scaled panels, icons and the
 * loading screen. LoadPerfectIt then prepares the settings file, reads and verifies the stored
 * license, picks checks from the current style and switches to the start screen. Services are not
 * passed in: each property fetches its service from SingletonServices on first use and keeps it in
 * a backing field. The check menu and a popup tree view are built side by side from one grouped
 * check list, so their entries come in the same order.
 */
using System.Windows.Forms;
using System;
using System.Reflection;
using System.Linq;
using System.IO;
using TracerAttributes;
using TorvoTor.Controls.Utilities;
using TorvoTor.Licensing.Core.Extensions;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace PerfectIt {

    [TraceOn(TraceTarget.Private)]
    public partial class PerfectItTaskPane : AddinExpress.WD.ADXWordTaskPane, ITaskPaneHost {
        /// <summary>
        /// Backing fields for the service properties; each stays null until its property is first
        /// read.
        /// </summary>
        private TorvoTor.Spelling.ISpellingService spellingService;
        private TorvoTor.Logging.ILoggerService logger;
        private TorvoTor.Licensing.Core.ILicenseRegistration licenseRegistration;
        private TorvoTor.Licensing.Core.Models.ILicenseModel licenseModel;
        private PerfectIt.Licensing.ILicenseActivationService licenseActivationService;
        private TorvoTor.PerfectIt.Core.Styles.IStyleService styleService;
        private TorvoTor.PerfectIt.Core.Styles.IStyleImportExportService styleImportExportService;
        private TorvoTor.PerfectIt.Core.IFeaturesService featuresService;
        private TorvoTor.PerfectIt.Core.IProgressUpdateService progressUpdateService;
        private TorvoTor.PerfectIt.StyleSheetEditor.Presenters.IStyleCustomizationPreparer styleCustomizationPreparer;
        private PerfectIt.Preferences.UserPreferences preferences;
        private AddinModule addinModule;
        /// <summary>
        /// Captured at the end of the constructor, so it is the dispatcher of the thread that built
        /// the pane; Dispatcher.CurrentDispatcher creates one for that thread if none exists yet.
        /// </summary>
        private readonly System.Windows.Threading.Dispatcher dispatcher;
        private int pendingCount;
        /// <summary>
        /// Content height, scaled from 426 for the screen DPI. OnResize shows the current-check
        /// info pane above it and hides the pane at or below it.
        /// </summary>
        private int collapseThreshold;
        private int compactWidth;
        private int maxPaneSize;
        private int mediumWidth;
        /// <summary>
        /// Five slots; the constructor fills only the first three, so indices 3 and 4 stay zero.
        /// </summary>
        private int[] panelWidths;
        /// <summary>
        /// These three are created on first access through MultiDocWriter, MultiDocSettings and
        /// MultiDocController.
        /// </summary>
        private PerfectIt.MultiDoc.MultiDocWriterCollection multiDocWriters;
        private PerfectIt.MultiDoc.MultiDocSettingsModel multiDocSettings;
        private PerfectIt.MultiDoc.MultiDocController multiDocController;
        private PerfectIt.TaskPaneUI.MultiCheckContainerPane multiCheckPane;
        private PerfectIt.TaskPaneUI.VerticalContainer verticalContainer;
        private PerfectIt.TaskPaneUI.HorizontalContainer horizontalContainer;
        private string documentName;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel middlePanel;
        private System.Windows.Forms.Panel rightPanel;
        private TorvoTor.Controls.Balloons balloonControl;
        private bool hideSecondaryButtons;
        private bool isLoaded;
        private bool needsStyleImport;
        PerfectIt.DataTypes.NagType nagType;
        private System.Drawing.Image successImage;
        private System.Drawing.Image infoImage;
        private System.Drawing.Image warningImage;
        private int initialHeight;
        private int originalWidth;
        public AddinModule perfectItRibbon;
        TorvoTor.Controls.Forms.WaitForm waitForm;
        private string logTextBuffer;
        private string lastMessage;
        private string lastStatus;
        private bool isDirty;
        /// <summary>
        /// Delays building the AppModel until Model is first read; Lazy&lt;T&gt; with a factory and
        /// no mode argument runs the factory once, even under concurrent reads.
        /// </summary>
        private Lazy<PerfectIt.Models.AppModel> lazyModel;
        private PerfectIt.TaskPaneUI.IndicatorsPane indicatorsPane;
        private PerfectIt.TaskPaneUI.FixContainerPane fixContainerPane;
        private PerfectIt.TaskPaneUI.ErrorNavigationPane errorNavigationPane;
        private PerfectIt.TaskPaneUI.StartInstructionsPane startInstructionsPane;
        private PerfectIt.TaskPaneUI.StartButtonsPane startButtons;
        private PerfectIt.TaskPaneUI.PoweredByPane poweredByPane;
        private PerfectIt.TaskPaneUI.LoadingPane loadingPane;
        private PerfectIt.TaskPaneUI.CurrentCheckInfoPane currentCheckInfoPane;
        private PerfectIt.TaskPaneUI.AdditionalInfoPane additionalInfoPane;
        private PerfectIt.TaskPaneUI.TaskListContainerPane taskListContainerPane;
        private PerfectIt.TaskPaneUI.TopMenu topMenu;
        private AddinExpress.WD.ADXWordTaskPanePosition taskPanePosition;
        private GatherInfo gatherInfo;
        private MyListBoxProperties mainListBoxProperties;
        private MyListBoxProperties extraMainListBoxProperties;
        private MyListBoxProperties reverseListBoxProperties;
        private MyListBoxProperties extraReverseListBoxProperties;
        private MyListBoxProperties additionalTasksListBoxProperties;
        private int activeListIndex;
        private int pageCount;
        private string currentFilter;
        private string currentTitle;
        private int issueCount;
        private bool isBusy;
        public DateTime startTime;
        public DateTime endTime;
        private Microsoft.Office.Interop.Word.Application wordApp;
        private bool enabledState;
        public bool blnKeyBoardMode;
        public bool blnChangesOnly;
        private int majorVersion;
        private PerfectIt.DataTypes.CurrentViews currentView;
        private bool isInitialized;
        private int errorCount;
        private bool isRefreshing;
        public bool blnMustClose;
        private bool flagB;
        private bool balloonShown;
        private TorvoTor.Controls.Balloons.BalloonPurpose balloonPurpose;
        /// <summary>
        /// When set, the next resize repaints the pane and all its children; OnResize clears it on
        /// every call.
        /// </summary>
        private bool needsRedraw;
        private System.ComponentModel.IContainer components;
        private AddinExpress.ToolbarControls.ADXWordControlAdapter controlAdapter;
        private System.Windows.Forms.Timer balloonTimer;

        /// <summary>
        /// Sizes pass through Utils.GetDPISize so the layout scales with the display; the three
        /// panels each start at a scaled width of 300 and dock left.
        /// </summary>
        public PerfectItTaskPane() {
            addinModule = AddinModule.CurrentInstance;
            pendingCount = 0;
            collapseThreshold = Utils.GetDPISize(426);
            compactWidth = Utils.GetDPISize(250);
            maxPaneSize = Utils.GetDPISize(500);
            mediumWidth = Utils.GetDPISize(260);
            panelWidths = new int[5];
            verticalContainer = null;
            horizontalContainer = null;
            leftPanel = null;
            middlePanel = null;
            rightPanel = null;
            successImage = null;
            infoImage = null;
            warningImage = null;
            lazyModel = new Lazy<PerfectIt.Models.AppModel>(() => new PerfectIt.Models.AppModel());
            indicatorsPane = null;
            fixContainerPane = null;
            errorNavigationPane = null;
            startInstructionsPane = null;
            startButtons = null;
            poweredByPane = null;
            loadingPane = null;
            currentCheckInfoPane = null;
            additionalInfoPane = null;
            taskListContainerPane = null;
            topMenu = null;
            taskPanePosition = AddinExpress.WD.ADXWordTaskPanePosition.Unknown;
            enabledState = true;
            currentView = PerfectIt.DataTypes.CurrentViews.Unknown;
            needsRedraw = false;
            components = null;

            // InitializeComponent applies the designer settings, so enabledState is read back from
            // base.Enabled only after it has run.
            InitializeComponent();

            enabledState = base.Enabled;

            panelWidths[0] = Utils.GetDPISize(524);
            panelWidths[1] = Utils.GetDPISize(508);
            panelWidths[2] = Utils.GetDPISize(482);

            leftPanel = new System.Windows.Forms.Panel();
            leftPanel.Width = Utils.GetDPISize(300);
            leftPanel.Dock = System.Windows.Forms.DockStyle.Left;

            middlePanel = new System.Windows.Forms.Panel();
            middlePanel.Width = Utils.GetDPISize(300);
            middlePanel.Dock = System.Windows.Forms.DockStyle.Left;

            rightPanel = new System.Windows.Forms.Panel();
            rightPanel.Width = Utils.GetDPISize(300);
            rightPanel.Dock = System.Windows.Forms.DockStyle.Left;

            var size = Utils.GetDPISize(16);
            // Asks for a 16-pixel icon scaled for DPI; System.Drawing.Icon picks the closest size
            // held in the icon resource.
            this.Icon = new System.Drawing.Icon(ImageResources.LoadIcon1(), new System.Drawing.Size(size, size));

            documentName = FeaturesService.ApplicationName;
            // Records the size left by InitializeComponent as the pane's starting height and
            // width.
            initialHeight = this.Height;
            originalWidth = this.Width;

            blnMustClose = false;
            // GetDpiIcon indices 0, 1 and 2 map to the warning, info and success images in that
            // order.
            warningImage = GetDpiIcon(0);
            infoImage = GetDpiIcon(1);
            successImage = GetDpiIcon(2);

            // The loading view stays up until LoadPerfectIt switches to the start view or fails.
            MakeScreen(PerfectIt.DataTypes.CurrentViews.Loading);

            dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Built on first read with one JSON writer added; later reads return the same collection.
        /// </summary>
        public PerfectIt.MultiDoc.MultiDocWriterCollection MultiDocWriter => multiDocWriters ?? (multiDocWriters = new PerfectIt.MultiDoc.MultiDocWriterCollection().Add(new PerfectIt.MultiDoc.MultiDocJsonWriter()));

        public PerfectIt.MultiDoc.MultiDocSettingsModel MultiDocSettings => multiDocSettings ?? (multiDocSettings = new PerfectIt.MultiDoc.MultiDocSettingsModel());

        /// <summary>
        /// The controller gets the MultiDocSettings instance, so both properties share one settings
        /// model.
        /// </summary>
        public PerfectIt.MultiDoc.MultiDocController MultiDocController => multiDocController ?? (multiDocController = new PerfectIt.MultiDoc.MultiDocController(MultiDocSettings));

        public string strLog { get; set; }

        private string GetLogTextBuffer() => logTextBuffer;

        private void SetLogTextBuffer(string value) => logTextBuffer = value;

        private string GetLastMessage() => lastMessage;

        private void SetLastMessage(string value) => lastMessage = value;

        private string GetLastStatus() => lastStatus;

        private void SetLastStatus(string value) => lastStatus = value;

        private bool GetIsDirty() => isDirty;

        private void SetIsDirty(bool value) => isDirty = value;

        /// <summary>
        /// Stores the getter delegate in a static field of DelegateCache, so the delegate is
        /// created once and reused across calls and across panes.
        /// </summary>
        private Func<bool> GetBoolProvider() => DelegateCache.ShowAutosaveGetter ?? (DelegateCache.ShowAutosaveGetter = DelegateCache.Instance.GetShowAutosaveNotification);

        /// <summary>
        /// Caches the setter delegate the same way as the getter above.
        /// </summary>
        private Action<bool> GetBoolNotifier() => DelegateCache.ShowAutosaveSetter ?? (DelegateCache.ShowAutosaveSetter = DelegateCache.Instance.SetShowAutosaveNotification);

        /// <summary>
        /// Any exception in the load sequence is caught and handed to ReportException; MakeScreen
        /// is not called in that path, so the pane keeps whatever view it last showed.
        /// </summary>
        public void LoadPerfectIt() {
            try {
                this.Refresh();
                EnsureSettingsFile();
                // The stored license goes into the shared license model before ValidateLicense
                // inspects it.
                LicenseModel.CurrentLicense = LicenseRegistration.ReadStoredLicense();

                Logger.LogInfo(ResourceStrings.GetString(384314687));

                // Sends the logger to its file target after the entry is written; the same call
                // repeats after later log entries here.
                LoggerFileRedirect.SwitchToFileLogger(Logger);

                // Receives ValidateLicense's result: true only when a stored license exists and
                // verifies, i.e. a registered user.
                hideSecondaryButtons = ValidateLicense();
                needsStyleImport = false;

                // The multi-document pane is visible only for a registered user with the MultiDoc
                // setting on; a registered user with MultiDoc off gets it hidden.
                GetMultiCheckPane().Visible = hideSecondaryButtons && PerfectIt.Properties.Settings.Default.MultiDoc;

                Logger.LogInfo(ResourceStrings.GetString(384340365));

                LoggerFileRedirect.SwitchToFileLogger(Logger);

                // If the registration service already reported an error, every setup step is
                // skipped and the else branch below shows the error form instead.
                if (!LicenseRegistration.HitError) {
                    var unlicensedVersion = false;
                    // Unregistered path: the title carries no license name, and
                    // TryWithIndexKeyChecker decides whether styles need importing while reporting
                    // unlicensedVersion by reference.
                    if (!hideSecondaryButtons) {
                        //Set the title of the Perfect It window
                        if (!TorvoTor.PerfectIt.Core.Helpers.FeaturesServiceExtensions.IsSolriza(FeaturesService))
                            base.Text = documentName + PerfectIt.Helpers.VersionHelper.Beta + ResourceStrings.GetString(384314635);
                        else
                            base.Text = documentName + PerfectIt.Helpers.VersionHelper.Beta;

                        needsStyleImport = TryWithIndexKeyChecker(ref unlicensedVersion);

                        // HitError is checked again because the key check can set it; the error
                        // form is then shown and each direct child control disabled, yet the start
                        // view is still made further down.
                        if (LicenseRegistration.HitError) {
                            ShowErrorFormAndContinue(Logger.ToText(), false);

                            foreach (Control ctl in this.Controls) {
                                ctl.Enabled = false;
                            }
                        }
                    }

                    if (!LicenseRegistration.HitError) {
                        LoggerFileRedirect.SwitchToFileLogger(Logger);

                        // If not using a trial version, hide the sample version text
                        if (LicenseModel.CurrentLicense != null && LicenseModel.CurrentLicense.LicenseType != LicenseType.Demo) {
                            // Any license other than Demo hides the fourth item of the fourth
                            // drop-down; with no license it keeps its designer visibility.
                            GetTopMenu().FourthDropDownFourthItem.Visible = false;
                        }

                        //Additional Solriza menu hiding
                        if (TorvoTor.PerfectIt.Core.Helpers.FeaturesServiceExtensions.IsSolriza(FeaturesService)) {
                            // When the features-service extension check returns true, the first
                            // two items of that drop-down are hidden as well.
                            GetTopMenu().FourthDropDownFirstItem.Visible = false;
                            GetTopMenu().FourthDropDownSecondItem.Visible = false;
                        }

                        // For unregistered users the fourth item is shown again, overriding the
                        // hide above, and labelled with the application name after three spaces.
                        if (!hideSecondaryButtons) {
                            GetTopMenu().FourthDropDownFourthItem.Visible = true;
                            GetTopMenu().FourthDropDownFourthItem.Text = "   " + documentName;
                        }

                        // Checks come from the style Model holds at this point, limited to the
                        // available tests; those excluded in user preferences are then removed.
                        // Model.CurrentStyle is set to the default style a few steps later.
                        var checksToInclude = PerfectIt.Helpers.ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.AvailableTests);
                        Model.SelectedChecks = PerfectIt.Helpers.ChecksToIncludeHelper.RemoveExcludedChecksFrom(checksToInclude, PreferencesService.SelectedChecks);

                        var assembly = Assembly.GetExecutingAssembly();
                        var assemblyName = assembly.GetName();
                        var assemblyVersionInt = assemblyName.Version.Major;
                        var assemblyVersionString = assemblyVersionInt.ToString();
                        majorVersion = Convert.ToInt32((string)assemblyVersionString);

                        // Fresh zeroed counter arrays on every load, 57 rows each; the
                        // total-locations array has three columns and the fixed-locations array
                        // two.
                        Model.arrCountTotalLocations = new int[57, 3];
                        Model.arrCountFixedLocations = new int[57, 2];

                        //Initalize balloon
                        balloonControl = new TorvoTor.Controls.Balloons();

                        Model.CurrentStyle = PerfectIt.Configuration.SingletonServices.DefaultMyStyle;

                        // Registered users, and unregistered ones whose key check asked for
                        // import, get the full style list, with the licensed flag passed in.
                        // Everyone else gets a drop-down holding only the current style, cast to
                        // StyleListItem, showing its name.
                        if (hideSecondaryButtons || needsStyleImport) {
                            FillListOfStyles(!unlicensedVersion);
                            ResetBalloonHelpAtLimit();
                            ShowMyStyleBalloonTip();
                        } else {
                            GetStartButtonsPane().StyleDropDown.Items.Add((TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.StyleListItem)Model.CurrentStyle);
                            GetStartButtonsPane().StyleDropDown.Text = Model.CurrentStyle.Name;
                        }
                    }
                    // The start view is made whenever HitError was false at the outer test, even
                    // if the key check set it afterwards.
                    MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                } else {
                    // Error branch: shows the logger's text in an error form and disables each
                    // direct child control; the pane stays on the loading view.
                    ShowErrorFormAndContinue(Logger.ToText(), false);

                    foreach (Control ctl in this.Controls) {
                        ctl.Enabled = false;
                    }
                }
            } catch (Exception ex) {
                ReportException(ex, ResourceStrings.GetString(384314725), false);
            }
        }

        /// <summary>
        /// In MultiDoc mode the controller loads its settings and the file is left alone. Otherwise
        /// an existing file over 4000 bytes is emptied (5000 bytes becomes 0, 3000 is kept), and a
        /// missing file is created empty.
        /// </summary>
        private void EnsureSettingsFile() {
            var path = PerfectIt.Helpers.FileHelper.FullFilePath(ResourceStrings.GetString(384345633));
            if (PerfectIt.Properties.Settings.Default.MultiDoc) {
                MultiDocController.LoadSettings();
            } else {
                var file = new FileInfo(path);
                if (file.Exists) {
                    var len = file.Length;
                    if (len > 4000) {
                        // new StreamWriter(path) creates or truncates the file, so writing an
                        // empty string leaves it at zero length.
                        using (System.IO.StreamWriter clearTextFile = new StreamWriter(path))
                            clearTextFile.Write(string.Empty);
                    }
                } else {
                    // create the file so that it is there to be written to later
                    using (System.IO.StreamWriter clearTextFile = new StreamWriter(path))
                        clearTextFile.Write(string.Empty);
                }
            }
        }

        /// <summary>
        /// The first read triggers the AppModel factory in lazyModel; every later read returns that
        /// same model.
        /// </summary>
        public PerfectIt.Models.AppModel Model {
            get => lazyModel.Value;
        }

        public TorvoTor.Spelling.ISpellingService SpellingService {
            // Each service property uses the same pattern: resolve from SingletonServices when the
            // field is null, store it, then return the cached field.
            get => spellingService ?? (spellingService = PerfectIt.Configuration.SingletonServices.SpellingService);
        }

        public TorvoTor.Logging.ILoggerService Logger {
            get => logger ?? (logger = PerfectIt.Configuration.SingletonServices.Logger);
        }

        public TorvoTor.PerfectIt.Core.IFeaturesService FeaturesService {
            get => featuresService ?? (featuresService = PerfectIt.Configuration.SingletonServices.FeaturesService);
        }

        public PerfectIt.Preferences.UserPreferences PreferencesService {
            get => preferences ?? (preferences = PerfectIt.Configuration.SingletonServices.UserPreferencesService);
        }

        public TorvoTor.Licensing.Core.ILicenseRegistration LicenseRegistration {
            get => licenseRegistration ?? (licenseRegistration = PerfectIt.Configuration.SingletonServices.LicenseRegistrationService);
        }

        public TorvoTor.Licensing.Core.Models.ILicenseModel LicenseModel {
            get => licenseModel ?? (licenseModel = PerfectIt.Configuration.SingletonServices.LicenseModel);
        }

        public PerfectIt.Licensing.ILicenseActivationService LicenseActivationService {
            get => licenseActivationService ?? (licenseActivationService = PerfectIt.Configuration.SingletonServices.LicenseActivationService);
        }

        public TorvoTor.PerfectIt.Core.Styles.IStyleService StyleService {
            get => styleService ?? (styleService = PerfectIt.Configuration.SingletonServices.StyleService);
        }

        public TorvoTor.PerfectIt.Core.Styles.IStyleImportExportService StyleImportExportService {
            get => styleImportExportService ?? (styleImportExportService = PerfectIt.Configuration.SingletonServices.ImportExportService);
        }

        public TorvoTor.PerfectIt.Core.IProgressUpdateService ProgressUpdateService {
            // Unlike the other service properties, this builds its own ProgressTracker and hands
            // it this pane's RunOnUiThread method.
            get => progressUpdateService ?? (progressUpdateService = new ProgressTracker(this.RunOnUiThread));
        }

        public TorvoTor.PerfectIt.StyleSheetEditor.Presenters.IStyleCustomizationPreparer StyleCustomizationPreparer {
            get => styleCustomizationPreparer ?? (styleCustomizationPreparer = PerfectIt.Configuration.SingletonServices.StyleCustomizationPreparer);
        }

        /// <summary>
        /// Rebuilds the menu and the tree from empty. The handler is detached before it is
        /// attached, so repeated rebuilds leave exactly one subscription.
        /// </summary>
        private void BuildMainMenu(PerfectIt.TaskPaneUI.MainStripMenuItemEx menu, TorvoTor.Controls.PopupTreeView treeview) {
            treeview.Nodes.Clear();
            menu.DropDownItems.Clear();

            treeview.SelectedNodeChanged -= OnTreeNodeMouseClick;
            treeview.SelectedNodeChanged += OnTreeNodeMouseClick;

            // Checks are grouped by selection category. Match sends grouped entries (r) to
            // BuildCheckGroupMenu as a submenu with a parent tree node, and single checks (l)
            // straight to the top level.
            PerfectIt.Helpers.ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.AvailableTests)
                .GroupBySelectionCategory()
                .Iter(e => {
                    e.Match(r => {
                        BuildCheckGroupMenu(menu.DropDownItems, treeview.Nodes, r);
                    }, l => {
                        AddCheckMenuItem(menu.DropDownItems, treeview.Nodes, l);
                    });

                });

            // Two fixed entries always follow the checks; the first uses different strings for
            // name and text, the second uses one string for both.
            AddMenuItem(menu.DropDownItems, treeview.Nodes, ResourceStrings.GetString(384314564), ResourceStrings.GetString(384314412), new EventHandler(OnTasksClicked));
            AddMenuItem(menu.DropDownItems, treeview.Nodes, ResourceStrings.GetString(384344991), ResourceStrings.GetString(384344991), new EventHandler(OnSecondaryClicked));
        }

        /// <summary>
        /// The submenu name is the key with spaces removed plus "Item", so a key "Word Choice"
        /// gives "WordChoiceItem". Each check in the group goes into that submenu and under the
        /// matching tree node.
        /// </summary>
        private void BuildCheckGroupMenu(System.Windows.Forms.ToolStripItemCollection menu, System.Windows.Forms.TreeNodeCollection collection, IGrouping<string, TorvoTor.PerfectIt.DataTypes.Checks.CheckType> group) {
            var childNode = new PerfectIt.TaskPaneUI.MainStripMenuItemEx {
                Name = group.Key.Replace(" ", string.Empty) + "Item",
                Text = group.Key
            };
            menu.Add(childNode);

            var parentNode = new System.Windows.Forms.TreeNode(group.Key);
            collection.Add(parentNode);

            foreach (var item in group) {
                AddCheckMenuItem(childNode.DropDownItems, parentNode.Nodes, item);
            }
        }

        /// <summary>
        /// Uses the check's Name value as the item name and its DisplayName value as the text;
        /// every check item shares the HandleAsyncEvent click handler.
        /// </summary>
        private void AddCheckMenuItem(System.Windows.Forms.ToolStripItemCollection menu, System.Windows.Forms.TreeNodeCollection collection, TorvoTor.PerfectIt.DataTypes.Checks.CheckType item) {
            AddMenuItem(menu, collection, item.Name.Value, item.DisplayName.Value, new EventHandler(HandleAsyncEvent));
        }

        /// <summary>
        /// The tree node gets only the text, not the name or the handler; tree selections reach
        /// OnTreeNodeMouseClick instead.
        /// </summary>
        private void AddMenuItem(System.Windows.Forms.ToolStripItemCollection menu, System.Windows.Forms.TreeNodeCollection collection, string name, string text, System.EventHandler onClick) {
            var button = new PerfectIt.TaskPaneUI.MainStripMenuItemEx() {
                Name = name,
                Text = text,
            };
            menu.Add(button);
            button.Click += onClick;
            collection.Add(text);
        }

        /// <summary>
        /// A user counts as registered when a license exists and VerifyLicense accepts it, and the
        /// title then shows the license name. For Version2 licenses the properties are cast to
        /// TimedLicenseProperties and the days until expiry set nagType: 0 or less gives expired,
        /// 12 gives expiring, and 45 leaves nagType unchanged.
        /// </summary>
        private bool ValidateLicense() {
            bool registeredUser;
            if (LicenseModel.CurrentLicense == null || LicenseRegistration.VerifyLicense(LicenseModel.CurrentLicense) == false) {
                registeredUser = false;
            } else {
                //Set the title of the Perfect It window
                this.Text = documentName + PerfectIt.Helpers.VersionHelper.Beta + ResourceStrings.GetString(384350018) + LicenseModel.CurrentLicense.Name;

                if (LicenseModel.CurrentLicense.LicenseVersion == LicenseVersion.Version2) {
                    var expLicence = (TorvoTor.Licensing.DataTypes.TimedLicenseProperties)LicenseModel.CurrentLicense.LicenseProperties;
                    var days = expLicence.Expiry.DaysUntil();
                    if (days <= 0d) {
                        nagType = PerfectIt.DataTypes.NagType.SubscriptionExpired;
                    } else if (days <= 30d) {
                        nagType = PerfectIt.DataTypes.NagType.SubscriptionExpiring;
                    }
                }

                registeredUser = true;
            }

            return registeredUser;
        }

        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);

            // Repaints the pane and its children once when needsRedraw is set; the flag is cleared
            // on every resize, whether it was set or not.
            if (needsRedraw) this.Invalidate(true);

            needsRedraw = false;

            // Both checks skip the work until the containers and panes exist. At 96 DPI a content
            // height of 500 shows the info pane and 400 hides it.
            if(verticalContainer != null) {
                if (verticalContainer.ContentLayout.Height > collapseThreshold) {
                    if (currentCheckInfoPane != null)
                        currentCheckInfoPane.SetHidden(false);
                }   else {
                        if (currentCheckInfoPane != null)
                        currentCheckInfoPane.SetHidden(true);
                }
            }
        }

    }
}
