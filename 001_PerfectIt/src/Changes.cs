/*
 * Runs a track-changes pass over a Word document through WildcardFR and reports the outcome in
 * message boxes. Revisions first calls AllowStart, which fills docTesting from WordApp if needed
 * and rejects protected, blank or missing documents. It then drives WildcardFR with a wait form
 * showing and screen updating off, and collects the match count in iLocations. Failures are
 * described by ErrorInfo, which builds a block of environment details. They are shown by
 * ShowErrorFormAndContinue, which rereads the written log, trims and reorders it, and displays it.
 * Revisions reads WordApp directly, so callers assign it, and optionally docTesting, before
 * calling.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PerfectIt.Helpers;
using PerfectIt.Shared.ExceptionHandling;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.Spelling;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt
{
    public class Changes
    {
        public Document docTesting;
        public TorvoTor.PerfectIt.Interop.Word.Application WordApp;

        /// <summary>
        /// Whole-document range set by AllowStart; it is later passed to OnlyCheckChanges.
        /// </summary>
        private Range docRange;

        private readonly AppName applicationName;

        private readonly ISpellingService spellingService;

        private readonly ILoggerService logger;

        private readonly IStyleReaderService styleService;

        private readonly Control owner;
        
        /// <summary>
        /// A new wait form is created on each Revisions run and hidden in its finally block.
        /// </summary>
        private WaitForm oWait;

        /// <summary>
        /// Filled by WildcardFR through ref parameters and reset to zero at the start of each
        /// Revisions run.
        /// </summary>
        public int iLocations;

        /// <summary>
        /// Every dependency except owner is required and throws ArgumentNullException when null;
        /// owner is only passed on as the parent for dialogs.
        /// </summary>
        public Changes(AppName applicationName, ISpellingService spellingService, ILoggerService logger, IStyleReaderService styleService, Control owner)
        {
            traceLogger.TraceEnter(".ctor(AppName, ISpellingService, ILoggerService, IStyleReaderService, Control)", null, new string[5]
            {
                "applicationName",
                "spellingService",
                "logger",
                "styleService",
                "owner"
            }, new object[5]
            {
                applicationName,
                spellingService,
                logger,
                styleService,
                owner
            });
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                this.applicationName = applicationName ?? throw new ArgumentNullException("applicationName");
                this.spellingService = spellingService ?? throw new ArgumentNullException("spellingService");
                this.logger = logger ?? throw new ArgumentNullException("logger");
                this.styleService = styleService ?? throw new ArgumentNullException("styleService");
                this.owner = owner;
            }
            catch (Exception ex)
            {
                traceLogger.TraceLeave(".ctor(AppName, ISpellingService, ILoggerService, IStyleReaderService, Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { "$exception" }, new object[1] { ex });
                throw;
            }
            traceLogger.TraceLeave(".ctor(AppName, ISpellingService, ILoggerService, IStyleReaderService, Control)", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Returns true only when a document is available, its protection allows editing, and its
        /// text is non-empty. Each failure shows its own message, except the blank-document
        /// message, which is suppressed in MultiDoc mode.
        /// </summary>
        private bool AllowStart()
        {
            bool result = true;
            if (docTesting == null)
            {
                try
                {
                    // Any exception here leaves docTesting null, which leads to the no-document
                    // message below.
                    docTesting = WordApp.ActiveDocument;
                }
                catch (Exception)
                {
                }
            }
            if (docTesting != null)
            {
                // Only unprotected documents or documents restricted to tracked revisions pass;
                // every other protection type is rejected.
                if (docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions && docTesting.ProtectionType != WdProtectionType.wdNoProtection)
                {
                    result = false;
                    DialogHelper.ShowBox(owner, "This document is protected. Please remove protection or close iCE.");
                }
                if (result)
                {
                    docRange = docTesting.Range();
                    if (docRange.Text.Length < 1)
                    {
                        result = false;
                        if (!Properties.Settings.Default.MultiDoc) DialogHelper.ShowBox(owner, "The document is blank. Please run iCE on a full document.");
                    }
                }
            }
            else
            {
                result = false;
                DialogHelper.ShowBox(owner, "Either no document is open or a document is in protected view. If a document is open in protected view, please click 'Enable Editing' to use iCE.");
            }
            return result;
        }

        public void Revisions(WildcardFR.CleanupChoice choiceChange)
        {
            traceLogger.TraceEnter("Revisions(CleanupChoice)", null, new string[1] { "choiceChange" }, new object[1] { choiceChange });
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                bool canStart = AllowStart();
                if (canStart)
                {
                    WildcardFR wildcardFR = new WildcardFR(spellingService, logger, styleService);
                    iLocations = 0;
                    bool errorOccurred = false;
                    bool cancelled = false;
                    try
                    {
                        // HitError is cleared before the run so that a flag left by an earlier run
                        // is not reported again.
                        bool hitError = false;
                        wildcardFR.HitError = hitError;
                        wildcardFR.docTesting = docTesting;
                        Cursor.Current = Cursors.WaitCursor;
                        // Screen updating stays off for the whole search and is turned back on in
                        // the finally block.
                        WordApp.ScreenUpdating = false;
                        oWait = new TorvoTor.Controls.Forms.WaitForm($"Please wait while {applicationName} is working", $"{applicationName} is checking your document");
                        oWait.Refresh();
                        if (choiceChange == WildcardFR.CleanupChoice.OnlyCheckChanges)
                        {
                            // For OnlyCheckChanges, a counting pass runs first so that the job
                            // size can decide how the real pass runs.
                            wildcardFR.StorySearcher(WildcardFR.CleanupChoice.CountChanges, ref iLocations);
                            // Counts up to 4000 run directly below. Counts from 4001 to 5000 ask
                            // about a main-text-only run, and counts over 5000 ask with stronger
                            // wording.
                            if (iLocations > 4000)
                            {
                                DialogResult dialogResult;
                                if (iLocations > 5000)
                                    dialogResult = DialogHelper.ShowBox(owner, "There are too many changes in this document so footnotes cannot be included. Do you want to run on the main text only?", "Track changes", MessageBoxButtons.YesNo);
                                else
                                    dialogResult = DialogHelper.ShowBox(owner, "There are a high number of changes so it is faster to run without foonotes. Do you want to run on the main text only?", "Track changes", MessageBoxButtons.YesNo);
                                if (DialogHelper.IsYesOrOK(dialogResult))
                                {
                                    oWait.Show(WinAPI.GetOwnerWindow());
                                    // A Yes or OK answer runs only over docRange, the main text,
                                    // instead of every story.
                                    wildcardFR.OnlyCheckChanges(docRange, ref iLocations);
                                    hitError = wildcardFR.HitError;
                                }
                                else if (dialogResult == DialogResult.Cancel)
                                {
                                    cancelled = true;
                                }
                                else if (iLocations > 5000)
                                {
                                    DialogHelper.ShowBox(owner, "There are too many changes in this document. Please separate it into smaller files and run again.");
                                    cancelled = true;
                                }
                                else if (iLocations > 4000)
                                {
                                    DialogHelper.ShowBox(owner, "There are a high number changes in this document, so this may take more than five minutes to complete");
                                    Cursor.Current = Cursors.WaitCursor;
                                    iLocations = 0;
                                    oWait.Show();
                                    wildcardFR.StorySearcher(choiceChange, ref iLocations);
                                }
                            }
                            else
                            {
                                oWait.Show();
                                wildcardFR.StorySearcher(choiceChange, ref iLocations);
                            }
                        }
                        else
                        {
                            oWait.Show();
                            wildcardFR.StorySearcher(choiceChange, ref iLocations);
                        }
                    }
                    catch (Exception inner)
                    {
                        // Any failure in the search is logged as critical, with the environment
                        // details attached, and reported after cleanup.
                        Cursor.Current = Cursors.Default;
                        string message = ErrorInfo("oGetRanges.GetRangeArrays");
                        logger.LogCritical(message, inner);
                        errorOccurred = true;
                    }
                    finally
                    {
                        oWait.Hide();
                        // WordApp is checked here so that the cleanup itself does not throw during
                        // an error path.
                        if (WordApp != null)
                        {
                            WordApp.ScreenUpdating = true;
                        }
                        Cursor.Current = Cursors.Default;
                    }
                    // Result messages appear only when neither the search nor WildcardFR reported
                    // an error and the user did not cancel.
                    if (!wildcardFR.HitError && !errorOccurred && !cancelled)
                    {
                        if (choiceChange == WildcardFR.CleanupChoice.OnlyCheckChanges)
                        {
                            if (iLocations > 0)
                            {
                                DialogHelper.ShowBox(owner, "Only new revisions will be found by iCE");
                            }
                            else
                            {
                                DialogHelper.ShowBox(owner, "No revisions found");
                            }
                        }
                        else if (choiceChange == WildcardFR.CleanupChoice.CheckAll)
                        {
                            // After CheckAll, iLocations is forced to 1 whatever the search
                            // counted.
                            iLocations = 1;
                            DialogHelper.ShowBox(owner, "All matches will be found by iCE. If you have started iCE's tests, please click 'Tests' and then 'Restart' to find all matches.");
                        }
                        else if (choiceChange == WildcardFR.CleanupChoice.HighlightChanges)
                        {
                            if (iLocations > 0)
                            {
                                DialogHelper.ShowBox(owner, "Changes have been highlighted");
                            }
                            else
                            {
                                DialogHelper.ShowBox(owner, "No revisions found");
                            }
                        }
                    }
                    // An error flagged by WildcardFR is logged at debug level and merged into
                    // errorOccurred, so both kinds of failure end in the same error form.
                    if (wildcardFR.HitError)
                    {
                        string message2 = ErrorInfo("AutoFix");
                        logger.LogDebug(message2);
                        errorOccurred = true;
                    }
                    if (errorOccurred)
                    {
                        // The continue-or-stop answer from the form is not used here.
                        ShowErrorFormAndContinue(logger.ToText(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                traceLogger.TraceLeave("Revisions(CleanupChoice)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { "$exception" }, new object[1] { ex });
                throw;
            }
            traceLogger.TraceLeave("Revisions(CleanupChoice)", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Builds newline-separated lines for version, Word version, Windows version, stage,
        /// sender, region and file name. Each risky lookup has its own try, so a failure drops only
        /// that line, and the outer catch returns whatever was built so far.
        /// </summary>
        private string ErrorInfo(string senderString)
        {
            string info = string.Empty;
            try
            {
                info = info + "PerfectIt: " + VersionHelper.VersionAndBuildType + Environment.NewLine;
                try
                {
                    if (WordApp != null)
                    {
                        // The "Word: " prefix is what ShowErrorFormAndContinue searches for to
                        // decide whether details are already present.
                        info = info + "Word: " + WordApp.Version + Environment.NewLine;
                    }
                }
                catch (Exception ex)
                {
                    logger.LogCritical("Cannot get Word version");
                    logger.LogCritical(ex);
                    LogHelper.WriteLog(logger);
                }
                try
                {
                    info += $"Windows Version: {Environment.OSVersion.Version}{Environment.NewLine}";
                }
                catch (Exception)
                {
                    logger.LogCritical("Cannot get Windows version");
                    LogHelper.WriteLog(logger);
                }
                info = info + "Stage: Changes test" + Environment.NewLine;
                info = info + "Sender: " + senderString + Environment.NewLine;
                CultureInfo installedUICulture = CultureInfo.InstalledUICulture;
                // The culture name is uppercased; for example, "en-US" becomes "EN-US".
                info = info + "Region: " + installedUICulture.Name.ToUpper() + Environment.NewLine;
                if (docTesting != null)
                    info = info + "File: " + FileHelper.EscapeFilename(docTesting.Name) + Environment.NewLine;
            }
            catch (Exception)
            {
            }
            return info;
        }

        /// <summary>
        /// Returns true when the user confirms the error form or when MultiDoc mode skips the form.
        /// Returns false when the user declines or when anything in the inner block throws.
        /// </summary>
        public bool ShowErrorFormAndContinue(string strLogText, bool blnShowContinue)
        {
            traceLogger.TraceEnter("ShowErrorFormAndContinue(String, Boolean)", null, new string[2]
            {
                "strLogText",
                "blnShowContinue"
            }, new object[2]
            {
                strLogText,
                blnShowContinue
            });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool result;
            try
            {
                bool continueRun = false;
                try
                {
                    // The log is written out first and then read back; non-empty file contents
                    // replace the text that was passed in.
                    string logPath = LogHelper.WriteLog(logger);
                    StreamReader streamReader = new StreamReader(logPath);
                    string logContents = streamReader.ReadToEnd();
                    streamReader.Close();
                    if (!string.IsNullOrEmpty(logContents))
                        strLogText = string.Copy(logContents);
                    try
                    {
                        // Environment details are appended only if the log does not already
                        // contain a Word version line.
                        if (strLogText.IndexOf("Word: ") == -1)
                        {
                            strLogText += ErrorInfo("Missing details");
                        }
                    }
                    catch (Exception)
                    {
                    }
                    if (!string.IsNullOrEmpty(strLogText))
                    {
                        // Keeps only the text after the last "New PerfectIt Log" marker, whose
                        // length is 17. For example, a marker at index 40 keeps text from index
                        // 57. A marker at index 0 is left in place because of the greater-than
                        // test.
                        int logStart = strLogText.LastIndexOf("New PerfectIt Log");
                        if (logStart > 0)
                            strLogText = strLogText.Substring(logStart + 17, strLogText.Length - logStart - 17);
                        // Moves the details block that starts at "PerfectIt: " to the front and
                        // appends the earlier text after a CRLF. For example, "err\r\nPerfectIt:
                        // 1.0" becomes "PerfectIt: 1.0\r\nerr\r\n".
                        int detailsStart = strLogText.IndexOf("PerfectIt: ");
                        if (detailsStart > 0)
                        {
                            string reordered = strLogText.Substring(detailsStart, strLogText.Length - detailsStart);
                            reordered = reordered + "\r\n" + strLogText.Substring(0, detailsStart);
                            strLogText = string.Copy(reordered);
                        }
                        // Fixed strings are removed from the text before it is displayed.
                        strLogText = strLogText.Replace("C:\\Users\\Developer\\Documents\\Visual Studio 2010\\Projects\\PerfectIt Working\\trunk\\", "");
                        strLogText = strLogText.Replace("qPbnCCmUw$GTwM8$VeIKfmEyBQIuVIAINqDCWiNBLQe6BBQQ5gSp2IpY6I43As14vb4b8BhzQpCPEa0zEloPQ8g", "");
                        strLogText = strLogText.Replace("qNZKcaZiCW5V1SHMq62wTK7qXr_IYHzW$IGYAfdSl6i1bqO260BAHfIWqVl5JKW6H.#=q7_QgS_dBH0z3_ECo4pAxXw", "");
                        strLogText = strLogText.Replace("qddZZ4ocIIody8gdhhltaMpdj9PBdy", "");
                        strLogText = strLogText.Replace("qj$iYHpehS3LImiGH143G0Dq13bXXNzOV5PeOlhrcVbw", "");
                        strLogText = strLogText.Replace("qwYf3VGK0hdYcFt9v4kxJN7DGoio3SLPvaZOpJdd3pff_XfURRnc7bOcCqm9o18Oo", "");
                    }
                    // In MultiDoc mode no dialog is shown and the run always continues.
                    if (!Properties.Settings.Default.MultiDoc)
                    {
                        using (PerfectIt.Shared.ExceptionHandling.ExceptionForm exceptionForm = new PerfectIt.Shared.ExceptionHandling.ExceptionForm(strLogText, blnShowContinue))
                        {
                            exceptionForm.StartPosition = FormStartPosition.CenterParent;
                            if (DialogHelper.IsYesOrOK(exceptionForm.ShowDialog()))
                                continueRun = true;
                            else
                                continueRun = false;
                        }
                    }
                    else
                    {
                        continueRun = true;
                    }
                    // Screen updating is turned back on here as well, since this method can be
                    // called from other error paths.
                    if (WordApp != null)
                    {
                        WordApp.ScreenUpdating = true;
                    }
                }
                catch (Exception)
                {
                }
                result = continueRun;
            }
            catch (Exception ex)
            {
                traceLogger.TraceLeave("ShowErrorFormAndContinue(String, Boolean)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { "$exception" }, new object[1] { ex });
                throw;
            }
            // The return value is traced under a null name.
            traceLogger.TraceLeave("ShowErrorFormAndContinue(String, Boolean)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { null }, new object[1] { result });
            return result;
        }

        /// <summary>
        /// One static logger is shared by all instances.
        /// </summary>
        private static LoggerAdapter traceLogger = LogManagerAdapter.GetLogger(typeof(Changes));
    }
}
