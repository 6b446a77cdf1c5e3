/*
 * Flattens an Issue into a small result record: the main and reverse texts found, their location
 * counts, and the sizes of the two extra-location collections. FromIssue does the copying. A null
 * issue gives an object with null strings and zero counts instead of an exception. Like the other
 * result types, the constructor and the factory are wrapped in enter and leave traces with
 * timestamps.
 */
using System;
using System.Diagnostics;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace PerfectIt.MultiDoc.Results
{
	public class DefinitionTestResult
	{
		public DefinitionTestResult()
		{
			logger.TraceEnter(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, (string[]) null, (object[]) null);
			long timestamp = Stopwatch.GetTimestamp();
			try
			{}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			logger.TraceLeave(ResourceStrings.GetString(384350883), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), (string[]) null, (object[]) null);
		}

		public string MainTextFound
		{
			get; set;
		}

		public string ReverseTextFound
		{
			get; set;
		}

		public int MainLocationsCount
		{
			get; set;
		}

		public int ReverseLocationsCount
		{
			get; set;
		}

		/// <summary>
		/// Stores only the size of the Issue's ExtraMainLocations, not the locations themselves.
		/// For example, three extra locations give 3.
		/// </summary>
		public int ExtraMainLocationsCount
		{
			get; set;
		}

		/// <summary>
		/// Stores the count of ExtraReverseLocations, taken the same way as
		/// ExtraMainLocationsCount.
		/// </summary>
		public int ExtraReverseLocationsCount
		{
			get; set;
		}

		public static DefinitionTestResult FromIssue(Issue value)
		{
			DefinitionTestResult definitionTestResult;
			logger.TraceEnter(ResourceStrings.GetString(384355604), (Tuple<string, string>[]) null, new[] { ResourceStrings.GetString(384363129) }, new object[] { value });
			long timestamp = Stopwatch.GetTimestamp();
			try
			{
				// A null value takes the first branch and returns defaults. For a non-null value,
				// a null ExtraMainLocations or ExtraReverseLocations makes the Count read throw;
				// that exception is traced and rethrown.
				definitionTestResult = value == null ? new DefinitionTestResult() : new DefinitionTestResult()
				{
					MainTextFound = value.MainTextFound,
					ReverseTextFound = value.ReverseTextFound,
					MainLocationsCount = value.MainLocationsCount,
					ReverseLocationsCount = value.ReverseLocationsCount,
					ExtraMainLocationsCount = value.ExtraMainLocations.Count,
					ExtraReverseLocationsCount = value.ExtraReverseLocations.Count
				};
			}
			catch (Exception exception)
			{
				logger.TraceLeave(ResourceStrings.GetString(384355604), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { exception });
				throw;
			}
			// The leave trace records the returned result, including the default object produced
			// for a null issue.
			logger.TraceLeave(ResourceStrings.GetString(384355604), (Tuple<string, string>[]) null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { definitionTestResult });
			return definitionTestResult;
		}

		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DefinitionTestResult));
	}
}
