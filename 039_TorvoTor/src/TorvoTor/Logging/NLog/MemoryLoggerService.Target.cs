using NLog;
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public partial class MemoryLoggerService
    {
        /// <summary>Keeps the log lines in memory, written in DefaultLogLayout.</summary>
        public MemoryLoggerService(string logId, LogLevel logLevel)
            : base(logId, new MemoryTarget { Layout = DefaultLogLayout }, logLevel) { }
    }
}
