using TorvoTor.Logging;
using TorvoTor.Logging.NLog;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Writes to PerfectIt.log in the local data folder unless another file name is given. Returns
    /// the full path that was written.
    /// </summary>
    internal static class LogHelper
    {
        /// <summary>
        ///     Writes all the contents into a log file in the local data folder
        /// </summary>
        internal static string WriteLog(ILoggerService logToWrite, string filePath = null)
        {
            var fullPath = FileHelper.FullFilePath(filePath ?? "PerfectIt.log");
            var fileLoggerService = new FileLoggerService(fullPath);
            logToWrite.TransferTo(fileLoggerService);

            return fullPath;
        }
    }
}
