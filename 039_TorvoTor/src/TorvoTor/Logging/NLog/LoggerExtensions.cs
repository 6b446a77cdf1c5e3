/*
 * Builds NLog events that carry category, custom level and an optional timestamp as event
 * properties, and logs them.
 */
using System;
using NLog;

namespace TorvoTor.Logging.NLog
{
    internal static class LoggerExtensions
    {
        /// <summary>
        /// Returns the same logger so calls can be chained.
        /// </summary>
        internal static Logger Write(this Logger logger, Type loggerType, LogLevel level, 
            string category, string customLevel, string message, string timestamp = "")
        {
            var logEventInfo = logger.CreateCustomLogEventInfo(level, category, customLevel, message, timestamp);
            // Passing loggerType lets NLog skip stack frames of that type when it resolves the
            // call site.
            logger.Log(loggerType, logEventInfo);
            return logger;
        }

        internal static LogEventInfo CreateCustomLogEventInfo(this Logger logger, LogLevel level, string category, string customLevel, string message, string timestamp = "")
        {
            var info = new LogEventInfo(level, logger.Name, message);
            info.Properties["Category"] = category;
            info.Properties["CustomLevel"] = customLevel;
            // An empty or null timestamp leaves the property unset, and DefaultLogLayout then
            // falls back to the current ${longdate}.
            if (!string.IsNullOrEmpty(timestamp)) info.Properties["Timestamp"] = timestamp;
            return info;
        }
    }
}
