/*
 * Base for the logger services, wiring one target and one logging rule into NLog's shared
 * configuration per instance. The constructor registers the target under the log id, adds a rule
 * for the logger of that name and fetches that logger. Each Log method checks whether its level is
 * enabled, then writes through the Logger.Write extension with a custom level text that
 * DefaultLogLayout prints.
 */
using System;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public abstract class NLogLoggerServiceBase : INLogLoggerService
    {
        /// <summary>
        /// The configuration is shared through LogManager, so every service adds to the same
        /// object.
        /// </summary>
        internal readonly LoggingConfiguration Config;
        internal readonly Target Target;
        internal Logger Logger;

        protected NLogLoggerServiceBase(string logId, Target target, LogLevel logLevel)
        {
            // An existing configuration is reused so that a new service adds its target beside the
            // others instead of replacing them.
            Config = LogManager.Configuration ?? new LoggingConfiguration();

            Target = target ?? throw new ArgumentNullException(nameof(target));

            Config.AddTarget(logId, Target);

            // The rule's name pattern is the log id, so it sends events from the logger with that
            // exact name, at logLevel or above, to this target.
            var rule = new LoggingRule(logId, logLevel, Target);
            Config.LoggingRules.Add(rule);

            // Assigning the configuration back makes LogManager apply the newly added target and
            // rule to its loggers.
            LogManager.Configuration = Config;

            Logger = LogManager.GetLogger(logId);
        }

        /// <summary>
        /// With category "Net", custom level "Warning" and no Timestamp property, an event renders
        /// as "{Net} -- &lt;Warning&gt; -- " followed by the current ${longdate}, " -- " and the
        /// message. An empty category drops the leading segment entirely, and the doubled backslash
        /// leaves a \} escape so the closing brace is printed rather than ending the layout.
        /// </summary>
        protected static string DefaultLogLayout =>
            "${when:when='${event-properties:item=Category}' != '':inner={${event-properties:item=Category}\\} --}"
            + "<${event-properties:item=CustomLevel}> -- "
            + "${when:when='${event-properties:item=Timestamp}' != '':inner=${event-properties:item=Timestamp}:else=${longdate}} -- "
            + "${message}";

        /// <summary>
        /// The single-argument overloads pass an empty category, which the layout omits.
        /// </summary>
        public void LogCritical(object data)
        {
            LogCritical(string.Empty, data);
        }

        public void LogCritical(string category, object data)
        {
            // The level check comes first so data.ToString() is skipped when the event would be
            // filtered; data must be non-null, or ToString throws.
            if (!Logger.IsFatalEnabled) return;

            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Fatal, category, "Critical", data.ToString());
        }

        public void LogDebug(object data)
        {
            LogDebug(string.Empty, data);
        }

        public void LogDebug(string category, object data)
        {
            if (!Logger.IsDebugEnabled) return;

            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Debug, category, "Debug", data.ToString());
        }

        public void LogError(object data)
        {
            LogError(string.Empty, data);
        }

        public void LogError(string category, object data)
        {
            if (!Logger.IsErrorEnabled) return;

            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Error, category, "Error", data.ToString());
        }

        public void LogFatal(object data)
        {
            LogFatal(string.Empty, data);
        }

        public void LogFatal(string category, object data)
        {
            if (!Logger.IsFatalEnabled) return;

            // LogFatal and LogCritical both write at Fatal and differ only in the custom level
            // text.
            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Fatal, category, "Fatal", data.ToString());
        }

        public void LogInfo(object data)
        {
            LogInfo(string.Empty, data);
        }

        public void LogInfo(string category, object data)
        {
            if (!Logger.IsInfoEnabled) return;

            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Info, category, "Info", data.ToString());
        }

        public void LogStatus(object data)
        {
            LogStatus(string.Empty, data);
        }

        public void LogStatus(string category, object data)
        {
            if (!Logger.IsTraceEnabled) return;

            // Written at NLog's Info level, with "Status" as the custom level text.
            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Info, category, "Status", data.ToString());
        }

        public void LogWarning(object data)
        {
            LogWarning(string.Empty, data);
        }

        public void LogWarning(string category, object data)
        {
            if (!Logger.IsWarnEnabled) return;

            Logger.Write(
                typeof(NLogLoggerServiceBase), LogLevel.Warn, category, "Warning", data.ToString());
        }

        /// <summary>
        /// AsTarget and AsLogger hand out the live NLog objects, so changes made through them
        /// affect this service.
        /// </summary>
        public Target AsTarget()
        {
            return Target;
        }

        public Logger AsLogger()
        {
            return Logger;
        }
    }
}
