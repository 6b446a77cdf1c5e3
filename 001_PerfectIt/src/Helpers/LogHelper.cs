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

        /// <summary>
        ///     Logs a server call of the trial check: what was sent, the answer, the styles received and the full message
        ///     (written new: the Word task pane calls it and the first commit does not hold it)
        /// </summary>
        internal static void WriteServerApiCall(ILoggerService logger, object sent, object response, PerfectIt5Styles received, string fullMessage)
        {
            logger.LogDebug("ServerApi", $"Sent: {sent}");
            logger.LogDebug("ServerApi", $"Response: {response}");
            logger.LogDebug("ServerApi", $"Received: {received}");
            logger.LogDebug("ServerApi", $"Message: {fullMessage}");
        }
    }
}
