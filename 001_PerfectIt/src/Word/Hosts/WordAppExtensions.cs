/*
 * Connects ribbon commands to the PerfectIt task pane in Word and opens that pane on demand.
 * RunDependsOnPerfectIt sends a command straight to the current pane when it is visible. For
 * commands that can open a pane, it starts PerfectIt once through the supplied callback and then
 * calls itself again so the new pane receives the command. LaunchWordTaskPane is the start routine
 * that enables the ribbon style controls, shows the pane and minimises it. Ribbon state, the wait
 * cursor and the run-once flag are passed in as callbacks, while countDisposedLoop is static state
 * shared by every call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AddinExpress.Extensions;
using AddinExpress.WD;
using TorvoTor.Logging.NLog;
using LanguageExt;
using LanguageExt.Common;
using PerfectIt.DataTypes;
using PerfectIt.Gather;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using PerfectIt.Shared;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Preferences;
using static PerfectIt.Shared.RibbonFunctions;
using PerfectIt.Shared.Styles;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Statistics;
using PerfectIt.Styles;
using PerfectIt.Vocabulary;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Panes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database;
using TorvoTor.PerfectIt.Styles.Helpers;

namespace PerfectIt.Word.Hosts
{
    public static partial class WordAppExtensions
    {
        /// <summary>
        /// Counts calls that found a disposed current pane. While it is 4 or less, such a pane is
        /// skipped and the count goes up. From the fifth disposed encounter on (count 5), a
        /// disposed pane is handled as if it were live. The shown code never resets it.
        /// </summary>
        private static int countDisposedLoop;

        /// <summary>
        /// Returns Unit.Default in every case, and errors go to the error form rather than being
        /// thrown. doNext stays true unless a visible pane handled the command. canNext is set only
        /// when a pane exists but is hidden, the one case where commands that cannot open a pane
        /// show a message.
        /// </summary>
        public static Unit RunDependsOnPerfectIt(this WordApp wdApp,
            Func<Action, Unit> showWaitCursor, Func<bool> getRunOnce, Func<bool, Unit> setRunOnce,
            Func<bool, Unit> setRibbonEditStyleEnabled, Func<bool, Unit> setRibbonStyleOptionsEnabled,
            Func<Unit> startPerfectIt,
            object sender, TypeOfRibbonFunction ribbonCommand, StyleListItem selectedStyle = null)


        {
            PerfectItTaskPane myPaneInstance = null;
            bool doNext = true;
            var canNext = false;
            var logger = SingletonServices.Logger;
            var activeDocName = wdApp.GetActiveDocumentName();
            // A missing active document name becomes an empty string, used only in log text.
            var activeDocNameWithoutExtension = Path.GetFileNameWithoutExtension(activeDocName.IfNone(string.Empty));

            PerfectItTaskPane taskpane = null;
            try
            {
                taskpane = (PerfectItTaskPane)wdApp.TaskPanesCollection.CurrentTaskPaneInstance;

                // A null pane leaves doNext true and canNext false, so opening commands may still
                // start PerfectIt while the others silently do nothing.
                if (taskpane == null)
                {
                    logger?.LogWarning(
                        $"RunDependsOnPerfectIt {ribbonCommand} CurrentTaskPaneInstance is null! activeDocName: {activeDocNameWithoutExtension.EscapeFilename()}");
                }
                else if (!taskpane.IsDisposed || countDisposedLoop > 4)
                {
                    var docNamedPane = taskpane as IDocNamedTaskPane;
                    // Panes that do not expose a document name log an empty one.
                    var taskPaneDocName = docNamedPane != null ? docNamedPane.DocName() : string.Empty;



                    logger?.LogDebug(
                        $"RunDependsOnPerfectIt {ribbonCommand}, activeDocName: {activeDocNameWithoutExtension.EscapeFilename()}, taskPaneDocName: {taskPaneDocName.EscapeFilename()}, taskPaneVisible: {taskpane.Visible}");

                    // Only a visible pane receives the command directly. Dialog-style actions are
                    // wrapped in showWaitCursor so the wait cursor shows while they run.
                    if (taskpane.Visible)
                    {
                        myPaneInstance = taskpane;
                        doNext = false;
                        switch (ribbonCommand)
                        {
                            case TypeOfRibbonFunction.ChooseChecks:
                                myPaneInstance?.ChooseChecks(sender);
                                break;

                            case TypeOfRibbonFunction.OpenStyleSheetManager:
                                showWaitCursor(() => myPaneInstance?.ManageStylesClick(sender, null));
                                break;

                            case TypeOfRibbonFunction.EditStyleSheet:
                                showWaitCursor(() => myPaneInstance?.buttonChangeSettings_Click(sender, null));
                                break;

                            case TypeOfRibbonFunction.ChooseSection:
                                showWaitCursor(() => myPaneInstance?.buttonSections_Click(sender, null));
                                break;

                            case TypeOfRibbonFunction.PopulateDropdowns:
                                myPaneInstance.FillListOfStyles(true);
                                myPaneInstance.LegalStyleBalloonTip();
                                break;

                            case TypeOfRibbonFunction.SelectDropdown:
                                myPaneInstance.ADXDropdownStyleChanged(selectedStyle);
                                break;
                            case TypeOfRibbonFunction.SummaryOfErrors:
                                myPaneInstance.reviewTextToolStripMenuItem_Click(sender, null);
                                break;

                            case TypeOfRibbonFunction.TableOfAbbrevs:
                                myPaneInstance.tableOfAbbreviationsToolStripMenuItem_Click(sender, null);
                                break;

                            case TypeOfRibbonFunction.CompileComments:
                                myPaneInstance.CompileTextInComments_Click(sender, null);
                                break;

                            case TypeOfRibbonFunction.MultiDocSettings:
                                myPaneInstance.buttonMultiSettings_Click(sender, null);
                                break;

                            case TypeOfRibbonFunction.MultiDocStart:
                                myPaneInstance.buttonMultiStart_Click(sender, null);
                                break;
                        }

                        // After any command, the edit-style and style-options ribbon controls are
                        // enabled only when the pane's current style is not read-only.
                        var isCurrentCheckReadOnly =
                            PerfectIt.Word.Configuration.SingletonServices.StyleService.IsCurrentStyleReadOnly(
                                myPaneInstance.Model.CurrentStyle);
                        setRibbonEditStyleEnabled(!isCurrentCheckReadOnly);
                        setRibbonStyleOptionsEnabled(!isCurrentCheckReadOnly);
                    }
                    else
                        canNext = true;
                }
                else
                {
                    countDisposedLoop++;
                }

                // Only the first group of commands can open PerfectIt, and each does so at most
                // once per run-once flag. On the re-entered call getRunOnce is true, so this block
                // does nothing further; if the pane is still not visible then, the command is
                // dropped.
                if (doNext)
                    switch (ribbonCommand)
                    {
                        case TypeOfRibbonFunction.ChooseChecks:
                        case TypeOfRibbonFunction.OpenStyleSheetManager:
                        case TypeOfRibbonFunction.SummaryOfErrors:
                        case TypeOfRibbonFunction.CompileComments:
                        case TypeOfRibbonFunction.TableOfAbbrevs:
                        case TypeOfRibbonFunction.MultiDocSettings:
                        case TypeOfRibbonFunction.MultiDocStart:
                            if (!getRunOnce())
                            {
                                startPerfectIt();
                                // Set before re-entering, so a pane that is still not visible
                                // cannot start the checker again.
                                setRunOnce(true);
                                // Re-enters after starting so the same command is delivered to the
                                // newly opened pane.
                                RunDependsOnPerfectIt(wdApp, showWaitCursor, getRunOnce, setRunOnce,
                                    setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled, startPerfectIt,
                                    sender,
                                    ribbonCommand);
                            }


                            break;

                        default:
                            // The remaining commands need an open pane. The message appears only
                            // when a pane exists but is hidden, not when it is null or disposed.
                            if (canNext)
                            {
                                MessageBox.Show("Please make sure PerfectIt is open, then try again.");
                            }

                            break;
                    }
            }
            catch (Exception ex)
            {
                // Any failure, including one from a pane handler or the recursive call, is shown
                // in the error form with no specific check.
                ExceptionHelpers.ShowErrorForm(PerfectIt.Word.Configuration.SingletonServices.Logger, null, wdApp,
                    wdApp.GetActiveDocumentName(), PerfectIt.Word.Configuration.SingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null,
                    ex, sender, false);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Opens the pane at start-up, and the loading-log markers record how far start-up got. The
        /// three ribbon controls are enabled before showing, and the pane turns them off afterwards
        /// when needed.
        /// </summary>
        internal static Unit LaunchWordTaskPane(this WordApp wdApp,
            Func<string, Unit> writeLoadingLog,
            Func<bool, Unit> setRibbonActiveStyleEnabled,
            Func<bool, Unit> setRibbonEditStyleEnabled,
            Func<bool, Unit> setRibbonStyleOptionsEnabled)
        {
            try
            {
                writeLoadingLog("StartPerfectItButton2");

                // enable these on every open by default, they'll be turned off after if necessary
                setRibbonActiveStyleEnabled(true);
                setRibbonEditStyleEnabled(true);
                setRibbonStyleOptionsEnabled(true);

                // show the taskpane as we're in standalone mode, and it wouldn't have opened via app events
                wdApp.TaskPanesCollection.Enabled = true;
                wdApp.TaskPanesCollection.ShowTaskPane();
                try
                {
                    writeLoadingLog("StartPerfectItButton3");

                    // The newly shown pane instance is minimised, and a null instance is left
                    // alone.
                    if (wdApp.TaskPanesCollection.CurrentTaskPaneInstance != null)
                    {
                        wdApp.TaskPanesCollection.CurrentTaskPaneInstance.RegionState =
                            ADXRegionState.Minimized;
                    }
                }
                catch (ObjectDisposedException)
                {
                    // suppress this exception, it usually means that the add-in has shut down while opening
                    // we want to avoid alerting the user in this case instead.
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // On failure, the error is written to PerfectIt.log in the local folder
                    // through a file logger built for that path, creating the folder first if
                    // needed. Any error while logging is swallowed so the user message below is
                    // still shown.
                    var myLogFilePath = Path.Combine(SingletonServices.LocalFolder, "PerfectIt.log");
                    if (!Directory.Exists(SingletonServices.LocalFolder))
                        Directory.CreateDirectory(SingletonServices.LocalFolder);
                    var logger = new FileLoggerService(myLogFilePath);
                    logger.LogCritical("Won't Start", ex.Message + ex.StackTrace);
                }
                catch (Exception)
                {
                }

                MessageBox.Show("Open has not been successful, please try restarting Word.");
            }

            return Unit.Default;
        }
    }
}
