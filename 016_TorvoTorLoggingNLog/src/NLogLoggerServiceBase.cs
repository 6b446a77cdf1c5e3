using System;
using global::NLog;
using global::NLog.Config;
using global::NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    /// <summary>
    /// A logger service based on NLog.
    /// </summary>
    public abstract class NLogLoggerServiceBase : INLogLoggerService
    {
        internal readonly LoggingConfiguration LoggingSettings;

        internal readonly Target OutputTarget;
        internal Logger LogInstance;

        /// <summary>
        /// Initializes a new instance of the <see cref="NLogLoggerServiceBase"/> class based on the supplied engine.
        /// </summary>
        /// <param name="logId">A unique identifier for this particular log configuration.</param>
        /// <param name="target">The <see cref="Target"/> representing the final resting place of the log items.</param>
        /// <param name="logLevel">The lowest (inclusive) log-level to log.</param>
        protected NLogLoggerServiceBase(string logId, Target target, global::NLog.LogLevel logLevel)
        {
            // The shared global configuration is reused when it exists, so every service adds its
            // target and rule next to those already registered instead of replacing them.
            this.LoggingSettings = LogManager.Configuration ?? new LoggingConfiguration();
            this.OutputTarget = target ?? throw new ArgumentNullException(nameof(target));
            // logId names both the target and the logger; reusing an id from another service would
            // register a second target under the same name.
            this.LoggingSettings.AddTarget(logId, this.OutputTarget);
            // The rule matches only the logger named logId, which keeps each service's messages in
            // its own target.
            LoggingRule rule1 = new LoggingRule(logId, logLevel, this.OutputTarget);
            this.LoggingSettings.LoggingRules.Add(rule1);
            // Reassigning the configuration makes NLog pick up the new target and rule; the logger
            // is obtained only after this, so it sees the updated rules.
            LogManager.Configuration = this.LoggingSettings;
            this.LogInstance = LogManager.GetLogger(logId);
        }

        /// <summary>
        /// Gets the default log layout (format).
        /// </summary>
        protected static string DefaultLogLayout => "${longdate} ${level:padding=-5} [${mdc:item=category}]: ${message}${onexception:inner=${newline}${exception:format=toString}}";

        /// <summary>
        /// Writes critical diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogCritical(object data)
        {
            this.LogCritical(string.Empty, data);
        }

        /// <summary>
        /// Writes critical diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogCritical(string category, object data)
        {
            // Critical and Fatal both use the Fatal check, so they are filtered identically.
            if (!this.LogInstance.IsFatalEnabled)
            {
                return;
            }

            // The level name "Critical" is passed separately so that a transfer can restore it
            // even though NLog records Fatal.
            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Fatal, category, "Critical", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes debug diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogDebug(object data)
        {
            this.LogDebug(string.Empty, data);
        }

        /// <summary>
        /// Writes debug diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogDebug(string category, object data)
        {
            if (!this.LogInstance.IsDebugEnabled)
            {
                return;
            }

            // The last argument is an empty string for direct logging; transfers pass the original
            // timestamp there instead.
            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Debug, category, "Debug", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes error diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogError(object data)
        {
            this.LogError(string.Empty, data);
        }

        /// <summary>
        /// Writes error diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogError(string category, object data)
        {
            if (!this.LogInstance.IsErrorEnabled)
            {
                return;
            }

            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Error, category, "Error", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes fatal diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogFatal(object data)
        {
            this.LogFatal(string.Empty, data);
        }

        /// <summary>
        /// Writes fatal diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogFatal(string category, object data)
        {
            if (!this.LogInstance.IsFatalEnabled)
            {
                return;
            }

            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Fatal, category, "Fatal", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes informational diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogInfo(object data)
        {
            this.LogInfo(string.Empty, data);
        }

        /// <summary>
        /// Writes informational diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogInfo(string category, object data)
        {
            if (!this.LogInstance.IsInfoEnabled)
            {
                return;
            }

            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Info, category, "Info", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes status diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogStatus(object data)
        {
            this.LogStatus(string.Empty, data);
        }

        /// <summary>
        /// Writes status diagnostic message to the log when trace logging is enabled.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogStatus(string category, object data)
        {
            // Status is gated on Trace being enabled yet written at Info, so with a minimum level
            // above Trace it is dropped even though Info messages still appear.
            if (!this.LogInstance.IsTraceEnabled)
            {
                return;
            }

            // The "Status" name travels with the entry so a transfer maps it back to Info through
            // ToLogLevel.
            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Info, category, "Status", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Writes warning diagnostic message to the log with an empty category name.
        /// </summary>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogWarning(object data)
        {
            this.LogWarning(string.Empty, data);
        }

        /// <summary>
        /// Writes warning diagnostic message to the log.
        /// </summary>
        /// <param name="category">Category name to indicate logging source.</param>
        /// <param name="data">
        /// The data whose string representation is logged.
        /// </param>
        public void LogWarning(string category, object data)
        {
            if (!this.LogInstance.IsWarnEnabled)
            {
                return;
            }

            // NLog's Warn level is stored under the name "Warning", the spelling ToLogLevel
            // expects when the entry is read back.
            LogWriter.Log(this.LogInstance, typeof(NLogLoggerServiceBase), global::NLog.LogLevel.Warn, category, "Warning", data.ToString(), string.Empty);
        }

        /// <summary>
        /// Returns the underlying <see cref="Target"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="Target" />.
        /// </returns>
        public Target AsTarget()
        {
            // The target is fixed at construction and never null, as the constructor rejects a
            // null target.
            return this.OutputTarget;
        }

        /// <summary>
        /// Returns the underlying <see cref="Logger"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="Logger" />.
        /// </returns>
        public Logger AsLogger()
        {
            return this.LogInstance;
        }
    }
}
