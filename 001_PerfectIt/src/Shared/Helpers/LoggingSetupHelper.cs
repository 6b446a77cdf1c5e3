using System;
using System.IO;

using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using PerfectIt.Helpers;
using PerfectIt.Properties;

namespace PerfectIt.Shared.Helpers
{
    public static class LoggingSetupHelper
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(LoggingSetupHelper));

        /// <summary>
        /// Resets the log only in single-doc mode. In multi-doc mode the existing log is kept and
        /// only the optional callback runs.
        /// </summary>
        public static void InitializeLog(string logFileLocation = "PerfectIt.log", Action? loadSettingsForMultiDoc = null)
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(logFileLocation), logFileLocation }, { nameof(loadSettingsForMultiDoc), loadSettingsForMultiDoc } }, false))
            {
                // construct our full path for the log file
                // we can't use AppContext.BaseDirectory because Word and PowerPoint can be loaded from anywhere
                // By default, Windows Installer is going to install us to %LOCALAPPDATA%\Apps\X64\PerfectIt\PerfectIt.{GUID}\PerfectIt.exe
                // AppContext.BaseDirectory will end up in the GUID folder and we need the PerfectIt folder
                // - which is equivalent to FileUtils.GetProgramDirectory()
                var fullLogLocation = FileHelper.FullFilePath(logFileLocation);

                // A null callback is allowed; the null-conditional call makes it a no-op.
                if (Settings.Default.MultiDoc)
                {
                    // load the multi-doc settings if they are configured
                    // the log file is left untouched here
                    loadSettingsForMultiDoc?.Invoke();
                }
                else
                {
                    // only clear the log file if it has become too long
                    var fileInfo = new FileInfo(fullLogLocation);
                    if (fileInfo.Exists)
                    {
                        var fileSize = fileInfo.Length;
                        // The limit is in bytes, so a 4001-byte log is truncated to zero and a
                        // 4000-byte one is kept.
                        if (fileSize > 4000)
                        {
                            // StreamWriter on a path overwrites rather than appends, so writing an
                            // empty string leaves a zero-length file.
                            using var sw = new StreamWriter(fullLogLocation);
                            sw.Write(string.Empty);
                        }
                    }
                    else
                    {
                        // Creates an empty log file when none exists, so both branches end with
                        // the file present.
                        using var sw = new StreamWriter(fullLogLocation);
                        sw.Write(string.Empty);
                    }
                }
            }
        }
    }
}
