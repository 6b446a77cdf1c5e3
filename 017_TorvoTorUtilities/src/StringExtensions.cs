using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TorvoTor.Utilities
{
    public static class StringExtensions
    {
        public static string Replace(this string text, char oldValue, string newValue)
        {
            return text.Replace(Convert.ToString(oldValue), newValue);
        }

        public static string Replace(this string text, string oldValue, char newValue)
        {
            return text.Replace(oldValue, Convert.ToString(newValue));
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Contains(this string text, char containsValue)
        {
            return text.IndexOf(containsValue) >= 0;
        }

        public static bool ContainsAny(this string text, string containsValue)
        {
            return ContainsAny(text,containsValue.ToCharArray());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool ContainsAny(this string text, params char[] containsValue)
        {
            return text.IndexOfAny(containsValue) >= 0;
        }

        public static bool HasValue(this string value) => value.IsNotEmpty();

        public static bool HasAnyText(this string value) => value.IsNotBlank();

        public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNotEmpty(this string value) => !value.IsEmpty();

        public static bool IsBlank(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNotBlank(this string value) => !value.IsBlank();

        /// <summary>
        /// Gives false when the value is blank or the input is empty, even though string.Contains
        /// treats "" as always contained.
        /// </summary>
        public static bool SafeContains(this string value, string input) 
            => value.IsNotBlank() 
            && input.IsNotEmpty() 
            && value.Contains(input);

        /// <summary>
        /// This is not exactly the negation of SafeContains, because a blank value with any input
        /// gives true.
        /// </summary>
        public static bool DoesNotContain(this string value, string input)
            => value.IsBlank()
            || input.IsEmpty()
            || !value.Contains(input);

        public static bool DoesNotEndWith(this string value, string input)
            => value.IsBlank()
            || input.IsEmpty()
            || !value.EndsWith(input);

        public static bool DoesNotStartWith(this string value, string input)
            => value.IsBlank()
            || input.IsEmpty()
            || !value.StartsWith(input);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string IfNullOrEmpty(this string value, Func<string> none) =>
            string.IsNullOrEmpty(value)
            ? none()
            : value;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string IfNullOrEmpty(this string value, string noneValue) =>
            string.IsNullOrEmpty(value)
            ? noneValue
            : value;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string IfNullOrWhiteSpace(this string value, Func<string> none) =>
            string.IsNullOrWhiteSpace(value)
            ? none()
            : value;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string IfNullOrWhiteSpace(this string value, string noneValue) =>
            string.IsNullOrWhiteSpace(value)
            ? noneValue
            : value;

        public static string SafeSubstring(this string value, int startIndex)
        {
            // A start exactly at the length is allowed and gives an empty string. Anything past
            // the end also gives an empty string and does not throw.
            if (value.IsEmpty() || startIndex > value.Length)
                return string.Empty;

            // eg if the original string is "hello world" and the startIndex is -2 then any overflow into the
            // negative indexs gets clamped to zero - so the entire string is returned.
            startIndex = startIndex < 0 ? 0 : startIndex;

            return value.Substring(startIndex);
        }

        public static string SafeSubstring(this string value, int startIndex, int length)
        {
            if (value.IsEmpty() || startIndex > value.Length || length <= 0)
                return string.Empty;

            // negative startIndexes will shorten the region to be cut out
            // eg if the original string is "hello world",and the startIndex is -2, and the length is 8 then the cut out region will only 
            // be where the region exists so  startIndex  is set 0 and length reduced to 6
            if (startIndex < 0)
            {
                // startIndex is negative so subtract it off the length 
                length += startIndex;
                // then set the startIndex to 0
                startIndex = 0;
                if (length <= 0)
                    return string.Empty;
            }

            // the length may overflow past the end of the string, in which case it is cut back to the end of the string
            if (startIndex + length > value.Length)
                length = value.Length - startIndex;

            return value.Substring(startIndex, length);
        }

        /// <summary>
        /// Unlike SafeSubstring, the requested length is kept by padding, so "cheese" with start 4
        /// and length 5 gives "se" followed by three spaces.
        /// </summary>
        public static string OverflowSubstring(this string value, int startIndex, int length, char overflowChar = ' ')
        {
            // replacement for substring explicitly to get around all the boundary conditions for
            // wrongly specified args or case where the string is not long enough to accomodate what is specified
            // The difference with this method is that if the boundaries are exceeded the overflow
            // is padded with the overflowChar, by default spaces.
            // Useful, for instance, for reconstituting a list of tokens into the original phrase with accurate inter space reproduction.
            // This may or may not work with boundaries that don't use spaces as delimiters

            if (value.IsEmpty() || length <= 0)
                return string.Empty;

            // preOverflow and postOverflow are the counts of pad chars added in front of and
            // behind the real text.
            int preOverflow = 0;
            int postOverflow = 0;

            // do case where the starting index is less than zero, we need to adjust the preOverflow to the number indexes below zero
            // and then adjust the length if it overflows past the end of the string
            // For preOverflow, this means how much space do we need to pad with spaces on the front of our string, so it we specify string "cheese" and start index -1 length 7
            // we want to result be " cheese" i.e. a string starting with an extra whitespace to account for the negative index.
            int underFlow = -startIndex;
            if (underFlow > 0)
            {
                startIndex = 0;
                // take off whatever amount we preOverflowed from the length
                preOverflow = Math.Min(underFlow, length);
                length -= preOverflow;
            }

            // do case where the length goes well past the end of the string, so the postOverflow is how much extra space we need to append to the end
            // of the substring
            int overFlow = startIndex + length - value.Length;
            // When the start is past the end, overFlow is larger than the length that remains, so
            // the whole length is padded and the start is moved to the end of the string.
            if (overFlow > length)
            {
                overFlow = length;
                startIndex = value.Length;
            }
            if (overFlow > 0)
            {
                // we still need to take the overFlow amount off the length so we don't exceed the strings length when we come to substring out
                length -= overFlow;
                postOverflow = overFlow;
            }

            string préBuffer = new string(overflowChar, preOverflow);

            string posBuffer = new string(overflowChar, postOverflow);

            return préBuffer + value.Substring(startIndex, length) + posBuffer;
        }

        /// <summary>
        /// Null or empty input gives an empty sequence. Matching indexes come back in ascending
        /// order.
        /// </summary>
        public static IEnumerable<int> AllIndexesOf(this string input, char value)
            => input.IfNullOrEmpty(string.Empty).Select((c, index) => c == value
            ? index
            : -1).Where(x => x >= 0);
    }
}
