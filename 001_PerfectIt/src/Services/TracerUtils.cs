using System.IO;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Targets.Wrappers;

namespace PerfectIt.Services
{
    public static class TracerUtils
    {
        /// <summary>
        /// An instance of the logger.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TracerUtils));

        /// <summary>
        /// Modifies the NLog configuration to include tracer information when giver a directory for logs.
        /// </summary>
        /// <param name="logDirectory">The directory in which our log files are created</param>
        /// <returns></returns>
        public static bool InitializeFileTrace(string logDirectory)
        {
            // With no directory, nothing is configured and false is returned. True means a file
            // target was added to the active configuration.
            using (Logger.TraceMethodWithResultOnLeave(logDirectory))
            {
                if (!Directory.Exists(logDirectory))
                {
                    // If we do not have a directory then we are not tracing
                    return false;
                }

                // The previous log is archived on each start, and at most 10 archives are kept.
                // The output file name inside the given directory is fixed.
                FileTarget fileTarget = new FileTarget
                {
                    ArchiveOldFileOnStartup = true,
                    MaxArchiveFiles = 10,
                    Layout = "${date:format=yyyy-MM-dd HH\\:mm\\:ss,fff} [${threadid}] [${level}] [${logger}] ${message}",
                    FileName = Path.Combine(logDirectory, "PerfectItAddin.log")
                };
                FileTarget fixedFileTarget = fileTarget;

                // The target and rule are added to the existing configuration when there is one,
                // so other targets are kept. Assigning it back makes NLog reload it.
                LoggingConfiguration config = LogManager.Configuration ?? new LoggingConfiguration();

                config.AddTarget("file", fixedFileTarget);
                // Only loggers whose names match Tracer.* write to this file, at every level.
                config.AddRuleForAllLevels(fixedFileTarget, "Tracer.*");

                LogManager.Configuration = config;

                return true;
            }

        }
    }

}
