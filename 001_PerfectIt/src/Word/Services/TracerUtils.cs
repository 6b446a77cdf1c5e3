/*
 * Adds a file log target to NLog's global configuration when the given log directory exists, and
 * reports whether it did. The target writes PerfectItTrace.log in that directory, archives the
 * previous file at startup and keeps up to ten archives. A rule routes every level to the target.
 * If the directory is missing, the method returns false without touching the configuration, and
 * any exception is traced and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace PerfectIt.Word.Services
{
   public static class TracerUtils
   {
      private static LoggerAdapter s_tracer = LogManagerAdapter.GetLogger(typeof(TracerUtils));

      public static bool InitializeFileTrace(string logDirectory)
      {
         s_tracer.TraceEnter();
         var originalTimestamp = Stopwatch.GetTimestamp();

         try
         {
            if (!Directory.Exists(logDirectory))
            {
               return s_tracer.TraceLeave(originalTimestamp, false);
            }

            var fileTarget = new FileTarget
            {
               ArchiveOldFileOnStartup = true,
               MaxArchiveFiles = 10,
               FileName = Path.Combine(logDirectory, "PerfectItTrace.log"),
               Layout = "${time}${logger}[${threadid}][${level}] ${event-properties:item=TypeInfo}.${event-properties:item=MethodInfo} - ${message}"
            };

            // Extends any existing configuration instead of replacing it, so earlier targets and
            // rules stay active; assigning it back below makes NLog apply the change.
            var logConfig = LogManager.Configuration ?? new LoggingConfiguration();
            logConfig.AddTarget("fileTracer", fileTarget);
            logConfig.AddRuleForAllLevels(fileTarget);

            LogManager.Configuration = logConfig;

            return s_tracer.TraceLeave(originalTimestamp, true);
         }
         catch (Exception exception)
         {
            s_tracer.TraceLeaveException(originalTimestamp, exception);
            throw;
         }
      }
   }
}
