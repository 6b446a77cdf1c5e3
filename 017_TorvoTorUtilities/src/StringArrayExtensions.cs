/*
 * Reads one cell of a two-dimensional string array as an Option and yields an empty string when
 * there is none.
 */
using LanguageExt;

namespace TorvoTor.Utilities
{
    public static class StringArrayExtensions
    {
        public static string GetValueOrEmptyString(this string[,] array, int row, int column)
        {
            Option<string> retVal = array.GetValueAtIndex(row, column);

            return retVal.IfNone(() => string.Empty);
        }
    }
}
