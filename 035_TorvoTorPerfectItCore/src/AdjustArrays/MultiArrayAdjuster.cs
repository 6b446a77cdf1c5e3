using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.AdjustArrays
{
    /// <summary>
    /// Copying, growing, shrinking and sorting of the two-dimensional result tables the legacy checks fill
    /// row by row.
    /// </summary>
    public static class MultiArrayAdjuster
    {
        public static string[,] Copy2DStringArray(string[,] values) => (string[,])values?.Clone();

        /// <summary>
        /// A copy with extraRows + moreRows rows added at the end; the existing rows keep their places.
        /// </summary>
        public static string[,] GrowMultiDStringArray(string[,] values, int extraRows, int moreRows)
        {
            var grown = new string[values.GetLength(0) + extraRows + moreRows, values.GetLength(1)];
            Array.Copy(values, grown, values.Length);
            return grown;
        }

        /// <summary>
        /// The rows whose keyColumn is filled, in their order, moved to the top of a table of count rows.
        /// </summary>
        public static T[,] ReduceMultiArraySize<T>(T[,] values, int keyColumn, int count) =>
            CopyRows(values, FilledRows(values, keyColumn).Take(count).ToList(), count);

        /// <summary>
        /// As ReduceMultiArraySize, with the rows of counts kept in step.
        /// </summary>
        public static string[,] ReduceMultiArraySizeWithCounts(string[,] values, int keyColumn, int count, ref int[,] counts)
        {
            var rows = FilledRows(values, keyColumn).Take(count).ToList();
            counts = CopyRows(counts, rows, count);
            return CopyRows(values, rows, count);
        }

        /// <summary>
        /// Both tables with their rows ordered by the text in column 0 (ordinal), empty rows last.
        /// </summary>
        public static (string[,], int[,]) SortItTwoArrays(string[,] values, int[,] counts)
        {
            var rows = Enumerable.Range(0, values.GetLength(0))
                .OrderBy(r => string.IsNullOrEmpty(values[r, 0]))
                .ThenBy(r => values[r, 0], StringComparer.Ordinal)
                .ToList();
            return (CopyRows(values, rows, rows.Count), CopyRows(counts, rows, counts.GetLength(0)));
        }

        private static IEnumerable<int> FilledRows<T>(T[,] values, int keyColumn) =>
            Enumerable.Range(0, values.GetLength(0)).Where(r => !EqualityComparer<T>.Default.Equals(values[r, keyColumn], default(T)) && !"".Equals(values[r, keyColumn]));

        private static T[,] CopyRows<T>(T[,] values, IList<int> rows, int count)
        {
            var copy = new T[count, values.GetLength(1)];
            for (var r = 0; r < rows.Count && r < count && rows[r] < values.GetLength(0); r++)
                for (var c = 0; c < values.GetLength(1); c++)
                    copy[r, c] = values[rows[r], c];
            return copy;
        }
    }
}
