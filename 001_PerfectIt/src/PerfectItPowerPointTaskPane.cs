/*
 * Hosts a WPF main view inside a PowerPoint task pane and connects it to a shared message bus and
 * to licensing, style and preference singletons. The constructor runs the designer setup and then
 * subscribes to bus events. Each time the pane is shown, LoadPerfectIt initializes licensing,
 * copies the results into the shared license model, fills the ribbon style list and builds the
 * screen. Messages use this pane's AppInstanceGuid as the contract unless they are sent globally.
 * Errors go to an error form whose callbacks can re-enable or close the pane, and closing drops
 * the WPF child so the next build creates a fresh view model.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.Extensions;
using AddinExpress.MSO;
using AddinExpress.PP;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using Microsoft.Office.Interop.PowerPoint;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.PowerPoint.TaskPaneUI.Views;
using PerfectIt.PowerPoint.ViewModels;
using PerfectIt.Properties;
using PerfectIt.Shared;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Preferences;
using PerfectIt.Shared.Services;
using ReactiveUI;
using Splat;

namespace PerfectIt
{
    public partial class PerfectItPowerPointTaskPane : ADXPowerPointTaskPane, IPresentationNamedTaskPane
    {
        /// <summary>
        /// Both limits are set once, in the static constructor, from DPI-scaled values. They are
        /// used to cancel splitter moves and to clamp the width when the pane's location changes.
        /// </summary>
        private static int minSize;
        private static int maxSize;
        /// <summary>
        /// Captured on the constructing thread in SetupReactiveSubscriptions; DispatchAndCatch uses
        /// it to run work, such as the style list fill, that may arrive from a task continuation.
        /// </summary>
        private Dispatcher dispatcher;
        private ILoggerService logger;
        /// <summary>
        /// Per-pane state shared with the view model: the presentation under test, the current
        /// check, the text cache and the instance guid that scopes bus messages.
        /// </summary>
        private readonly Lazy<AppModel> appModel = new Lazy<AppModel>(() => new AppModel());
        /// <summary>
        /// Starts as Empty and is replaced by SetPowerPointApp. PresentationName calls
        /// SetPowerPointApp when Application is still null.
        /// </summary>
        private PowerPointApp PowerPointApp = PowerPointApp.Empty;
        private System.Windows.Forms.Integration.ElementHost wpfElementHost;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The logger is fetched from SingletonServices on first read and then reused.
        /// </summary>
        public ILoggerService Logger => logger ?? (logger = SingletonServices.Logger);

        public AppModel AppModel => appModel.Value;

        public AddinModule PerfectItRibbon { get; set; } = AddinModule.CurrentInstance;

        public IStyleReaderWriterService StyleService => SingletonServices.StyleService;
        public IUserPreferences UserPreferences => SingletonServices.UserPreferencesService;

        /// <summary>
        /// Falls back to StyleDefinition.Empty when the style service returns no style for the
        /// preference's current style.
        /// </summary>
        public StyleDefinition CurrentStyle => SingletonServices.StyleService.GetStyle(SingletonServices.UserPreferencesService.CurrentStyle).IfNone(StyleDefinition.Empty);

        public LicenseDataModel LicenseModel => SingletonServices.LicenseDataModel;

        public ILicenseRegistration LicenseRegistrationService => SingletonServices.LicenseRegistrationService;

        public IFeaturesService FeaturesService => SingletonServices.FeaturesService;

        public IMessageBus MessageBus => SingletonServices.MessageBus;

        internal System.Windows.Forms.Integration.ElementHost WpfElementHost
        {
            get
            {
                // The host control is created once and kept; only its child is rebuilt.
                if ((wpfElementHost == null))
                {
                    this.wpfElementHost = new System.Windows.Forms.Integration.ElementHost();
                    this.wpfElementHost.Dock = DockStyle.Fill;
                    this.wpfElementHost.Location = new Point(4, 4);
                    this.wpfElementHost.Name = "wpfElementHost";
                    this.wpfElementHost.Size = new Size(364, 717);
                    this.wpfElementHost.TabIndex = 0;
                    this.wpfElementHost.Text = "PerfectIt Window";
                }

                // The child is null on first use and again after HardResetTaskPaneProcess, so each
                // read after a reset builds a new MainView.
                if (((wpfElementHost.Child == null)))
                {
                    // The view model resolves its services through Splat, so they are registered
                    // before each new MainViewModel.
                    Locator.CurrentMutable
                        .InitializePerfectItServices(MessageBus, PerfectItRibbon, AppModel.IsMultiPresentationTest)
                        .InitializePerfectItLogging(PerfectItRibbon.AdvancedTraceLogging, "PerfectIt.log")
                        .InitializeErrorHandling(AppModel);
                    // The view model receives the same AppModel instance as the pane, so both read
                    // and write one set of state.
                    wpfElementHost.Child = new MainView { ViewModel = new MainViewModel(PerfectItRibbon.HostApp.GetAppName(), AppModel) };
                }

                return this.wpfElementHost;
            }
        }

        /// <summary>
        /// Layout is suspended so that clearing and re-adding the controls causes a single
        /// relayout. Reading WpfElementHost here creates the view if it was reset.
        /// </summary>
        private void MakeScreen()
        {
            SuspendLayout();
            this.Controls.Clear();
            this.Controls.Add(this.WpfElementHost);
            this.Refresh();
            ResumeLayout();
        }

        /// <summary>
        /// Runs in response to ActivatePerfectItLicenseEventArgs on the bus. On success it writes
        /// the log and reloads the pane through LoadPerfectIt; on failure it shows the error form
        /// with a continue option.
        /// </summary>
        private void ActivatePerfectItClick()
        {
            RibbonFunctions.ActivatePerfectIt(
                    host: PowerPointApp,
                    logger: Logger,
                    styleService: StyleService,
                    licenseRegistration: LicenseRegistrationService,
                    licenseModel: LicenseModel,
                    currentStyle: UserPreferences.CurrentStyle,
                    messageBus: Prelude.Some(MessageBus))
                .Match(success =>
                {
                    LogHelper.WriteLog(Logger);
                    LoadPerfectIt();
                }, failure =>
                {
                    ShowErrorFormAndContinue(failure.Message, true);
                });
        }

        #region IPresentationNamedTaskPane members

        /// <summary>
        /// Prefers the cached PresentationTesting. A COMException while reading its Name clears the
        /// cache, and the code falls through to the active presentation. Returns an empty string
        /// when there is no application or the COM call fails.
        /// </summary>
        public string PresentationName()
        {
            try
            {
                if (AppModel.PresentationTesting != null)
                {
                    return AppModel.PresentationTesting.Name;
                }
            }
            catch (COMException)
            {
                AppModel.PresentationTesting = null;
            }

            // PowerPointApp stays Empty until a run starts or the location changes, so the wrapper
            // is built here on demand.
            if (PowerPointApp.Application == null)
            {
                SetPowerPointApp();
            }

            try
            {
                if (PowerPointApp.Application != null)
                {
                    // Side effect: the active presentation becomes the cached presentation under
                    // test for later calls.
                    AppModel.PresentationTesting = PowerPointApp.Application.ActivePresentation;
                    return AppModel.PresentationTesting.Name;
                }
            }
            catch (COMException)
            {
                AppModel.PresentationTesting = null;
            }

            return string.Empty;
        }

        public ADXPowerPointTaskPane TaskPane()
        {
            return this;
        }

        /// <summary>
        /// The reset event is scoped to this pane; "No Presentation" is the name sent when nothing
        /// is cached.
        /// </summary>
        public void ResetScreen(ResetAppDefaultScreen defaultScreen = ResetAppDefaultScreen.StartPerfectIt, bool closeTaskpane = false)
        {
            this.SendMessage(
                message: ResetAppEventArgs.New(this, AppModel?.PresentationTesting?.Name ?? "No Presentation", defaultScreen, closeTaskpane)
            );
        }

        internal void ThemeColorChanged(OfficeColorScheme theme)
        {
            // Posts the theme message to each enumerated control that already has a window handle.
            // The callback returns true for every control.
            TorvoTor.Controls.Utilities.Utils.EnumControls(this, cl =>
            {
                if (cl.IsHandleCreated)
                    WinAPI.PostMessage(cl.Handle, (uint)TorvoTor.Controls.Utilities.Utils.CM_OfficeThemeChanged, new IntPtr((int)theme), IntPtr.Zero);
                return true;
            });
            // The notice is shown only while the pane is visible.
            if (Visible)
            {
                MessageBox.Show(StringResource.office_color_scheme_changed_message, StringResource.office_color_scheme_changed,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// With left or right docking the new width is checked, and with top or bottom docking the
        /// height. The move is cancelled when the helper rejects the size against the DPI-scaled
        /// limits. When Item is null the move is not cancelled.
        /// </summary>
        private void PerfectItTaskPane_ADXSplitterMove(object sender, ADXPowerPointTaskPane.ADXSplitterMoveEventArgs e)
        {
            if (Item != null)
            {
                switch (this.Item.Position)
                {
                    case ADXPowerPointTaskPanePosition.pptpLeft:
                    case ADXPowerPointTaskPanePosition.pptpRight:
                        e.Cancel = AdxTaskPaneHelper.IsInvalidSize(e.NewRegionSize.Width, ClientSize.Width, minSize, maxSize);
                        break;
                    case ADXPowerPointTaskPanePosition.pptpTop:
                    case ADXPowerPointTaskPanePosition.pptpBottom:
                        e.Cancel = AdxTaskPaneHelper.IsInvalidSize(e.NewRegionSize.Height, ClientSize.Height, minSize, maxSize);
                        break;
                }
            }
        }

        internal void FillListOfStylesWhenStylesLoaded()
        {
            // Work is scheduled only while loading is still pending. The continuation can run off
            // the UI thread, so the fill goes through DispatchAndCatch and the dispatcher.
            if (!PerfectItRibbon.LoadingStyles.IsCompleted)
            {
                _ = PerfectItRibbon.LoadingStyles.ContinueWith(t => DispatchAndCatch(() => FillListOfStyles()));
            }
        }

        internal void FillListOfStyles()
        {
            try
            {
                // The license's style locks filter which style ids are listed, and the current
                // preference style is passed as the selected entry. Errors are only logged, so the
                // ribbon keeps its previous list.
                var listOfStyles = StyleService.GetAllActiveStyleIds(LicenseModel.CurrentLicense.GetStyleLocks());
                PerfectItRibbon?.UpdateStyleDropDown(listOfStyles, StyleListItem.New(SingletonServices.UserPreferencesService.CurrentStyle));
            }
            catch (Exception e)
            {
                Logger.LogError($"Error while trying to FillListOfStyles {e}");
            }
        }

        /// <summary>
        /// Called after every pane show and after a successful activation. It sets up the log, then
        /// licensing, then copies the license data, then fills the styles and builds the screen.
        /// The style list is filled only for a registered user or a valid trial, but the screen is
        /// built in both cases.
        /// </summary>
        public void LoadPerfectIt()
        {
            try
            {
                LoggingSetupHelper.InitializeLog("PerfectIt.log");
                var result = LoadingService.Initialize(PowerPointApp, SingletonServices.LicenseRegistrationService, LicenseModel);
                // The Map step runs only when initialization succeeded. Its returned LicenseData
                // is not used by the success branch.
                var setup = result.Map(data => SetupLicenseData(data));
                setup.Match(success =>
                    {
                        if (LicenseModel.IsRegistered || LicenseModel.TrialValid)
                        {
                            FillListOfStylesWhenStylesLoaded();
                        }
                        MakeScreen();
                    },
                    failure =>
                    {
                        // On failure the error is logged, the whole log text is shown with a
                        // continue option, and a message is sent to lock this pane.
                        Logger.LogError(failure.Message);
                        ShowErrorFormAndContinue(Logger.ToText(), true);
                        this.SendMessage(LockTaskpaneEventArgs.New(this, "LoadPerfectIt - " + failure.Message));
                    });
            }
            catch (Exception exception)
            {
                // Unexpected exceptions show the error form without a continue option.
                ShowErrorFormAndContinue(exception, "PerfectItPowerPointTaskPane - Startup Procedure", false);
            }
        }

        /// <summary>
        /// Mapping to the C#v7.2
        /// <code>
        /// MessageBus.SendMessage<T>(message);
        /// </code>
        /// </summary>
        private void SendMessage<T>(T message, bool globalMessage = false)
        {
            // A global message is sent without a contract, so listeners of every pane receive it.
            // Otherwise AppInstanceGuid is the contract and only listeners on the same contract
            // receive it.
            if (globalMessage)
            {
                MessageBus.SendMessage(message);
            }
            else
            {
                MessageBus.SendMessage(message, AppModel.AppInstanceGuid);
            }
        }

        /// <summary>
        /// Mapping to the C#v7.2
        /// <code>
        /// MessageBus.Listen<T>();
        /// </code>
        /// </summary>
        private IObservable<T> Listen<T>(bool globalMessage = false)
        {
            // Uses the same scoping rule as SendMessage; a listener and its sender must agree on
            // the global flag.
            if (globalMessage)
            {
                return MessageBus.Listen<T>();
            }

            return MessageBus.Listen<T>(AppModel.AppInstanceGuid);
        }

        /// <summary>
        /// Runs the action on the captured dispatcher. Exceptions are shown on the error form
        /// without continue, and the result comes back as an Either.
        /// </summary>
        private Either<Failure, Unit> DispatchAndCatch(Action process) =>
            ExceptionHelpers.TryDispatcherInvoke(
                ex => ShowErrorFormAndContinue(ex, this, false), dispatcher, process
            );

        #region Handle Exceptions 

        /// <summary>
        /// The continue callback does nothing. The enable callback re-enables the pane, and the
        /// close callback runs the full CloseTaskpane sequence.
        /// </summary>
        public void ShowErrorFormAndContinue(string logText, bool showContinue)
        {
            AdxTaskPaneErrorFormHelper.ShowErrorFormAndContinue(
                loggerService: Logger,
                hostApp: PowerPointApp,
                enableTaskpane: () => EnableTaskpane(),
                continueAfterException: () => Unit.Default,
                closeTaskpane: () => CloseTaskpane(),
                documentTesting: AppModel.PresentationTesting?.Name,
                currentStyle: UserPreferences.CurrentStyle,
                currentCheck: AppModel.CurrentCheck,
                selectionSearch: AppModel.UsingSelectionSearch,
                logText: logText,
                showContinue: showContinue,
                multiDoc: null
            );
        }

        /// <summary>
        /// Same as the log-text overload, except that it reports an exception and sender and
        /// replaces a null current check with CheckType.Empty.
        /// </summary>
        public void ShowErrorFormAndContinue(Exception exception, object sender, bool showContinue)
        {
            AdxTaskPaneErrorFormHelper.ShowErrorFormAndContinue(
                loggerService: Logger,
                hostApp: PowerPointApp,
                enableTaskpane: () => EnableTaskpane(),
                continueAfterException: () => Unit.Default,
                closeTaskpane: () => CloseTaskpane(),
                documentTesting: AppModel.PresentationTesting?.Name,
                currentStyle: UserPreferences.CurrentStyle,
                currentCheck: AppModel.CurrentCheck ?? CheckType.Empty,
                selectionSearch: AppModel.UsingSelectionSearch,
                exception: exception,
                sender: sender,
                showContinue: showContinue,
                multiDoc: null
            );
        }

        /// <summary>
        /// Saving comes first, while the multi-presentation state is still intact. The reset then
        /// clears the cache and view before the pane is hidden. Unit is returned to fit the error
        /// form's callback signature.
        /// </summary>
        public Unit CloseTaskpane()
        {
            // Save any pending "Multi presentation"?
            SaveMultiPresentationTests();
            HardResetTaskPaneProcess();
            // Close taskpane
            this.Hide();
            return Unit.Default;
        }

        private void SaveMultiPresentationTests()
        {
            if (AppModel.IsMultiPresentationTest)
            {
                // The folder name is stamped to the hour, so runs within the same hour share a
                // folder; for example, 14:37 gives a name ending in -1400.
                var dir = Path.Combine(SingletonServices.LocalFolder, DateTime.Now.ToString("yyyy-MM-dd-HH00"));
                Directory.CreateDirectory(dir);
                // Timing is ended before the save, and the writer is cleared afterwards so the
                // next run starts empty.
                SingletonServices.MultiPresentationWriter.EndTimeMetric();
                SingletonServices.MultiPresentationWriter.Save(
                    document: AppModel.PresentationTesting.Name,
                    style: UserPreferences.CurrentStyle.Name,
                    selectedChecks: UserPreferences.SelectedChecksForPP.ToSeq(),
                    product: PerfectItRibbon.HostApp.GetAppName().Value,
                    path: dir
                );
                SingletonServices.MultiPresentationWriter.Clear();
            }
        }

        private Unit EnableTaskpane()
        {
            Enabled = true;
            return Unit.Default;
        }

        #endregion 

        /// <summary>
        /// Fields are copied into the singleton model rather than replacing it, so every holder of
        /// that instance sees the new values. Returns the current license, or a new LicenseData
        /// when it is null.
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

            AdxTaskPaneHelper.SetTaskpaneTitle(this, PerfectItRibbon.HostApp.GetAppName(), LicenseModel.IsRegistered, LicenseModel?.CurrentLicense?.Name, AppModel.IsMultiPresentationTest, VersionHelper.Beta);
            // For unregistered users the trial details are also written to the log.
            if (!LicenseModel.IsRegistered)
            {
                Logger.LogInfo("Checked key\r\n");
                LogHelper.WriteLog(Logger);
                AdxTaskPaneHelper.SetTaskpaneTitle(this, PerfectItRibbon.HostApp.GetAppName(), LicenseModel.IsRegistered, LicenseModel?.CurrentLicense?.Name, AppModel.IsMultiPresentationTest, VersionHelper.Beta);
                Logger.LogInfo("Is trial installed: " + LicenseModel.TrialInstalled + "\r\n");
                // Prints the PowerPoint trial expiry, or "No Value" when the option is empty.
                Logger.LogInfo("Trial Expires: " + LicenseModel.Trial.PowerPointTrialExpiry.Match(s => s.ToString(), () => "No Value") + "\r\n");
                LogHelper.WriteLog(Logger);

                Logger.LogInfo("New PerfectIt Log");
                LogHelper.WriteLog(Logger);
            }

            return LicenseModel.CurrentLicense ?? new LicenseData();
        }

        public void SelectStyleFromDropdown(StyleListItem newStyle)
        {
            // The ribbon is updated first. The change is then broadcast globally rather than under
            // this pane's contract.
            PerfectItRibbon?.ProcessStyleDropDownCommand(RibbonFunctions.StyleDropDownCommandTypes.Selected, newStyle);

            this.SendMessage(RibbonSelectedStyleIdChangedEventArgs.New(StyleListItem.New(newStyle.StyleId, newStyle.Disabled)), true);
        }

        public void ChooseChecks()
        {
            // The active Office window handle is passed to the dialog as its active window.
            var intPtr = WinAPI.GetActiveWindow(PowerPointApp.OfficeWindowClassName);

            RibbonFunctions.ChooseChecks(
                applicationName: PerfectItRibbon?.HostApp.GetAppName(),
                styleService: StyleService,
                featuresService: FeaturesService,
                loadSelectedChecks: () =>
                {
                    // Preferences are re-read from storage before returning, so the dialog starts
                    // from the persisted selection.
                    UserPreferences.Read();
                    return UserPreferences.SelectedChecksForPP;
                },
                saveSelectedChecks: (selectedChecks) =>
                {
                    UserPreferences.SelectedChecksForPP = selectedChecks;
                    // The new selection is written to storage immediately.
                    UserPreferences.Write();
                    return Unit.Default;
                },
                currentStyle: UserPreferences.CurrentStyle,
                activeWindow: intPtr);
        }

        private void Application_WindowSelectionChange(Microsoft.Office.Interop.PowerPoint.Selection Sel)
        {
            // A null selection leaves both values null, so no message is sent.
            var viewType = Sel?.Application.ActiveWindow.ActivePane.ViewType;
            var selType = Sel?.Type;

            // Only a selection of type none with a known view type reports a view type change.
            if (viewType.HasValue && (selType == PpSelectionType.ppSelectionNone))
            {
                this.SendMessage(
                    message: PresentationViewTypeChangedEventArgs.New(this,
                        PresentationViewTypeExtensions.ConvertToDataType(viewType.Value)));
            }
        }

        #region Critical Reset

        /// <summary>
        /// The cache and view are cleared before the form is shown, and the form's result is
        /// returned to the caller.
        /// </summary>
        internal ExceptionFormResult HardResetTaskPane(object sender, Exception exception)
        {
            HardResetTaskPaneProcess();
            return ShowExceptionForm(sender, exception);
        }

        public ExceptionFormResult ShowExceptionForm(object sender, Exception ex)
        {
            // The stack trace divider is escaped before logging so the log entry stays intact.
            Logger.LogCritical(FileHelper.EscapeExceptionStackTraceDivider(ex));

            return ExceptionHelpers.ShowErrorForm(
                logger: Logger,
                multiDocWriter: null,
                hostApp: PowerPointApp,
                documentName: PowerPointApp.GetActiveDocumentName(),
                currentStyle: UserPreferences.CurrentStyle,
                currentCheck: CheckType.Empty,
                selectionSearch: null,
                exception: ex,
                sender: sender,
                showContinue: false
            );
        }

        /// <summary>
        /// Sends ActivateClickedEventArgs under this pane's contract; this is a different event
        /// type from the ActivatePerfectItLicenseEventArgs that the pane listens for.
        /// </summary>
        public void ActivatePerfectItLicense()
        {
            this.SendMessage(
                message: ActivateClickedEventArgs.New(this)
            );
        }

        /// <summary>
        /// Setting the child to null makes the next WpfElementHost read re-register services and
        /// build a new view model.
        /// </summary>
        private void HardResetTaskPaneProcess()
        {
            AppModel.Cache = Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty;
            WpfElementHost.Child = null;
        }

        #endregion

        #region Events

        private void PerfectItPowerPointTaskPane_ADXAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
        {
            // Runs on every show, so licensing and the screen are reloaded each time the pane
            // appears.
            LoadPerfectIt();
        }

        private void PerfectItPowerPointTaskPane_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
        {
            try
            {
                // The document callbacks all use this cast host object. Any exception during the
                // common processing is swallowed, so the pane still shows.
                var pp = this.PowerPointAppObj as Microsoft.Office.Interop.PowerPoint._Application;
                AdxTaskPaneHelper.CommonProcessADXBeforeTaskPaneShow(
                        localFolder: SingletonServices.LocalFolder,
                        getOpenDocumentsCount: () => pp.Presentations.Count,
                        getActiveDocument: () => pp.ActivePresentation,
                        getCurrentDocumentName: () => PresentationName(),
                        releaseComObject: (d) => Marshal.ReleaseComObject(d as Microsoft.Office.Interop.PowerPoint._Presentation),
                        taskPane: this
                    );
            }
            catch (Exception)
            {

            }
        }

        private void SetPowerPointApp()
        {
            // As the Word pane's SetWordApp: the host object is wrapped, and the pane
            // manager parts are kept.
            var application = new TorvoTor.PerfectIt.Interop.PowerPoint.Application(PowerPointAppObj);

            PowerPointApp = PowerPointApp.With(application, null, null);
        }

        private void SetupReactiveSubscriptions()
        {
            // The constructing thread's dispatcher is captured here, and exceptions are marshalled
            // through it.
            dispatcher = Dispatcher.CurrentDispatcher;
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.MarshalThrough(dispatcher, this);

            // Only events that carry a style id are passed on to the ribbon dropdown. The view model
            // sends them to every listener, so they are listened to globally.
            Listen<RxSelectedStyleIdChangedEventArgs>(true)
                .Where(e => e.SelectedStyleId.IsSome)
                .Subscribe(x => x.SelectedStyleId.IfSome(s => PerfectItRibbon?.ProcessStyleDropDownCommand(
                    choice: RibbonFunctions.StyleDropDownCommandTypes.Selected,
                        addItem: StyleListItem.New((string)s))));

            // HardReset clears the pane before showing the form; Continue and every other result
            // show the form only.
            Listen<RxUnhandledExceptionEventArgs>()
                .Subscribe(evt =>
                {
                    switch (evt.ExceptionAction)
                    {
                        case ExceptionFormResult.HardReset:
                            HardResetTaskPane(evt.Sender, evt.Exception);
                            break;
                        case ExceptionFormResult.Continue:
                            ShowExceptionForm(evt.Sender, evt.Exception);
                            break;
                        default:
                            ShowExceptionForm(evt.Sender, evt.Exception);
                            break;
                    }
                });

            Listen<ActivatePerfectItLicenseEventArgs>()
                .Subscribe(a => ActivatePerfectItClick());

            // On each run start, timing begins in multi-presentation mode and the wrapper is
            // rebuilt around the current host object.
            Listen<PerfectItRunHasStartedEventArgs>()
                .Subscribe(a =>
                {
                    if (AppModel.IsMultiPresentationTest)
                    {
                        SingletonServices.MultiPresentationWriter.StartTimeMetric();
                    }
                    SetPowerPointApp();
                });

            // Close requests from the view go through the same save, reset and hide sequence as
            // the close button.
            Listen<RxRequestCloseTaskpaneEventArgs>()
                .Subscribe(a => CloseTaskpane());

            Listen<ShowChooseChecksEventArgs>()
                .Subscribe(a => ChooseChecks());
        }

        private void PerfectItPowerPointTaskPane_ADXCloseButtonClick(object sender, ADXCloseButtonClickEventArgs e)
        {
            CloseTaskpane();
        }

        public PerfectItPowerPointTaskPane()
        {
            // The designer wiring runs first; subscriptions then capture the dispatcher of the
            // constructing thread.
            InitializeComponent();
            SetupReactiveSubscriptions();
        }

        static PerfectItPowerPointTaskPane()
        {
            // The limits start from 300 and 500 and are scaled by Utils.GetDPISize.
            minSize = Utils.GetDPISize(300);
            maxSize = Utils.GetDPISize(500);
        }

        #endregion //Events

        #region Form Overrides

        private void PerfectItPowerPointTaskPane_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // The width is clamped and the wrapper rebuilt; any exception is swallowed.
                AdjustWidthForDpi();
                SetPowerPointApp();
            }
            catch (Exception)
            {

            }
        }

        private void AdjustWidthForDpi()
        {
            // Widths below minSize are raised to it and widths above maxSize are lowered to it,
            // with the height kept. Widths in between are left alone.
            if (ClientSize.Width < minSize)
            {
                this.ClientSize = new Size(minSize, ClientSize.Height);
            }
            else if (ClientSize.Width > maxSize)
            {
                this.ClientSize = new Size(maxSize, ClientSize.Height);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The base layout assumes 96 DPI with Dpi scaling mode. All show, close, location and
        /// splitter handlers are registered here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PerfectItPowerPointTaskPane
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(340, 240);
            this.Location = new Point(0, 0);
            this.Name = "PerfectItPowerPointTaskPane";
            this.Padding = new Padding(4, 4, 0, 4);
            this.Text = "PerfectIt";
            this.ADXBeforeTaskPaneShow += new ADXBeforeTaskPaneShowEventHandler(this.PerfectItPowerPointTaskPane_ADXBeforeTaskPaneShow);
            this.ADXAfterTaskPaneShow += new ADXAfterTaskPaneShowEventHandler(this.PerfectItPowerPointTaskPane_ADXAfterTaskPaneShow);
            this.ADXCloseButtonClick += new ADXCloseButtonClickEventHandler(this.PerfectItPowerPointTaskPane_ADXCloseButtonClick);
            this.LocationChanged += new EventHandler(this.PerfectItPowerPointTaskPane_LocationChanged);
            this.ADXSplitterMove += new ADXPowerPointTaskPane.ADXSplitterMoveEventHandler(this.PerfectItTaskPane_ADXSplitterMove);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
