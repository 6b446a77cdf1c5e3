/*
 * Runs regex matching so that an exception becomes a Failure, and rewrites patterns in which a
 * backslash sits just before an invisible Unicode format character. The rewrite scans left to
 * right. When a format character follows an unescaped backslash and the next character (after at
 * most one space) is one that regex escaping cares about, the two are swapped so the backslash
 * escapes that next character.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using System;
using System.Text.RegularExpressions;
using static LanguageExt.Prelude;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class RegexHelpers
    {
        private static readonly LoggerAdapter Log = Tracer.GetLogger(typeof(RegexHelpers));

        public static Either<Failure, MatchCollection> SafeGetRegexMatches(string stringToTest, string pattern)
        {
            // Exceptions thrown by Regex.Matches itself, such as those for an invalid pattern or
            // null input, become Left; the MatchCollection is filled lazily, so errors during
            // matching come up later, when it is read.
            var matchCollection = Try(() => Regex.Matches(stringToTest, pattern)).ToEither().MapLeft(i => Failure.New(i.Message));
            return matchCollection;
        }

        /// <summary>
        /// Resolves the issue with .Net where characters after a backslash, if it's a format character, aren't recognised correctly.
        /// format characters are invisible characters and character sequences: https://msdn.microsoft.com/en-us/library/system.globalization.unicodecategory(v=vs.110).aspx#Anchor_11
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string SafeguardAroundFormattingCharacters(string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
                return pattern;

            var chars = pattern.ToCharArray();

            // Starts at 1 because each candidate format character needs a character before it.
            for (var i = 1; i < chars.Length; i++)
            {
                var currentCharacterIndex = i;
                var precedingCharacterIndex = i - 1;
                var followingCharacterIndex = i + 1;

                // Example: the characters '\', U+200B, '.' meet every condition, since index 1 is
                // a format character after a single backslash; the swap gives U+200B, '\', '.', so
                // the pattern reads as an escaped period.
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(chars[currentCharacterIndex]) ==
                        System.Globalization.UnicodeCategory.Format
                    && chars[precedingCharacterIndex] == '\\'
                    && BackslashIsAnEscapeCharacterNotPartOfAnotherEscapeCharacter(chars, precedingCharacterIndex)
                    && followingCharacterIndex < chars.Length)
                {
                    // The single space is skipped only for the test; after the swap the backslash
                    // sits directly before that space.
                    if (chars[followingCharacterIndex] == ' ')
                        followingCharacterIndex++;

                    if (followingCharacterIndex < chars.Length && NextCharacterInDotnetEscapeCharacters(chars, followingCharacterIndex))
                    {
                        chars[precedingCharacterIndex] = chars[currentCharacterIndex];
                        chars[currentCharacterIndex] = '\\';
                        // Steps past the backslash just moved to position i, so it is not looked
                        // at again as the next candidate.
                        i++;
                    }
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// Counts the run of backslashes that ends at the index, walking left; an odd count means
        /// the last one is an escape. With "\\\\" the count is 2, so that backslash is a literal.
        /// </summary>
        private static bool BackslashIsAnEscapeCharacterNotPartOfAnotherEscapeCharacter(char[] chars, int precedingCharacterIndex)
        {
            var backslashCount = 0;

            for (var i = precedingCharacterIndex; i >= 0; i--)
            {
                if (chars[i] != '\\')
                    break;
                backslashCount++;
            }
            return (backslashCount % 2) == 1;
        }

        private static bool NextCharacterInDotnetEscapeCharacters(char[] chars, int followingCharacterIndex)
        {
            var followingCharacter = chars[followingCharacterIndex];

            if (@"\^$.[]|()?*+{}".IndexOf(followingCharacter) >= 0)
                return true;
            // Both strings are searched one character at a time, so escapes such as \p{Lu} only
            // add their separate letters and symbols to the accepted set.
            if ((@" #w\W\s\S\d\D\p{Lu}\p{Ll}\b\B").IndexOf(followingCharacter) >= 0)
                return true;

            // For 'x' or 'u', only the single character after it is checked for a hex digit.
            if (followingCharacter == 'x' || followingCharacter == 'u')
            {
                var indexAfterFollowingCharacter = followingCharacterIndex + 1;

                if (indexAfterFollowingCharacter < chars.Length && IsValidHex(chars[indexAfterFollowingCharacter]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts ASCII hex digits only, in either case.
        /// </summary>
        private static bool IsValidHex(char c)
        {
            if ((c >= '0' && c <= '9') ||
                (c >= 'a' && c <= 'f') ||
                (c >= 'A' && c <= 'F'))
                return true;
            return false;
        }
    }
}
