/*
 * Orders search terms so that a term which, by TextAdjuster.ContainsTerm, contains another sorts
 * ahead of it and is tried first. Terms equal ignoring case compare as zero, and unrelated terms
 * fall in reverse case-insensitive order.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Services;

namespace TorvoTor.PerfectIt.Core.Helpers.Comparers
{
    public class RegexTermComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // Perform a case-insensitive string comparison
            var basicComparison = string.Compare(x, y, System.StringComparison.InvariantCultureIgnoreCase);

            // If the default compare determines that they are the same, then we can drop out here
            if (basicComparison == 0)
                return 0;

            //if term y would include term x (so say as an example -there- and -there are- -> -there are-(-there-) would include the existing match of -there- then
            //the expression to compare -there are- should return a greater value (because you need to test for this first
            if (TextAdjuster.ContainsTerm(y, x))
                return 1;


            if (TextAdjuster.ContainsTerm(x, y))
                return -1;

            // Negating gives descending order, so "zebra" comes before "apple".
            return - basicComparison;
        }
    }
}
