namespace TorvoTor.PerfectIt.Core.Comparers
{
    using System;
    using System.Collections.Generic;
    using Services;

    /// <summary>
    /// Term comparer class for comparing terms in regex terms lists.
    /// </summary>
    public class RegexTermComparer : IComparer<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegexTermComparer"/> class.
        /// </summary>
        public RegexTermComparer()
        {
        }

        /// <summary>
        /// Compares two terms in a regex list.
        /// </summary>
        /// <param name="x">The first term to compare.</param>
        /// <param name="y">The second term to compare.</param>
        public int Compare(string x, string y)
        {
            // A zero here returns before the containment checks, so terms differing only in case
            // count as equal.
            int result = string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
            if (result == 0)
                return 0;
            // When one term contains the other, the containing term sorts first.
            if (TextAdjuster.ContainsTerm(y, x))
                return 1;
                
            if (TextAdjuster.ContainsTerm(x, y))
                return -1;

            // Otherwise the order is descending.
            return -result;
        }
    }
}
