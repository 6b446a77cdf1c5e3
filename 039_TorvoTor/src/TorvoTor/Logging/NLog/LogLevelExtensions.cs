/*
 * Maps the custom level text stored with each log line back to an NLog LogLevel.
 */
using NLog;

namespace TorvoTor.Logging.NLog
{
    public static class LogLevelExtensions
    {
        public static LogLevel ToLogLevel(this string customLevel)
        {
            switch (customLevel)
            {
                // Both "Critical" and "Fatal" map to Fatal, so only the custom level text keeps
                // them apart.
                case "Critical":
                case "Fatal":
                    return LogLevel.Fatal;
                case "Error":
                    return LogLevel.Error;
                case "Debug":
                    return LogLevel.Debug;
                case "Warning":
                    return LogLevel.Warn;
                case "Info":
                case "Status":
                // Unknown strings and null both fall to default and become Info, since a switch on
                // a null string with no null case takes the default branch.
                default:
                    return LogLevel.Info;
            }
        }
    }
}
