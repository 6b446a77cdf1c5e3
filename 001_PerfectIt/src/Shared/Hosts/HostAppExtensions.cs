/*
 * Extension methods that let callers work with either Office host through one HostApp value, each
 * branching with Match into a Word lambda and then a PowerPoint lambda. Starting PerfectIt goes
 * through StartPerfectIt, which calls StartPerfectItButton to check the host version and open
 * windows, record the document name and launch the host's task pane. If that succeeds,
 * StartPerfectIt shows the pane tied to the active window and document, then runs
 * RunDependsOnPerfectIt to populate the dropdowns. Ribbon state, logging and the wait cursor come
 * in as callbacks. Each pane-showing path releases the active document's COM object in a finally
 * block.
 */
using AddinExpress.MSO;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Application;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.Utilities;
using JetBrains.Annotations;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.Properties;
using PerfectIt.UI.Winforms;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Hosts;
using static LanguageExt.Prelude;
using PpWindow = TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindow;
using WdWindow = TorvoTor.PerfectIt.Interop.Word.Window;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt.Shared.Hosts {
    public static class HostAppExtensions {
        /// <summary>
        /// Match takes the Word handler first and the PowerPoint handler second; every method below
        /// relies on that order.
        /// </summary>
        public static bool IsWord(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => true,
                ppApp => false
            );

        public static bool IsPowerPoint(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => false,
                ppApp => true
            );

        public static string GetHostName(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => "Word",
                ppApp => "PowerPoint"
            );

        /// <summary>
        /// Returns null instead of throwing when the host's Application reference is null.
        /// </summary>
        public static string GetHostVersion(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => wordApp.Application?.Version,
                ppApp => ppApp.Application?.Version
            );

        [NotNull]
        public static TorvoTor.PerfectIt.DataTypes.Application.App GetAppDefinition(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => AppDefinitions.PerfectItForWord,
                ppApp => AppDefinitions.PerfectItForPowerPoint
            );

        /// <summary>
        /// The name comes from the static app definition chosen by host, not from the running
        /// Office instance.
        /// </summary>
        [NotNull]
        public static AppName GetAppName(this HostApp hostApp) =>
            hostApp.GetAppDefinition().Name;

        /// <summary>
        /// Both arguments are method groups; overload resolution binds them to the private WordApp
        /// and PowerPointApp overloads below.
        /// </summary>
        [NotNull]
        public static Option<string> GetActiveDocumentName(this HostApp hostApp) =>
            hostApp.Match(
                GetActiveDocumentName,
                GetActiveDocumentName
                );

        /// <summary>
        /// The COM read runs inside TryRunOptional, and callers only see the Option, so
        /// ShowRelatedTaskPane turns None into an empty name.
        /// </summary>
        [NotNull]
        private static Option<string> GetActiveDocumentName(this WordApp wordApp) =>
            ExceptionHelpers.TryRunOptional(() => wordApp.Application.ActiveDocument?.Name);

        [NotNull]
        private static Option<string> GetActiveDocumentName(this PowerPointApp ppApp) =>
            ExceptionHelpers.TryRunOptional(() => ppApp.Application.ActivePresentation?.Name);

        public static bool HasActiveDocument(this HostApp hostApp) =>
            hostApp.Match(HasActiveDocument, HasActiveDocument);

        /// <summary>
        /// True only when TryRunOptional yields Some for the active document lookup; the document
        /// object itself is discarded here.
        /// </summary>
        private static bool HasActiveDocument(this WordApp wordApp) =>
            ExceptionHelpers.TryRunOptional(() => wordApp.Application.ActiveDocument).IsSome;

        private static bool HasActiveDocument(this PowerPointApp ppApp) =>
            ExceptionHelpers.TryRunOptional(() => ppApp.Application.ActivePresentation).IsSome;

        /// <summary>
        /// A null Application or Windows collection counts as zero windows, which
        /// StartPerfectItButton treats as having no document open.
        /// </summary>
        public static int GetWindowCount(this HostApp hostApp) =>
            hostApp.Match(
                wordApp => wordApp.Application?.Windows?.Count ?? 0,
                ppApp => ppApp.Application?.Windows?.Count ?? 0
                );

        /// <summary>
        /// Releases the runtime callable wrapper of the active document's VSTOObject when it is a
        /// COM object, then returns the same host so the call can be chained. The document is
        /// looked up again at release time, so this releases whatever the application reports as
        /// active at that moment.
        /// </summary>
        [NotNull]
        public static HostApp ReleaseActiveDocument(this HostApp hostApp) =>
            hostApp.Match<HostApp>(
                wordApp => {
                    if (wordApp.HasActiveDocument() && Marshal.IsComObject(wordApp.Application.ActiveDocument.VSTOObject)) {
                        Marshal.ReleaseComObject(wordApp.Application.ActiveDocument.VSTOObject);
                    }
                    return wordApp;
                },
                ppApp => {
                    if (ppApp.HasActiveDocument() && Marshal.IsComObject(ppApp.Application.ActivePresentation.VSTOObject)) {
                        Marshal.ReleaseComObject(ppApp.Application.ActivePresentation.VSTOObject);
                    }
                    return ppApp;
                });

        /// <summary>
        /// Overwrites a file literally named "filename" in the local folder with the active
        /// document's name, or with an empty string when there is none. The folder is created first
        /// if needed. Any exception is swallowed, so a logging failure never stops PerfectIt from
        /// starting.
        /// </summary>
        public static void LogDocumentName(this HostApp hostApp) {
            try {
                if (!Directory.Exists(SingletonServices.LocalFolder)) {
                    Directory.CreateDirectory(SingletonServices.LocalFolder);
                }

                var filename = Path.Combine(SingletonServices.LocalFolder, "filename");

                // The using declaration disposes the writer when the try block ends, which flushes
                // the text to disk.
                using var sw = new StreamWriter(filename);
                sw.Write(hostApp.GetActiveDocumentName().IfNone(string.Empty));
            }
            catch (Exception) {
                // ignored
            }
        }

        /// <summary>
        /// Displays the taskpane associated with the current document.
        /// </summary>
        [NotNull]
        public static Unit ShowRelatedTaskPane([NotNull] this HostApp host, AddinModule addinModule, [NotNull] Func<string, Unit> writeLoadingLog) =>
            host.Match(
                wdApp => wdApp.ShowRelatedTaskPane(
                    addinModule, writeLoadingLog, WinAPI.GetActiveWindow(wdApp.OfficeWindowClassName)
                ),
                ppApp => ppApp.ShowRelatedTaskPane(
                    addinModule, writeLoadingLog, WinAPI.GetActiveWindow(ppApp.OfficeWindowClassName)
                ));

        /// <summary>
        /// Shows the pane for the active presentation in the given window. If reading the name
        /// throws, the document is released and nothing is shown. Otherwise the method hides the
        /// other panes, looks up the matching one and, if it is found, resets the visible PerfectIt
        /// pane before showing and activating it. A missing match is only logged. The finally block
        /// releases the document on every path past the name read.
        /// </summary>
        [NotNull]
        public static Unit ShowRelatedTaskPane(this PowerPointApp ppApp, [NotNull] AddinModule addinModule, [NotNull] Func<string, Unit> writeLoadingLog,
            IntPtr activeWindow) {
            if (!ppApp.HasActiveDocument())
                return Unit.Default;

            string ppName;
            try {
                var fullname = ppApp.GetActiveDocumentName();
                // Only the bare name is kept, e.g. "Deck.pptx" becomes "Deck"; a None name becomes
                // "" and then matches only panes whose cleaned name is also empty.
                ppName = Path.GetFileNameWithoutExtension(fullname.IfNone(string.Empty));
            }
            catch {
                ppApp.ReleaseActiveDocument();
                return Unit.Default;
            }

            try {
                // Hiding runs before the lookup, so only the matched pane stays visible once it is
                // shown.
                ppApp.TaskPanesManager.HideAllTaskPaneExceptDocumentName(activeWindow, ppName);
                var relevantPane = ppApp.TaskPanesManager.GetRelatedTaskPane(activeWindow, ppName);
                if (relevantPane != null) {
                    var taskPane = ppApp.TaskPanesCollection.TaskPaneInstance;
                    // The reset is applied to the collection's current instance, and only when it
                    // is a visible PerfectItPowerPointTaskPane.
                    if (taskPane is PerfectItPowerPointTaskPane petrichorPPTaskPane && taskPane.Visible) {
                        petrichorPPTaskPane.ResetScreen(
                            petrichorPPTaskPane.AppModel.ResetAppDefaultScreen, false
                        );
                        petrichorPPTaskPane.PerfectItRibbon = addinModule;
                        // The reset just used the pane's stored screen value; storing
                        // StartPerfectIt afterwards means the next reset of this pane goes to that
                        // screen.
                        petrichorPPTaskPane.AppModel.ResetAppDefaultScreen = PowerPoint.Enums.ResetAppDefaultScreen.StartPerfectIt;
                    }

                    // Show comes before Activate so the pane is visible before it takes focus.
                    relevantPane.Show();
                    relevantPane.Activate();
                }
                else {
                    writeLoadingLog($"Could not get related taskpane for ppApp - activeWindow: {activeWindow}, filename: {ppName}");
                }
            }
            finally {
                ppApp.ReleaseActiveDocument();
            }

            return Unit.Default;
        }

        /// <summary>
        /// Word counterpart of the PowerPoint overload with the same sequence. It also logs when
        /// there is no active document, and ResetScreen takes no arguments here.
        /// </summary>
        [NotNull]
        public static Unit ShowRelatedTaskPane(this WordApp wdApp, [NotNull] AddinModule addinModule, [NotNull] Func<string, Unit> writeLoadingLog,
            IntPtr activeWindow) {
            if (!wdApp.HasActiveDocument()) {
                SingletonServices.Logger.LogDebug("ShowRelatedTaskPane cannot show taskpane: no active document found");
                return Unit.Default;
            }

            string docName;
            try {
                var fullname = wdApp.GetActiveDocumentName();
                // "Report.docx" yields "Report", which GetRelatedTaskPane lower-cases and compares
                // against each pane's name.
                docName = Path.GetFileNameWithoutExtension(fullname.IfNone(string.Empty));
            }
            catch {
                wdApp.ReleaseActiveDocument();
                return Unit.Default;
            }

            try {
                wdApp.TaskPanesManager.HideAllTaskPaneExceptDocumentName(activeWindow, docName);
                var relevantPane = wdApp.TaskPanesManager.GetRelatedTaskPane(activeWindow, docName);
                if (relevantPane != null) {
                    // Word exposes CurrentTaskPaneInstance where PowerPoint uses TaskPaneInstance;
                    // the reset only applies when that instance is a visible PerfectItTaskPane.
                    var taskPane = wdApp.TaskPanesCollection.CurrentTaskPaneInstance;
                    if (taskPane is PerfectItTaskPane perfectItTaskPane && taskPane.Visible) {
                        perfectItTaskPane.ResetScreen();
                        perfectItTaskPane.PerfectItRibbon = addinModule;
                    }

                    relevantPane.Show();
                    relevantPane.Activate();
                }
                else {
                    writeLoadingLog($"Could not get related taskpane for wdApp - activeWindow: {activeWindow}, filename: {docName}");
                }
            }
            finally {
                wdApp.ReleaseActiveDocument();
            }

            return Unit.Default;
        }

        /// <summary>
        /// Returns the first pane whose document name and window handle both match. Names are
        /// compared without their extension, lower-cased and with known extensions stripped on
        /// both sides, so "Report.DOCX" and "report.txt" match "report". Returns null when nothing
        /// matches, which callers log.
        /// </summary>
        [CanBeNull]
        private static AddinExpress.WD.ADXWordTaskPane GetRelatedTaskPane([NotNull] this AddinExpress.WD.ADXWordTaskPanesManager taskPanesManager, IntPtr wordWindowHandle, string docName) {
            // Panes that do not implement IDocNamedTaskPane are skipped. For a matching pane, the
            // window handle must equal the one passed in as well as the name, so the same document
            // open in two windows resolves to the pane of the requested window.
            foreach (AddinExpress.WD.ADXWordTaskPane taskPane in taskPanesManager.TaskPanes()) {
                if (taskPane is IDocNamedTaskPane docNamedTaskPane) {
                    var wdName = Path.GetFileNameWithoutExtension(docNamedTaskPane.DocName()).ToLower().Apply(StripKnownFileExtensions);
                    var docNameClean = docName.ToLower().Apply(StripKnownFileExtensions);
                    // Names are passed through EscapeFilename before they reach the debug log.
                    SingletonServices.Logger.LogDebug("GetRelatedTaskPane checking taskPane " + PerfectIt.Helpers.FileHelper.EscapeFilename(wdName));

                    if (wdName == docNameClean && taskPane.CurrentWordWindowHandle == wordWindowHandle) {
                        SingletonServices.Logger.LogDebug("GetRelatedTaskPane found taskPane for " + PerfectIt.Helpers.FileHelper.EscapeFilename(docName));
                        return taskPane;
                    }
                }
            }
            SingletonServices.Logger.LogDebug("GetRelatedTaskPane could not find a matching taskPane for " + PerfectIt.Helpers.FileHelper.EscapeFilename(docName));
            return null;
        }

        /// <summary>
        /// Same matching rule as the Word overload, using the presentation name and PowerPoint
        /// window handle, but without debug logging.
        /// </summary>
        [CanBeNull]
        private static AddinExpress.PP.ADXPowerPointTaskPane GetRelatedTaskPane([NotNull] this AddinExpress.PP.ADXPowerPointTaskPanesManager taskPanesManager, IntPtr ppWindowHandle,
            string docName) {
            // The first pane that matches is returned; any later panes with the same name and
            // handle are never examined.
            foreach (AddinExpress.PP.ADXPowerPointTaskPane taskPane in taskPanesManager.TaskPanes()) {
                if (taskPane is IPresentationNamedTaskPane presNamedTaskPane) {
                    var presName = Path.GetFileNameWithoutExtension(presNamedTaskPane.PresentationName()).ToLower().Apply(StripKnownFileExtensions);
                    var docNameClean = docName.ToLower().Apply(StripKnownFileExtensions);
                    if (presName == docNameClean && taskPane.CurrentPowerPointWindowHandle == ppWindowHandle) {
                        return taskPane;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replace is case-sensitive, so callers lower-case first. Longer extensions are removed
        /// before their prefixes: with ".doc" first, "a.docx" would become "ax" instead of "a". The
        /// same applies to ".pptx" and ".pptm" before ".ppt".
        /// </summary>
        private static string StripKnownFileExtensions(string value) => value
            .Replace(".docx", "")
            .Replace(".docm", "")
            .Replace(".doc", "")
            .Replace(".pptx", "")
            .Replace(".pptm", "")
            .Replace(".ppt", "")
            .Replace(".odt", "")
            .Replace(".pdf", "")
            .Replace(".rtf", "");

        /// <summary>
        /// Public dispatcher; the argument name DocName is passed unchanged as the name that stays
        /// visible.
        /// </summary>
        [NotNull]
        public static Unit HideAllTaskPaneExceptDocumentName([NotNull] this HostApp hostApp, IntPtr currentOfficeWindowHandle, string DocName) =>
            hostApp.Match(
                wdApp => wdApp.TaskPanesManager.HideAllTaskPaneExceptDocumentName(currentOfficeWindowHandle, DocName),
                ppApp => ppApp.TaskPanesManager.HideAllTaskPaneExceptDocumentName(currentOfficeWindowHandle, DocName)
            );

        /// <summary>
        /// ToList goes through the whole mapped sequence, so HideIfNamedTaskPane is called for
        /// every pane and not just the first one HeadOrNone would take. The Unit result then comes
        /// from the first element, or from Unit.Default when there are no panes.
        /// </summary>
        [NotNull]
        private static Unit HideAllTaskPaneExceptDocumentName([NotNull] this AddinExpress.WD.ADXWordTaskPanesManager wdTaskPanesManager, IntPtr currentWordWindowHandle,
            string docName) =>
            wdTaskPanesManager.TaskPanes().Map(taskPane => taskPane.HideIfNamedTaskPane(currentWordWindowHandle, docName)).ToList().HeadOrNone().IfNone(Unit.Default);

        [NotNull]
        private static Unit HideAllTaskPaneExceptDocumentName([NotNull] this AddinExpress.PP.ADXPowerPointTaskPanesManager ppTaskPanesManager,
            IntPtr currentPowerPointWindowHandle, string docName) =>
            ppTaskPanesManager.TaskPanes().Map(taskPane => taskPane.HideIfNamedTaskPane(currentPowerPointWindowHandle, docName)).ToList().HeadOrNone().IfNone(Unit.Default);

        /// <summary>
        /// Forwards every callback unchanged to the host-specific implementation; sender and
        /// selectedStyle may be null, as StartPerfectIt passes a null sender.
        /// </summary>
        [NotNull]
        public static Unit RunDependsOnPerfectIt(this HostApp host, [NotNull] Func<Action, Unit> showWaitCursor,
            [NotNull] Func<bool> getRunOnce, [NotNull] Func<bool, Unit> setRunOnce,
            [NotNull] Func<bool, Unit> setRibbonEditStyleEnabled, [NotNull] Func<bool, Unit> setRibbonStyleOptionsEnabled,
            [NotNull] Func<Unit> startPerfectIt,
            object sender, RibbonFunctions.TypeOfRibbonFunction ribbonCommand,
            [CanBeNull] TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.StyleListItem selectedStyle = null) =>
            host.Match(
                wdApp => WordAppExtensions.RunDependsOnPerfectIt(wdApp, showWaitCursor, getRunOnce, setRunOnce,
                            setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled,
                            startPerfectIt,
                            sender, ribbonCommand, selectedStyle)
                        ,
                ppApp => PowerPointAppExtensions.RunDependsOnPerfectIt(ppApp, showWaitCursor, getRunOnce, setRunOnce,
                            setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled,
                            startPerfectIt,
                            sender, ribbonCommand, selectedStyle)
            );

        /// <summary>
        /// Common code for starting PerfectIt from any host.
        /// </summary>
        [NotNull]
        public static Unit StartPerfectIt([NotNull] this HostApp host, [NotNull] AddinModule addinModule, [NotNull] Func<string, Unit> writeLoadingLog,
            [NotNull] Func<bool> checkHostVersion, [NotNull] Func<Action, Unit> showWaitCursor, [NotNull] Func<bool> getRunOnce, [NotNull] Func<bool, Unit> setRunOnce,
            [NotNull] Func<bool, Unit> setRibbonActiveStyleEnabled, [NotNull] Func<bool, Unit> setRibbonEditStyleEnabled,
            [NotNull] Func<bool, Unit> setRibbonStyleOptionsEnabled,
            [NotNull] Func<Unit> startPerfectIt) {
            // StartPerfectItButton must run first, since it launches the host task pane that
            // ShowRelatedTaskPane and RunDependsOnPerfectIt then work with.
            var result = host.StartPerfectItButton(writeLoadingLog, checkHostVersion,
                setRunOnce, setRibbonActiveStyleEnabled, setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled);

            if (result) {
                // The active window handle is looked up inside ShowRelatedTaskPane through WinAPI
                // using the host's Office window class name.
                if (host.HasActiveDocument()) {
                    host.ShowRelatedTaskPane(addinModule, writeLoadingLog);
                }

                // Always requests PopulateDropdowns with a null sender, even when no document was
                // active and no pane was shown.
                host.RunDependsOnPerfectIt(showWaitCursor, getRunOnce, setRunOnce,
                    setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled,
                    startPerfectIt, null, RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns);
            }
            else {
                // Any false result from StartPerfectItButton leads here, including a failed
                // version check and the no-window case, which has already shown its own message.
                var hostName = host.GetHostName();
                // Falls back to "PerfectIt" when the definition's name value is null.
                var appName = host.GetAppName().Value ?? "PerfectIt";
                MessageBox.Show(string.Format(StringResource.unable_to_start_perfectit_error_message, appName, hostName));
            }

            return Unit.Default;
        }

        /// <summary>
        /// Returns false when the host version check fails, or when no windows are open. In the
        /// second case it first shows a host-specific message and sets the run-once flag to true.
        /// Otherwise it records the document name, launches the host's task pane with the ribbon
        /// callbacks and returns true.
        /// </summary>
        public static bool StartPerfectItButton(this HostApp host, [NotNull] Func<string, Unit> writeLoadingLog,
            [NotNull] Func<bool> checkHostVersion,
            [NotNull] Func<bool, Unit> setRunOnce, [NotNull] Func<bool, Unit> setRibbonActiveStyleEnabled, [NotNull] Func<bool, Unit> setRibbonEditStyleEnabled,
            [NotNull] Func<bool, Unit> setRibbonStyleOptionsEnabled) {
            // A fixed marker written to the loading log at every entry, before any check.
            writeLoadingLog("StartPerfectItButtton1");

            // The version check runs before anything touches the host's windows or documents.
            if (!checkHostVersion()) {
                return false;
            }

            if (host.GetWindowCount() <= 0) {
                var content = host.Match(
                    _ => StringResource.no_document_found_message,
                    _ => StringResource.no_presentation_found_message);

                MessageBox.Show(content);
                setRunOnce(true);
                return false;
            }

            // Runs before the pane launch; any failure inside is swallowed, so it cannot stop the
            // launch.
            host.LogDocumentName();

            host.Match(
                wdApp => wdApp.LaunchWordTaskPane(
                    writeLoadingLog, setRibbonActiveStyleEnabled, setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled),
                ppApp => ppApp.LaunchPowerPointTaskPane(
                    writeLoadingLog, setRibbonActiveStyleEnabled, setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled)
            );

            return true;
        }

        /// <summary>
        /// Word only; the direct cast assumes the current instance is a PerfectItTaskPane and
        /// throws InvalidCastException otherwise. PowerPoint is a no-op.
        /// </summary>
        [NotNull]
        public static Unit SetKeyboardMode([NotNull] this HostApp host, bool keyboardControlActive) =>
            host.Match(
                wdApp => {
                    if (wdApp.TaskPanesCollection.CurrentTaskPaneInstance != null) {
                        var _currentTaskPane = wdApp.TaskPanesCollection.CurrentTaskPaneInstance;
                        var currentTaskPane = (PerfectItTaskPane)_currentTaskPane;
                        currentTaskPane.KeyboardOnOff(keyboardControlActive);
                    }

                    return Unit.Default;
                },
                ppApp => Unit.Default);

        [NotNull]
        public static Unit LoadPerfectIt([NotNull] this HostApp host) =>
            host.Match(
                wdApp => {
                    // The property pattern also filters out null collections, other pane types and
                    // hidden panes, so only a visible PerfectIt pane is loaded.
                    if (wdApp.TaskPanesCollection?.CurrentTaskPaneInstance is PerfectItTaskPane { Visible: true } perfectItTaskPane) {
                        perfectItTaskPane.LoadPerfectIt();
                    }

                    return Unit.Default;
                },
                ppApp => {
                    if (ppApp.TaskPanesCollection?.TaskPaneInstance is PerfectItPowerPointTaskPane { Visible: true } perfectItTaskPane) {
                        perfectItTaskPane.LoadPerfectIt();
                    }

                    return Unit.Default;
                }
            );

        /// <summary>
        /// Unlike LoadPerfectIt, this updates every PerfectIt pane instance whether or not it is
        /// visible, so hidden panes already have the new theme when shown.
        /// </summary>
        [NotNull]
        public static Unit ThemeColorChanged([NotNull] this HostApp host, OfficeColorScheme theme) =>
            host.Match(
                wdApp => {
                    foreach (var _currentTaskPane in wdApp.TaskPanesCollection.TaskPaneInstances) {
                        if (_currentTaskPane is PerfectItTaskPane perfectItTaskPane) {
                            perfectItTaskPane.ThemeColorChanged(theme);
                        }
                    }

                    return Unit.Default;
                },
                ppApp => {
                    foreach (var _currentTaskPane in ppApp.TaskPanesCollection.TaskPaneInstances) {
                        if (_currentTaskPane is PerfectItPowerPointTaskPane perfectItTaskPane) {
                            perfectItTaskPane.ThemeColorChanged(theme);
                        }
                    }

                    return Unit.Default;
                }
            );

        /// <summary>
        /// Each branch produces a Task of bool that the outer await unwraps. Word returns true with
        /// no current instance, the pane's KeyDownMessage result when it is visible, and false when
        /// it is hidden. PowerPoint always returns true. The Word branch casts directly to
        /// PerfectItTaskPane, so another pane type would throw.
        /// </summary>
        [NotNull]
        public static async Task<bool> SendKeyDownToTaskpane([NotNull] this HostApp host, object sender, ADXKeyDownEventArgs e) =>
            await host.Match(
                async wdApp => {
                    if (wdApp.TaskPanesCollection.CurrentTaskPaneInstance == null) {
                        return true;
                    }

                    if (wdApp.TaskPanesCollection.CurrentTaskPaneInstance.Visible) {
                        var _currentTaskPane = wdApp.TaskPanesCollection.CurrentTaskPaneInstance;
                        var currentTaskPane = (PerfectItTaskPane)_currentTaskPane;

                        return await currentTaskPane.KeyDownMessage(sender, e);
                    }

                    return false;
                },
                ppApp => Task.FromResult(true));

        /// <summary>
        /// Word only, and skipped when Application is null; PowerPoint screen updating is never
        /// changed.
        /// </summary>
        [NotNull]
        public static Unit SetScreenUpdating([NotNull] this HostApp host, bool value) =>
            host.Match(
                wordApp => {
                    if (wordApp.Application != null) {
                        wordApp.Application.ScreenUpdating = value;
                    }

                    return Unit.Default;
                },
                ppApp => Unit.Default);

        /// <summary>
        /// The finally block sets screen updating back to true even if the action throws, and the
        /// exception still propagates. It restores true rather than the previous value, so a screen
        /// that was already off is switched on afterwards.
        /// </summary>
        [NotNull]
        public static Unit RunProcessWithScreenUpdateDisabled([NotNull] this HostApp host, [NotNull] Action action) {
            try {
                host.SetScreenUpdating(false);
                action();
            }
            finally {
                host.SetScreenUpdating(true);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Word is always treated as activated; PowerPoint needs the PowerPoint flag in the
        /// license's product locks.
        /// </summary>
        public static bool IsActivatedBy([NotNull] this HostApp host, [NotNull] LicenseData license) =>
            host.Match(
                wdApp => true,
                ppApp => license.GetProductLocks().HasFlag(ProductLocks.PowerPoint)
            );

        /// <summary>
        /// A missing PowerPoint expiry becomes DateTime.MinValue, which is earlier than any real
        /// date.
        /// </summary>
        [NotNull]
        public static DateTime GetTrialExpiryDate([NotNull] this HostApp hostApp, [NotNull] TrialExpiryData trial) =>
            hostApp.Match(
                wdApp => trial.WordTrialExpiry,
                ppApp => trial.PowerPointTrialExpiry.IfNone(DateTime.MinValue)
            );

        /// <summary>
        /// The Word branch uses the SingletonServices in scope here, while the PowerPoint branch
        /// explicitly uses the one in PowerPoint.Configuration, so each host rebuilds its own
        /// features service.
        /// </summary>
        [NotNull]
        public static IFeaturesService RebuildFeaturesService([NotNull] this HostApp host) =>
            host.Match(
                wdApp => SingletonServices.RebuildFeaturesService(),
                ppApp => PowerPoint.Configuration.SingletonServices.RebuildFeaturesService()
            );
    }
}
