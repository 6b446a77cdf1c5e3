/*
 * Exercises the logging layer over NLog. The tracer adapter writes entry and exit lines at Trace
 * level into an in-memory target, a trace scope writes its exit line only when disposed, the
 * memory logger keeps the level, category and message in its text, and LogItem.Parse copes with a
 * blank line. Each tracing test first replaces NLog's global configuration through TraceTarget and
 * reads back the lines that target captured.
 */
using System;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Xunit;

// The logger services share NLog's global configuration, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PerfectIt.Tests.BaseParts
{
    [Collection("NLog")]
    public class TracingAndLoggingTests
    {
        private static MemoryTarget TraceTarget()
        {
            var target = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new LoggingConfiguration();
            // The rule admits every level but only for the logger named after this class, so the
            // adapter's logger for this type must use that full name for any line to reach the
            // target.
            config.AddRuleForAllLevels(target, typeof(TracingAndLoggingTests).FullName);
            LogManager.Configuration = config;
            return target;
        }

        [Fact]
        public void TracerWritesEnterAndLeaveAtTraceAndPassesResultOn()
        {
            var target = TraceTarget();
            var log = LogManagerAdapter.GetLogger(typeof(TracingAndLoggingTests));

            // The rule from TraceTarget covers all levels, so Trace must report as enabled.
            Assert.True(log.IsEnabled(log.Level.Trace));
            log.TraceEnter("Run", null, new[] { "x" }, new object[] { 7 });
            Assert.Equal(42, log.TraceLeave(42));

            // The entry line pairs each parameter name with its value (x=7), and the exit line
            // ends with the value passed through TraceLeave.
            Assert.Contains(target.Logs, l => l.StartsWith("Trace|Entered Run(x=7)"));
            Assert.Contains(target.Logs, l => l.StartsWith("Trace|Returned from") && l.EndsWith(": 42"));
        }

        [Fact]
        public void TraceScopeWritesLeaveOnDispose()
        {
            var target = TraceTarget();
            var log = LogManagerAdapter.GetLogger(typeof(TracingAndLoggingTests));

            // Inside the using block only the entry line exists, and the exit line is added when
            // the scope is disposed.
            using (log.TraceMethod("Work", "a", 1)) Assert.Single(target.Logs);

            Assert.StartsWith("Trace|Returned from Work", target.Logs.Last());
        }

        [Fact]
        public void MemoryLoggerKeepsLevelCategoryAndMessage()
        {
            var logger = new MemoryLoggerService();
            logger.LogWarning("Styles", "disk full");
            logger.LogDebug("quiet");

            var text = logger.ToText();
            // The warning shows its category in braces before the level in angle brackets, and the
            // debug entry, logged without a category, still shows its level.
            Assert.Contains("{Styles} --<Warning> -- ", text);
            Assert.Contains("<Debug> -- ", text);
            Assert.Contains("disk full", text);
        }

        [Fact]
        public void LogItemParseOfAnEmptyLineGivesAnEmptyItem()
        {
            // A line holding only a space has no timestamp to read, so the parsed item falls back
            // to DateTime.MinValue and an empty message instead of throwing.
            var item = LogItem.Parse(" ");
            Assert.Equal(DateTime.MinValue, item.Timestamp);
            Assert.Equal(string.Empty, item.Message);
        }
    }
}
