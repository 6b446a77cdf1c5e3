/*
 * Turns regex matches into a plain IEnumerable of Match, giving an empty sequence instead of null
 * when the regex or match collection is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LanguageExt;

namespace TorvoTor.Utilities
{
    public static class RegexExtensions
    {
        /// <summary>
        /// Cast lets LINQ enumerate the non-generic MatchCollection.
        /// </summary>
        public static IEnumerable<Match> ToEnumerableSafe(this MatchCollection matches) => matches?.Cast<Match>() ?? Seq<Match>.Empty;

        public static IEnumerable<Match> MatchesSafe(this Regex regex, string input, int startat)
            => regex?.Matches(input, startat).ToEnumerableSafe() ?? Seq<Match>.Empty;

        public static IEnumerable<Match> MatchesSafe(this Regex regex, string input)
            => regex?.Matches(input).ToEnumerableSafe() ?? Seq<Match>.Empty;
    }
}
