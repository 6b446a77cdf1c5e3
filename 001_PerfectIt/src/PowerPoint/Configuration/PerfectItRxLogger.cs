/*
 * Adapts Splat's ILogger interface onto the program's ILoggerService. Each of the four Write
 * overloads first drops messages below the threshold Level, then maps the Splat level onto the
 * matching loggerService method, folding any exception and type into the message text. It finally
 * hands the service and file name to LogHelper.WriteLog. The threshold, service and file name are
 * fixed at construction and shared by every call, so one instance forwards everything to one
 * service and one file name.
 */
using System;
using TorvoTor.Logging;
using Splat;
using PerfectIt.Helpers;

namespace PerfectIt.PowerPoint.Configuration
{
    /// <summary>
    /// For custom implementation of Splat's ILogger which is integrated with our Logger
    /// </summary>
    public class PerfectItRxLogger : ILogger
    {
        /// <summary>
        /// Receives every message that passes the level filter; the class never checks it for null,
        /// so it must be supplied.
        /// </summary>
        private readonly ILoggerService loggerService;
        /// <summary>
        /// Passed unchanged to LogHelper.WriteLog after each accepted message; this class never
        /// reads it otherwise.
        /// </summary>
        private readonly string fileName;
        public LogLevel Level { get; private set; }

        /// <summary>
        /// Level defaults to Error, so a logger built without it forwards only Error and Fatal
        /// messages; Level has a private setter and is assigned only here, so the threshold cannot
        /// change afterwards.
        /// </summary>
        public PerfectItRxLogger(ILoggerService loggerService, string fileName, LogLevel level = LogLevel.Error)
        {
            this.loggerService = loggerService;
            this.fileName = fileName;
            Level = level;
        }

        public void Write(string message, LogLevel logLevel)
        {
            // Filtered messages return before both the service call and WriteLog, so nothing at
            // all happens for them.
            if (!IsLogLevelAllowed(logLevel)) return;

            switch (logLevel)
            {
                case LogLevel.Debug:
                    loggerService.LogDebug(message);
                    break;

                case LogLevel.Info:
                    loggerService.LogInfo(message);
                    break;

                case LogLevel.Warn:
                    loggerService.LogWarning(message);
                    break;

                case LogLevel.Error:
                    loggerService.LogError(message);
                    break;

                case LogLevel.Fatal:
                    loggerService.LogFatal(message);
                    break;

                // Levels outside the five named cases, such as a value cast from an integer, are
                // logged as warnings rather than dropped.
                default:
                    loggerService.LogWarning(message);
                    break;
            }
            // Runs only after the message has reached the service, once per accepted call.
            WriteLog();
        }

        /// <summary>
        /// Interpolation uses the exception's ToString text, so its type, message and stack trace
        /// end up inside one string after ", Exception: ".
        /// </summary>
        public void Write(Exception exception, string message, LogLevel logLevel)
        {
            if (!IsLogLevelAllowed(logLevel)) return;

            switch (logLevel)
            {
                case LogLevel.Debug:
                    loggerService.LogDebug($"{message}, Exception: {exception}");
                    break;

                case LogLevel.Info:
                    loggerService.LogInfo($"{message}, Exception: {exception}");
                    break;

                case LogLevel.Warn:
                    loggerService.LogWarning($"{message}, Exception: {exception}");
                    break;

                case LogLevel.Error:
                    loggerService.LogError($"{message}, Exception: {exception}");
                    break;

                case LogLevel.Fatal:
                    loggerService.LogFatal($"{message}, Exception: {exception}");
                    break;

                default:
                    loggerService.LogWarning($"{message}, Exception: {exception}");
                    break;
            }
            WriteLog();
        }

        public void Write(string message, Type type, LogLevel logLevel)
        {
            if (!IsLogLevelAllowed(logLevel)) return;

            switch (logLevel)
            {
                case LogLevel.Debug:
                    loggerService.LogDebug($"{message}, Type: {type}");
                    break;

                case LogLevel.Info:
                    loggerService.LogInfo($"{message}, Type: {type}");
                    break;

                case LogLevel.Warn:
                    loggerService.LogWarning($"{message}, Type: {type}");
                    break;

                case LogLevel.Error:
                    loggerService.LogError($"{message}, Type: {type}");
                    break;

                case LogLevel.Fatal:
                    loggerService.LogFatal($"{message}, Type: {type}");
                    break;

                default:
                    loggerService.LogWarning($"{message}, Type: {type}");
                    break;
            }
            WriteLog();
        }

        /// <summary>
        /// Unlike the other overloads, this format has no space after "Exception:", and the type
        /// follows the exception text.
        /// </summary>
        public void Write(Exception exception, string message, Type type, LogLevel logLevel)
        {
            if (!IsLogLevelAllowed(logLevel)) return;

            switch (logLevel)
            {
                case LogLevel.Debug:
                    loggerService.LogDebug($"{message}, Exception:{exception}, Type: {type}");
                    break;

                case LogLevel.Info:
                    loggerService.LogInfo($"{message}, Exception:{exception}, Type: {type}");
                    break;

                case LogLevel.Warn:
                    loggerService.LogWarning($"{message}, Exception:{exception}, Type: {type}");
                    break;

                case LogLevel.Error:
                    loggerService.LogError($"{message}, Exception:{exception}, Type: {type}");
                    break;

                case LogLevel.Fatal:
                    loggerService.LogFatal($"{message}, Exception:{exception}, Type: {type}");
                    break;

                default:
                    loggerService.LogWarning($"{message}, Exception:{exception}, Type: {type}");
                    break;
            }
            WriteLog();
        }

        /// <summary>
        /// Compares the enum's underlying values, so a message passes when its level equals the
        /// threshold or lies above it; with the default Error threshold, Warn is rejected while
        /// Error and Fatal pass.
        /// </summary>
        private bool IsLogLevelAllowed(LogLevel level)
        {
            return level >= Level;
        }

        /// <summary>
        /// Helper method to call LogHelper
        /// </summary>
        private void WriteLog()
        {
            LogHelper.WriteLog(loggerService, fileName);
        }
    }
}
