/*
 * Decides whether a Sentence and a SentenceWithMatch, given in either order, point at the same
 * match. The strict check needs the second text to appear in the first after only whitespace, with
 * both offsets shifted by exactly that prefix length. The looser check strips whitespace and \x05
 * characters and requires equal stripped text before each range start. It then lets offsets differ
 * by up to the gap between the two prefixes' removed-character counts.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.PowerPoint.Vsto.DataTypes;

namespace PerfectIt.PowerPoint.Ranges {
    public static class SentenceContextMatchHelper {
        /// <summary>
        /// Argument order matters because the first argument's text is searched for the second's.
        /// </summary>
        public static bool IsContextMatch(Sentence a, SentenceWithMatch b) {
            return IsContextMatch(a.Text, b.Text, a.RangeStart, a.RangeEnd, b.RangeStart, b.RangeEnd);
        }

        public static bool IsContextMatch(SentenceWithMatch a, Sentence b) {
            return IsContextMatch(a.Text, b.Text, a.RangeStart, a.RangeEnd, b.RangeStart, b.RangeEnd);
        }

        public static bool IsContextMatchWithoutWhiteSpace(SentenceWithMatch a, Sentence b) {
            return IsContextMatchWithoutWhiteSpace(a.Text, b.Text, a.RangeStart, a.RangeEnd, b.RangeStart, b.RangeEnd);
        }

        public static bool IsContextMatchWithoutWhiteSpace(Sentence a, SentenceWithMatch b) {
            return IsContextMatchWithoutWhiteSpace(a.Text, b.Text, a.RangeStart, a.RangeEnd, b.RangeStart, b.RangeEnd);
        }

        private static bool IsContextMatch(string aText, string bText, int aRangeStart, int aRangeEnd, int bRangeStart, int bRangeEnd) {
            // For example, aText "  cat sat" and bText "cat sat" give position 2 with a whitespace
            // prefix, so a range 5..8 matches b range 3..6.
            var positionOfExpectedMatch = aText.IndexOf(bText);
            if (positionOfExpectedMatch < 0) {
                return false;
            }

            var potentialMatch = aText.Substring(0, positionOfExpectedMatch);
            var isWhitespaceMatch = string.IsNullOrWhiteSpace(potentialMatch);

            return isWhitespaceMatch &&
                   (aRangeStart - potentialMatch.Length) == bRangeStart &&
                   (aRangeEnd - potentialMatch.Length) == bRangeEnd;
        }

        private static bool IsContextMatchWithoutWhiteSpace(string aText, string bText, int aRangeStart, int aRangeEnd, int bRangeStart, int bRangeEnd) {
            var regexReplacementFunction = new Func<string, string>(v =>
                System.Text.RegularExpressions.Regex.Replace(v, @"[\s\x05]", ""));
            var beforeText = aText.SubstringOverflow(0, aRangeStart);
            var bBeforeText = bText.SubstringOverflow(0, bRangeStart);

            var beforeTextWithoutWhiteSpace = regexReplacementFunction(beforeText);
            var bBeforeTextWithoutWhiteSpace = regexReplacementFunction(bBeforeText);

            // Each difference counts the whitespace characters removed from a prefix. Prefixes "a
            // b" and "a b" both strip to "ab" and give a tolerance of 1.
            var differenceBeforeText = beforeText.Length - beforeTextWithoutWhiteSpace.Length;
            var differenceBBeforeText = bBeforeText.Length - bBeforeTextWithoutWhiteSpace.Length;

            var whiteSpacesBeforeTextDifference = Math.Abs(differenceBBeforeText - differenceBeforeText);
            var beforeTextsMatch = beforeTextWithoutWhiteSpace == bBeforeTextWithoutWhiteSpace;
            
            //Early termination where text before isn't a match.
            if (!beforeTextsMatch) {
                return false;
            }

            var aTextWithoutWhiteSpace = regexReplacementFunction(aText);
            var bTextWithoutWhiteSpace = regexReplacementFunction(bText);

            // This index points into the stripped text while the range offsets refer to unstripped
            // text, and the whitespace tolerance absorbs that gap.
            var positionOfExpectedMatch = aTextWithoutWhiteSpace.IndexOf(bTextWithoutWhiteSpace);

            if (positionOfExpectedMatch < 0) {
                return false;
            }

            return Math.Abs(aRangeStart - positionOfExpectedMatch - bRangeStart) <= whiteSpacesBeforeTextDifference &&
                Math.Abs(aRangeEnd - positionOfExpectedMatch - bRangeEnd) <= whiteSpacesBeforeTextDifference;
        }
    }
}
