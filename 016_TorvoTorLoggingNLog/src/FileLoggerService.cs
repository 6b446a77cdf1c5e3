using System.IO;
using global::NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    /// <summary>
    /// A logging service for NLog that logs messages to a file.
    /// </summary>
    public partial class FileLoggerService : NLogLoggerServiceBase, ILoggerService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileLoggerService"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file to log to, within the log directory.</param>
        public FileLoggerService(string fileName)
            : this(fileName, System.Guid.NewGuid().ToString(), global::NLog.LogLevel.Trace)
        {
        }

        /// <summary>
        /// Transfers the all messages from this logger service to the specified <see cref="ILoggerService" />, preserving verbosity.
        /// </summary>
        /// <param name="logger">The logger service to which to transfer all messages.</param>
        /// <returns>
        /// True if the transferral was successful; false otherwise.
        /// </returns>
        public bool TransferTo(ILoggerService logger)
        {
            // Transfer only works into another NLog-based service, since the entries are written
            // through its underlying Logger; any other ILoggerService, including null, makes the
            // method return false.
            var transferToNLogLoggerService = logger as NLogLoggerServiceBase;
            if (transferToNLogLoggerService == null || !File.Exists(this.Filename()))
            {
                return false;
            }

            // Each line is parsed on its own, so an entry whose message spans several lines, such
            // as one with an exception appended, is read as separate lines.
            foreach (var logLine in File.ReadAllLines(this.Filename()))
            {
                LogItem item = LogItem.Parse(logLine);
                // The original timestamp travels as text in the "hh ... tt" 12-hour form, for
                // example "2020-01-05 03:04:05.006 PM", and the destination level comes from the
                // stored level name.
                LogWriter.Log(transferToNLogLoggerService.LogInstance, typeof(NLogLoggerServiceBase), item.Level.ToLogLevel(), item.Category, item.Level, item.Message, item.Timestamp.ToString("yyyy-MM-dd hh:mm:ss.fff tt", System.Globalization.CultureInfo.InvariantCulture));
            }

            return true;
        }

        private string Filename()
        {
            // The file name layout is rendered against an empty event, so only parts that do not
            // depend on the event are resolved.
            return ((FileTarget)this.OutputTarget).FileName.Render(new global::NLog.LogEventInfo());
        }

        /// <summary>
        /// Converts the logged messages to plain text representation.
        /// </summary>
        /// <returns>
        /// The text.
        /// </returns>
        public string ToText()
        {
            // A file that has not yet been created yields an empty string rather than an
            // exception.
            if (File.Exists(this.Filename()))
            {
                return File.ReadAllText(this.Filename());
            }

            return string.Empty;
        }
    }
}
