/*
 * Extension methods split a paragraph on whitespace to give its first word in upper case or its
 * word count, tracing entry and result or exception through one shared logger.
 */
using System;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using TorvoTor.PerfectIt.Core.Services;

namespace PerfectIt.Word.Services
{
    public static class AdjustmentUtils
    {
        private static LoggerAdapter clh = LogManagerAdapter.GetLogger(typeof(AdjustmentUtils));

        public static string FirstWord(this string paragraph)
        {
            clh.TraceEnter(null, new { paragraph });

            try
            {
                // A null separator splits on any whitespace and drops empty entries, so "  the
                // cat " gives ["the", "cat"].
                string[] _Array = paragraph?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

                // Null or all-whitespace input yields an empty string.
                var result = _Array != null && _Array.Length > 0
                    ? TextAdjuster.GetStrFirstWordFromSplit(_Array).ToUpper()
                    : "";

                clh.TraceLeave(null, new { result });

                return result;
            }
            catch (Exception exception)
            {
                clh.TraceLeave(null, new { exception });

                // Rethrowing with a bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public static int WordCount(this string paragraph)
        {
            clh.TraceEnter(null, new { paragraph });

            try
            {
                // This uses the same split as FirstWord, so "  the  cat " counts 2, and null input
                // counts 0.
                var result = paragraph?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)?.Length ?? 0;

                clh.TraceLeave(null, new { result });

                return result;
            }
            catch (Exception exception)
            {
                clh.TraceLeave(null, new { exception });

                throw;
            }
        }
    }
}
