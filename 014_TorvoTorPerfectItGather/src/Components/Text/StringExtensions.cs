/*
 * String helpers: Remove deletes every occurrence of each given substring in turn, StripSpecial
 * uses it to drop backslashes, brackets and straight and curly quotes, and WithoutFirst drops
 * leading characters.
 */
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Components.Text
{
    public static class StringExtensions
    {
        public static string Remove(this string haystack, params string[] needles)
        {
            return needles.Aggregate(haystack, (x, y) => x.Replace(y, string.Empty));       
        }

        public static string StripSpecial(this string testLastWord)
        {
            return
                testLastWord.Remove(@"\", "(", ")", "\"", "'".ToString(), "”".ToString(), "’".ToString());
        }

        /// <summary>
        /// A count longer than the text gives an empty string, and zero or a negative count returns
        /// the whole text.
        /// </summary>
        public static string WithoutFirst(this string text, int characters = 1)
        {
            return new string(text.Skip(characters).ToArray());
        }
    }
}
