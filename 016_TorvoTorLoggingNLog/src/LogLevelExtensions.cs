using global::NLog;

namespace TorvoTor.Logging.NLog
{
    /// <summary>
    /// Extension methods for converting between NLog and custom log levels.
    /// </summary>
    public static class LogLevelExtensions
    {
        /// <summary>
        /// Convert a string log level to an NLog LogLevel.
        /// </summary>
        /// <param name="customLevel">Level.</param>
        /// <returns>A <see cref="global::NLog.LogLevel"/> level.</returns>
        public static global::NLog.LogLevel ToLogLevel(this string customLevel)
        {
            // Matching is exact and case-sensitive; any unknown name, such as "warning", falls
            // back to Info.
            switch (customLevel)
            {
                case "Fatal":
                // Critical and Fatal both map to Fatal, so the distinction survives only in the
                // level name carried beside it.
                case "Critical":
                    return global::NLog.LogLevel.Fatal;
                case "Error":
                    return global::NLog.LogLevel.Error;
                case "Info":
                // Status is written at Info, matching how LogStatus records it.
                case "Status":
                    return global::NLog.LogLevel.Info;
                case "Debug":
                    return global::NLog.LogLevel.Debug;
                case "Warning":
                    return global::NLog.LogLevel.Warn;
                default:
                    return global::NLog.LogLevel.Info;
            }
        }
    }
}
