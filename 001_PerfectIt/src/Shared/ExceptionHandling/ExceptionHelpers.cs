/*
 * Runs work on a WPF dispatcher's thread, on the thread pool or inline, and hands each outcome
 * back as an Either<Failure, T> from TryRunProcess; it also shows or records the errors that reach
 * the user. Synchronous dispatcher calls go through InvokeOnDispatcher, which prefers a WinForms
 * control registered for that dispatcher by MarshalThrough and falls back to Dispatcher.Invoke;
 * the async variants use Dispatcher.InvokeAsync or Task.Run instead. ShowErrorForm first screens
 * an exception for known conditions (comments being edited, a busy host, out of memory, a missing
 * cipher module) and answers each with a warning box and Abort. Otherwise it logs the exception
 * with the context from BuildErrorInfo and hands the logger's text to the string overload. That
 * overload writes and rereads the log file, trims and reorders it, and then saves it for a batch
 * run, warns about a recognised condition, or lets the exception dialog choose Continue or Exit.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;
using static TorvoTor.Utilities.ExceptionHelpers;
using DialogResult = System.Windows.Forms.DialogResult;

namespace PerfectIt.Shared.ExceptionHandling
{
    public static class ExceptionHelpers
    {
        /// <summary>
        /// Expression-bodied, so GetLogger is asked for the logger on every access rather than
        /// once. Each public method below brackets its work with TraceEnter, which names the method
        /// through a lambda with default arguments, and TraceLeaveT, which wraps the value it
        /// returns.
        /// </summary>
        private static LoggerAdapter Tracer => LogManagerAdapter.GetLogger(typeof(ExceptionHelpers));
        
        /// <summary>
        /// Overload for a plain Action, where the Either carries Unit on success. CheckAccess is
        /// called on the dispatcher first, so a null dispatcher throws before the process runs.
        /// </summary>
        public static Either<Failure, Unit> TryDispatcherInvoke(Action<Exception> exceptionHandler, Dispatcher dispatcher, Action process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvoke(default(Action<Exception>), default(Dispatcher), default(Action)), exceptionHandler, dispatcher, process);
            // Invoke blocks the caller until the process has run on the dispatcher thread; on the
            // dispatcher's own thread the process runs directly.
            // TryRunProcess comes from the statically imported
            // TorvoTor.Utilities.ExceptionHelpers.
            return Tracer.TraceLeaveT((dispatcher.CheckAccess() ? TryRunProcess(exceptionHandler, process) : InvokeOnDispatcher(dispatcher, () => TryRunProcess(exceptionHandler, process))));
        }

        /// <summary>
        /// For an async process, the dispatcher call covers TryRunProcess only until it hands back
        /// its task. InvokeOnDispatcher returns that task and the await happens here, so the
        /// dispatcher call does not wait for the task to finish.
        /// </summary>
        public static async Task<Either<Failure, Unit>> TryDispatcherInvoke(Action<Exception> exceptionHandler, Dispatcher dispatcher, 
            Func<Task> process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvoke(default(Action<Exception>), default(Dispatcher), default(Func<Task>)), exceptionHandler, dispatcher, process);
            return Tracer.TraceLeaveT(await (dispatcher.CheckAccess() ? TryRunProcess(exceptionHandler, process) : InvokeOnDispatcher(dispatcher, () => TryRunProcess(exceptionHandler, process))));
        }

        /// <summary>
        /// Same route as the Func&lt;Task&gt; overload, but on success the Either carries the
        /// task's T instead of Unit.
        /// </summary>
        public static async Task<Either<Failure, T>> TryDispatcherInvoke<T>(
            Action<Exception> exceptionHandler,Dispatcher dispatcher, Func<Task<T>> process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvoke(default(Action<Exception>), default(Dispatcher), default(Func<Task<T>>)), exceptionHandler, dispatcher, process);
            return Tracer.TraceLeaveT(await (dispatcher.CheckAccess() ? TryRunProcess(exceptionHandler, process) : InvokeOnDispatcher(dispatcher, () => TryRunProcess(exceptionHandler, process))));
        }

        /// <summary>
        /// Synchronous Func&lt;T&gt; overload; InvokeOnDispatcher returns only after the process
        /// has run on the dispatcher's thread, so the value is ready when this returns.
        /// </summary>
        public static Either<Failure, T> TryDispatcherInvoke<T>(Action<Exception> exceptionHandler,Dispatcher dispatcher, Func<T> process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvoke(default(Action<Exception>), default(Dispatcher), default(Func<T>)), exceptionHandler, dispatcher, process);
            return Tracer.TraceLeaveT((dispatcher.CheckAccess() ? TryRunProcess(exceptionHandler, process) : InvokeOnDispatcher(dispatcher, () => TryRunProcess(exceptionHandler, process))));
        }

        // The control made on a dispatcher's thread (a task pane) that work for that dispatcher is marshalled through
        // from other threads: Mono's WindowsBase has no Dispatcher.Invoke(Action) or Invoke<T>, and beside WinForms'
        // message loop nothing runs a dispatcher loop there.
        private static readonly ConditionalWeakTable<Dispatcher, Control> DispatcherControls = new ConditionalWeakTable<Dispatcher, Control>();

        /// <summary>
        /// Registers the control as the marshalling route for this dispatcher; it is meant to be
        /// called on that dispatcher's own thread, so that the handle is created there.
        /// </summary>
        public static void MarshalThrough(Dispatcher dispatcher, Control control)
        {
            // Mono's Control.Invoke runs the work on the calling thread while the control's window is being made (a pane
            // at its first show), so the window is made here, on the dispatcher's thread, before other threads reach it.
            _ = control.Handle;
            // ConditionalWeakTable.Add throws when the key is already present, so any earlier
            // control is removed first, and a second call for the same dispatcher leaves the later
            // control in place. The table holds the dispatcher weakly, so an entry goes away with
            // its dispatcher.
            DispatcherControls.Remove(dispatcher);
            DispatcherControls.Add(dispatcher, control);
        }

        /// <summary>
        /// Wraps the Action in a Func that returns Unit.Default, so both shapes share the one
        /// generic route below.
        /// </summary>
        public static void InvokeOnDispatcher(Dispatcher dispatcher, Action process) =>
            InvokeOnDispatcher(dispatcher, () => { process(); return Unit.Default; });

        // The one route to a dispatcher's thread: there the process runs directly, as Dispatcher.Invoke does; from
        // another thread it goes through the dispatcher's control (Control.Invoke), else through Dispatcher.Invoke.
        public static T InvokeOnDispatcher<T>(Dispatcher dispatcher, Func<T> process) =>
            dispatcher.CheckAccess() ? process()
            : DispatcherControls.TryGetValue(dispatcher, out var control) ? (T)control.Invoke(process)
            : DispatcherInvoke(dispatcher, process);

        // Dispatcher.Invoke<T> is called from here alone, so where the runtime lacks it (Mono's WindowsBase) only this
        // call fails, not the method that chooses the route.
        private static T DispatcherInvoke<T>(Dispatcher dispatcher, Func<T> process) => dispatcher.Invoke(process);

        /// <summary>
        /// Unlike TryDispatcherInvoke, this goes straight to Dispatcher.InvokeAsync. The process is
        /// queued on the dispatcher even when the caller is already on its thread, and no control
        /// registered by MarshalThrough is used. The caller resumes once the queued work has
        /// produced its Either.
        /// </summary>
        public static async Task<Either<Failure, Unit>> TryDispatcherInvokeAsync(Action<Exception> exceptionHandler, Dispatcher dispatcher, 
            Action process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvokeAsync(default(Action<Exception>), default(Dispatcher), default(Action)), exceptionHandler, dispatcher, process);
            return Tracer.TraceLeaveT(await dispatcher.InvokeAsync(() => TryRunProcess(exceptionHandler, process)));
        }


        /// <summary>
        /// Func&lt;T&gt; form of the method above; the value comes back inside the awaited Either.
        /// </summary>
        public static async Task<Either<Failure, T>> TryDispatcherInvokeAsync<T>(
            Action<Exception> exceptionHandler,Dispatcher dispatcher, Func<T> process)
        {
            Tracer.TraceEnter(() => TryDispatcherInvokeAsync(default(Action<Exception>), default(Dispatcher), default(Func<T>)), exceptionHandler, dispatcher, process);
            return Tracer.TraceLeaveT(await dispatcher.InvokeAsync(() => TryRunProcess(exceptionHandler, process)));
        }

        /// <summary>
        /// Runs the process on a thread-pool thread through Task.Run and awaits its Either. No
        /// dispatcher is involved, so any UI work in the process runs off the UI thread.
        /// </summary>
        public static async Task<Either<Failure, Unit>> TryTaskRun(Action<Exception> exceptionHandler,Action process)
        {
            Tracer.TraceEnter(() => TryTaskRun(default(Action<Exception>), default(Action)), exceptionHandler, process);
            return Tracer.TraceLeaveT(await Task.Run(() => TryRunProcess(exceptionHandler, process)));
        }

        /// <summary>
        /// The lambda returns Task&lt;Either&lt;Failure, T&gt;&gt;, so Task.Run's
        /// Func&lt;Task&lt;TResult&gt;&gt; overload is chosen and the outer task is unwrapped.
        /// Awaiting therefore gives the Either once the inner task completes, not merely once it
        /// has started.
        /// </summary>
        public static async Task<Either<Failure, T>> TryTaskRun<T>(Action<Exception> exceptionHandler, Func<Task<T>> process)
        {
            Tracer.TraceEnter(() => TryTaskRun(default(Action<Exception>), default(Func<Task<T>>)), exceptionHandler, process);
            return Tracer.TraceLeaveT(await Task.Run(() => TryRunProcess(exceptionHandler, process)));
        }

        /// <summary>
        /// Synchronous Func&lt;T&gt; run on the thread pool; the awaited Either holds either the
        /// value or the Failure.
        /// </summary>
        public static async Task<Either<Failure, T>> TryTaskRun<T>(Action<Exception> exceptionHandler, Func<T> process)
        {
            Tracer.TraceEnter(() => TryTaskRun(default(Action<Exception>), default(Func<T>)), exceptionHandler, process);
            return Tracer.TraceLeaveT(await Task.Run(() => TryRunProcess(exceptionHandler, process)));
        }

        /// <summary>
        /// Entry point that takes an Exception. It returns Abort for each of the four recognised
        /// conditions and for any failure while handling the error; otherwise it returns whatever
        /// the string overload decides.
        /// </summary>
        public static ExceptionFormResult ShowErrorForm(
            ILoggerService logger,
            MultiDocWriterCollection multiDocWriter,
            HostApp hostApp,
            Option<string> documentName,
            StyleId currentStyle,
            CheckType currentCheck,
            bool? selectionSearch,
            Exception exception,
            object sender,
            bool showContinue)
        {
            Tracer.TraceEnter(() => ShowErrorForm(
                default(ILoggerService),
                default(MultiDocWriterCollection),
                default(HostApp),
                default(Option<string>),
                default(StyleId),
                default(CheckType),
                default(bool?),
                default(Exception),
                default(object),
                default(bool)),
                logger,
                multiDocWriter,
                hostApp,
                documentName,
                currentStyle,
                currentCheck,
                selectionSearch,
                exception,
                sender,
                showContinue);
            // Anything thrown while screening, logging or showing the form is caught below, so the
            // caller gets a result instead of a second exception.
            try
            {
                var appName = hostApp.GetAppName();
                // The checks run in a fixed order and the first match wins. Each one only shows a
                // warning box and returns Abort, skipping the log, the error context and the
                // exception dialog. For example, a COMException whose message names a selected
                // comment card stops here even if its message also says the application is busy.
                if (exception.IsEditingCommentsException())
                {
                    var title = StringResource.active_comments_pane_detected;
                    MessageBox.Show($@"{appName} cannot run while comments are being edited. {Environment.NewLine}Please finish editing comments and close the comments pane before resuming {appName}.", title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
                }

                if (exception.IsApplicationBusyException())
                {
                    var title = StringResource.application_is_busy;
                    MessageBox.Show($@"Word is busy. {Environment.NewLine}Please wait for the current process to complete before resuming {appName}.", title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
                }

                if (exception.IsOutOfMemoryException())
                {
                    var title = StringResource.out_of_memory;
                    MessageBox.Show($@"There is not enough memory to complete processing with {appName}. {Environment.NewLine}Please close other applications to increase available memory before resuming {appName}.", title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
                }

                // The string overload has no counterpart to this check, so this condition is
                // recognised only when an Exception object is passed in.
                if (exception.IsAntiVirusQuarantinedSQLCipherException())
                {
                    var title = StringResource.anti_virus;
                    MessageBox.Show(StringResource.anti_virus_warning, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
                }
                
                // A null sender (the ribbon's error handler passes none) gives an empty sender line.
                string message = BuildErrorInfo(logger, hostApp, documentName, currentStyle, currentCheck, selectionSearch, sender?.ToString(), string.Empty);

                // Logs the context block together with the exception; the string overload then
                // receives the logger's accumulated text as its message. With a null logger
                // nothing is logged and the message is null, and BuildErrorInfo then leaves out
                // its Error line.
                logger?.LogCritical(message, exception);
                
                return Tracer.TraceLeaveT(ShowErrorForm(logger, multiDocWriter, hostApp, documentName, currentStyle, currentCheck, selectionSearch,
                    logger?.ToText(), showContinue));
            }
            catch (Exception ex)
            {
                // The log is still written out here, so the failure of the form itself is kept in
                // the log file.
                logger?.LogCritical($"{nameof(ShowErrorForm)} failed: Error form failed to show - {ex}");
                LogHelper.WriteLog(logger);
                return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
            }
        }

        /// <summary>
        /// Path based on a message, usable without an Exception object. The result starts as Exit
        /// and stays Exit unless a branch below sets Continue or Abort.
        /// </summary>
        public static ExceptionFormResult ShowErrorForm(
            ILoggerService logger,
            MultiDocWriterCollection multiDocWriter,
            HostApp hostApp,
            Option<string> documentName,
            StyleId currentStyle,
            CheckType currentCheck,
            bool? selectionSearch, 
            string message,
            bool showContinue)
        {
            Tracer.TraceEnter(() => ShowErrorForm(
                default(ILoggerService),
                default(MultiDocWriterCollection),
                default(HostApp),
                default(Option<string>),
                default(StyleId),
                default(CheckType),
                default(bool?),
                default(String),
                default(bool)),
                logger,
                multiDocWriter,
                hostApp,
                documentName,
                currentStyle,
                currentCheck,
                selectionSearch, 
                message,
                showContinue);

            var appName = hostApp.GetAppName();
            var exitCode = ExceptionFormResult.Exit;
            string errors = string.Empty;
            var filename = string.Empty;

            try
            {
                // WriteLog returns the path of the file it wrote. Reading that file back in full
                // means the dialog shows everything logged so far, not only this error.
                filename = LogHelper.WriteLog(logger);
                var reader = new StreamReader(filename);
                var strLog = reader.ReadToEnd();
                reader.Close();
                if (!string.IsNullOrEmpty(strLog))
                    errors = string.Copy(strLog);

                try
                {
                    // The context block is appended only when the log does not already contain
                    // this exact host prefix. The empty catch lets a failure here leave the log
                    // text as it was, and processing carries on.
                    if (errors.IndexOf("Word: ") == -1)
                    {
                        errors += BuildErrorInfo(logger, hostApp, documentName, currentStyle, currentCheck, selectionSearch, "Missing details", message);
                    }
                }
                catch (Exception)
                {
                }

                // Empty text skips the trimming and reordering. An empty string then matches no
                // recognised condition, so outside a batch run the dialog is shown with it.
                if (errors.IsNotEmpty())
                {
                    //Word header is not useful here - remove it
                    var posStart = errors.LastIndexOf("New PerfectIt Log", StringComparison.Ordinal);
                    // Keeps only the text after the last log-start marker, dropping the earlier
                    // header; 17 is the marker's length. For example, a marker at index 100 in a
                    // 500-character log keeps Substring(117, 383). A marker at index 0, or no
                    // marker at all (-1), leaves the text whole.
                    if (posStart > 0)
                     errors = errors.SafeSubstring(posStart + 17, errors.Length - posStart - 17);

                    //Move any preceding text rubbish to the end (particularly when there are two modal dialogs in succession)
                    var posStart2 = errors.IndexOf("PerfectIt: ", StringComparison.Ordinal);
                    // When the version header that BuildErrorInfo begins with is not at the start,
                    // the text before it is moved to the end after a carriage return. For example,
                    // "abc" followed by the header at index 3 becomes the header section, then
                    // "\r", then "abc".
                    if (posStart2 > 0)
                    {
                        var sw = errors.SafeSubstring(posStart2, errors.Length - posStart2);
                        sw += $"\r{errors.SafeSubstring(0, posStart2)}";
                        errors = sw;
                    }

                    // Removes a fixed build-directory prefix and several fixed strings before the
                    // text is shown or saved.
                    errors = SanitizeLogText(errors);

                    //Special case for masters - no point in carrying on
                    if (errors.Contains("master document is locked"))
                    {
                        // The whole log is replaced by this explanation and Continue is no longer
                        // offered. In a batch run, the branch below still sets the result to
                        // Continue.
                        errors = "The master document cannot be edited with PerfectIt because one or more documents are in collapsed view." +
                                 $"{Environment.NewLine}{Environment.NewLine}If the document is not in collapsed view, make sure that the document/selection is not locked for editing. This can happen if editing is restricted or the author name is not the same as the current user name.";
                        showContinue = false;
                        exitCode = ExceptionFormResult.Exit;
                    }
                }

                // If doing a batch, dump the error to file and move on to the next doc
                if (Settings.Default.MultiDoc)
                {
                    // Drops the extension by cutting at the last dot, so "report.v2.docx" gives
                    // "report.v2". When there is no document name, the result is an empty string.
                    string docName = documentName.Map(n => n.SafeSubstring(0, n.LastIndexOf(".", StringComparison.Ordinal))).IfNone(string.Empty);
                    // A batch run shows no dialog. The text is added to the writer and saved under
                    // the document and style names, and Continue lets the run go on. This branch
                    // comes before, and therefore overrides, every recognised condition below.
                    multiDocWriter.AddError(errors).SaveError(docName, $"{currentStyle}");
                    exitCode = ExceptionFormResult.Continue;
                }
                // Some errors are highly repititve and I have re-written PerfectIt to cope (for
                // instance, comment pane locks), so I don't want to present the continue dialog
                // even if we got one.
                else if (errors.ContainsEditingCommentsException())
                {
                    // These branches repeat the warnings from the exception overload but match on
                    // the log text, so they also fire when the condition was only recorded in the
                    // log. Each one ends with Abort.
                    var title = StringResource.active_comments_pane_detected;
                    MessageBox.Show($@"{appName} cannot run while comments are being edited. {Environment.NewLine}Please finish editing comments and close the comments pane before resuming {appName}.", title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    exitCode = ExceptionFormResult.Abort;
                }
                else if (errors.ContainsApplicationBusyException())
                {
                    var title = StringResource.application_is_busy;
                    MessageBox.Show($@"Word is busy. {Environment.NewLine}Please wait for the current process to complete before resuming {appName}.", title, 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    exitCode = ExceptionFormResult.Abort;
                }
                else if (errors.ContainsOutOfMemoryException())
                {
                    var title = StringResource.out_of_memory;
                    MessageBox.Show($@"There is not enough memory to complete processing with {appName}. {Environment.NewLine}Please close other applications to increase available memory before resuming {appName}.", title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    exitCode = ExceptionFormResult.Abort;
                }
                else if (errors.ContainsRegistryReadOnlyException())
                {
                    // Registry failures are matched only in this text form, and both the
                    // write-failure phrase and the null-value message must be present.
                    var title = StringResource.license_key_access_failed;
                    MessageBox.Show(StringResource.licens_key_access_error_message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    exitCode = ExceptionFormResult.Abort;
                }
                else
                {
                    // Only an unrecognised error reaches this dialog. Yes or OK means Continue,
                    // and any other result, including closing the dialog, means Exit. The using
                    // declaration disposes the form when this block ends.
                    using var exceptionForm = new ExceptionForm(errors, showContinue);
                    exceptionForm.StartPosition = FormStartPosition.CenterParent;
                    exitCode = exceptionForm.ShowDialog().IsYesOrOK() ? ExceptionFormResult.Continue : ExceptionFormResult.Exit;
                }

                // Screen updating is switched back on after every branch that completes normally,
                // including the batch path; the catch path returns without doing so.
                hostApp.SetScreenUpdating(true);
            }
            catch (Exception e)
            {
                // Any failure here, including an unreadable log file, ends as Abort after the
                // failure itself has been logged and written out.
                logger?.LogCritical($"{nameof(ShowErrorForm)} faied: Error form failed to show - {e}");
                LogHelper.WriteLog(logger);
                return Tracer.TraceLeaveT(ExceptionFormResult.Abort);
            }

            return Tracer.TraceLeaveT(exitCode);
        }

        /// <summary>
        /// Plain ordinal Replace calls, each removing every occurrence of one fixed string; text
        /// that contains none of them passes through unchanged.
        /// </summary>
        private static string SanitizeLogText(string logText)
        {
            return logText
                .Replace(@"D:\My Documents\Visual Studio 2012\Projects\PerfectIt Working\trunk\",
                    string.Empty)
                .Replace("qPbnCCmUw$GTwM8$VeIKfmEyBQIuVIAINqDCWiNBLQe6BBQQ5gSp2IpY6I43As14vb4b8BhzQpCPEa0zEloPQ8g", string.Empty)
                .Replace("qNZKcaZiCW5V1SHMq62wTK7qXr_IYHzW$IGYAfdSl6i1bqO260BAHfIWqVl5JKW6H.#=q7_QgS_dBH0z3_ECo4pAxXw", string.Empty)
                .Replace("qddZZ4ocIIody8gdhhltaMpdj9PBdy", string.Empty)
                .Replace("qj$iYHpehS3LImiGH143G0Dq13bXXNzOV5PeOlhrcVbw", string.Empty)
                .Replace("qwYf3VGK0hdYcFt9v4kxJN7DGoio3SLPvaZOpJdd3pff_XfURRnc7bOcCqm9o18Oo", string.Empty);
        }

        /// <summary>
        /// Requires both the COMException type and one of the message phrases; the phrase test
        /// itself is shared with the text variant below.
        /// </summary>
        public static bool IsEditingCommentsException(this Exception exception)
        {
            Tracer.TraceEnter(() => IsEditingCommentsException(default(Exception)), exception);
            return Tracer.TraceLeaveT(exception is COMException && exception.Message.ContainsEditingCommentsException());
        }

        /// <summary>
        /// Matches either of two exact phrases. The test is case-sensitive and checks no exception
        /// type, so it matches any log that contains the wording.
        /// </summary>
        public static bool ContainsEditingCommentsException(this string message)
        {
            Tracer.TraceEnter(() => ContainsEditingCommentsException(default(string)), message);
            return Tracer.TraceLeaveT(message.Contains("method or property is not available because comment card is selected in pane") ||
                                    message.Contains("method or property is not available because the current selection is editing an unavailable portion of the reviewing pane"));
        }

        public static bool IsApplicationBusyException(this Exception exception)
        {
            Tracer.TraceEnter(() => IsApplicationBusyException(default(Exception)), exception);
            return Tracer.TraceLeaveT(exception is COMException && exception.Message.Contains("The message filter indicated that the application is busy"));
        }

        /// <summary>
        /// Having no exception object to test, the text variant instead needs the "COMException"
        /// type name somewhere in the log as well as the phrase; the two need not be on the same
        /// line.
        /// </summary>
        public static bool ContainsApplicationBusyException(this string log)
        {
            Tracer.TraceEnter(() => ContainsApplicationBusyException(default(string)), log);
            return Tracer.TraceLeaveT(log.Contains("COMException") && log.Contains("The message filter indicated that the application is busy"));
        }

        /// <summary>
        /// A type test only, so subclasses of OutOfMemoryException also match, while the text
        /// variant looks for the fully qualified type name.
        /// </summary>
        public static bool IsOutOfMemoryException(this Exception exception)
        {
            Tracer.TraceEnter(() => IsOutOfMemoryException(default(Exception)), exception);
            return Tracer.TraceLeaveT(exception is OutOfMemoryException);
        }

        public static bool ContainsOutOfMemoryException(this string log)
        {
            Tracer.TraceEnter(() => ContainsOutOfMemoryException(default(string)), log);
            return Tracer.TraceLeaveT(log.Contains("System.OutOfMemoryException"));
        }

        /// <summary>
        /// Matches an ArgumentException about the missing cipher module. There is no text variant,
        /// so only the exception overload of ShowErrorForm uses it.
        /// </summary>
        public static bool IsAntiVirusQuarantinedSQLCipherException(this Exception exception)
        {
            Tracer.TraceEnter(() => IsAntiVirusQuarantinedSQLCipherException(default(Exception)), exception);
            return Tracer.TraceLeaveT(exception is ArgumentException && exception.Message.Contains("Found no modules named 'e_sqlcipher' in the current process"));
        }


        /// <summary>
        /// Used only on log text in the string overload of ShowErrorForm; both phrases must occur,
        /// in any order.
        /// </summary>
        public static bool ContainsRegistryReadOnlyException(this string log)
        {
            Tracer.TraceEnter(() => ContainsRegistryReadOnlyException(default(string)), log);
            return Tracer.TraceLeaveT(log.Contains("Error writing key to registry") && log.Contains("System.ArgumentNullException: Value cannot be null."));
        }

        //  Add this information to all error messages
        public static string BuildErrorInfo(
            ILoggerService logger,
            HostApp hostApp,
            Option<string> documentName,
            StyleId currentStyle,
            CheckType currentCheck,
            bool? selectionSearch,
            string senderString,
            string message)
        {
            Tracer.TraceEnter(() => BuildErrorInfo(default(ILoggerService),
                default(HostApp),
                default(Option<string>),
                default(StyleId),
                default(CheckType),
                default(bool?),
                default(String),
                default(String)),
                logger,
                hostApp,
                documentName,
                currentStyle,
                currentCheck,
                selectionSearch,
                senderString,
                message);
            
            // The builder is appended to in place, so if a later step throws, the catch keeps the
            // lines already written and the partial block is returned rather than nothing.
            StringBuilder errorInfo = new StringBuilder();

            try
            {
                // The document name is escaped for use in a file name; with no name, the File line
                // ends empty.
                string doc = documentName.Map(n => FileHelper.EscapeFilename(n)).IfNone(string.Empty);

                // The lines come in a fixed order: version header (which the string overload uses
                // when reordering), host, Windows, stage, sender, region, file and style. A null
                // check gives an empty Stage value, and Region is the installed UI culture in
                // upper case, so "en-US" becomes "EN-US".
                errorInfo = errorInfo
                    .AppendLine("PerfectIt: " + VersionHelper.VersionAndBuildType)
                    .AppendHostAppVersion(logger, hostApp)
                    .AppendWindowsVersion(logger)
                    .AppendLine($"Stage: {currentCheck?.Name}")
                    .AppendLine("Sender: " + senderString)
                    .AppendLine("Region: " + System.Globalization.CultureInfo.InstalledUICulture.Name.ToUpper())
                    .AppendLine("File: " + doc)
                    .AppendLine($"Style: {currentStyle}");
                    // Selection search is reported only when it is known; null leaves the line
                    // out.
                    if (selectionSearch != null)
                    {
                        errorInfo = errorInfo.AppendLine($"Selection search: {selectionSearch.Value}");
                    }
                    // A null, empty or whitespace message adds no Error line. That happens when
                    // the exception overload passes string.Empty, or when the string overload
                    // receives null because the logger was null.
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        errorInfo = errorInfo.AppendLine("Error: " + message);
                    }
            }
            catch (Exception)
            {
                // ignore
            }

            string result = errorInfo.ToString();

            return Tracer.TraceLeaveT(result);
        }

        /// <summary>
        /// On failure, the critical message is logged and written out, and the builder comes back
        /// without the version line, so the rest of the block is still built.
        /// </summary>
        private static StringBuilder AppendWindowsVersion(this StringBuilder errorInfo, ILoggerService logger)
        {
            try
            {
                errorInfo = errorInfo.AppendLine($"Windows Version: {Environment.OSVersion.Version}");
            }
            catch (Exception)
            {
                logger.LogCritical("Cannot get Windows version");
                LogHelper.WriteLog(logger);
            }

            return errorInfo;
        }

        /// <summary>
        /// Writes the host name and version as "name: version". If either call throws, the failure
        /// and its exception are logged, and the builder is returned unchanged.
        /// </summary>
        private static StringBuilder AppendHostAppVersion(this StringBuilder errorInfo, ILoggerService logger, HostApp hostApp)
        {
            try
            {
                return errorInfo.AppendLine(hostApp.GetHostName() + ": " + hostApp.GetHostVersion());
            }
            catch (Exception ex)
            {
                logger.LogCritical("Cannot get Host Application version");
                logger.LogCritical(ex);
                LogHelper.WriteLog(logger);
            }

            return errorInfo;
        }
    }
}
