/*
 * Computes the Levenshtein edit distance between two strings with a full dynamic-programming
 * table, where each insertion, deletion or substitution costs 1.
 */
using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public static class MeasureLevenshteinDistance
    {
        #region Static loggers

        private static readonly LoggerAdapter _traceLogger = LogManagerAdapter.GetLogger(typeof(MeasureLevenshteinDistance));

        #endregion

        /// <summary>
        /// Compute the distance between two strings.
        /// </summary>
        public static int Compute(string s, string t)
        {
            _traceLogger.TraceEnter("s", s, "t", t);
            var tuple = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // A null argument throws here when Length is read, and the exception is logged and
                // rethrown.
                int n = s.Length;
                int m = t.Length;
                // d[i, j] holds the distance between the first i characters of s and the first j
                // of t, so the table needs (n+1)*(m+1) cells.
                int[,] d = new int[n + 1, m + 1];

                // Step 1
                if (n == 0)
                {
                    // An empty s needs one insertion per character of t; for example, "" and "abc"
                    // give 3.
                    _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), null, m);
                    return m;
                }

                if (m == 0)
                {
                    _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), null, n);
                    return n;
                }

                // Step 2
                for (int i = 0; i <= n; d[i, 0] = i++)
                {
                }

                // Turning a prefix into the empty string costs its length, which seeds row 0 and
                // column 0.
                for (int j = 0; j <= m; d[0, j] = j++)
                {
                }

                // Step 3
                for (int i = 1; i <= n; i++)
                {
                    //Step 4
                    for (int j = 1; j <= m; j++)
                    {
                        // Step 5
                        int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                        // Step 6
                        d[i, j] = System.Math.Min(
                            System.Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                            d[i - 1, j - 1] + cost);
                    }
                }
                // Step 7
                var returnValue = d[n, m];
                // The bottom-right cell is the answer; for "cat" and "cut" only the a/u
                // substitution differs, giving 1.
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), null, returnValue);
                return returnValue;
            }
            catch (Exception e)
            {
                _traceLogger.TraceLeave(tuple, System.Diagnostics.Stopwatch.GetTimestamp(), "Exception", e);
                throw;
            }
        }
    }
}
