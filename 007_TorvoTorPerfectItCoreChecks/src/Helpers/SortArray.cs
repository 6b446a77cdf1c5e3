using System.Linq;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Sorts the rows of a two-dimensional array in place by one column.
    /// </summary>
    public static class SortArray
    {
        /// <summary>
        /// Rows keep their cells together; equal keys keep their order. "desc" sorts descending, any
        /// other order ascending.
        /// </summary>
        public static void Sort(int[,] array, int column, string order)
        {
            var rows = array.GetLength(0);
            var columns = array.GetLength(1);
            var copy = Enumerable.Range(0, rows)
                .Select(r => Enumerable.Range(0, columns).Select(c => array[r, c]).ToArray())
                .ToArray();
            var sorted = order == "desc"
                ? copy.OrderByDescending(r => r[column]).ToArray()
                : copy.OrderBy(r => r[column]).ToArray();
            for (var r = 0; r < rows; r++)
                for (var c = 0; c < columns; c++)
                    array[r, c] = sorted[r][c];
        }
    }
}
