/*
 * Opens the PowerPoint task pane from the ribbon and routes ribbon commands to it.
 * LaunchPowerPointTaskPane sets the ribbon button states, shows the pane and reports startup
 * failures. RunDependsOnPerfectIt checks the current pane instance: a visible pane gets the
 * command, and anything else falls through to a second switch that can launch the pane once and
 * then re-dispatch. The static disposed-pane counter is shared by every call in the process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.MultiDoc;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.Shared.ExceptionHandling;
using static PerfectIt.Shared.RibbonFunctions;
using PerfectIt.Shared.Hosts;

namespace PerfectIt.PowerPoint.Hosts
{
    /// <summary>
    /// Extension and helper methods for PowerPointApp.
    /// </summary>
    public static class PowerPointAppExtensions
    {
        /// <summary>
        /// Counts calls that found a disposed pane instance. Once it passes 4, a disposed pane is
        /// checked as if live; nothing shown here ever resets it.
        /// </summary>
        private static int countDisposedLoop = 0;

        /// <summary>
        /// Launch the task pane
        /// </summary>
        internal static LanguageExt.Unit LaunchPowerPointTaskPane(
            this PowerPointApp ppApp,
            Func<string, LanguageExt.Unit> writeLoadingLog,
            Func<bool, LanguageExt.Unit> setRibbonActiveStyleEnabled,
            Func<bool, LanguageExt.Unit> setRibbonEditStyleEnabled,
            Func<bool, LanguageExt.Unit> setRibbonStyleOptionsEnabled)
        {            
            try
            {
                try
                {
                    // These string markers let the loading log show how far startup got before a
                    // failure.
                    writeLoadingLog("StartPerfectItButton2");

                    // Only the active-style control is enabled when the pane opens; editing and
                    // style options start disabled.
                    setRibbonActiveStyleEnabled(true);
                    setRibbonEditStyleEnabled(false);
                    setRibbonStyleOptionsEnabled(false);                    

                    // The collection is enabled before ShowTaskPane is called.
                    ppApp.TaskPanesCollection.Enabled = true;
                    ppApp.TaskPanesCollection.ShowTaskPane();
                    // Any ObjectDisposedException from this block is ignored, so a pane disposed
                    // while it opens still counts as a successful launch.
                    try
                    {
                        writeLoadingLog("StartPerfectItButton3");

                        // The instance can still be null right after ShowTaskPane, so the region
                        // state is only set when one exists.
                        if (ppApp.TaskPanesCollection.TaskPaneInstance != null)
                            ppApp.TaskPanesCollection.TaskPaneInstance.RegionState = AddinExpress.PP.ADXRegionState.Visible;
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
                catch (Exception)
                {
                    throw;
                }

            }
            catch (Exception e)
            {                
                // Writes straight to PerfectIt.log in the local folder, creating the folder first.
                // Any error while logging is swallowed so the user message below still appears.
                try
                {   
                    var logWriteLocation = Path.Combine(SingletonServices.LocalFolder, "PerfectIt.log");
                    if (!Directory.Exists(SingletonServices.LocalFolder)) Directory.CreateDirectory(SingletonServices.LocalFolder);

                    var logService = new FileLoggerService(logWriteLocation);
                    logService.LogCritical("Won't Start", e.Message + e.StackTrace);
                }
                catch (Exception)
                {
                    // swallow
                }

                MessageBox.Show("Open has not been successful, please try restarting PowerPoint.");
            }

            // Always returns Unit, including after a failure, so callers learn of errors only
            // through the log and the message box.
            return LanguageExt.Unit.Default;
        }

        /// <summary>
        /// Runs a ribbon command against the pane, launching the pane first when needed. A
        /// NotImplementedException from an unsupported command is caught by the outer catch and
        /// shown through the error form.
        /// </summary>
        internal static LanguageExt.Unit RunDependsOnPerfectIt(
            PowerPointApp ppApp,
            Func<Action, LanguageExt.Unit> showWaitCursor,
            Func<bool> getRunOnce,
            Func<bool, LanguageExt.Unit> setRunOnce,
            Func<bool, LanguageExt.Unit> setRibbonEditStyleEnabled,
            Func<bool, LanguageExt.Unit> setRibbonStyleOptionsEnabled,
            Func<LanguageExt.Unit> startPerfectIt,
            object sender,
            TypeOfRibbonFunction ribbonCommand, TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.StyleListItem selectedStyle)
        {            
            try
            {
                // Stays true unless a visible pane took the command. True sends control to the
                // launch switch below.
                var perfectItPaneOpen = true;
                // Set only when a usable pane exists but is hidden. It makes the dropdown and
                // style-sheet commands show a message instead of silently doing nothing.
                var showErrorMesssage = false;
                // Already loaded and visible
                var perfectItPane = ppApp.TaskPanesCollection.TaskPaneInstance;

                if (perfectItPane != null)
                {
                    // Example: the pane stays disposed across calls. Calls one to five each raise
                    // the counter, ending at 5. From the sixth call, 5 > 4 lets the disposed pane
                    // reach the Visible check.
                    if (!perfectItPane.IsDisposed || countDisposedLoop > 4)
                    {
                        if (perfectItPane.Visible)
                        { 
                            var perfectItPowerPointTaskPane = (PerfectItPowerPointTaskPane)perfectItPane;
                            perfectItPaneOpen = false;

                            switch (ribbonCommand)
                            {
                                // Choose options for this style
                                case TypeOfRibbonFunction.ChooseChecks:
                                    // ChooseChecks, PopulateDropdowns, SelectDropdown and
                                    // TableOfAbbrevs are the commands handled here. The other
                                    // cases throw.
                                    perfectItPowerPointTaskPane?.ChooseChecks();
                                    break;
                                case TypeOfRibbonFunction.OpenStyleSheetManager:
                                    ThrowNotImplementedException(ribbonCommand);
                                    
                                    break;
                                case TypeOfRibbonFunction.EditStyleSheet:
                                    ThrowNotImplementedException(ribbonCommand);
                                    
                                    break;
                                // Choose where to do the checking
                                case TypeOfRibbonFunction.ChooseSection:
                                    ThrowNotImplementedException(ribbonCommand);
                                    
                                    break;
                                case TypeOfRibbonFunction.PopulateDropdowns:
                                    perfectItPowerPointTaskPane?.FillListOfStylesWhenStylesLoaded();
                                    break;
                                case TypeOfRibbonFunction.SelectDropdown:                                
                                    perfectItPowerPointTaskPane?.SelectStyleFromDropdown(selectedStyle);

                                    break;

                                case TypeOfRibbonFunction.SummaryOfErrors:
                                    // Overview of errors report
                                    ThrowNotImplementedException(ribbonCommand);
                                    
                                    break;
                                case TypeOfRibbonFunction.TableOfAbbrevs:
                                    if (perfectItPowerPointTaskPane == null)
                                    {
                                        break;
                                    }
                                    
                                    // The acronym table is built from the pane's AppModel, so it
                                    // needs a cast pane.
                                    Reports.PowerPointReportsService.LoadTableOfAcronyms(perfectItPowerPointTaskPane.AppModel);
                                    break;
                                case TypeOfRibbonFunction.CompileComments:
                                    ThrowNotImplementedException(ribbonCommand);

                                    break;
                            }
                            
                        }
                        else
                        {
                            showErrorMesssage = true;
                        }
                    }
                    else
                    {
                        // A disposed pane leaves perfectItPaneOpen true, so the launch branch
                        // below may run.
                        countDisposedLoop++;
                    }
                }

                if (perfectItPaneOpen)
                {                     
                    // This switch runs when no pane exists, the pane is disposed and under the
                    // counter limit, or the pane is hidden.
                    switch (ribbonCommand)
                    {
                        // Skip all actions once the Style sheet manager is opened
                        case TypeOfRibbonFunction.OpenStyleSheetManager:
                        // Skip all actions on editing the style
                        case TypeOfRibbonFunction.EditStyleSheet:
                        // Dropdown related events. Implemented internals directly in PowerPointTaskPane
                        case TypeOfRibbonFunction.PopulateDropdowns:
                        case TypeOfRibbonFunction.SelectDropdown:
                            if (showErrorMesssage)
                            {
                                MessageBox.Show("Please make sure PerfectIt is open, then try again.");
                            }
                            break;
                        default:
                            // The run-once flag limits a launch from this path to once, while
                            // getRunOnce reports false.
                            if (!getRunOnce())
                            {
                                // Launch PerfectIt
                                startPerfectIt();
                                // The flag is set before the recursive call, so the nested call
                                // skips this launch branch whenever getRunOnce reports the update.
                                // selectedStyle is passed as null.
                                setRunOnce(true);
                                RunDependsOnPerfectIt(ppApp, showWaitCursor, getRunOnce, setRunOnce, setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled, startPerfectIt, sender,
                                    ribbonCommand, null);
                            }
                            break;
                    }      
                }                
            }
            catch (Exception e)
            {
                // Show error
                ExceptionHelpers.ShowErrorForm(SingletonServices.Logger, null, ppApp, ppApp.GetActiveDocumentName(), SingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null, e, sender, false);
            }

            return LanguageExt.Unit.Default;
        }

        private static void ThrowNotImplementedException(TypeOfRibbonFunction ribbonCommand)
        {
            throw new NotImplementedException($"{ribbonCommand} ribbon command currently not available for PerfectIt for PowerPoint");
        }

    }
}
