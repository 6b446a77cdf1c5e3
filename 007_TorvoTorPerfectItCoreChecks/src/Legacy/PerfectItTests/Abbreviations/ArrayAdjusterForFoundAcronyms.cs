/*
 * Compacts two parallel result tables in place: one of strings and one of counts, each with three
 * columns per row. ReorderAndCompactResults walks the rows in order and keeps a write index. A row
 * is written to that index, and the index grows, if it has a positive column-2 count or positive
 * counts in both columns 0 and 1. Any other row only has column 0 cleared. The same arrays come
 * back with the number of kept rows, which sit at the front.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
	public static class ArrayAdjusterForFoundAcronyms
	{
		private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ArrayAdjusterForFoundAcronyms));

		public static (String[,], Int32[,], int) ReorderAndCompactResults(
            String[,] arrStringResults, 
            Int32[,] arrCountResults
        )
		{
			log.TraceEnter(LogStrings.ArrayAdjusterForFoundAcronyms_ReorderAndCompactResults_this__0__, null, new[] { nameof(arrStringResults), nameof(arrCountResults) }, new object[] { arrStringResults, arrCountResults });
			var iStartTime = Stopwatch.GetTimestamp();

			try
			{
				Int32 iNewArrayCount = 0;

				// Example with counts (0,0,0), (0,0,2), (3,1,0): row 0 is not kept and has column
				// 0 cleared; row 1 moves to row 0 and is zeroed; row 2 lands in row 1 as (1,3,0),
				// and the returned count is 2. The write index never passes i, so writes only
				// reach rows already visited.
				for (int i = 0; i < arrCountResults.GetLength(0); i++)
				{
					if (arrCountResults[i, 2] > 0)
					{
						iNewArrayCount = AssignToALowerArrayPosition(arrStringResults, arrCountResults, i, iNewArrayCount);
					}
					else
					{
						var optionalFullStopsFoundInDoc = arrCountResults[i, 0] > 0;
						var fullStopsFoundInDoc = arrCountResults[i, 1] > 0;

						if (optionalFullStopsFoundInDoc && fullStopsFoundInDoc)
						{
							iNewArrayCount = SortArraysBasedOnOccurrences(arrStringResults, arrCountResults, i, iNewArrayCount);
						}
						else
						{
							ZeroFirstArrayPosition(arrStringResults, arrCountResults, i);
						}
					}
				}

				var arSet = (arrStringResults, arrCountResults, iNewArrayCount);
				log.TraceLeave(LogStrings.ArrayAdjusterForFoundAcronyms_ReorderAndCompactResults_this__0__, null, iStartTime, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { arSet });
				return arSet;

			}
			catch (Exception e)
			{
				log.TraceLeave(LogStrings.ArrayAdjusterForFoundAcronyms_ReorderAndCompactResults_this__0__, null, iStartTime, Stopwatch.GetTimestamp(), new[] { LogStrings.Tracer_Label_Exception_ }, new object[] { e });
				throw;
			}
		}

		/// <summary>
		/// Copies the row down only when the write index lags behind i; otherwise the row is
		/// already in place. Either way the write index advances by one.
		/// </summary>
		private static int AssignToALowerArrayPosition(string[,] arrStringResults, int[,] arrCountResults, int index,
			int iNewArrayCount)
		{
			if (index != iNewArrayCount)
			{
				SortBasedOnCountOnly(arrStringResults, arrCountResults, iNewArrayCount, index);
			}

			return iNewArrayCount + 1;
		}

		/// <summary>
		/// Places the row so that column 1 holds the larger count, and a tie puts the original
		/// column-0 entry in column 1: counts (3,1) become (1,3), while (1,3) stays as it is. A
		/// copy to a lower row clears columns 0 and 1 of the source. A row already in place is
		/// swapped within itself.
		/// </summary>
		private static int SortArraysBasedOnOccurrences(string[,] arrStringResults, int[,] arrCountResults, int i,
			int iNewArrayCount)
		{
			var iOptionalDotCount = arrCountResults[i, 0];
			var iFullDotCount = arrCountResults[i, 1];

			var stringMatchedOccurrencesHigherNotOptional = iOptionalDotCount >= iFullDotCount;
			var firstArrayPositionNotUsed = !(i == iNewArrayCount);

			if (iOptionalDotCount < iFullDotCount && firstArrayPositionNotUsed)
			{
				MoveToFirstInArray(arrStringResults, arrCountResults, i, iNewArrayCount);
			}
			else if (firstArrayPositionNotUsed)
			{
				FixOptionalDotsOnFirstPosition(arrStringResults, arrCountResults, i, iNewArrayCount);
			}
			else if (stringMatchedOccurrencesHigherNotOptional)
			{
				SwapInArrayPosition(arrStringResults, arrCountResults, i, iNewArrayCount);
			}

			return iNewArrayCount + 1;
		}

		private static void MoveToFirstInArray(string[,] arrStringResults, int[,] arrCountResults, int i, int iNewArrayCount)
		{

			arrStringResults[iNewArrayCount, 0] = arrStringResults[i, 0];
			arrStringResults[iNewArrayCount, 1] = arrStringResults[i, 1];
			arrCountResults[iNewArrayCount, 0] = arrCountResults[i, 0];
			arrCountResults[iNewArrayCount, 1] = arrCountResults[i, 1];

			ZeroTwoArrayPositions(arrStringResults, arrCountResults, i);
		}

		private static void FixOptionalDotsOnFirstPosition(string[,] arrStringResults, int[,] arrCountResults, int i, int iNewArrayCount)
		{
			arrStringResults[iNewArrayCount, 1] = arrStringResults[i, 0];
			arrStringResults[iNewArrayCount, 0] = arrStringResults[i, 1];

			arrCountResults[iNewArrayCount, 1] = arrCountResults[i, 0];
			arrCountResults[iNewArrayCount, 0] = arrCountResults[i, 1];
			
			ZeroTwoArrayPositions(arrStringResults, arrCountResults, i);
		}

		/// <summary>
		/// When i equals iNewArrayCount this is an in-place swap; each first value is held in a
		/// local before it is overwritten.
		/// </summary>
		private static void SwapInArrayPosition(string[,] arrStringResults, int[,] arrCountResults, int i,
			int iNewArrayCount)
		{
			var a = arrStringResults[i, 0];
			arrStringResults[iNewArrayCount, 0] = arrStringResults[i, 1];
			arrStringResults[iNewArrayCount, 1] = a;

			var def = arrCountResults[i, 0];
			arrCountResults[iNewArrayCount, 0] = arrCountResults[i, 1];
			arrCountResults[iNewArrayCount, 1] = def;
		}
		
		/// <summary>
		/// Clears only column 0. The row's other columns keep their values, and a later compaction
		/// may overwrite the row.
		/// </summary>
		private static void ZeroFirstArrayPosition(string[,] arrStringResults, int[,] arrCountResults, int target)
		{
			arrCountResults[target, 0] = 0;
			arrStringResults[target, 0] = string.Empty;
		}

		/// <summary>
		/// The column-2 string is copied only when it is not empty, so an empty source leaves the
		/// target's column-2 string as it was. The source row is then cleared in all three columns.
		/// </summary>
		private static void SortBasedOnCountOnly(string[,] arrStringResults, int[,] arrCountResults, int target, int source)
		{
			arrStringResults[target, 0] = arrStringResults[source, 0];
			arrStringResults[target, 1] = arrStringResults[source, 1];

			if (arrStringResults[source, 2].IsNotEmpty())
				arrStringResults[target, 2] = arrStringResults[source, 2];

			arrCountResults[target, 0] = arrCountResults[source, 0];
			arrCountResults[target, 1] = arrCountResults[source, 1];
			arrCountResults[target, 2] = arrCountResults[source, 2];
			
			ZeroArrayPositions(arrStringResults, arrCountResults, source);
		}

		private static void ZeroArrayPositions(string[,] arrStringResults, int[,] arrCountResults, int target)
		{
			arrCountResults[target, 0] = 0;
			arrCountResults[target, 1] = 0;
			arrCountResults[target, 2] = 0;

			arrStringResults[target, 0] = string.Empty;
			arrStringResults[target, 1] = string.Empty;
			arrStringResults[target, 2] = string.Empty;
		}

		private static void ZeroTwoArrayPositions(string[,] arrStringResults, int[,] arrCountResults, int i)
		{
			arrCountResults[i, 0] = 0;
			arrCountResults[i, 1] = 0;
			arrStringResults[i, 0] = string.Empty;
			arrStringResults[i, 1] = string.Empty;
		}
	}
}
