using LanguageExt;
using Microsoft.Office.Interop.Word;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Threading;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using PerfectIt.Exceptions;
using PerfectIt.Forms;
using PerfectIt.MultiDoc;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Contains helper functions related to exceptions
    /// </summary>
    public static class ExceptionHelpers
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ExceptionHelpers));

        #region **** TryDispatcherInvoke ****

        /// <summary>
        /// Wrapper around a run process in a dispatcher which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static Either<Failure, Unit> TryDispatcherInvoke(Action<Exception> exceptionHandler, Dispatcher dispatcher, 
            Action process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // Invoke blocks the calling thread until the process has run on the dispatcher
                // thread; the process's own failures come back as a Failure, not as an exception.
                var result = dispatcher.Invoke(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around an async run process in a dispatcher which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static async Task<Either<Failure, Unit>> TryDispatcherInvoke(Action<Exception> exceptionHandler, Dispatcher dispatcher, 
            Func<Task> process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // Invoke returns the task produced on the dispatcher thread, and awaiting it
                // yields the result once the asynchronous process completes.
                var result = await dispatcher.Invoke(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a run process in a dispatcher which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static async Task<Either<Failure, T>> TryDispatcherInvoke<T>(Action<Exception> exceptionHandler, Dispatcher dispatcher, 
            Func<Task<T>> process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var result = await dispatcher.Invoke(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a run process in a dispatcher which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static Either<Failure, T> TryDispatcherInvoke<T>(Action<Exception> exceptionHandler, Dispatcher dispatcher,
            Func<T> process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var result = dispatcher.Invoke(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a run process in a dispatcher achieved with InvokeAsync()
        /// which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static async Task<Either<Failure, Unit>> TryDispatcherInvokeAsync(Action<Exception> exceptionHandler, Dispatcher dispatcher,
          Action process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // InvokeAsync queues the process on the dispatcher without blocking the caller;
                // awaiting the operation gives its Either result.
                var result = await dispatcher.InvokeAsync(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a run process in a dispatcher which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the dispatcher run process.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="dispatcher">Dispatcher</param>
        /// <param name="process">Method to call that the dispatcher should run</param>
        public static async Task<Either<Failure, T>> TryDispatcherInvokeAsync<T>(Action<Exception> exceptionHandler, Dispatcher dispatcher,
            Func<T> process)
        {
            Logger.TraceEnter(exceptionHandler, dispatcher, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var result = await dispatcher.InvokeAsync(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        #endregion

        #region **** TryTaskRun ****

        /// <summary>
        /// Wrapper around executing a task which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the run method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call that the task should run</param>
        public static async Task<Either<Failure, Unit>> TryTaskRun(Action<Exception> exceptionHandler, Action process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // The process runs on a thread-pool thread, so it must not touch objects bound to
                // the UI thread.
                var result = await Task.Run(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around executing a task which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the run method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call that the task should run</param>
        public static async Task<Either<Failure, T>> TryTaskRun<T>(Action<Exception> exceptionHandler, Func<Task<T>> process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // Task.Run unwraps the inner task, so the awaited value is the Either produced
                // after the process's own task finishes.
                var result = await Task.Run(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around executing a task which handles exceptions cleanly and returns the value. Does NOT rethrow
        /// the exception (but calls the handler) so use only in the <b>outermost</b> scope of the run method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call that the task should run</param>
        public static async Task<Either<Failure, T>> TryTaskRun<T>(Action<Exception> exceptionHandler, Func<T> process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var result = await Task.Run(() => TryRunProcess(exceptionHandler, process));
                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        #endregion

        #region **** TryRunProcess ****

        /// <summary>
        /// Wrapper around a process which handles exceptions cleanly and returns the value. Rethrows the exception
        /// so use only in the <b>innermost</b> scope of a method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call</param>
        public static Either<Failure, T> TryRunProcess<T>(Action<Exception> exceptionHandler, Func<T> process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                Either<Failure, T> result;
                try
                {
                    // Failures from the process are turned into a Failure value after the handler
                    // runs; only failures from the handler or the tracing reach the outer catch
                    // and are rethrown.
                    result = process();
                }
                catch (Exception ex)
                {
                    // The handler runs before the Failure is built; if the handler throws, no
                    // Failure is returned and its exception propagates instead.
                    exceptionHandler(ex);
                    result = new Failure(ex);
                }

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a process which handles exceptions cleanly and returns the value. Rethrows the exception
        /// so use only in the <b>innermost</b> scope of a method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call</param>
        public static Either<Failure, Unit> TryRunProcess(Action<Exception> exceptionHandler, Action process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                Either<Failure, Unit> result;
                try
                {
                    process();
                    result = Unit.Default;
                }
                catch (Exception ex)
                {
                    exceptionHandler(ex);
                    result = new Failure(ex);
                }

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a process which handles exceptions cleanly and returns the value. Rethrows the exception
        /// so use only in the <b>innermost</b> scope of a method.
        /// </summary>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call</param>
        public static async Task<Either<Failure, Unit>> TryRunProcess(Action<Exception> exceptionHandler, Func<Task> process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                Either<Failure, Unit> result;
                try
                {
                    // Awaiting inside the inner try means faults of the returned task are caught
                    // here too, not only exceptions thrown before the task is returned.
                    await process();
                    result = Unit.Default;
                }
                catch (Exception ex)
                {
                    exceptionHandler(ex);
                    result = new Failure(ex);
                }

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around a process which handles exceptions cleanly and returns the value. Rethrows the exception
        /// so use only in the <b>innermost</b> scope of a method.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="exceptionHandler">Action to run if an unexpected error occurs</param>
        /// <param name="process">Method to call</param>
        public static async Task<Either<Failure, T>> TryRunProcess<T>(Action<Exception> exceptionHandler, Func<Task<T>> process)
        {
            Logger.TraceEnter(exceptionHandler, process);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                Either<Failure, T> result;
                try
                {
                    // Awaiting here catches faults of the returned task as well as synchronous
                    // throws.
                    result = await process();
                }
                catch (Exception ex)
                {
                    exceptionHandler(ex);
                    result = new Failure(ex);
                }

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Displays error form
        /// </summary>
        public static bool ShowErrorForm(IFeaturesService featuresService, ILoggerService logger, MultiDocWriterCollection multiDocWriter,
            Application wordApp,
            string documentName, StyleId currentStyle, CheckType currentCheck, bool? selectionSearch, Exception exception, object sender,
            bool showContinue)
        {
            Logger.TraceEnter(featuresService, logger, multiDocWriter, wordApp, documentName, currentStyle, currentCheck, selectionSearch,
                exception, sender, showContinue);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                // Calls ToString on sender, so a null sender throws here and is rethrown to the
                // caller after tracing, before anything is logged.
                var errorInfo = BuildErrorInfo(logger, wordApp, documentName, currentStyle, currentCheck, selectionSearch, sender.ToString(),
                    string.Empty);

                // Log the full exception to the text file
                logger?.LogCritical(errorInfo, exception);

                // Passes the logger's text as the message; with a null logger the message is null
                // and BuildErrorInfo leaves the Message line out.
                var result = ShowErrorForm(featuresService, logger, multiDocWriter, wordApp, documentName, currentStyle, currentCheck,
                    selectionSearch,
                    logger?.ToText(), showContinue);

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Displays error form
        /// </summary>
        public static bool ShowErrorForm(IFeaturesService featuresService, ILoggerService logger, MultiDocWriterCollection multiDocWriter,
            Application wordApp,
            string documentName, StyleId currentStyle, CheckType currentCheck, bool? selectionSearch, string message, bool showContinue)
        {
            Logger.TraceEnter(featuresService, logger, multiDocWriter, wordApp, documentName, currentStyle, currentCheck, selectionSearch,
                message, showContinue);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var result = false;

                // Read the text file for the log output
                var trace = string.Empty;
                // Everything from reading the log to showing the form is guarded by a catch that
                // swallows all failures, so this method returns false rather than throwing when
                // the log cannot be read or the form fails.
                try
                {
                    // The log file name comes from switching the logger to file output; the report
                    // text is then read from that file.
                    var logFileName = LoggerFileRedirect.SwitchToFileLogger(logger);
                    var sr = new StreamReader(logFileName);
                    var x = sr.ReadToEnd();
                    sr.Close();
                    if (!string.IsNullOrEmpty(x))
                        trace = string.Copy(x);
                    try
                    {
                        // Appends the diagnostic block only when the log text does not already
                        // contain the expose-errors marker, so the same summary is not added
                        // twice; a failure while building it leaves the trace as read from the
                        // log.
                        if (trace.IndexOf(StringResources.PerfectItExposeErrors) == -1)
                        {
                            trace = trace + BuildErrorInfo(logger, wordApp, documentName, currentStyle, currentCheck, selectionSearch,
                                                           StringResources.SelectErrorText, message);
                        }
                    }
                    catch (Exception) { }

                    if (!string.IsNullOrEmpty(trace))
                    {
                        // Drops everything up to and including the last "PerfectIt Version: "
                        // label, so only the most recent summary and what follows it is kept. The
                        // offset 17 is the label length less its trailing space and colon skip,
                        // counted from the index: e.g. index 40 keeps the text from position 57 to
                        // the end. An index of 0 is not trimmed.
                        var index = trace.LastIndexOf(@"PerfectIt Version: ");
                        if (index > 0)
                            trace = trace.Substring(index + 17, trace.Length - index - 17);

                        // Rotates the text so the part starting at the trace-begin marker comes
                        // first, followed by the trace-finish marker and then the text that came
                        // before it. A marker at position 0 or absent leaves the order unchanged.
                        var index2 = trace.IndexOf(StringResources.TraceBegin);
                        if (index2 > 0)
                        {
                            var s1 = trace.Substring(index2, trace.Length - index2);
                            s1 = s1 + StringResources.TraceFinish + trace.Substring(0, index2);
                            trace = string.Copy(s1);
                        }

                        // Strips these path and product fragments from the report text before it
                        // is shown or saved. Order matters: "Microsoft Office" is removed before
                        // "Microsoft", otherwise only " Office" would remain from the longer
                        // phrase.
                        trace = trace.Replace(@"Documents and Settings", string.Empty);
                        trace = trace.Replace(@"username", string.Empty);
                        trace = trace.Replace(@"Administrator", string.Empty);
                        trace = trace.Replace(@"Microsoft Office", string.Empty);
                        trace = trace.Replace(@"Microsoft", string.Empty);
                        trace = trace.Replace(@"Office 12", string.Empty);

                        // When the trace contains the modality error text, the whole report is
                        // replaced by a fixed message and the Continue option is withdrawn, so the
                        // dialog cannot return a continue result for this case.
                        if (trace.IndexOf(StringResources.ModalityErrorSearch) > -1)
                        {
                            trace = StringResources.ModalityErrorFix + @" [" + StringResources.NetCheckFail + @"]";
                            showContinue = false;
                            result = false;
                        }
                    }
                    // In multi-document mode no dialog is shown; the error is written to the error
                    // list instead and the result is always true, so the batch goes on to the next
                    // document.
                    if (!Properties.Settings.Default.MultiDoc)
                    {
                        using (var exceptionForm = new ExceptionForm(featuresService, trace, showContinue))
                        {
                            exceptionForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            result = exceptionForm.ShowDialog().IsYesOrOK();
                        }
                    }
                    else
                    {
                        var fullPath = FileHelper.FullFilePath(string.Empty);
                        // Strips only the last extension: "report.v2.docx" gives "report.v2"; a
                        // name with no dot is used whole. A null document name throws here and is
                        // swallowed by the outer catch, leaving result false.
                        var extensionIndex = documentName.LastIndexOf(@".");
                        var filename = extensionIndex >= 0 ? documentName.Substring(0, extensionIndex) : documentName;

                        // always save the error list
                        multiDocWriter.AddError(trace).SaveError(filename, currentStyle.ToString(), VersionHelper.VersionForLogs, fullPath);
                        result = true;
                    }

                    // Screen updating is switched back on after the dialog or the save, since the
                    // failed work may have left it off.
                    if (wordApp != null)
                        wordApp.ScreenUpdating = true;
                }
                catch (Exception) { }

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the error info string into a consistent format used in multiple connction
        /// </summary>
        public static string BuildErrorInfo(ILoggerService logger, Application wordApp,
            string documentName, StyleId currentStyle, CheckType currentCheck, bool? selectionSearch,
            string senderString, string message)
        {
            Logger.TraceEnter(logger, wordApp, documentName, currentStyle, currentCheck, selectionSearch, senderString, message);
            var sw = Stopwatch.GetTimestamp();
            try
            {
                var buildErrorInfo = string.Empty;
                // Any failure while collecting the fields is swallowed and whatever was built so
                // far is returned, so a partial or empty string is possible but this block never
                // throws.
                try
                {
                    var assemb = Assembly.GetExecutingAssembly();
                    var assemName = assemb.GetName();
                    // Reports the version of the assembly this code is in, as
                    // Major.Minor.Build.Revision.
                    buildErrorInfo = buildErrorInfo + @"Version: " +
                                     assemName.Version.Major + @"." +
                                     assemName.Version.Minor + @"." +
                                     assemName.Version.Build + @"." +
                                     assemName.Version.Revision + StringResources.HtmlBreak;

                    buildErrorInfo = buildErrorInfo.AddWordVersion(wordApp, logger);
                    buildErrorInfo = buildErrorInfo.AddOsVersion(logger);
                    // currentCheck is dereferenced here; if it is null the remaining fields are
                    // skipped through the catch below.
                    buildErrorInfo += string.Format(StringResources.CheckTypeFormat, currentCheck.Name);
                    buildErrorInfo = buildErrorInfo + @"Sender: " + senderString + StringResources.br;
                    buildErrorInfo = buildErrorInfo + @"Locale: " + CultureInfo.InstalledUICulture.Name.ToUpper() + StringResources.br;
                    buildErrorInfo = buildErrorInfo + @"Document: " + FileHelper.EscapeFilename(documentName) + StringResources.br;
                    buildErrorInfo += string.Format(StringResources.StyleNameFormat, currentStyle);
                    // The Scope line is written only when the search scope is known; a null value
                    // omits it.
                    if (selectionSearch.HasValue)
                    {
                        buildErrorInfo += string.Format(@"Scope: {0};", selectionSearch.Value);
                    }

                    // Null, empty or whitespace messages add no Message line.
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        buildErrorInfo = buildErrorInfo + @"Message: " + message + StringResources.br;
                    }
                }
                catch (Exception) { }

                var result = buildErrorInfo;

                Logger.TraceLeave(sw, result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(sw, ex);
                throw;
            }
        }

        private static string AddOsVersion(this string existing, ILoggerService msg)
        {
            try
            {
                // Reads the version from the runtime environment; on failure the line is left out,
                // the failure is logged and the logger is switched to its file output.
                existing += string.Format(@"OS Version: {0}<br>", Environment.OSVersion.Version);
            }
            catch (Exception)
            {
                msg.LogCritical(@"Can't get 'Name of OS' from Registry - Preferences Get");
                LoggerFileRedirect.SwitchToFileLogger(msg);
            }

            return existing;
        }

        private static string AddWordVersion(this string existing, Application wordApp, ILoggerService logger)
        {
            try
            {
                // With no Word application the line is left out without logging anything; only a
                // failure reading the version is logged.
                if (wordApp != null)
                    existing = existing + @"App.Version: " + wordApp.Version + StringResources.HtmlBreak;
            }
            catch (Exception e)
            {
                // The logger must not be null on this path, otherwise the catch itself throws out
                // of the helper.
                logger.LogCritical(@"Can't get 'Name' of Word App");
                logger.LogCritical(e);
                LoggerFileRedirect.SwitchToFileLogger(logger);
            }

            return existing;
        }
    }
}
