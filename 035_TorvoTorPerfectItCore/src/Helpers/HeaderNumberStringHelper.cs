/*
 * Detects whether a header's text starts with a section number, strips that number, and compares
 * the numbers of consecutive headers. The number is the first space-separated token of the trimmed
 * text. IsHeaderNumber accepts it if StringExtensions sees a starter number or Roman numeral, if
 * every character is in HeaderNumberCharacters, or if it mixes digits and letters without
 * punctuation. NextHeaderNumberIndicatesNewSection tries four tests in turn and is true if any
 * holds.
 */
namespace TorvoTor.PerfectIt.Core.Helpers
{
    using System;
    using System.Linq;
    using System.Text;
    using UtilityCharExtensions = TorvoTor.Utilities.CharExtensions;

    public static partial class HeaderNumberStringHelper
    {
        private const string HeaderNumberCharacters = "";

        /// <summary>
        /// True when the first word is a header number, e.g. "2.1" in "2.1 Methods" or "IV." in
        /// "IV. Results".
        /// </summary>
        public static bool StartsWithHeaderNumber(this string value)
        {
            // Null is treated as empty text, so no null reaches the token split.
            var text = (value ?? string.Empty).Trim();
            return IsHeaderNumberBeforeText(text, text.HeaderNumber());
        }

        /// <summary>
        /// "1. ABSTRACT" gives "ABSTRACT". A string that is only a number, or has none, is
        /// returned unchanged.
        /// </summary>
        public static string RemoveHeaderNumberingFromStartOfString(this string value)
        {
            var text = (value ?? string.Empty).Trim();
            var number = text.HeaderNumber();
            // The length guard rejects text that is only the number. When nothing is stripped, the
            // original value is returned untrimmed, so null stays null.
            return number.Length < text.Length && StartsWithHeaderNumber(text) ? text.Substring(number.Length).TrimStart() : value;
        }

        /// <summary>
        /// The header after value opens a new section when only it is numbered, or its number is
        /// higher: after "1 Abstract", "2 Introduction" does and "1.1 Aims" does not.
        /// </summary>
        public static bool NextHeaderNumberIndicatesNewSection(this string value, string next)
        {
            var number = value.HeaderNumber();
            var nextNumber = next.HeaderNumber();
            // The first test runs on next with value as other, so it holds when next has a number
            // and value does not. The other three compare next's number against value's.
            return (next ?? string.Empty).OnlyFirstHasHeaderNumber(value) || nextNumber.IsHigherNumber(number)
                || nextNumber.IsHigherRomanNumeral(number) || nextNumber.IsHigherLetterOrNumber(number);
        }

        /// <summary>
        /// Only a single space ends the token, so a tab after the number does not split it off.
        /// Empty input gives an empty token.
        /// </summary>
        private static string HeaderNumber(this string value) => (value ?? string.Empty).Trim().Split(' ')[0];

        private static bool OnlyFirstHasHeaderNumber(this string value, string other)
        {
            if (StartsWithHeaderNumber(value) && !StartsWithHeaderNumber(other))
            {
                return true;
            }
            return false;
        }

        private static bool IsHigherNumber(this string value, string other)
        {
            if (StringExtensions.IsNumeric(value) && StringExtensions.IsNumeric(other))
            {
                // Only the whole part counts: "3" beats "2.4", but "2.1" does not beat "2" since
                // both truncate to 2.
                var first = Math.Truncate(Convert.ToDouble(value));
                var second = Math.Truncate(Convert.ToDouble(other));
                if (first > second)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsHigherRomanNumeral(this string value, string other)
        {
            if (StringExtensions.IsRomanNumeral(value) && StringExtensions.IsRomanNumeral(other)
                && StringExtensions.RomanToArabic(value) > StringExtensions.RomanToArabic(other))
            {
                return true;
            }
            return false;
        }

        private static bool IsHigherLetterOrNumber(this string value, string other)
        {
            if (HasDigitAndLetter(value) && HasDigitAndLetter(other))
            {
                // Leading letters are compared by character code, so "B1" beats "A2" and a
                // lowercase ASCII letter beats any uppercase one.
                if (UtilityCharExtensions.IsLetter(value[0]) && UtilityCharExtensions.IsLetter(other[0]) && value[0] > other[0])
                {
                    return true;
                }
                if (UtilityCharExtensions.IsNumeric(value[0]) && UtilityCharExtensions.IsNumeric(other[0]))
                {
                    // Both start with a digit, so the leading runs are compared as integers: "12a"
                    // beats "3b" even though '1' sorts before '3'.
                    var first = LeadingNumber(value);
                    var second = LeadingNumber(other);
                    if (first > second)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static int LeadingNumber(this string value)
        {
            // Collects digits up to the first non-digit. The only callers check that the first
            // character is a digit, so the run is never empty. Convert.ToInt32 throws
            // OverflowException if the run exceeds int range.
            var digits = string.Empty;
            var builder = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (!UtilityCharExtensions.IsNumeric(value[i]))
                {
                    break;
                }
                digits = builder.Append(value[i]).ToString();
            }
            return Convert.ToInt32(digits);
        }

        private static bool IsHeaderNumberBeforeText(string text, string number)
        {
            // With no space, the whole text is the number. Otherwise the first '.' must come
            // before the first space, which also holds when there is no '.' (index -1). The
            // position test passes for "2 Methods" and "2. Methods." and fails for "2 Methods.".
            return IsHeaderNumber(number) && (text.IndexOf(' ') == -1 || text.IndexOf('.') < text.IndexOf(' '));
        }

        public static bool HasNoHeaderNumber(this string value)
        {
            return !StartsWithHeaderNumber(value);
        }

        private static bool IsHeaderNumber(this string value)
        {
            return StringExtensions.IsStarterNumber(value) || StringExtensions.IsRomanNumeral(value)
                || ConsistsOfHeaderNumberCharacters(value) || IsDigitAndLetterMix(value);
        }

        private static bool IsLetterFollowedByWhiteSpace(this string value, int index)
        {
            return index + 1 < value.Length
                && UtilityCharExtensions.IsLetter(value.ElementAtOrDefault(index))
                && CharExtensions.IsWhiteSpace(value.ElementAtOrDefault(index + 1));
        }

        private static bool ConsistsOfHeaderNumberCharacters(this string value)
        {
            return value.Length >= 1 && value.All(c => HeaderNumberCharacters.IndexOf(c) >= 0);
        }

        private static bool IsDigitAndLetterMix(this string value)
        {
            var hasDigit = value.Any(c => char.IsDigit(c));
            var hasLetter = value.Any(c => char.IsLetter(c));
            var hasPunctuation = value.Any(c => char.IsPunctuation(c));
            // Punctuation disqualifies the token: "2a" counts, "2.a" does not, unlike
            // HasDigitAndLetter below, which ignores punctuation.
            return hasDigit && hasLetter && !hasPunctuation;
        }

        private static bool HasDigitAndLetter(this string value)
        {
            var hasDigit = value.Any(c => char.IsDigit(c));
            var hasLetter = value.Any(c => char.IsLetter(c));
            return hasDigit && hasLetter;
        }
    }
}
