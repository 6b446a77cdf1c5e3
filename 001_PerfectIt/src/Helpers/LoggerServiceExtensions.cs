// Written new: the forms in which the add-in's Word task pane calls its ILoggerService (a message template with values,
// a format with values, LogWarn); the first commit does not hold them. They hand on to the logger's own members.
// They sit in the add-in's namespace, so every part of the pane finds them.
using System.Text.RegularExpressions;
using TorvoTor.Logging;

namespace PerfectIt
{
    public static class LoggerServiceExtensions
    {
        private static readonly Regex Placeholder = new Regex(@"\{[^{}]+\}");

        /// <summary>
        /// Logs a message template whose named placeholders ("{styleCount}") take the values in order.
        /// </summary>
        public static void LogDebug(this ILoggerService logger, string messageTemplate, params object[] values)
        {
            var index = 0;
            logger.LogDebug(Placeholder.Replace(messageTemplate, m => index < values.Length ? values[index++]?.ToString() ?? string.Empty : m.Value));
        }

        public static void Error(this ILoggerService logger, string format, params object[] values) =>
            logger.LogError(string.Format(format, values));

        public static void LogWarn(this ILoggerService logger, object data) => logger.LogWarning(data);
    }
}
