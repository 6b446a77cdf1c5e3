/*
 * Runs regex patterns over draft text and returns matches as sequences. GetRegexMatches collects
 * every match and, when advanced search is requested, ApplyAdvancedSearch may replace them with
 * one first match per '|'-separated alternative.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class RegexMatchExtensions
    {
        /// <summary>
        /// The matches of the pattern in the text, or as Left the exception a bad pattern or a timeout raised.
        /// </summary>
        public static Either<Exception, MatchCollection> SafeGetRegexMatches(this string text, string pattern)
        {
            try
            {
                var matches = Regex.Matches(text ?? string.Empty, pattern);
                // Reading Count evaluates the whole collection, so a match timeout is raised
                // inside this try rather than later in the caller.
                return matches.Count >= 0 ? matches : null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        public static Seq<Match> GetRegexMatches(this string draftText, bool conditionForAdvancedSearch, Regex regex)
        {
            var personAndIssues = new Seq<Match>();
            if (draftText.IsNotEmpty())
            {
                foreach (Match match in regex.Matches(draftText))
                {
                    personAndIssues = personAndIssues.Add(match);
                }
            }

            // Without the flag, or for empty text, the plain matches are returned as collected.
            if (!conditionForAdvancedSearch || !draftText.IsNotEmpty()) return personAndIssues;

            return draftText.ApplyAdvancedSearch(regex, personAndIssues, regex.Matches(draftText));
        }
        private static Seq<Match> ApplyAdvancedSearch(this string text, Regex regex, Seq<Match> matches, MatchCollection matchCollection)
        {
            // Rebuilding happens only when there are more alternatives than matches; for
            // "(cat)|(dog)" over "a cat", 2 pieces exceed 1 match, so each alternative is searched
            // on its own.
            if (regex.ToString().Split('|').Length > matchCollection.Count)
            {
                matches = new Seq<Match>();
                foreach (var angles in regex.ToString().Split('|'))
                {
                    // Splitting is textual, so "(a|b)" yields "a" and "b" after trimming; pieces
                    // that fail to compile are skipped, and each piece adds at most its first
                    // match, ignoring case.
                    var anglesRemoved = angles.TrimEnd(')').TrimStart('(');
                    Regex key;
                    try
                    {
                        key = new Regex($@"({anglesRemoved})", RegexOptions.IgnoreCase);
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    var match3 = key.Match(text);
                    if (match3.Success)
                    {
                        matches = matches.Add(match3);
                    }
                }
            }

            return matches;
        }

        public static Seq<string> GetMatches(this string pattern, string inputText, RegexOptions ignoreCase)
        {
            // Zero-width matches produce empty values, which are dropped.
            return Regex.Matches(inputText, pattern, ignoreCase)
                .Cast<Match>()
                .Select(match => match.Value)
                .Where(s => s.IsNotEmpty())
                .ToSeq();
        }
    }
}
