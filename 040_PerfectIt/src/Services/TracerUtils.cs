using TorvoTor.Logging.NLog.Tracer.Adapters;
using NLog;
using NLog.Config;
using NLog.Targets;
using System.IO;

namespace PerfectIt.Services
{
    public static class TracerUtils
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TracerUtils));

        /// <summary>
        /// Returns false and leaves logging unchanged when the directory does not exist. The
        /// directory is never created.
        /// </summary>
        public static bool InitializeFileTrace(string logDirectory)
        {
            bool ret;

            if (!Directory.Exists(logDirectory))
            {
                ret = false;
            }
            else
            {
                // Create a file target which we'll use for logging. ArchiveOldFileOnStartup archives the previous
                // log when logging starts, with up to 10 archived copies kept alongside the current log file.
                var target = new FileTarget
                {
                    ArchiveOldFileOnStartup = true,
                    MaxArchiveFiles = 10,
                    FileName = Path.Combine(logDirectory, "PerfectItProtocol.log"),
                    Layout = "${longdate}  thread ${threadid} ${level:truncate=4:upperCase=true}  ${message} ${exception:format=toString,Data}",
                };

                // An existing configuration is extended rather than replaced, so targets already
                // set up keep working.
                var config = LogManager.Configuration ?? new LoggingConfiguration();
                config.AddTarget("perfectItPerformanceLogger", target);
                // The "*" rule sends every logger at every level to this file.
                config.AddRuleForAllLevels(target, "*");
                // The configuration is assigned back to LogManager so that NLog applies the new
                // target and rule.
                LogManager.Configuration = config;

                ret = true;
            }
            return ret;
        }
    }
}
