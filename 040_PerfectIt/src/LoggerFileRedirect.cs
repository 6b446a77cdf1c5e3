/*
 * Hands the given logger over through TransferTo to a new file logger writing to the full path of
 * IELog.txt, and returns that path.
 */
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;

internal static class LoggerFileRedirect
{
	internal static string SwitchToFileLogger(ILoggerService log)
	{
		var path = PerfectIt.Helpers.FileHelper.FullFilePath("IELog.txt");
		var fileLog = new TorvoTor.Logging.NLog.FileLoggerService(path);
		log.TransferTo(fileLog);
		return path;
	}
}
