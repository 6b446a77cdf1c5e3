/*
 * Helpers for text blocks: taking a first word, wrapping text in a marked slice, and mainly
 * deciding whether a line belongs to a numbered list. IsNumberedListText needs a leading list
 * marker on the current line and on at least one neighbour. Markers are either decimal, such as
 * "2.1.", or Roman numerals, such as "IV.". It pulls the numbers out as strings and parses them to
 * test for a step of one between items. The public IsNumberedList combines that text test with the
 * paragraph's own type, so either source can flag a list item.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using System.Text.RegularExpressions;
using System.Linq;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class TextBlockHelpers
    {

        /// <summary>
        /// Splits on single spaces and hands the pieces to TextAdjuster.GetStrFirstWordFromSplit; a
        /// null text yields null rather than throwing.
        /// </summary>
        public static string FirstWord(this string text)
        {
            var wordStrings = text?.Split(' ');
            return wordStrings?.Length switch
            {
                null => null,
                0 => string.Empty,
                _ => TextAdjuster.GetStrFirstWordFromSplit(wordStrings)
            };
        }
       
        /// <summary>
        /// Accepts null text through FromNullableText and gives the chunk a fresh TextBlockMarker.
        /// It returns ConstrainedSlice.New's result, either a Failure or the slice.
        /// </summary>
        public static Either<Failure,ConstrainedSlice<TextBlockMarker>> CreateFromText(string text)
        {
            return ConstrainedSlice<TextBlockMarker>.New(TextChunk.FromNullableText(text).WithMarker(TextBlockMarker.New()));
        }

        /// <summary>
        /// Paragraphs inside bullets count the same as the bullets themselves, so text continuing a
        /// bullet item is treated as bulleted.
        /// </summary>
        public static bool IsBullet(this TextBlockType para)
        {
            return para is Bullet {} ||
                   para is ParaInBullets{};
        }

        /// <summary>
        /// The text check runs first; the type check on NumberedList or ParaInNumberedList is
        /// reached only when the text test returns false.
        /// </summary>
        public static bool IsNumberedList(this TextBlockType para, string currentDocText, string nextDocText,
            string previousDocText)
        {
            return IsNumberedListText(currentDocText, nextDocText, previousDocText)
                || para.IsNumberedList();
        }

        public static bool IsNumberedListText(string currentLine, string nextLine, string previousLine)
        {
            // && binds tighter than ||, so this exits when the current line is empty or when both
            // neighbours are empty. One non-empty neighbour is enough to go on.
            if (currentLine.IsEmpty() || nextLine.IsEmpty() && previousLine.IsEmpty())
            {
                return false;
            }
            // The number strings stay empty when neither marker style matches, and parseInt of an
            // empty string gives None, so the method then returns false.
            var isConsecutive = false;
            var curNumber = string.Empty;
            var prevNumber = string.Empty;
            var nextNumber = string.Empty;
            // Decimal markers are tried first; Roman numerals are considered only when the decimal
            // test fails.
            if (PlainListIndicators(previousLine, currentLine, nextLine))
            {
                var numbers = PlainListNumbers(previousLine, currentLine, nextLine);
                nextNumber = numbers.nextNumber;
                curNumber = numbers.currNumber;
                prevNumber = numbers.prevNumber;
            }
            else if (NumberedListIndicators(previousLine, currentLine, nextLine))
            {
                var numbers = NumberedListNumbers(previousLine, currentLine, nextLine);
                nextNumber = numbers.nextNumber;
                curNumber = numbers.currNumber;
                prevNumber = numbers.prevNumber;
            }
            // When the current number parses, the next-number test runs and then the
            // previous-number test. If the previous number parses, its result replaces the earlier
            // one, so the flag reflects the last comparison made. For example, current 3, next 4
            // and previous 2 give true from both tests.
            LanguageExt.Prelude.parseInt(curNumber)
                .IfSome(n =>
                {
                    LanguageExt.Prelude.parseInt(nextNumber)
                        .IfSome(x =>
                        {
                            isConsecutive = n + 1 == x;
                        });
                    LanguageExt.Prelude.parseInt(prevNumber)
                        .IfSome(x =>
                        {
                            isConsecutive = n - 1 == x;
                        });
                });
            return isConsecutive;
        }

        private static bool PlainListIndicators(string prevLine, string currentLine, string nextLine)
        {
            // Matches dot-separated digits ending in a dot at the start of the line after optional
            // whitespace, e.g. "  2.1." or "3."; the lookbehind keeps the whitespace out of the
            // match.
            var regex = new Regex(@"(?<=^\s*)\d+(\.\d+)*\.");
            if (regex.IsMatch(currentLine))
            {
                // Null neighbours are replaced by empty strings, which never match; one matching
                // neighbour is enough.
                return regex.IsMatch(nextLine ?? string.Empty) || 
                       regex.IsMatch(prevLine ?? string.Empty);
            }
            return false;
        }

        private static (string prevNumber, string currNumber, string nextNumber) PlainListNumbers(string prevLine, string currentLine, string nextLine)
        {
            var regex = new Regex(@"(?<=^\s*)\d+(\.\d+)*\.");
            var currMatch = regex.Match(currentLine);
            // Substring(0, Length) keeps the whole match, trailing dot included, e.g. "2.1.";
            // ConvertNumbers strips that dot later.
            var curNumber = currMatch.Value.Substring(0, currMatch.Value.Length);
            var nextNumber = string.Empty;
            var prevNumber = string.Empty;
            if (regex.IsMatch(nextLine ?? string.Empty))
            {
                var nextMatch = regex.Match(nextLine);
                nextNumber = nextMatch.Value.Substring(0, nextMatch.Value.Length);
            }
            if (regex.IsMatch(prevLine ?? string.Empty))
            {
                var prevMatch = regex.Match(prevLine);
                prevNumber = prevMatch.Value.Substring(0, prevMatch.Value.Length);
            }
            // The raw markers are reduced to single-level numbers by ConvertNumbers, and the
            // returned tuple is unpacked by position into the three locals.
            var numbers = ConvertNumbers(prevNumber, curNumber, nextNumber);
            prevNumber = numbers.Item1;
            curNumber = numbers.Item2;
            nextNumber = numbers.Item3;
            return (prevNumber, curNumber, nextNumber);
        }

        private static (string prevNumber, string currNumber, string nextNumber) ConvertNumbers(string prevNumber, string currNumber, string nextNumber)
        {
            // Drops the trailing dot and parses each level, so "2.1." becomes [2, 1]; Int32.Parse
            // throws for a level too large for int. Missing neighbours become empty arrays.
            var current = currNumber.Substring(0, currNumber.Length - 1).Split('.').Select(a => Int32.Parse(a)).ToArray();
            var next = nextNumber.IsEmpty() ? new int[0] : nextNumber.Substring(0, nextNumber.Length - 1).Split('.').Select(a => Int32.Parse(a)).ToArray();
            var prev = prevNumber.IsEmpty() ? new int[0] : prevNumber.Substring(0, prevNumber.Length - 1).Split('.').Select(a => Int32.Parse(a)).ToArray();
            var ogPrevious = string.Empty;
            var ogCurrent = string.Empty;
            var ogNext = string.Empty;
            // The current number is first compared with the next one. The previous one is
            // consulted only when that comparison yields three empty strings.
            var converted = ConvertPlainInt(current, next);;
            ogNext = converted.nextNum;
            ogPrevious = converted.prevNum;
            ogCurrent = converted.currNum;
            if (AreListsEmptyNumbers(ogNext, ogPrevious, ogCurrent))
            {
                converted = ConvertNumInt(current, prev);
                ogNext = converted.nextNum;
                ogPrevious = converted.prevNum;
                ogCurrent = converted.currNum;
            }

            return (ogNext, ogPrevious, ogCurrent);
        }

        /// <summary>
        /// Compares only the last shared level of the two numbers. At equal depth, current [2,1]
        /// and other [2,2] pass because 1 + 1 == 2. That gives "2", "1" and "0", the last being
        /// current minus one, floored at 0. If other is empty or no test passes, all three strings
        /// stay empty.
        /// </summary>
        private static (string nextNum, string prevNum, string currNum) ConvertPlainInt(int[] current, int[] other)
        {
            var ogPrevious = string.Empty;
            var ogCurrent = string.Empty;
            var ogNext = string.Empty;
            if (current.Length == other.Length && other.Length != 0)
            {
                var lastIndex = current.Length - 1;
                if (current[lastIndex] + 1 == other[lastIndex])
                {
                    var prevNum = current[lastIndex] == 0 ? 0 : current[lastIndex] - 1;
                    ogNext = other[lastIndex].ToString();
                    ogCurrent = current[lastIndex].ToString();
                    ogPrevious = prevNum.ToString();
                }
            }
            else if (current.Length < other.Length && other.Length != 0)
            {
                var lastIndex = current.Length - 1;
                // With a deeper other, such as current [2] against [2,1], current's last level
                // must not exceed other's at that index.
                if (current[lastIndex] <= other[lastIndex])
                {
                    var next = current[lastIndex] ;
                    var prevNum = current[lastIndex] == 0 ? 0 : current[lastIndex] - 1;
                    ogNext = next + 1.ToString();
                    ogCurrent = current[lastIndex].ToString();
                    ogPrevious = prevNum.ToString();
                }
            }
            else if (current.Length > other.Length && other.Length != 0)
            {
                // A shallower other is compared at its own last index, e.g. current [2,1] against
                // other [3] checks 2 + 1 == 3.
                var lastIndex = other.Length - 1;
                if (current[lastIndex] + 1 == other[lastIndex])
                {
                    var prevNum = current[lastIndex] == 0 ? 0 : current[lastIndex] - 1;
                    ogNext = current[lastIndex].ToString();
                    ogCurrent = current[lastIndex].ToString();
                    ogPrevious = prevNum.ToString();
                }
            }
            return (ogPrevious, ogCurrent, ogNext);
        }
        
        /// <summary>
        /// Checks the current number against the previous one at the last shared level. Current [3]
        /// and previous [2] satisfy 3 - 1 == 2 and give "2", "3" and "4". With a shallower
        /// previous, e.g. current [2,1] against [2], only 2 &gt;= 2 is required. Three empty
        /// strings mean no match.
        /// </summary>
        private static (string nextNum, string prevNum, string currNum) ConvertNumInt(int[] current, int[] other)
        {

            if (current.Length <= other.Length && other.Length != 0)
            {
                var lastIndex = current.Length - 1;
                if (current[lastIndex] - 1 == other[lastIndex])
                {
                    var next = current[lastIndex] + 1;
                    return (other[lastIndex].ToString(), current[lastIndex].ToString(), next.ToString());
                }
            }
            else if (current.Length > other.Length && other.Length != 0)
            {
                var lastIndex = other.Length - 1;
                if (current[lastIndex] >= other[lastIndex])
                {
                    var next = current[lastIndex] + 1;
                    return (other[lastIndex].ToString(), current[lastIndex].ToString(), next.ToString());
                }
            }

            return (string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// ConvertNumbers uses this to detect that ConvertPlainInt found no match.
        /// </summary>
        private static bool AreListsEmptyNumbers(string nextNum, string prevNum, string currNum)
        {
            return nextNum.IsEmpty() && prevNum.IsEmpty() && currNum.IsEmpty();;
        }

        private static bool NumberedListIndicators(string prevLine, string currentLine, string nextLine) {
            // Matching runs on upper-cased text, so "iv." counts as well as "IV.". Any run of I,
            // V, X, L, C and M followed by a dot qualifies, including a word such as "CIVIL.".
            var regex = new Regex(@"(?<=^\s*)[IVXMCL]+\.");;
            return regex.IsMatch(currentLine.ToUpper()) && 
                   ((nextLine.HasValue() && regex.IsMatch(nextLine.ToUpper())) 
                    || (prevLine.HasValue() && regex.IsMatch(prevLine.ToUpper())));
        }

        private static (string prevNumber, string currNumber, string nextNumber) NumberedListNumbers(string prevLine, string currentLine, string nextLine)
        {
            var regex = new Regex(@"(?<=^\s*)[IVXMCL]+\.");
            var currMatch = regex.Match(currentLine.ToUpper());
            // The trailing dot is removed before RomanToArabic. The result is turned back into a
            // string so both marker styles feed the same parseInt comparison.
            var curNumber = currMatch.Value.Substring(0, currMatch.Value.Length -1).RomanToArabic().ToString();
            var nextNumber = string.Empty;
            var prevNumber = string.Empty;
            if (regex.IsMatch(nextLine.HasValue() ? nextLine.ToUpper() : string.Empty))
            {
                var nextMatch = regex.Match(nextLine.ToUpper());
                nextNumber = nextMatch.Value.Substring(0, nextMatch.Value.Length -1).RomanToArabic().ToString();
            }
            if (regex.IsMatch(prevLine.HasValue() ? prevLine.ToUpper() : string.Empty))
            {
                var prevMatch = regex.Match(prevLine.ToUpper());
                prevNumber = prevMatch.Value.Substring(0, prevMatch.Value.Length -1).RomanToArabic().ToString();
            }

            // These numbers are returned as found, without passing through ConvertNumbers as the
            // decimal path does.
            return (prevNumber, curNumber, nextNumber);
        }

        /// <summary>
        /// Numbered-list counterpart of IsBullet, used by the public IsNumberedList overload as a
        /// fallback when the text test fails.
        /// </summary>
        private static bool IsNumberedList(this TextBlockType a)
        {
            return a is NumberedList {} 
                   || a is ParaInNumberedList {};
        }
    }
}
