using NLog;
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public partial class FileLoggerService
    {
        /// <summary>Logs to the given file, written in DefaultLogLayout.</summary>
        public FileLoggerService(string fileName, string logId, LogLevel logLevel)
            : base(logId, new FileTarget { FileName = fileName, Layout = DefaultLogLayout }, logLevel) { }
    }
}
