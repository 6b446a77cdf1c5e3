/*
 * Hosts the add-in inside Word or PowerPoint through Add-in Express: it builds the ribbon tab, the
 * task pane managers and the keyboard shortcuts, and wires host events to its handlers.
 * Construction sets up the components, tracing and the opt-in loading log. AddinInitialize then
 * starts a background task that loads licensing and styles and queues the style drop-down update
 * onto the dispatcher captured when the ribbon was created. Ribbon clicks and shortcuts go through
 * HostApp, a wrapper rebuilt on each access for the running host, into host-specific extension
 * methods; these receive callbacks for the wait cursor, the run-once flag and ribbon enabling.
 * While styles are upgrading, Word document closes are cancelled behind a wait dialog, and a
 * window-message hook raises WorkbookClosed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Threading;
using AddinExpress.MSO;
using AddinExpress.PP;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.Styles;
using Ardalis.GuardClauses;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.Shared;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.Helpers.Styles;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Preferences;
using static PerfectIt.Shared.RibbonFunctions;
using PerfectIt.Shared.Services;
using PerfectIt.Utilities;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Hosts;
using PerfectIt.Word.Services;
using ReactiveUI;
using Splat;
using TracerAttributes;
using PerfectIt.Shared.Licensing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;
using LanguageExt.Common;

namespace PerfectIt
{
    /// <summary>
    /// PerfectIt add-in module
    /// </summary>
    [Guid("B65CAD9D-F572-4BD9-9FF1-CBE8AF9FB67D")]
    [ProgId("TorvoTorPerfectItWordHarness.AddinModule")]
    [ComVisible(true)]
    [TraceOn(TraceTarget.Private)]
    public partial class AddinModule : ADXAddinModule, IPerfectItRibbon, IEnableLogger
    {
        /// <summary>
        /// File logger for the loading trace. BootstrapLogging creates it only when the marker file
        /// exists, so it is non-null exactly when loaderLogging is true, and WriteLoadingLog checks
        /// the flag before using it.
        /// </summary>
        private FileLoggerService loaderFileLogging;

        private bool loaderLogging
        {
            get; set;
        }
        public bool AdvancedTraceLogging
        {
            get;set;
        }
        /// <summary>
        /// Hook for window messages. AddinStartupComplete creates it once, and HandleShutdown
        /// disposes it and clears the field.
        /// </summary>
        private CustomHook wndProcHook;

        /// <summary>
        /// Created on every AddinStartupComplete and disposed in HandleShutdown.
        /// </summary>
        private AsyncDispatcher asyncDispatcher;
        /// <summary>
        /// Shared flag that the host extensions read and write through GetRunOnce and SetRunOnce.
        /// The report and style manager handlers clear it before running, and CheckHostVersion sets
        /// it when the host version is too new.
        /// </summary>
        private bool runOnce;
        /// <summary>
        /// Wait dialog created on the first close blocked by a style upgrade and reused for later
        /// ones.
        /// </summary>
        private WaitForm upgradingDialog;
        /// <summary>
        /// Dispatcher of the thread that raised OnRibbonBeforeCreate. Style loading and
        /// document-close handling post work to it, so they need the ribbon to have been created
        /// first.
        /// </summary>
        private Dispatcher dispatcher
        {
            get;
            set;
        }

        /// <summary>
        /// True while keystrokes are redirected to the task pane. F6 toggles it in Word, and Escape
        /// or a failed hand-off in OnKeyDown turns it off.
        /// </summary>
        internal bool KeyboardControlActive
        {
            get;
            set;
        }

        /// <summary>
        /// Evaluated on each access: it rebuilds HostApp and picks the service set again, so each
        /// caller gets a fresh value.
        /// </summary>
        public HostAppSingletonServices HostAppSingletonServices => GetHostAppServices();

        /// <summary>
        /// Same per-access evaluation as HostAppSingletonServices, for the licensing pair.
        /// </summary>
        public HostAppLicensingServices HostAppLicensingServices => GetHostAppLicensingServices();

        /// <summary>
        /// Starts PerfectIt for each opened presentation, but only after the PowerPoint task pane
        /// collection has been enabled; InitializeComponent sets it disabled.
        /// </summary>
        private void AdxPowerPointAppEvents_PresentationOpen(object sender, Object hostObj)
        {
            if (this.perfectItPowerPointTaskPanesCollection.Enabled)
            {
                this.CursorWait(() => StartPerfectIt());
            }
        }
        /// <summary>
        /// The steps run in order inside a Try: components, then tracer, then the loading log
        /// switch. An exception in any step skips the remaining ones and is logged as critical
        /// instead of escaping the constructor.
        /// </summary>
        public AddinModule()
        {
            LanguageExt.Prelude.Try(LanguageExt.Prelude.unit)
                   .Do(_ => InitializeComponent())
                    .Map(_ => InitializeTracer())
                    .Map(_ => this.BootstrapLogging())
                    .IfFail(f => this.HostAppSingletonServices.Logger.LogCritical(f));
        }


        /// <summary>
        /// Initialize the NLog Tracer
        /// </summary>
        private static bool InitializeTracer()
        {
            // Maps the TraceLevel setting to a tracer level: 0 gives Basic, 1 Advanced and 2
            // Detailed, and any other value, such as 7 or -1, falls back to Advanced. Trace files
            // go to a Logs folder under the local folder, and the result of the file trace setup
            // is returned so the constructor chain can carry on.
            int tracerLevel = PerfectIt.Properties.Settings.Default.TraceLevel;
            TorvoTor.Logging.NLog.Tracer.TracerLevel level;
            switch (tracerLevel)
            {
                case 0:
                    level = TorvoTor.Logging.NLog.Tracer.TracerLevel.Basic;
                    break;
                case 1:
                    level = TorvoTor.Logging.NLog.Tracer.TracerLevel.Advanced;
                    break;
                case 2:
                    level = TorvoTor.Logging.NLog.Tracer.TracerLevel.Detailed;
                    break;
                default:
                    level = TorvoTor.Logging.NLog.Tracer.TracerLevel.Advanced;
                    break;
            }
            TorvoTor.Logging.NLog.Tracer.TracerConfiguration.Level = level;
            var localFolder = Path.Combine(SingletonServices.LocalFolder, "Logs");
            var fileTrace = TracerUtils.InitializeFileTrace(localFolder);
            return fileTrace;
        }

        public Task LoadStylesAndExitIfHostAppIsClosed()
        {
            // initializePerfectItApp runs on the thread pool. ContinueWith fires whether it
            // completed or threw, and it ends the process with exit code 0 if the host application
            // reference is gone by then.
            return Task.Run(initializePerfectItApp).ContinueWith(t => ExitIfHostAppIsClosed());
        }
        private HostAppSingletonServices GetHostAppServices()
        {
            // Word gets the unqualified SingletonServices and no message bus. PowerPoint gets the
            // PowerPoint configuration services, a dummy import/export service and Some message
            // bus, which HandleShortcut needs to forward shortcut commands. Each tuple is cast to
            // HostAppSingletonServices.
            var x = HostApp.Match(
                wdApp => (HostAppSingletonServices) (
                    SingletonServices.UserPreferencesService,
                    SingletonServices.StyleService,
                    SingletonServices.PftImportExportService,
                    SingletonServices.Logger,
                    SingletonServices.FeaturesService,
                    SingletonServices.LocalFolder,
                    Option<IMessageBus>.None
                ),
                ppApp => (HostAppSingletonServices) (
                    PerfectIt.PowerPoint.Configuration.SingletonServices.UserPreferencesService,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.StyleService,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.DummyImportExportService,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.Logger,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.FeaturesService,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.LocalFolder,
                    LanguageExt.Prelude.Some(PerfectIt.PowerPoint.Configuration.SingletonServices.MessageBus)
                )
            );
            return x;
        }

        private HostAppLicensingServices GetHostAppLicensingServices()
        {
            // Same host split as GetHostAppServices, here for the license registration service and
            // the license data model.
            var x = HostApp.Match(
                wdApp => (HostAppLicensingServices) (
                        SingletonServices.LicenseRegistrationService,
                        SingletonServices.LicenseModel
                    ),
                ppApp => (HostAppLicensingServices) (
                    PerfectIt.PowerPoint.Configuration.SingletonServices.LicenseRegistrationService,
                    PerfectIt.PowerPoint.Configuration.SingletonServices.LicenseDataModel
                )
            );
            return x;
        }

        private void ExitIfHostAppIsClosed()
        {
            // Environment.Exit ends the whole host process, not just the add-in.
            if (this.HostApplication == null)
                Environment.Exit(0);
        }

        private void AddinModule_OfficeColorSchemeChanged(object sender, OfficeColorScheme theme)
        {
            // Theme and images are rebuilt for the new scheme before the host wrapper is told, so
            // anything it repaints sees the new values.
            ThemeStyle.Initialize((OfficeTheme)theme, this.HostMajorVersion);
            DpiImages.Initialize((OfficeTheme)theme);
            HostApp.ThemeColorChanged(theme);
        }

        // make the container visible in Win Designer
        public override IContainer GetContainer()
        {
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        #region ${ADX.AddinModule.RegistrationAndTypeMapping}
        /// <summary>
        /// Performs registration of this Add-in module
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(System.Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// Performs unregistration of this Add-in module
        /// </summary>
        [ComUnregisterFunction()]
        public static void AddinUnregister(System.Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        /// <summary>
        /// Uninstalls the Add-in's user interface
        /// </summary>
        public override void UninstallControls()
        {
            base.UninstallControls();
        }
        #endregion

        public static AddinModule CurrentInstance
        {
            get
            {
                // Null when the current Add-in Express module is not this class.
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        /// <summary>
        /// Raised from the window-message hook with the handle of the destroyed window.
        /// </summary>
        public event Action<object,nint> WorkbookClosed;


        #region Properties

        public HostApp HostApp
        {
            get
            {
                // Built anew on every access from the live host object. A Word application is
                // wrapped with the Word pane manager and item, a PowerPoint one with the
                // PowerPoint pair, and any other host throws NotImplementedException, so every
                // caller of HostApp depends on running inside one of these two.
                var app = HostApplication;
                HostApp result;
                switch (app)
                {
                    case Microsoft.Office.Interop.Word._Application w:
                        result = HostAppCon.Word(new TorvoTor.PerfectIt.Interop.Word.Application(w), PerfectItTaskPaneManager, adxWordTaskPanesCollectionItem1);
                        break;
                    case Microsoft.Office.Interop.PowerPoint._Application ppt:
                        result = HostAppCon.PowerPoint(new TorvoTor.PerfectIt.Interop.PowerPoint.Application(ppt),
                            PerfectItPowerPointTaskPaneManager, perfectItPowerPointTaskPanesCollection);
                        break;
                    default:
                        throw new NotImplementedException("Host Application is not supported");
                }

                return result;
            }
        }
        #endregion
        /// <summary>
        /// Helper method to allow efficient, easy-to-read logging
        /// </summary>
        private Unit WriteLoadingLog(string message)
        {
            // Returns Unit so it can be passed to the host extensions as a function value. Without
            // the marker file it writes nothing.
            if(this.loaderLogging)
                this.loaderFileLogging.LogStatus("CheckLoading",message);
            return Unit.Default;
        }

        /// <summary>
        /// Turns the loading log on when its file (FileLogging.txt in the local folder) exists
        /// </summary>
        private Unit BootstrapLogging()
        {
            // The loading log is opt-in: it is on only when FileLogging.txt already exists in the
            // local folder at construction, and that same file receives the entries.
            var logFileName = Path.Combine(SingletonServices.LocalFolder, "FileLogging.txt");
            this.loaderLogging = File.Exists(logFileName);
            if (this.loaderLogging)
                this.loaderFileLogging = new FileLoggerService(logFileName);
            return Unit.Default;
        }

        private void SetRibbonIcons()
        {
            // Large icons go to the large-size buttons and small icons to the normal-size ones.
            this.WriteLoadingLog("SetRibbonIcons");
            ribbonLaunch.Glyph = LargeIcons.Instance.IeIcon;
            ribbonSummary.Glyph = SmallIcons.Instance.ErrorSummary;
            ribbonComments.Glyph = SmallIcons.Instance.CompileComments;
            ribbonAbbreviations.Glyph = SmallIcons.Instance.AbbreviationsTable;
            ribbonChooseChecks.Glyph = LargeIcons.Instance.ChooseChecks;
            ribbonStyleManager.Glyph = LargeIcons.Instance.ManageStyles;
            ribbonEditStyle.Glyph = SmallIcons.Instance.EditStyle;
            ribbonStyleOptions.Glyph = SmallIcons.Instance.CheckSSections;
            ribbonGettingStarted.Glyph = SmallIcons.Instance.GettingStarted;
            ribbonUsingPerfectIt.Glyph = SmallIcons.Instance.UsingPerfectIt;
            ribbonAbout.Glyph = LargeIcons.Instance.About;
            ribbonRegister.Glyph = SmallIcons.Instance.RegisterPerfectIt;
            multiDocStartButton.Glyph = LargeIcons.Instance.Play;
            multiDocSettingsButton.Glyph = LargeIcons.Instance.Cog;
        }

        #region ADX events
        private void AddinModule_AddinBeginShutdown(object sender, System.EventArgs e)
        {
            HandleShutdown(sender, e);
        }

        private void HandleShutdown(object sender, System.EventArgs e)
        {
            // Each field is disposed null-conditionally and then cleared, so a second shutdown
            // call does nothing.
            asyncDispatcher?.Dispose();
            asyncDispatcher = null;
            wndProcHook?.Dispose();
            wndProcHook = null;
        }

        private void AddinModule_AddinStartupComplete(object sender, System.EventArgs e)
        {
            // The hook is installed only once, so a repeated startup event does not attach a
            // second callback.
            if(wndProcHook==null)
            {
                wndProcHook = new CustomHook(WinAPI.WH_CALLWNDPROC);
                wndProcHook.OnCallback+=new CustomHookHandler(WndProcHook_OnCallback);
            }
            asyncDispatcher = new AsyncDispatcher();
            this.WriteLoadingLog("AddinStartupComplete");
        }
        /// <summary>
        /// Left out of tracing, since this callback runs for every window message the hook sees.
        /// </summary>
        [NoTrace]
        private int WndProcHook_OnCallback(IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // For a WH_CALLWNDPROC hook, lParam points to a CWPSTRUCT describing the message being
            // sent.
            WinAPI.CWPSTRUCT winMsg = (WinAPI.CWPSTRUCT) Marshal.PtrToStructure(lParam, typeof (WinAPI.CWPSTRUCT));
            // Only a WM_DESTROY for a window whose class name equals the literal below raises
            // WorkbookClosed. The callback always returns 0 and never sets handled, so messages
            // pass on unchanged.
            if (winMsg.message == WinAPI.WM_DESTROY)
            {
                if(WinAPI.GetClassName(winMsg.hWnd)=="_WwB")
                    WorkbookClosed?.Invoke(this,winMsg.hWnd);
            }

            return 0;

        }
        private void PerfectItTaskPaneManager_ADXBeforeTaskPaneInstanceCreate(object sender, AddinExpress.WD.ADXBeforeTaskPaneInstanceCreateEventArgs e)
        {
        }

        private void PerfectItPowerPointTaskPaneManager_ADXBeforeTaskPaneInstanceCreate(object sender, AddinExpress.PP.ADXBeforeTaskPaneInstanceCreateEventArgs e)
        {
        }

        private void AddinModule_OnTaskPaneBeforeShow(object sender, ADXTaskPaneShowEventArgs e)
        {
        }

        private void AddinModule_OnTaskPaneAfterCreate(object sender, ADXTaskPane.ADXCustomTaskPaneInstance instance, object control)
        {
        }
        
        private void AddinModule_AddinInitialize(object sender, System.EventArgs e)
        {
            // Starts style loading first so it runs in the background while the rest of setup
            // continues. The task is kept in LoadingStyles.
            this.LoadingStyles = this.LoadStylesAndExitIfHostAppIsClosed();
            // Shortcuts are enabled only in PowerPoint with the PowerPoint feature flag set. The
            // && stops before the PowerPoint feature service is read when the host is Word.
            this.InitializeKeyboardShortcut(HostApp.IsPowerPoint() && PerfectIt.PowerPoint.Configuration.SingletonServices.FeaturesService.AvailableFeatures.HasFlag(FeatureFlags.PowerPoint));
            ThemeStyle.Initialize((OfficeTheme)this.OfficeColorScheme, this.HostMajorVersion);
            DpiImages.Initialize((OfficeTheme)this.OfficeColorScheme);
            PerfectIt.PowerPoint.Helpers.UI.LocalizationHelper.SetStringResourceCulture(PerfectIt.Properties.Settings.Default.DefaultCulture);
            this.WriteLoadingLog("AddinInitialize");
            // Overrides the true value set in InitializeComponent, which the constructor ran
            // earlier.
            RegisterForAllUsers = false;
        }

        private void InitializeKeyboardShortcut(bool enabled)
        {
            // Every Ctrl+Shift shortcut follows the flag, while F6 is enabled regardless. F6's
            // SupportedApps limits it to Word, so Word keeps its keyboard-mode key even though the
            // flag is false there.
            this.Ctrl_Shift_B.Enabled = enabled;
            this.Ctrl_Shift_F.Enabled = enabled;
            this.Ctrl_Shift_L.Enabled = enabled;
            this.Ctrl_Shift_N.Enabled = enabled;
            this.Ctrl_Shift_U.Enabled = enabled;
            this.Ctrl_Shift_UP.Enabled = enabled;
            this.Ctrl_Shift_DOWN.Enabled = enabled;
            this.Ctrl_Shift_S.Enabled = enabled;
            this.Ctrl_Shift_M.Enabled = enabled;
            this.Ctrl_Shift_C.Enabled = enabled;
            this.Ctrl_Shift_R.Enabled = enabled;
            this.Ctrl_Shift_J.Enabled = enabled;
            this.Ctrl_Shift_P.Enabled = enabled;
            this.Ctrl_Shift_SPACE.Enabled = enabled;
            this.F6.Enabled = true;
        }
        #endregion

        #region Update Dropdown
        /// <summary>
        /// Rebuilds every style drop-down from scratch by clearing, adding, then selecting. Items
        /// with a null or empty style name are skipped, and the selection step runs only for a
        /// non-null current style. Example: styles A, unnamed and B with current B give a list of A
        /// and B with B selected. Returns Unit so it can be handed to FinishAutoUpgradeStyles as a
        /// callback.
        /// </summary>
        public Unit UpdateStyleDropDown(Lst<StyleListItem> styles, StyleListItem currentStyle)
        {
            this.ProcessStyleDropDownCommand(StyleDropDownCommandTypes.ClearList);

            #region add styles to drop down list
            foreach (StyleListItem item in styles)
            {
                if (string.IsNullOrEmpty(item.StyleId.Name))
                    continue;
                this.ProcessStyleDropDownCommand(StyleDropDownCommandTypes.AddItem, addItem: item);
            }
            #endregion

            if (currentStyle != null)
            {
                this.ProcessStyleDropDownCommand(StyleDropDownCommandTypes.Selected, addItem: currentStyle);
            }
            return Unit.Default;
        }

        private void adxWordEvents_ProtectedViewWindowOpen(object sender, object protectedViewWindow)
        {
        }

        #endregion
        private async void AddinModule_OnKeyDown(object sender, ADXKeyDownEventArgs e)
        {
            // While keyboard mode is off, every key goes to the host untouched.
            if (!this.KeyboardControlActive)
                return;
            // Escape ends keyboard mode and tells the host. Handled stays false, so the key also
            // reaches the host.
            if (e.VirtualKey == WinAPI.VK_ESCAPE)
            {
                this.KeyboardControlActive = false;
                this.HostApp.SetKeyboardMode(this.KeyboardControlActive);
                return;
            }
            //we have handled this message, stop processing event. Set before the await: the host
            // reads Handled as soon as this handler returns, which is at an await that has not completed.
            e.Handled = true;
            var success = await this.HostApp.SendKeyDownToTaskpane(sender, e);
            // A false result ends keyboard mode the same way Escape does.
            if (!success)
            {
                // fail, invalid keyboard control, do not throw any exception, as passthrough does not complain that keyboard control would not work
                this.KeyboardControlActive = false;
                this.HostApp.SetKeyboardMode(this.KeyboardControlActive);
            }
        }

        #region AddinExpress Event Handlers

        #region Ribbon

        public void KeyboardModePressed()
        {
            // Word only: toggles keyboard mode when a pane instance exists and is visible, and
            // leaves the state alone when no visible pane exists. In PowerPoint it does nothing.
            HostApp.Match(wdApp => {
                if(wdApp.TaskPanesCollection.CurrentTaskPaneInstance != null && wdApp.TaskPanesCollection.CurrentTaskPaneInstance.Visible)
                {
                    this.KeyboardControlActive = !this.KeyboardControlActive;
                    this.HostApp.SetKeyboardMode(this.KeyboardControlActive);  
                }
                return Unit.Default;
               },
                ppApp => Unit.Default);
        }
        public void FocusOnPanel()
        {
            // PowerPoint only: moves focus into the visible PerfectIt pane. Word is ignored.
            HostApp.Match(
                    wdApp => Unit.Default, 
                    ppApp => {
                            if (ppApp.TaskPanesCollection.TaskPaneInstance != null && ppApp.TaskPanesCollection.TaskPaneInstance.Visible)
                            {
                                var kk = ppApp.TaskPanesCollection.TaskPaneInstance;
                            
                                var localTaskpane = (PerfectItPowerPointTaskPane)kk;    
                                localTaskpane.Focus();
                            
                            
                            }
                            return Unit.Default;
                            
                        }
                );
        }
        private void HandleShortcut(object sender)
        {
            KeyboardShortcutEventArgs keyboardShortcutEventArgs = null;
            // The cases must match the ShortcutText values set in InitializeComponent exactly, so
            // renaming a shortcut there needs the same change here. F6 and Ctrl+Shift+SPACE act at
            // once and leave the event args null. The others only build args for forwarding, and
            // an unknown text is logged at Info level.
            var shift = (sender as ADXKeyboardShortcut).ShortcutText;
            switch (shift)
            {
                case "F6":
                    this.KeyboardModePressed();
                    break;
                case "Ctrl+Shift+SPACE":
                    this.FocusOnPanel();
                    break;
                case "Ctrl+Shift+N":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Next);
                    break;
                case "Ctrl+Shift+B":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Back);
                    break;
                case "Ctrl+Shift+F":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Fix);
                    break;
                case "Ctrl+Shift+U":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Undo);
                    break;
                case "Ctrl+Shift+L":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.FixAll);
                    break;
                case "Ctrl+Shift+S":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Start);
                    break;
                case "Ctrl+Shift+M":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Menu);
                    break;
                case "Ctrl+Shift+C":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.RepeatCheck);
                    break;
                case "Ctrl+Shift+R":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.Restart);
                    break;
                case "Ctrl+Shift+J":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.JumpToNext);
                    break;
                case "Ctrl+Shift+P":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.TogglePreferred);
                    break;
                case "Ctrl+Shift+UP":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.SelectUp);
                    break;
                case "Ctrl+Shift+DOWN":
                    keyboardShortcutEventArgs = PerfectIt.Shared.Events.KeyboardShortcutEventArgs.New(ShortcutType.SelectDown);
                    break;
                default:
                    this.Log().Info("Unrecognised shortcut keys (" + shift + ")");
                    break;
            }

            // Forwarding happens only in PowerPoint, and only when a pane instance exists. The
            // message bus addresses it to that pane's app instance through its AppInstanceGuid.
            // Word has no bus in HostAppSingletonServices, and its branch does nothing.
            if(keyboardShortcutEventArgs!=null)
                this.HostApp.Match(
                    wdApp =>
                    {
                        // do nothing
                        return Unit.Default;
                    },
                    ppApp =>
                    {
                        if (ppApp.TaskPanesCollection.TaskPaneInstance != null)
                        {
                            var appModel = (ppApp.TaskPanesCollection.TaskPaneInstance as PerfectItPowerPointTaskPane)
                                ?.AppModel;
                            var bus = HostAppSingletonServices.MessageBus;
                            bus.Match(
                                b => b.SendMessage(keyboardShortcutEventArgs, appModel.AppInstanceGuid),
                                () => this.Log().Info("No MessageBus to send shortcut key")
                            );
                        }
                    
                        return Unit.Default;
                    }           
                );
        }
        #region Launch
        /// <summary>
        /// Handles the Launch button in the separate Word-only group, while Launch2_OnClick serves
        /// the button on the PerfectIt tab. Both start PerfectIt under the wait cursor.
        /// </summary>
        private void Launch_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.CursorWait(() => StartPerfectIt());
        }

        private void Launch2_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.CursorWait(() => StartPerfectIt());
        }
        #endregion

        #region Reports

        private void ribbonSummary_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.SummaryOfErrors(sender);
        }

        private void SummaryOfErrors(object sender)
        {
            // Clears the run-once flag before the command so the host extensions see it as false.
            // Compile Comments, Table of Abbreviations and Manage Styles do the same, while the
            // other ribbon commands keep its current value.
            this.runOnce = false;
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.SummaryOfErrors);
        }

        private void ribbonComments_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.CompileComments(sender);
        }

        private void CompileComments(object sender)
        {
            this.runOnce = false;
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.CompileComments);
        }

        private void ribbonAbbreviations_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.TableOfAbbrevs(sender);
        }

        private void TableOfAbbrevs(object sender)
        {
            this.runOnce = false;
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.TableOfAbbrevs);
        }

        #endregion

        #region Checks

        private void ribbonChooseChecks_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.ChooseChecks);
        }

        #endregion

        #region Styles

        #region StyleSheetManager
        private void RibbonStyleManager_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.OpenStyleSheetManager(sender);
        }

        private void OpenStyleSheetManager(object sender)
        {
            this.runOnce = false;
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.OpenStyleSheetManager);
        }

        #endregion

        #region ActiveStyle DropDown

        private void ribbonActiveStyle_OnAction(object sender, IRibbonControl Control, string selectedId, int selectedIndex)
        {
            // selectedIndex indexes the drop-down's Items. Tag2 holds the StyleListItem added by
            // ProcessStyleDropDownCommand, and the as-cast yields null for any other tag.
            var item = ribbonActiveStyle.Items[selectedIndex].AsRibbonItem;
            RunDependsOnPerfectIt(
                sender,
                TypeOfRibbonFunction.SelectDropdown,
                item.Tag2 as StyleListItem
            );
        }

        #endregion

        #region Style Edit

        private void ribbonEditStyle_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.EditCurrentStyle(sender);
        }

        private void EditCurrentStyle(object sender)
        {
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.EditStyleSheet);
        }

        #endregion

        #region Skip Sections
        private void RibbonStyleOptions_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.ChooseSections(sender);
        }

        private void ChooseSections(object sender)
        {
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.ChooseSection);
        }
        #endregion
        #endregion

        #region Help

        private void ribbonGettingStarted_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Word and PowerPoint open different getting-started content. The PowerPoint call's
            // result is not used, so its branch returns Unit explicitly.
            this.HostApp.Match(
                wdApp => this.GettingStartedClick(),
                ppApp =>
                {
                    this.GettingStartedPowerPointClick();
                    return Unit.Default;
                }
            );
        }
        #region MultiDoc
        private void multiDocSettingsButton_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Both MultiDoc handlers go through RunDependsOnPerfectIt, and their buttons sit in
            // the group that InitializeComponent hides.
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.MultiDocSettings);
        }

        private void multiDocStartButton_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            RunDependsOnPerfectIt(sender, TypeOfRibbonFunction.MultiDocStart);
        }
        #endregion

        private Unit GettingStartedClick()
        {
            return PerfectIt.Shared.RibbonFunctions.GettingStarted();
        }

        private Unit GettingStartedPowerPointClick()
        {
            return PerfectIt.Shared.RibbonFunctions.GettingStartedPowerPoint();
        }
        private void ribbonUsingPerfectIt_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.UsingPerfectItClick();
        }

        private void UsingPerfectItClick()
        {
            PerfectIt.Shared.RibbonFunctions.UsingPerfectIt();
        }

        private void ribbonAbout_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.AboutScreenClick();
        }

        private void ribbonRegister_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.RegisterScreenClick();
        }

        private void AboutScreenClick()
        {
            PerfectIt.Shared.RibbonFunctions.AboutPerfectIt(this.HostAppLicensingServices.LicenseRegistrationService,
                this.HostApp);
        }
        private void RegisterScreenClick()
        {
            // Collects the host's services and the drop-down's selected style, then asks
            // ActivatePerfectIt for a license result. Success writes the log and reloads PerfectIt
            // in the host. Failure shows the error form with the failure message and no exception
            // object.
            var logger = this.HostAppSingletonServices.Logger;
           
            var licenseRegistration = this.HostAppLicensingServices.LicenseRegistrationService;
            var licensemodel = this.HostAppLicensingServices.LicenseDataModel;

            var styleService = this.HostAppSingletonServices.StyleService;
            var selectedStyleId  = GetSelectedStyleId(this.ribbonActiveStyle);
            var bus = this.HostAppSingletonServices.MessageBus;     
            var licenseModel =
                PerfectIt.Shared.RibbonFunctions.ActivatePerfectIt(this.HostApp, logger, styleService, licenseRegistration, licensemodel, selectedStyleId, bus);               
            licenseModel.Match(   
                success => {
                    LogHelper.WriteLog(logger, null);
                    this.HostApp.LoadPerfectIt();
                }
                ,
                failure => 
                {
                    PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.ShowErrorForm(logger, null, HostApp, this.HostApp.GetActiveDocumentName(), this.HostAppSingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null, failure.Message, false);
                }
            );
        }

        private StyleId GetSelectedStyleId(ADXRibbonDropDown activeStyle)
        {
            // Linear search for the item whose Id matches SelectedItemId. StyleId.Empty is
            // returned when nothing matches, when the tag is not a StyleListItem, or when that
            // item has no StyleId. With the default SelectedItemId of "0" and no item of that id,
            // the result is Empty.
            foreach (ADXRibbonItem item in activeStyle.Items)
            {
                if (item.Id == activeStyle.SelectedItemId)
                {
                    StyleListItem styleListItem = item.Tag2 as StyleListItem;
                    return styleListItem?.StyleId ?? StyleId.Empty;
                }
            }

            return StyleId.Empty;
        }



        #endregion

        #endregion

        #region Loading events
        private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
        {
            // Captures the dispatcher of the thread creating the ribbon. The loading thread and
            // the close events later post work to it.
            this.dispatcher = Dispatcher.CurrentDispatcher;
            this.WriteLoadingLog("OnRibbonBeforeCreate");
        }

        private void AddinModule_OnTaskPaneBeforeCreate(object sender, ADXTaskPaneCreateEventArgs e)
        {
            this.WriteLoadingLog("OnTaskPaneBeforeCreate");
        }
        #endregion


        public void ProcessStyleDropDownCommand(StyleDropDownCommandTypes choice, StyleListItem addItem = null)
        {
            #region Styles group
            // Walks the PerfectIt tab for groups captioned "Style Sheets", which must stay equal
            // to GroupStyles.Caption. It applies the command to each control whose runtime type
            // name is exactly ADXRibbonDropDown, so subclasses are skipped. The loop casts each
            // tab control to ADXRibbonGroup, so the tab must hold only groups.
            foreach (ADXRibbonGroup item in this.PerfectItOwnRibbon.Controls)
            {
                if (item.Caption != "Style Sheets")
                    continue;
                foreach (object obj in item.Controls)
                {
                    if (obj.GetType().ToString() != "AddinExpress.MSO.ADXRibbonDropDown")
                        continue;
                    ADXRibbonDropDown dropDown = (ADXRibbonDropDown)obj;
                    RibbonFunctions.ProcessStyleDropDownCommand(dropDown, choice, addItem);
                }
            }
            #endregion
        }

        private void AddinModule_OnError(AddinExpress.MSO.ADXErrorEventArgs e)
        {
            // Any exception while logging or showing the error form is itself logged and the log
            // written. Nothing is rethrown back into the host.
            try
            {
                this.HostAppSingletonServices.Logger.LogCritical(e.ADXError);
                LogHelper.WriteLog(this.HostAppSingletonServices.Logger, null);
                ExceptionHelpers.ShowErrorForm(this.HostAppSingletonServices.Logger, null, this.HostApp,
                    this.HostApp.GetActiveDocumentName(), this.HostAppSingletonServices.UserPreferencesService.CurrentStyle,
                    CheckType.Empty, null, e.ADXError, null, false);

            }
            catch (Exception ex)
            {
                this.HostAppSingletonServices.Logger.LogCritical(ex);
                LogHelper.WriteLog(this.HostAppSingletonServices.Logger, null);
            }
        }

        private void PerfectItTaskPaneManager_ADXError(object sender, AddinExpress.WD.ADXErrorEventArgs e)
        {
            // Logs, writes the log and shows the error form with the sender attached.
            this.HostAppSingletonServices.Logger.LogCritical(e);
            LogHelper.WriteLog(this.HostAppSingletonServices.Logger, null);
            ExceptionHelpers.ShowErrorForm(this.HostAppSingletonServices.Logger, null, this.HostApp, 
                this.HostApp.GetActiveDocumentName(), this.HostAppSingletonServices.UserPreferencesService.CurrentStyle,
                CheckType.Empty, null, e.Exception, sender, false);
        }

        private void PerfectItPowerPointTaskPaneManager_ADXError(object sender, AddinExpress.PP.ADXErrorEventArgs e)
        {
            // Same as the Word pane error handler, but it does not write the log before the form.
            this.HostAppSingletonServices.Logger.LogCritical(e);
            ExceptionHelpers.ShowErrorForm(this.HostAppSingletonServices.Logger, null, this.HostApp,
                this.HostApp.GetActiveDocumentName(), this.HostAppSingletonServices.UserPreferencesService.CurrentStyle,
                CheckType.Empty, null, e.Exception, sender, false);
        }

        #region word events
        private void adxWordEvents_DocumentBeforeClose(object sender, ADXHostBeforeActionEventArgs e)
        {
            // The close is cancelled exactly when CheckForStyleUpgrade returns true, so documents
            // cannot close while styles are being upgraded or updated. The call is marshalled onto
            // the dispatcher captured in OnRibbonBeforeCreate, so the ribbon must have been
            // created before this runs; on the dispatcher's own thread it runs directly.
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => e.Cancel = CheckForStyleUpgrade(e));
        }

        private bool CheckForStyleUpgrade(ADXHostBeforeActionEventArgs e)
        {
            // Only the Upgrading and Updating states block a close; any other state lets it go
            // ahead.
            if (StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Upgrading &&
                StyleUpgradeHelper.Status != StyleUpgradeHelper.StyleServiceStatus.Updating)
            {
                return false;
            }

            AppName appName = this.HostApp.GetAppName();
            // The dialog is created once and reused. A hidden dialog is reset and shown, and each
            // blocked close then adds one step. Example: a first blocked close shows the dialog at
            // one step, and two more while it stays visible take it to three.
            if (upgradingDialog == null)
            {
                this.upgradingDialog = new WaitForm("", $"{appName} is getting ready for first use");
            }

            if (!this.upgradingDialog.Visible)
            {
                this.upgradingDialog.ResetProgress();
                upgradingDialog.Show();
            }
            this.upgradingDialog.AddToProgress(1);
            this.upgradingDialog.Refresh();
            // Hands the dialog and dispatcher to the style upgrade helper to follow progress.
            // Returning true cancels the close.
            StyleUpgradeHelper.CheckStyleUpgradeProgress(this.dispatcher, this.HostApp.GetAppName(), this.upgradingDialog);
            return true;
        }

        #endregion

        #region powerpoint events

        private void adxPowerPointAppEvents_PresentationBeforeClose(object sender, ADXPowerPointPresentationBeforeCloseEventArgs e)
        {
            this.HostApp.Match(
                wdApp => Unit.Default,
                ppApp =>
                {
                    // Closes the PerfectIt pane before the presentation closes, when an instance
                    // exists. Word is ignored.
                    if (ppApp.TaskPanesCollection.TaskPaneInstance != null)
                    {
                        (ppApp.TaskPanesCollection.TaskPaneInstance as PerfectItPowerPointTaskPane)?.CloseTaskpane();
                    }
                    return Unit.Default;
                }
            );
        }

        #endregion
        private void adxPowerPointAppEvents_ProtectedViewWindowOpen(object sender, object protectedViewWindow)
        {
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Starts PerfectIt in the current host; the host extensions do the work.
        /// </summary>
        private Unit StartPerfectIt()
        {
            // Passes the callbacks the host extensions need: the loading log, the version check,
            // the wait cursor, run-once access and the ribbon enabling setters. It also passes
            // this method itself so they can start PerfectIt again.
            return this.HostApp.StartPerfectIt(this, this.WriteLoadingLog, this.CheckHostVersion,
                action => this.CursorWait(action), this.GetRunOnce, this.SetRunOnce,
                this.SetRibbonActiveStyleEnabled, this.SetRibbonEditStyleEnabled, this.SetRibbonStyleOptionsEnabled,
                this.StartPerfectIt);
        }

        /// <summary>
        /// Runs a ribbon command on the open task pane, or starts PerfectIt first; the host
        /// extensions do the work.
        /// </summary>
        private Unit RunDependsOnPerfectIt(object sender, TypeOfRibbonFunction ribbonCommand, StyleListItem selectedStyle = null)
        {
            // Like StartPerfectIt, but it also carries the command and an optional selected style.
            // The active-style setter and the version check are not passed here.
            return this.HostApp.RunDependsOnPerfectIt(action => this.CursorWait(action), this.GetRunOnce, this.SetRunOnce,
                this.SetRibbonEditStyleEnabled, this.SetRibbonStyleOptionsEnabled, this.StartPerfectIt,
                sender, ribbonCommand, selectedStyle);
        }

        private bool GetRunOnce()
        {
            return this.runOnce;
        }

        private Unit SetRunOnce(bool value)
        {
            this.runOnce = value;
            return Unit.Default;
        }

        /// <summary>
        /// These setters return Unit so they fit the function parameters of the host extensions.
        /// </summary>
        private Unit SetRibbonEditStyleEnabled(bool value)
        {
            this.ribbonEditStyle.Enabled = value;
            return Unit.Default;
        }

        private Unit SetRibbonStyleOptionsEnabled(bool value)
        {
            this.ribbonStyleOptions.Enabled = value;
            return Unit.Default;
        }

        private Unit SetRibbonActiveStyleEnabled(bool value)
        {
            ribbonActiveStyle.Enabled = value;
            return Unit.Default;
        }

        private bool CheckHostVersion()
        {
            try
            {
                // Major versions up to 16 pass. Version 17 or higher shows the update message,
                // sets the run-once flag and returns false. An exception while reading the version
                // is swallowed, and the host is treated as compatible.
                if (this.HostMajorVersion > 16)
                {
                    MessageBox.Show($"Your version of PerfectIt isn't compatible with this version of Office." +
                        $" \rPlease visit www.torvotor.com to get an update.",
                        "PerfectIt Update Required");
                    this.runOnce = true;
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // This will dispose all add-in components
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every ribbon, task pane, event and shortcut component into the components
        /// container, which Dispose then releases. Ribbon Ids identify controls to the host, and
        /// the Ribbons flags decide Word, PowerPoint or both. The Ctrl+Shift shortcuts are
        /// PowerPoint-only and F6 is Word-only, all routed to HandleShortcut by their ShortcutText.
        /// Both task pane items start disabled and the MultiDoc group hidden, and AddinInitialize
        /// later reverses the RegisterForAllUsers value set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PerfectItTaskPaneManager = new AddinExpress.WD.ADXWordTaskPanesManager(this.components);
            this.adxWordTaskPanesCollectionItem1 = new AddinExpress.WD.ADXWordTaskPanesCollectionItem(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.Launch = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxWordEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
            this.PerfectItOwnRibbon = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.GroupLaunch = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.ribbonLaunch = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.GroupReports = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.ribbonSummary = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonComments = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonAbbreviations = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.GroupChecks = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.ribbonChooseChecks = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.GroupStyles = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.ribbonStyleManager = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonActiveStyle = new AddinExpress.MSO.ADXRibbonDropDown(this.components);
            this.ribbonEditStyle = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonStyleOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.GroupHelp = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.ribbonGettingStarted = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonUsingPerfectIt = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonRegister = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.ribbonAbout = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.GroupMultiDoc = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.multiDocSettingsButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.multiDocStartButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.CopyFootnotes = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.RestoreFootnotes = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.FootnotesHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.PerfectItPowerPointTaskPaneManager = new AddinExpress.PP.ADXPowerPointTaskPanesManager(this.components);
            this.perfectItPowerPointTaskPanesCollection = new AddinExpress.PP.ADXPowerPointTaskPanesCollectionItem(this.components);
            this.adxPowerPointAppEvents = new AddinExpress.MSO.ADXPowerPointAppEvents(this.components);
            this.Ctrl_Shift_SPACE = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_N = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_B = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_L = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_F = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_U = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_M = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_S = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_C = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_R = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_J = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_P = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_UP = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.Ctrl_Shift_DOWN = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.F6 = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.PerfectItTaskPaneManager.Items.Add(this.adxWordTaskPanesCollectionItem1);
            this.PerfectItTaskPaneManager.ADXBeforeTaskPaneInstanceCreate += new AddinExpress.WD.ADXBeforeTaskPaneInstanceCreateEventHandler(this.PerfectItTaskPaneManager_ADXBeforeTaskPaneInstanceCreate);
            this.PerfectItTaskPaneManager.ADXError += new AddinExpress.WD.ADXErrorEventHandler(this.PerfectItTaskPaneManager_ADXError);
            this.PerfectItTaskPaneManager.SetOwner(this);
            // 
            // adxWordTaskPanesCollectionItem1
            // 
            this.adxWordTaskPanesCollectionItem1.AllowedDropPositions = ((AddinExpress.WD.ADXWordAllowedDropPositions)((AddinExpress.WD.ADXWordAllowedDropPositions.wdAllowedDropTaskPaneLeft | AddinExpress.WD.ADXWordAllowedDropPositions.wdAllowedDropTaskPaneRight)));
            this.adxWordTaskPanesCollectionItem1.AlwaysShowHeader = true;
            this.adxWordTaskPanesCollectionItem1.CloseButton = true;
            this.adxWordTaskPanesCollectionItem1.Enabled = false;
            this.adxWordTaskPanesCollectionItem1.IsDragDropAllowed = true;
            this.adxWordTaskPanesCollectionItem1.Position = AddinExpress.WD.ADXWordTaskPanePosition.wdRightTaskPane;
            this.adxWordTaskPanesCollectionItem1.RestoreFromMinimizedState = true;
            this.adxWordTaskPanesCollectionItem1.SplitterSize = 6;
            this.adxWordTaskPanesCollectionItem1.TaskPaneClassName = "PerfectIt.PerfectItTaskPane";
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "PerfectIt";
            this.adxRibbonGroup1.Controls.Add(this.Launch);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_0e291efcd6824019a75a082bc8f3a4e0";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // Launch
            // 
            this.Launch.Caption = "Launch PerfectIt";
            this.Launch.Id = "adxRibbonButton_9faccc3ec1b446febcb2161756cd3954";
            this.Launch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.Launch.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.Launch.ShowCaption = false;
            this.Launch.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.Launch.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.Launch_OnClick);
            // 
            // adxWordEvents
            // 
            this.adxWordEvents.DocumentBeforeClose += new AddinExpress.MSO.ADXHostBeforeAction_EventHandler(this.adxWordEvents_DocumentBeforeClose);
            this.adxWordEvents.ProtectedViewWindowOpen += new AddinExpress.MSO.ADXWordProtectedViewWindowOpen_EventHandler(this.adxWordEvents_ProtectedViewWindowOpen);
            // 
            // PerfectItOwnRibbon
            // 
            this.PerfectItOwnRibbon.Caption = VersionHelper.NameWithShortVersion;
            this.PerfectItOwnRibbon.Controls.Add(this.GroupLaunch);
            this.PerfectItOwnRibbon.Controls.Add(this.GroupReports);
            this.PerfectItOwnRibbon.Controls.Add(this.GroupChecks);
            this.PerfectItOwnRibbon.Controls.Add(this.GroupStyles);
            this.PerfectItOwnRibbon.Controls.Add(this.GroupHelp);
            this.PerfectItOwnRibbon.Controls.Add(this.GroupMultiDoc);
            this.PerfectItOwnRibbon.Id = "adxRibbonTab_eb86004321a04ea988f0e82bec7f7f48";
            this.PerfectItOwnRibbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // GroupLaunch
            // 
            this.GroupLaunch.Caption = "PerfectIt";
            this.GroupLaunch.Controls.Add(this.ribbonLaunch);
            this.GroupLaunch.Id = "adxRibbonGroup_4db7349ea52048b59ecccda44457919e";
            this.GroupLaunch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupLaunch.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // ribbonLaunch
            // 
            this.ribbonLaunch.Caption = "Launch PerfectIt";
            this.ribbonLaunch.Id = "adxRibbonButton_63108c20a0024bcda9847f84b73695a6";
            this.ribbonLaunch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonLaunch.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonLaunch.ShowCaption = false;
            this.ribbonLaunch.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.ribbonLaunch.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.Launch2_OnClick);
            // 
            // GroupReports
            // 
            this.GroupReports.Caption = "Reports";
            this.GroupReports.Controls.Add(this.ribbonSummary);
            this.GroupReports.Controls.Add(this.ribbonComments);
            this.GroupReports.Controls.Add(this.ribbonAbbreviations);
            this.GroupReports.Id = "adxRibbonGroup_afa0079312944716add71157f3c2c18b";
            this.GroupReports.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupReports.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // ribbonSummary
            // 
            this.ribbonSummary.Caption = "Summary of Possible Errors";
            this.ribbonSummary.Id = "adxRibbonButton_86f6769a65af4e258e55ba4fb7a033c6";
            this.ribbonSummary.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonSummary.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonSummary.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonSummary_OnClick);
            // 
            // ribbonComments
            // 
            this.ribbonComments.Caption = "Compile Text in Comments";
            this.ribbonComments.Id = "adxRibbonButton_210931ff6a2f4824bd2a853017f24700";
            this.ribbonComments.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonComments.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonComments.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonComments_OnClick);
            // 
            // ribbonAbbreviations
            // 
            this.ribbonAbbreviations.Caption = "Table of Abbreviations";
            this.ribbonAbbreviations.Id = "adxRibbonButton_129ee75ca0474350ad9bb31a62fc7be6";
            this.ribbonAbbreviations.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonAbbreviations.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonAbbreviations.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonAbbreviations_OnClick);
            // 
            // GroupChecks
            // 
            this.GroupChecks.Caption = "Checks";
            this.GroupChecks.Controls.Add(this.ribbonChooseChecks);
            this.GroupChecks.Id = "adxRibbonGroup_809bd71ce2864dc9917bdb4047aa9217";
            this.GroupChecks.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupChecks.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // ribbonChooseChecks
            // 
            this.ribbonChooseChecks.Caption = "Choose Checks";
            this.ribbonChooseChecks.Id = "adxRibbonButton_d19eca67ea67404ca0c4aa70db208525";
            this.ribbonChooseChecks.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonChooseChecks.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonChooseChecks.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.ribbonChooseChecks.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonChooseChecks_OnClick);
            // 
            // GroupStyles
            // 
            this.GroupStyles.Caption = "Style Sheets";
            this.GroupStyles.Controls.Add(this.ribbonStyleManager);
            this.GroupStyles.Controls.Add(this.ribbonActiveStyle);
            this.GroupStyles.Controls.Add(this.ribbonEditStyle);
            this.GroupStyles.Controls.Add(this.ribbonStyleOptions);
            this.GroupStyles.Id = "adxRibbonGroup_a152fb1fc5a440f5b6adf5a86928c7f1";
            this.GroupStyles.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupStyles.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // ribbonStyleManager
            // 
            this.ribbonStyleManager.Caption = "Manage Styles";
            this.ribbonStyleManager.Id = "adxRibbonButton_ba865b9f5110466eaee5ac0d6fa653ce";
            this.ribbonStyleManager.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonStyleManager.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonStyleManager.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.ribbonStyleManager.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.RibbonStyleManager_OnClick);
            // 
            // ribbonActiveStyle
            // 
            this.ribbonActiveStyle.Caption = "Current Style";
            this.ribbonActiveStyle.Enabled = false;
            this.ribbonActiveStyle.Id = "adxRibbonDropDown_3691013de9e24967aaa833e1ee362dd0";
            this.ribbonActiveStyle.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonActiveStyle.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonActiveStyle.SelectedItemId = "0";
            this.ribbonActiveStyle.SizeString = "American Legal Style 3.0";
            this.ribbonActiveStyle.OnAction += new AddinExpress.MSO.ADXRibbonOnActionSelected_EventHandler(this.ribbonActiveStyle_OnAction);
            // 
            // ribbonEditStyle
            // 
            this.ribbonEditStyle.Caption = "Edit Current Style";
            this.ribbonEditStyle.Enabled = false;
            this.ribbonEditStyle.Id = "adxRibbonButton_a5acd90f3873451986b293966767765e";
            this.ribbonEditStyle.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonEditStyle.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonEditStyle.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonEditStyle_OnClick);
            // 
            // ribbonStyleOptions
            // 
            this.ribbonStyleOptions.Caption = "Sections to Skip";
            this.ribbonStyleOptions.Enabled = false;
            this.ribbonStyleOptions.Id = "adxRibbonButton_51203d07bf434fbc95b685ad91b6ff46";
            this.ribbonStyleOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonStyleOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.ribbonStyleOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.RibbonStyleOptions_OnClick);
            // 
            // GroupHelp
            // 
            this.GroupHelp.Caption = "Help";
            this.GroupHelp.Controls.Add(this.ribbonGettingStarted);
            this.GroupHelp.Controls.Add(this.ribbonUsingPerfectIt);
            this.GroupHelp.Controls.Add(this.ribbonRegister);
            this.GroupHelp.Controls.Add(this.ribbonAbout);
            this.GroupHelp.Id = "adxRibbonGroup_2a2dc5025f924cfc90c2ae90e7d15a12";
            this.GroupHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            // 
            // ribbonGettingStarted
            // 
            this.ribbonGettingStarted.Caption = "Getting Started";
            this.ribbonGettingStarted.Id = "adxRibbonButton_fe705fbb3caa4954a41154cbeaf21433";
            this.ribbonGettingStarted.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonGettingStarted.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonGettingStarted.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonGettingStarted_OnClick);
            // 
            // ribbonUsingPerfectIt
            // 
            this.ribbonUsingPerfectIt.Caption = "Using PerfectIt";
            this.ribbonUsingPerfectIt.Id = "adxRibbonButton_29039f374d084c8fb9740ef8638a2fc9";
            this.ribbonUsingPerfectIt.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonUsingPerfectIt.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonUsingPerfectIt.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonUsingPerfectIt_OnClick);
            // 
            // ribbonRegister
            // 
            this.ribbonRegister.Caption = "Activate PerfectIt";
            this.ribbonRegister.Id = "adxRibbonButton_a5f82003195742b9a70149e0431a561d";
            this.ribbonRegister.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonRegister.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonRegister.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonRegister_OnClick);
            // 
            // ribbonAbout
            // 
            this.ribbonAbout.Caption = "About";
            this.ribbonAbout.Id = "adxRibbonButton_29e37ef6a31b4ad8b2e6374a631e8c60";
            this.ribbonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ribbonAbout.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrPowerPointPresentation;
            this.ribbonAbout.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.ribbonAbout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.ribbonAbout_OnClick);
            // 
            // GroupMultiDoc
            // 
            this.GroupMultiDoc.Caption = "MultiDoc Tester";
            this.GroupMultiDoc.Controls.Add(this.multiDocSettingsButton);
            this.GroupMultiDoc.Controls.Add(this.multiDocStartButton);
            this.GroupMultiDoc.Id = "adxRibbonGroup_6d875b9204004fa19bf4c0231cc112d2";
            this.GroupMultiDoc.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.GroupMultiDoc.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.GroupMultiDoc.Visible = false;
            // 
            // multiDocSettingsButton
            // 
            this.multiDocSettingsButton.Caption = "Settings";
            this.multiDocSettingsButton.Id = "adxRibbonButton_40ef6879df2d4445bd8b356f03413f27";
            this.multiDocSettingsButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.multiDocSettingsButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.multiDocSettingsButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.multiDocSettingsButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.multiDocSettingsButton_OnClick);
            // 
            // multiDocStartButton
            // 
            this.multiDocStartButton.Caption = "Start";
            this.multiDocStartButton.Id = "adxRibbonButton_326b14a1a3a6436e8df5406a0547eaa8";
            this.multiDocStartButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.multiDocStartButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            this.multiDocStartButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.multiDocStartButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.multiDocStartButton_OnClick);
            // 
            // CopyFootnotes
            // 
            this.CopyFootnotes.Id = "adxRibbonButton_20e1ad6d8bde4db88613d5122724d8b8";
            this.CopyFootnotes.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CopyFootnotes.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // RestoreFootnotes
            // 
            this.RestoreFootnotes.Id = "adxRibbonButton_513395791aac43aaa6ea0f3bd6044227";
            this.RestoreFootnotes.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RestoreFootnotes.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // FootnotesHelp
            // 
            this.FootnotesHelp.Id = "adxRibbonButton_8ba627d18b0141439427b27110aa8a4e";
            this.FootnotesHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.FootnotesHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
            // 
            // PerfectItPowerPointTaskPaneManager
            // 
            this.PerfectItPowerPointTaskPaneManager.Items.Add(this.perfectItPowerPointTaskPanesCollection);
            this.PerfectItPowerPointTaskPaneManager.ADXBeforeTaskPaneInstanceCreate += new AddinExpress.PP.ADXBeforeTaskPaneInstanceCreateEventHandler(this.PerfectItPowerPointTaskPaneManager_ADXBeforeTaskPaneInstanceCreate);
            this.PerfectItPowerPointTaskPaneManager.ADXError += new AddinExpress.PP.ADXErrorEventHandler(this.PerfectItPowerPointTaskPaneManager_ADXError);
            this.PerfectItPowerPointTaskPaneManager.SetOwner(this);
            // 
            // perfectItPowerPointTaskPanesCollection
            // 
            this.perfectItPowerPointTaskPanesCollection.AllowedDropPositions = ((AddinExpress.PP.ADXPowerPointAllowedDropPositions)((AddinExpress.PP.ADXPowerPointAllowedDropPositions.ppAllowedDropTaskPaneLeft | AddinExpress.PP.ADXPowerPointAllowedDropPositions.ppAllowedDropTaskPaneRight)));
            this.perfectItPowerPointTaskPanesCollection.AlwaysShowHeader = true;
            this.perfectItPowerPointTaskPanesCollection.CloseButton = true;
            this.perfectItPowerPointTaskPanesCollection.Enabled = false;
            this.perfectItPowerPointTaskPanesCollection.IsDragDropAllowed = true;
            this.perfectItPowerPointTaskPanesCollection.Position = AddinExpress.PP.ADXPowerPointTaskPanePosition.ppTaskPaneRight;
            this.perfectItPowerPointTaskPanesCollection.RestoreFromMinimizedState = true;
            this.perfectItPowerPointTaskPanesCollection.SplitterSize = 6;
            this.perfectItPowerPointTaskPanesCollection.TaskPaneClassName = "PerfectIt.PerfectItPowerPointTaskPane";
            // 
            // adxPowerPointAppEvents
            // 
            this.adxPowerPointAppEvents.PresentationOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.AdxPowerPointAppEvents_PresentationOpen);
            this.adxPowerPointAppEvents.PresentationBeforeClose += new AddinExpress.MSO.ADXPowerPointPresentationBeforeClose_EventHandler(this.adxPowerPointAppEvents_PresentationBeforeClose);
            this.adxPowerPointAppEvents.ProtectedViewWindowOpen += new AddinExpress.MSO.ADXPowerPointProtectedViewWindowOpen_EventHandler(this.adxPowerPointAppEvents_ProtectedViewWindowOpen);
            // 
            // Ctrl_Shift_SPACE
            // 
            this.Ctrl_Shift_SPACE.ShortcutText = "Ctrl+Shift+SPACE";
            this.Ctrl_Shift_SPACE.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_SPACE.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_N
            // 
            this.Ctrl_Shift_N.ShortcutText = "Ctrl+Shift+N";
            this.Ctrl_Shift_N.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_N.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_B
            // 
            this.Ctrl_Shift_B.ShortcutText = "Ctrl+Shift+B";
            this.Ctrl_Shift_B.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_B.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_L
            // 
            this.Ctrl_Shift_L.ShortcutText = "Ctrl+Shift+L";
            this.Ctrl_Shift_L.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_L.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_F
            // 
            this.Ctrl_Shift_F.ShortcutText = "Ctrl+Shift+F";
            this.Ctrl_Shift_F.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_F.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_U
            // 
            this.Ctrl_Shift_U.ShortcutText = "Ctrl+Shift+U";
            this.Ctrl_Shift_U.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_U.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_M
            // 
            this.Ctrl_Shift_M.ShortcutText = "Ctrl+Shift+M";
            this.Ctrl_Shift_M.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_M.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_S
            // 
            this.Ctrl_Shift_S.ShortcutText = "Ctrl+Shift+S";
            this.Ctrl_Shift_S.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_S.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_C
            // 
            this.Ctrl_Shift_C.ShortcutText = "Ctrl+Shift+C";
            this.Ctrl_Shift_C.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_C.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_R
            // 
            this.Ctrl_Shift_R.ShortcutText = "Ctrl+Shift+R";
            this.Ctrl_Shift_R.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_R.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_J
            // 
            this.Ctrl_Shift_J.ShortcutText = "Ctrl+Shift+J";
            this.Ctrl_Shift_J.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_J.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_P
            // 
            this.Ctrl_Shift_P.ShortcutText = "Ctrl+Shift+P";
            this.Ctrl_Shift_P.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_P.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_UP
            // 
            this.Ctrl_Shift_UP.ShortcutText = "Ctrl+Shift+UP";
            this.Ctrl_Shift_UP.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_UP.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // Ctrl_Shift_DOWN
            // 
            this.Ctrl_Shift_DOWN.ShortcutText = "Ctrl+Shift+DOWN";
            this.Ctrl_Shift_DOWN.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.Ctrl_Shift_DOWN.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            // 
            // F6
            // 
            this.F6.ShortcutText = "F6";
            this.F6.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.F6.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.HandleShortcut);
            this.AddinName = "PerfectIt";
            this.HandleShortcuts = true;
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord | AddinExpress.MSO.ADXOfficeHostApp.ohaPowerPoint;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);
            this.OnKeyDown += new AddinExpress.MSO.ADXKeyDown_EventHandler(this.AddinModule_OnKeyDown);
            this.OnTaskPaneBeforeCreate += new AddinExpress.MSO.ADXTaskPaneBeforeCreate_EventHandler(this.AddinModule_OnTaskPaneBeforeCreate);
            this.OnTaskPaneAfterCreate += AddinModule_OnTaskPaneAfterCreate;
            this.OnTaskPaneBeforeShow += AddinModule_OnTaskPaneBeforeShow;
            this.OnRibbonBeforeCreate += new AddinExpress.MSO.ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);
            this.OfficeColorSchemeChanged += new AddinExpress.MSO.ADXOfficeColorSchemeChanged_EventHandler(this.AddinModule_OfficeColorSchemeChanged);
        }

        #region Initialising routines for startup

        /// <summary>
        /// Initialises various parts of PerfectIt into one callable unit
        /// </summary>
        private void initializePerfectItApp()
        {
            // Runs on the thread pool from LoadStylesAndExitIfHostAppIsClosed. The result of
            // Initialize is mapped: its five license fields are copied onto the shared license
            // data model, preferences are upgraded, then styles are loaded.
            LoadingService.Initialize(HostApp, this.HostAppLicensingServices.LicenseRegistrationService
                , this.HostAppLicensingServices.LicenseDataModel).Map(x =>
                 {
                     this.HostAppLicensingServices.LicenseDataModel.CurrentLicense = x.CurrentLicense;
                     this.HostAppLicensingServices.LicenseDataModel.Trial = x.Trial;
                     this.HostAppLicensingServices.LicenseDataModel.IsRegistered = x.IsRegistered;
                     this.HostAppLicensingServices.LicenseDataModel.TrialValid = x.TrialValid;
                     this.HostAppLicensingServices.LicenseDataModel.TrialInstalled = x.TrialInstalled;


                     // Runs before LoadStyles, so LoadStyles receives the preferences service only
                     // after the upgrade call has returned.
                     LoadingService.AutoUpgradeUserPreferences(HostApp, this.HostAppSingletonServices.UserPreferencesService);
                     
                     // Uses the dispatcher captured in OnRibbonBeforeCreate; the callback receives
                     // the loaded style service.
                     LoadingService.LoadStyles(
                         this.dispatcher,
                         this.HostApp,
                         this.HostAppLicensingServices.LicenseDataModel,
                         this.HostAppSingletonServices.UserPreferencesService,
                         this.HostAppSingletonServices.StyleService,
                         this.HostAppSingletonServices.PftImportExportService,
                         styleService => {
                             // The styles are handed to the ribbon and the pane on the dispatcher's thread, queued
                             // from this loading thread (BeginInvoke(priority, delegate), which Mono's WindowsBase runs).
                             this.dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                 LoadingService.FinishAutoUpgradeStyles(this.dispatcher, this.HostApp, styleService,
                                     this.HostAppLicensingServices.LicenseDataModel, this.HostAppSingletonServices.UserPreferencesService,
                                     this.UpdateStyleDropDown, action => this.CursorWait(action), this.GetRunOnce, this.SetRunOnce,
                                     this.SetRibbonEditStyleEnabled, this.SetRibbonStyleOptionsEnabled, this.StartPerfectIt)));
                             // The loading call gets Unit back as soon as the finish step is
                             // queued, without waiting for the dispatcher to run it.
                             return Unit.Default;
                         });
                        
                     
                     return LanguageExt.Unit.Default;
                 });
        }
        #endregion

        /// <summary>
        /// Set in AddinInitialize to the background loading task.
        /// </summary>
        public Task LoadingStyles { get; private set; }
        #region Private Vars
        /// <summary>
        /// Owns every component added in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Public; ProcessStyleDropDownCommand walks its groups to find the style drop-downs.
        /// </summary>
        public ADXRibbonTab PerfectItOwnRibbon;
        private ADXRibbonGroup GroupLaunch;
        private ADXRibbonButton ribbonLaunch;
        private ADXRibbonButton CopyFootnotes;
        private ADXRibbonButton RestoreFootnotes;
        private ADXRibbonButton FootnotesHelp;
        private ADXRibbonGroup GroupReports;
        private ADXRibbonButton ribbonSummary;
        private ADXRibbonButton ribbonComments;
        private ADXRibbonButton ribbonAbbreviations;
        private ADXRibbonGroup GroupChecks;
        private ADXRibbonButton ribbonChooseChecks;
        private ADXRibbonGroup GroupStyles;
        /// <summary>
        /// Starts disabled with SelectedItemId "0", and SetRibbonActiveStyleEnabled turns it on or
        /// off.
        /// </summary>
        private ADXRibbonDropDown ribbonActiveStyle;
        private ADXRibbonButton ribbonEditStyle;
        private ADXRibbonGroup GroupHelp;
        private ADXRibbonButton ribbonGettingStarted;
        private ADXRibbonButton ribbonUsingPerfectIt;
        private ADXRibbonButton ribbonAbout;
        private ADXRibbonButton ribbonStyleManager;
        private ADXRibbonButton ribbonStyleOptions;
        private ADXWordTaskPanesManager PerfectItTaskPaneManager;
        private ADXWordTaskPanesCollectionItem adxWordTaskPanesCollectionItem1;
        private ADXRibbonGroup adxRibbonGroup1;
        private ADXRibbonButton Launch;
        private ADXWordAppEvents adxWordEvents;
        private ADXRibbonButton ribbonRegister;
        private ADXPowerPointTaskPanesManager PerfectItPowerPointTaskPaneManager;
        private ADXPowerPointTaskPanesCollectionItem perfectItPowerPointTaskPanesCollection;
        private ADXPowerPointAppEvents adxPowerPointAppEvents;

        private ADXKeyboardShortcut Ctrl_Shift_SPACE;
        private ADXKeyboardShortcut Ctrl_Shift_N;
        private ADXKeyboardShortcut Ctrl_Shift_B;
        private ADXKeyboardShortcut Ctrl_Shift_L;
        private ADXKeyboardShortcut Ctrl_Shift_F;
        private ADXKeyboardShortcut Ctrl_Shift_U;
        private ADXKeyboardShortcut Ctrl_Shift_M;
        private ADXKeyboardShortcut Ctrl_Shift_S;
        private ADXKeyboardShortcut Ctrl_Shift_C;
        private ADXKeyboardShortcut Ctrl_Shift_R;
        private ADXKeyboardShortcut Ctrl_Shift_J;
        private ADXKeyboardShortcut Ctrl_Shift_UP;
        private ADXKeyboardShortcut Ctrl_Shift_DOWN;
        private ADXKeyboardShortcut Ctrl_Shift_P;
        private ADXKeyboardShortcut F6;
        /// <summary>
        /// Internal, and hidden by InitializeComponent.
        /// </summary>
        internal ADXRibbonGroup GroupMultiDoc;
        private ADXRibbonButton multiDocSettingsButton;
        private ADXRibbonButton multiDocStartButton;
        #endregion
    }
}
