/*
 * Computes the exclusive end position of a text range as Start plus Length, with one End extension
 * method for each of two range types. Each method traces entry with its argument and takes a
 * timestamp. It then computes the result and traces leave with it, or traces the caught exception
 * and rethrows it.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Microsoft.Office.Core;
using TextRange = TorvoTor.PerfectIt.Interop.PowerPoint.TextRange;

namespace PerfectIt.PowerPoint.Helpers.Vsto
{
	public static class RangesHelpers
	{
		/// <summary>
		/// Single logger shared by both methods.
		/// </summary>
		private static LoggerAdapter ets = LogManagerAdapter.GetLogger(typeof(RangesHelpers));

		#region TextRange
		
		/// <summary>
		/// Return the end position (exclusive) of this range
		/// </summary>
		public static int End(this TextRange2 range)
        {
			ets.TraceEnter("End(TextRange2)", null, new[] { "range" }, new object[] { range });

            var stopwatch = Stopwatch.GetTimestamp();

			int result;
            try
			{				
				// For Start 5 and Length 3 the result is 8, one past the range's last position.
				result = range.Start + range.Length;
			}
			catch (Exception exception)
			{
				ets.TraceLeave("End(TextRange2)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
				// Rethrows the caught exception after it is traced, so callers still receive it.
				throw;
			}

			ets.TraceLeave("End(TextRange2)", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
        }

		/// <summary>
		/// Return the end position (exclusive) of this range
		/// </summary>
		public static int End(this TextRange range)
		{
			ets.TraceEnter("End(TextRange)", null, new[] { "range" }, new object[] { range });

			var stopwatch = Stopwatch.GetTimestamp();

			int result;
			try
			{
				// Same arithmetic as the TextRange2 overload.
				result = range.Start + range.Length;
			}
			catch (Exception exception)
			{
				ets.TraceLeave("End(TextRange)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
				throw;
			}

			ets.TraceLeave("End(TextRange)", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		#endregion
	}
}
