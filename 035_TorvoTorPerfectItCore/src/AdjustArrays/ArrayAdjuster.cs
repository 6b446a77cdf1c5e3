using System;

namespace TorvoTor.PerfectIt.Core.AdjustArrays
{
    /// <summary>
    /// Reordering of one-dimensional string arrays.
    /// </summary>
    public static class ArrayAdjuster
    {
        /// <summary>
        /// A copy of the array in reverse (descending) ordinal order, so that an entry comes before
        /// every entry that is a prefix of it.
        /// </summary>
        public static string[] SortItRevOneD(string[] values)
        {
            var sorted = (string[])values.Clone();
            Array.Sort(sorted, (a, b) => string.CompareOrdinal(b, a));
            return sorted;
        }
    }
}
