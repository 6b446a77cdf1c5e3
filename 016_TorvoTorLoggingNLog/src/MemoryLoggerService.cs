using System.Linq;
using System.Text;
using global::NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    /// <summary>
    /// A logging service for NLog that logs messages in memory.
    /// </summary>
    public partial class MemoryLoggerService : NLogLoggerServiceBase, ILoggerService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryLoggerService"/> class.
        /// </summary>
        public MemoryLoggerService() : this(System.Guid.NewGuid().ToString(), global::NLog.LogLevel.Trace)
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
            // Only NLog-based services can receive entries; null or any other implementation
            // returns false.
            var transferToNLogLoggerService = logger as NLogLoggerServiceBase;
            if (transferToNLogLoggerService == null)
            {
                return false;
            }

            // ToArray takes a snapshot, so entries added to the memory target during the loop are
            // not replayed.
            foreach (var logLine in ((MemoryTarget)OutputTarget).Logs.ToArray())
            {
                // Each stored string is one rendered log line that LogItem.Parse has to read back.
                LogItem item = LogItem.Parse(logLine);
                LogWriter.Log(transferToNLogLoggerService.LogInstance, typeof(NLogLoggerServiceBase), item.Level.ToLogLevel(), item.Category, item.Level, item.Message, item.Timestamp.ToString("yyyy-MM-dd hh:mm:ss.fff tt", System.Globalization.CultureInfo.InvariantCulture));
            }

            return true;
        }

        /// <summary>
        /// Converts the logged messages to plain text representation.
        /// </summary>
        /// <returns>
        /// The text.
        /// </returns>
        public string ToText()
        {
            var builder = new StringBuilder();
            // Iterating over a snapshot keeps the loop independent of entries written while the
            // text is built.
            foreach (var log in ((MemoryTarget)this.OutputTarget).Logs.ToArray())
            {
                // AppendLine adds a line break after every entry, so a non-empty result always
                // ends with a newline.
                builder.AppendLine(log);
            }

            return builder.ToString();
        }
    }
}
