/*
 * Normalizes short prefix values. It can wrap text into a key form, swap straight and curly single
 * quotes, or compare two values after stripping a regex pattern, trimming and lowercasing. Every
 * method traces the same way: it logs entry with its arguments, takes a Stopwatch timestamp, and
 * logs leave with either the result or the caught exception, which is then rethrown. The methods
 * share only the static logger, so they can be called in any order.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    using static af;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using System.Diagnostics;
    using System;
    using System.Text.RegularExpressions;
    using TorvoTor.Utilities;

    public static class PrefixHelper
    {
        /// <summary>
        /// Shared by every method; the start and end timestamps passed at leave bracket each call.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PrefixHelper));
        
        public static string ConvertTextToPrefixKey(string text)
        {
            logger.TraceEnter(sc(-1935540182), null, new[] { sc(-1935540191) }, new object[] { text });
            var ts = Stopwatch.GetTimestamp();
            string result;

            try
            {
                // Text that already contains the marker string is returned unchanged and
                // untrimmed; any other text is trimmed and wrapped between two different strings.
                // A null text throws here, and the exception is traced and rethrown.
                if (text.IndexOf(sc(-1935539215)) ==- 1)
                {
                    result = sc(-1935539228) + text.Trim() + sc(-1935539311);
                }
                else
                {
                    result = text;
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(sc(-1935540182), null, ts, Stopwatch.GetTimestamp(), new[] { sc(-1935525226) }, new object[] { ex });

                // A bare throw keeps the original stack trace after the failure has been traced.
                throw;
            }

            logger.TraceLeave(sc(-1935540182), null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
        
        public static string ConvertSingleToSmartQuotes(string text)
        {
            logger.TraceEnter(sc(-1935539303), null, new[] { sc(-1935540191) }, new object[] { text });
            var ts = Stopwatch.GetTimestamp();
            string result;

            try
            {
                // Text for which HasValue is false yields an empty string, not the input.
                if (text.HasValue())
                {
                    // This runs only when the text contains the opening wrapper used by
                    // ConvertTextToPrefixKey. That string is swapped first, then every U+0027
                    // becomes U+2019; text without it keeps its straight apostrophes.
                    if (text.IndexOf(sc(-1935539228)) > -1)
                    {
                        text = text.Replace(sc(-1935539228), sc(-1935539296));
                        text = text.Replace('\u0027', '\u2019');
                    }
                    
                    result = text;
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(sc(-1935539303), null, ts, Stopwatch.GetTimestamp(), new[] { sc(-1935525226) }, new object[] { ex });

                throw;
            }

            logger.TraceLeave(sc(-1935539303), null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        public static string ConvertSmartToSingleQuotes(this string text)
        {
            logger.TraceEnter(sc(-1935539391), null, new[] { sc(-1935540191) }, new object[] { text });
            var ts = Stopwatch.GetTimestamp();
            string result;

            try
            {
                if (text.HasValue())
                {
                    // U+2018 and U+2019 both map back to U+0027, but only when this string is
                    // present; otherwise curly quotes pass through.
                    if (text.IndexOf(sc(-1935539352)) > -1)
                    {
                        text = text.Replace('\u2018', '\u0027');
                        text = text.Replace('\u2019', '\u0027');
                    }

                    result = text;
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(sc(-1935539391), null, ts, Stopwatch.GetTimestamp(), new[] { sc(-1935525226) }, new object[] { ex });

                throw;
            }

            logger.TraceLeave(sc(-1935539391), null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }

        public static bool IsPrefixValuesSame(string value1, string value2)
        {
            logger.TraceEnter(sc(-1935539396), null, new[] { sc(-1935539430), sc(-1935539447) }, new object[] { value1, value2 });
            var ts = Stopwatch.GetTimestamp();
            bool result;

            try
            {
                // Both values are reduced identically: pattern matches removed, then trimmed, then
                // lowercased with the current culture. So values differing only in case or
                // surrounding spaces compare equal; a null value makes Regex.Replace throw.
                var v1 = Regex.Replace(value1, sc(-1935540170), string.Empty).Trim().ToLower();
                var v2 = Regex.Replace(value2, sc(-1935540170), string.Empty).Trim().ToLower();

                result = v1 == v2;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(sc(-1935539396), null, ts, Stopwatch.GetTimestamp(), new[] { sc(-1935525226) }, new object[] { ex });

                throw;
            }

            logger.TraceLeave(sc(-1935539396), null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });

            return result;
        }
    }
}
