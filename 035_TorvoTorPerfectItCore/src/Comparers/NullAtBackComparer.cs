namespace TorvoTor.PerfectIt.Core.Comparers
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Strings comparer ordering null
    /// </summary>
    public class NullAtBackComparer : IComparer<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NullAtBackComparer"/> class.
        /// </summary>
        public NullAtBackComparer()
        {
        }

        /// <summary>
        /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="x">The first string to compare.</param>
        /// <param name="y">The second string to compare.</param>
        /// <returns>A signed integer that indicates the relative values of x and y, as shown in the following table.</returns>
        public int Compare(string x, string y)
        {
            // Null and empty strings are treated alike and are never ordered against each other,
            // so their relative order depends on the sorting algorithm.
            bool xNull = string.IsNullOrEmpty(x);
            bool yNull = string.IsNullOrEmpty(y);

            if (xNull && yNull)
                return 0;
            // A positive result moves x after y, which keeps empty entries at the back of an
            // ascending sort.
            if (xNull)
                return 1;
            if (yNull)
                return -1;
            // Case is ignored under invariant culture, so entries differing only in case compare
            // equal.
            return string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
