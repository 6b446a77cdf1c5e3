/*
 * Sorts strings whose first character is a letter ahead of all others: letters in ascending
 * case-insensitive ordinal order, the rest in descending order.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Helpers.Comparers
{
    public class AlphabeticComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            var firstLetterX = x?.FirstOrDefault() ?? '\0';
            var firstLetterY = y?.FirstOrDefault() ?? '\0';

            if (firstLetterX.IsLetter() && !firstLetterY.IsLetter())
                return -1;

            if (!firstLetterX.IsLetter() && firstLetterY.IsLetter())
                return 1;

            // Swapping the arguments reverses the order, so "9" sorts before "10".
            return !firstLetterX.IsLetter()
                ? string.Compare(y, x, System.StringComparison.OrdinalIgnoreCase)
                : string.Compare(x, y, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
