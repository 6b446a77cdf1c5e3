/*
 * Reads back what a file-backed NLog logger service has written, either as raw text or by
 * replaying every line into another NLog-based service, and declares a static Log class with
 * NLog-style logging overloads. The service's Target is treated as an NLog FileTarget, and its
 * rendered FileName is the path both methods read. TransferTo parses each file line with
 * LogItem.Parse and sends it through the Logger.Write extension, so the copy keeps the original
 * category, custom level text and timestamp. The Log class groups the same overload set under six
 * levels, Trace through Fatal, and every method body is empty.
 */
using System;
using System.IO;
using TorvoTor.Logging;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public partial class FileLoggerService : NLogLoggerServiceBase, ILoggerService
    {
        /// <summary>
        /// Computed on every access by rendering the target's file-name layout against a fresh,
        /// empty LogEventInfo, so TransferTo and ToText render it more than once; the cast throws
        /// InvalidCastException if Target is not a FileTarget.
        /// </summary>
        private string Filename => ((FileTarget)Target).FileName.Render(new LogEventInfo());

        /// <summary>
        /// Uses a new GUID string as the log id, which is the name the base class gives both the
        /// target and the logging rule; a unique id keeps this instance's rule from matching other
        /// services' loggers. Trace is the minimum level, so every level reaches the file.
        /// </summary>
        public FileLoggerService(string fileName)
            : this(fileName, Guid.NewGuid().ToString(), LogLevel.Trace) { }

        /// <summary>
        /// Returns false and writes nothing when the destination is not NLog-based or the file is
        /// absent; otherwise it copies every line and returns true.
        /// </summary>
        public bool TransferTo(ILoggerService loggerTo)
        {
            // A null loggerTo fails the type test as well, so it also yields false rather than an
            // exception.
            if (!(loggerTo is NLogLoggerServiceBase logger)
                || !File.Exists(Filename)) return false;

            // ReadAllLines loads the whole file into memory before the first line is replayed.
            foreach (var line in File.ReadAllLines(Filename))
            {
                var logItem = LogItem.Parse(line);
                // The custom level string picks the NLog level through ToLogLevel but is also
                // passed on unchanged, so a "Status" line is filtered as Info yet still prints as
                // Status. The timestamp is formatted with four fractional digits and stored as the
                // Timestamp property, which DefaultLogLayout prints in place of the current time.
                // The destination's own rules still decide whether each event is written.
                logger.Logger.Write(
                    typeof(NLogLoggerServiceBase), 
                    logItem.Level.ToLogLevel(), 
                    logItem.Category, 
                    logItem.Level, 
                    logItem.Message, 
                    logItem.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.ffff"));
            }

            // Also true for an empty file, where no events are written.
            return true;
        }

        public string ToText()
        {
            // A missing file yields an empty string rather than an exception.
            if (File.Exists(Filename))
                return File.ReadAllText(Filename);
            return string.Empty;
        }
    }

    /// <summary>
    /// Static facade whose members follow the shape of NLog's ILogger, one group of overloads per
    /// level from Trace to Fatal, each group with the same signatures.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// The global:: prefix is required because inside namespace TorvoTor.Logging.NLog a bare
        /// NLog would resolve to that enclosing namespace rather than the library.
        /// </summary>
        public static global::NLog.ILogger OriginalLogger { get; }
        /// <summary>
        /// These get-only auto-properties have no initializer and the class has no static
        /// constructor, so each reads false, and OriginalLogger reads null.
        /// </summary>
        public static bool IsTraceEnabled { get; }
        public static bool IsDebugEnabled { get; }
        public static bool IsInfoEnabled { get; }
        public static bool IsWarnEnabled { get; }
        public static bool IsErrorEnabled { get; }
        public static bool IsFatalEnabled { get; }

        /// <summary>
        /// Generic single-value overload: any type binds here without conversion, for example
        /// Trace(42) with T as int.
        /// </summary>
        public static void Trace<T>(T value) { }
        public static void Trace<T>(IFormatProvider formatProvider, T value) { }
        /// <summary>
        /// LogMessageGenerator is NLog's delegate that builds the message on demand; the empty body
        /// means the delegate is never invoked.
        /// </summary>
        public static void Trace(LogMessageGenerator messageFunc) { }
        /// <summary>
        /// ObsoleteAttribute without the error flag makes the compiler emit a warning, not an
        /// error, at each call site, and the message names the exception-first overload to use
        /// instead.
        /// </summary>
        [Obsolete(
            "Use Trace(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void TraceException(string message, Exception exception) { }
        /// <summary>
        /// Exception-first overloads put the exception ahead of the message, the form the obsolete
        /// overloads point to.
        /// </summary>
        public static void Trace(Exception exception, string message) { }
        public static void Trace(Exception exception, string message, params object[] args) { }
        /// <summary>
        /// Overloads taking IFormatProvider let callers choose the culture used for formatting the
        /// message arguments.
        /// </summary>
        public static void Trace(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Trace(IFormatProvider formatProvider, string message, params object[] args) { }
        /// <summary>
        /// A call with only a message string binds to this overload, because the non-params form is
        /// preferred over the params form below.
        /// </summary>
        public static void Trace(string message) { }
        public static void Trace(string message, params object[] args) { }
        [Obsolete(
            "Use Trace(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Trace(string message, Exception exception) { }
        public static void Trace<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        /// <summary>
        /// Trace("n={0}", 5) binds here with TArgument as int, since a generic normal-form match
        /// beats the params overload and needs no object array or boxing at the call site.
        /// </summary>
        public static void Trace<TArgument>(string message, TArgument argument) { }
        public static void Trace<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Trace<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Trace<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Trace<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        /// <summary>
        /// The Debug group repeats the Trace overload set one for one, so the same binding rules
        /// apply to it.
        /// </summary>
        public static void Debug<T>(T value) { }
        public static void Debug<T>(IFormatProvider formatProvider, T value) { }
        public static void Debug(LogMessageGenerator messageFunc) { }
        [Obsolete(
            "Use Debug(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void DebugException(string message, Exception exception) { }
        public static void Debug(Exception exception, string message) { }
        public static void Debug(Exception exception, string message, params object[] args) { }
        public static void Debug(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Debug(IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Debug(string message) { }
        public static void Debug(string message, params object[] args) { }
        [Obsolete(
            "Use Debug(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Debug(string message, Exception exception) { }
        public static void Debug<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        public static void Debug<TArgument>(string message, TArgument argument) { }
        public static void Debug<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Debug<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Debug<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Debug<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        /// <summary>
        /// The Info group has the same signatures as Trace and Debug.
        /// </summary>
        public static void Info<T>(T value) { }
        public static void Info<T>(IFormatProvider formatProvider, T value) { }
        public static void Info(LogMessageGenerator messageFunc) { }
        [Obsolete(
            "Use Info(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void InfoException(string message, Exception exception) { }
        public static void Info(Exception exception, string message) { }
        public static void Info(Exception exception, string message, params object[] args) { }
        public static void Info(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Info(IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Info(string message) { }
        public static void Info(string message, params object[] args) { }
        [Obsolete(
            "Use Info(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Info(string message, Exception exception) { }
        public static void Info<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        public static void Info<TArgument>(string message, TArgument argument) { }
        public static void Info<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Info<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Info<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Info<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        /// <summary>
        /// The Warn group has the same signatures as the other levels.
        /// </summary>
        public static void Warn<T>(T value) { }
        public static void Warn<T>(IFormatProvider formatProvider, T value) { }
        public static void Warn(LogMessageGenerator messageFunc) { }
        [Obsolete(
            "Use Warn(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void WarnException(string message, Exception exception) { }
        public static void Warn(Exception exception, string message) { }
        public static void Warn(Exception exception, string message, params object[] args) { }
        public static void Warn(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Warn(IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Warn(string message) { }
        public static void Warn(string message, params object[] args) { }
        [Obsolete(
            "Use Warn(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Warn(string message, Exception exception) { }
        public static void Warn<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        public static void Warn<TArgument>(string message, TArgument argument) { }
        public static void Warn<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Warn<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Warn<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Warn<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        /// <summary>
        /// The Error group follows the same overload pattern, including the two obsolete forms.
        /// </summary>
        public static void Error<T>(T value) { }
        public static void Error<T>(IFormatProvider formatProvider, T value) { }
        public static void Error(LogMessageGenerator messageFunc) { }
        [Obsolete(
            "Use Error(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void ErrorException(string message, Exception exception) { }
        public static void Error(Exception exception, string message) { }
        public static void Error(Exception exception, string message, params object[] args) { }
        public static void Error(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Error(IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Error(string message) { }
        public static void Error(string message, params object[] args) { }
        [Obsolete(
            "Use Error(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Error(string message, Exception exception) { }
        public static void Error<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        public static void Error<TArgument>(string message, TArgument argument) { }
        public static void Error<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Error<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Error<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Error<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        /// <summary>
        /// The Fatal group completes the six levels with the identical overload set.
        /// </summary>
        public static void Fatal<T>(T value) { }
        public static void Fatal<T>(IFormatProvider formatProvider, T value) { }
        public static void Fatal(LogMessageGenerator messageFunc) { }
        [Obsolete(
            "Use Fatal(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void FatalException(string message, Exception exception) { }
        public static void Fatal(Exception exception, string message) { }
        public static void Fatal(Exception exception, string message, params object[] args) { }
        public static void Fatal(Exception exception, IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Fatal(IFormatProvider formatProvider, string message, params object[] args) { }
        public static void Fatal(string message) { }
        public static void Fatal(string message, params object[] args) { }
        [Obsolete(
            "Use Fatal(Exception exception, string message, params object[] args) method instead. Marked obsolete before v4.3.11")]
        public static void Fatal(string message, Exception exception) { }
        public static void Fatal<TArgument>(IFormatProvider formatProvider, string message, TArgument argument) { }
        public static void Fatal<TArgument>(string message, TArgument argument) { }
        public static void Fatal<TArgument1, TArgument2>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Fatal<TArgument1, TArgument2>(string message, TArgument1 argument1, TArgument2 argument2) { }
        public static void Fatal<TArgument1, TArgument2, TArgument3>(IFormatProvider formatProvider, string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
        public static void Fatal<TArgument1, TArgument2, TArgument3>(string message, TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) { }
    }
}
