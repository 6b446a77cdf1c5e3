/*
 * Normalizes prefix keys and compares prefix values loosely.
 */
using System.Text.RegularExpressions;

namespace PerfectIt.Helpers
{
    public static class PrefixHelper
    {
        /// <summary>
        /// Wraps trimmed text in double asterisks unless it already contains "**" anywhere, so "
        /// abc " becomes "**abc**".
        /// </summary>
        public static string ConvertStringToPrefixKey(string text)
        {
            if( text.IndexOf("**") == -1 )
            {
                return "**" + text.Trim() + "**";
            }
            return text;
        }

        /// <summary>
        /// Compares only ASCII letters and ignores case, so "A-b 1" and "ab" count as the same.
        /// </summary>
        public static bool IsPrefixValuesSame(string value1, string value2)
        {
            var toSimpleString = new System.Func<string, string>
            (
                s => Regex.Replace(s, @"[^a-zA-Z]+", string.Empty)
            );

            var s1 = toSimpleString(value1).Trim().ToLower();
            var s2 = toSimpleString(value2).Trim().ToLower();

            return s1 == s2;
        }
    }
}
