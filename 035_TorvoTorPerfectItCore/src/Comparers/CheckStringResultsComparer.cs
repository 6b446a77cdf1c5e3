namespace TorvoTor.PerfectIt.Core.Comparers
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Comparer for results of CheckStrings, which dumps null at the back.
    /// </summary>
    public class CheckStringResultsComparer : IComparer<string[]>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckStringResultsComparer"/> class.
        /// </summary>
        public CheckStringResultsComparer()
        {
        }

        /// <summary>
        /// Compares two objects of a specified type and returns a value that indicates whether one object is less than, equal to or greater than the other.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>A signed integer that indicates the relative values of x and y, as shown in the following table.</returns>
        public int Compare(string[] x, string[] y)
        {
            // Only the first element of each array is compared; a null array ranks like a null or
            // empty first entry, and a non-null array must have at least one element.
            string xStr = x == null ? null : x[0];
            string yStr = y == null ? null : y[0];

            bool xNull = string.IsNullOrEmpty(xStr);
            bool yNull = string.IsNullOrEmpty(yStr);

            // Null and empty entries are equal to each other and sort after every non-empty entry,
            // whatever their case.
            if (xNull && yNull)
                return 0;
            if (xNull)
                return 1;
            if (yNull)
                return -1;

            // Ordering ignores case with invariant culture rules, so "abc" and "ABC" compare
            // equal.
            return string.Compare(xStr, yStr, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
