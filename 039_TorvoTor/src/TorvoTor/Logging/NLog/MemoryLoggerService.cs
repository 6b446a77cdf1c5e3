/*
 * Keeps log lines in an NLog MemoryTarget and can hand them out as text or replay them into
 * another NLog-based service.
 */
using System;
using System.Text;
using TorvoTor.Logging;
using NLog;
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public partial class MemoryLoggerService : NLogLoggerServiceBase, ILoggerService
    {
        /// <summary>
        /// A fresh GUID log id keeps this instance's rule and target apart from other services;
        /// Trace lets every level through.
        /// </summary>
        public MemoryLoggerService() : this(Guid.NewGuid().ToString(), LogLevel.Trace) { }

        /// <summary>
        /// Returns false only when the destination is not NLog-based; an empty buffer still returns
        /// true.
        /// </summary>
        public bool TransferTo(ILoggerService loggerTo)
        {
            if (!(loggerTo is NLogLoggerServiceBase logger))
                return false;

            // Logs holds the lines as already rendered by the target's layout, and LogItem.Parse
            // turns each back into category, level, message and timestamp.
            foreach (var line in ((MemoryTarget) Target).Logs)
            {
                var logItem = LogItem.Parse(line);
                logger.Logger.Write(
                    typeof(NLogLoggerServiceBase),
                    logItem.Level.ToLogLevel(),
                    logItem.Category,
                    logItem.Level,
                    logItem.Message,
                    logItem.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.ffff"));
            }

            return true;
        }

        public string ToText()
        {
            var builder = new StringBuilder();
            // Every line gets a trailing newline, and an empty buffer gives an empty string.
            foreach (var line in ((MemoryTarget) Target).Logs)
                builder.AppendLine(line);
            return builder.ToString();
        }
    }
}
