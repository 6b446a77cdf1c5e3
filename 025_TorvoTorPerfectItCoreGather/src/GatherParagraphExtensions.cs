/*
 * Copies a sequence of arrays into a rectangular two-dimensional array, bracketing the work with
 * enter and leave trace calls that pass a start timestamp and either the result or the caught
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Gather
{
    public static class GatherParagraphExtensions
    {
        private static LoggerAdapter la = LogManagerAdapter.GetLogger(typeof(GatherParagraphExtensions));

        public static T[,] To2DArray<T>(this IEnumerable<T[]> enumerable)
        {
            la.TraceEnter(nameof(To2DArray), null, new string[] { nameof(enumerable) }, new object[] { enumerable });
            long ts = Stopwatch.GetTimestamp();
            T[,] result;
            try
            {
                T[][] array = enumerable.ToArray();
                int count = array.Length;
                // The column count comes from the first row, so an empty sequence throws here, a
                // shorter later row throws, and longer rows are cut; three rows of two give a 3x2
                // result.
                int length = array[0].Length;

                T[,] temp = new T[count, length];

                for (int i = 0; i != count; i++)
                {
                    for (int j = 0; j != length; j++)
                    {
                        temp[i, j] = array[i][j];
                    }
                }

                result = temp;
            }
            catch (Exception e)
            {
                la.TraceLeave(nameof(To2DArray), null, ts, Stopwatch.GetTimestamp(), new string[] { nameof(e) }, new object[] { e });
                // Rethrows unchanged after tracing, so callers get the original exception.
                throw;
            }

            la.TraceLeave(nameof(To2DArray), null, ts, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
