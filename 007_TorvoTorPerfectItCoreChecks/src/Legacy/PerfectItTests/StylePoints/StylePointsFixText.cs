/*
 * Builds the suggested replacement text for a flagged style-point issue. GetFixText routes on the
 * numeric issue type to one private helper, which rewrites the flagged text (oldWord) and usually
 * refines the rewrite with the fix code. Types 8 and 9 ignore the text and return a preset option
 * string chosen by the fix code. An empty result means there is no suggestion, and most helpers
 * return it when nothing in the text matches. Search strings, replacement strings and format
 * strings come from named members of this partial class that are used here only by name.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints
{
    /// <summary>
    /// Builds the suggested replacement text for style point issues.
    /// </summary>
    public static partial class StylePointsFixText
    {
        private static readonly LoggerAdapter s_logger = GetLogger(typeof(StylePointsFixText));

        public static string GetFixText(this int issueType, string oldWord, int fixCode, string fineTuningData)
        {
            // Traces all four arguments for the whole call; disposing the region at method exit
            // closes it.
            using var _ = s_logger.TraceRegion(new { issueType, oldWord, fixCode, fineTuningData });

            // A null or empty word returns before dispatch, so every helper can assume at least
            // one character. This also applies to types 8 and 9, which do not otherwise read the
            // word.
            if (string.IsNullOrEmpty(oldWord))
            {
                return string.Empty;
            }

            switch (issueType)
            {
                case 0:
                    return oldWord.ToggleFullStops();
                case 1:
                    return oldWord.FixSpacing(fixCode);
                case 2:
                    return oldWord.RemoveApostrophe();
                case 3:
                    return oldWord.SwapDecimalSeparator();
                case 4:
                    return oldWord.FixOrdinal(fixCode);
                case 5:
                    return oldWord.FixSymbol(fixCode);
                case 6:
                    return oldWord.FixThousandsSeparator(fixCode, fineTuningData);
                case 7:
                    return oldWord.SwapFirstTwoCharacters();
                case 8:
                    return fixCode.GetOptionText();
                case 9:
                    return fixCode.GetSwappedOptionText();
                case 10:
                    return oldWord.FixNumberSpacing();
                case 11:
                    return oldWord.UseNonBreakingSpaces();
                case 12:
                    return oldWord.FixVariant();
                // Unknown issue types give the same empty "no suggestion" result as a failed
                // match.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Toggles between dotted and undotted forms. With no full stop, string.Join&lt;char&gt;
        /// puts a full stop between the characters ("UK" becomes "U.K"), and that is passed with
        /// one more '.' to TwoPartFormat. Otherwise every full stop is removed ("U.K." becomes
        /// "UK").
        /// </summary>
        private static string ToggleFullStops(this string word)
        {
            if (!word.Contains('.'))
            {
                return string.Format(TwoPartFormat, string.Join<char>(".", word), '.');
            }

            return word.Replace('.', string.Empty);
        }

        private static string FixSpacing(this string word, int fixCode)
        {
            // Fix code 1 first turns spaces into non-breaking spaces. Fix code 2 drops a space
            // found at index 1 ("a b" becomes "ab").
            if (fixCode == 1)
            {
                word = word.ReplaceSpaceWithNonBreakingSpace();
            }
            else if (fixCode == 2 && word[1] == ' ')
            {
                word = word.Remove(1, 1);
            }

            // Any non-breaking space present is stripped, and nothing after this is tried.
            if (word.IndexOf('\u00A0') > -1)
            {
                return word.Replace('\u00A0', string.Empty);
            }

            // The four search/replacement pairs are tried in order, and only the first one found
            // is applied. If none is found, the result is empty.
            if (word.Contains(SpacingSearchFirst))
            {
                return word.Replace(SpacingSearchFirst, SpacingReplacementFirst);
            }

            if (word.Contains(SpacingSearchSecond))
            {
                return word.Replace(SpacingSearchSecond, SpacingReplacementSecond);
            }

            if (word.Contains(SpacingSearchThird))
            {
                return word.Replace(SpacingSearchThird, SpacingReplacementThird);
            }

            if (word.Contains(SpacingSearchFourth))
            {
                return word.Replace(SpacingSearchFourth, SpacingReplacementFourth);
            }

            return string.Empty;
        }

        /// <summary>
        /// The typographic apostrophe is checked before the straight one, so only one kind is
        /// removed when both occur.
        /// </summary>
        private static string RemoveApostrophe(this string word)
        {
            if (word.Contains('’'))
            {
                return word.Replace('’', string.Empty);
            }

            if (word.Contains('\''))
            {
                return word.Replace('\'', string.Empty);
            }

            // Unlike most helpers here, a failed match returns the word unchanged rather than
            // empty.
            return word.Replace(ApostropheSearch, ApostropheReplacement);
        }

        /// <summary>
        /// Full stops take priority: "3.5" becomes "3,5", but "1,234.5" becomes "1,234,5" because
        /// only the full stops are replaced.
        /// </summary>
        private static string SwapDecimalSeparator(this string word)
        {
            if (word.Contains('.'))
            {
                return word.Replace('.', ',');
            }

            if (word.Contains(','))
            {
                return word.Replace(',', '.');
            }

            return string.Empty;
        }

        private static string FixOrdinal(this string word, int fixCode)
        {
            switch (fixCode)
            {
                case 1:
                    return word.NumberToSpelledOrdinals();
                case 2:
                case 3:
                    // Fix codes 2 and 3 share this branch. Text already starting with a digit is
                    // returned unchanged, and only spelled-out ordinals are converted to numbers.
                    if (word.First().IsNumeric())
                    {
                        return word;
                    }

                    return word.SpelledOrdinalToNumber();
                default:
                    return string.Empty;
            }
        }

        private static string FixSymbol(this string word, int fixCode)
        {
            switch (fixCode)
            {
                case 1:
                    // The removal runs before the compact replacement, so the SymbolText
                    // replacement sees text that no longer holds SymbolToRemove.
                    return word.Replace(SymbolToRemove, string.Empty).Replace(SymbolText, SymbolCompactReplacement);
                case 2:
                    // Only the first matching pair is applied. With no match, the break falls
                    // through to the empty result.
                    if (word.Contains(SymbolText))
                    {
                        return word.Replace(SymbolText, SymbolReplacement);
                    }

                    if (word.Contains(SymbolSearchFirst))
                    {
                        return word.Replace(SymbolSearchFirst, SymbolReplacementFirst);
                    }

                    if (word.Contains(SymbolSearchSecond))
                    {
                        return word.Replace(SymbolSearchSecond, SymbolReplacementSecond);
                    }

                    break;
                case 3:
                    // Case-insensitive match on SymbolPattern. Fix code 4 then combines the same
                    // result with a non-breaking space through TwoPartFormat.
                    return Regex.Replace(word, SymbolPattern, SymbolText, RegexOptions.IgnoreCase);
                case 4:
                    return string.Format(TwoPartFormat, '\u00A0', Regex.Replace(word, SymbolPattern, SymbolText, RegexOptions.IgnoreCase));
            }

            return string.Empty;
        }

        /// <summary>
        /// Applies the separator style first, then may undo it for short numbers when
        /// fineTuningData sets the minimum digit count.
        /// </summary>
        private static string FixThousandsSeparator(this string word, int fixCode, string fineTuningData)
        {
            string result = word.ApplyThousandsSeparator(fixCode);
            int minimumDigits = 4;
            if (fineTuningData.IsNotEmpty())
            {
                // Convert.ToInt32 throws on non-numeric fine-tuning data. Empty data keeps the
                // default of 4, which never strips.
                minimumDigits = Convert.ToInt32(fineTuningData);
            }

            // Because && binds tighter than ||, this reads Length == 4 || (Length == 5 && has a
            // separator). Example: fix code 2 turns "1234" into "1,234" (length 5, has a comma),
            // so with a minimum of 5 it goes back to "1234".
            if (minimumDigits == 5 && (result.Length == 4 || result.Length == 5 && (result.Contains(',') || result.Contains('.') || result.Contains('\u00A0'))))
            {
                result = result.Replace(',', string.Empty).Replace('.', string.Empty).Replace('\u00A0', string.Empty);
            }

            return result;
        }

        private static string ApplyThousandsSeparator(this string word, int fixCode)
        {
            switch (fixCode)
            {
                // Fix code 1 strips all three separator kinds. Codes 2 to 4 pick a target
                // separator: existing full stops, commas or non-breaking spaces are converted to
                // it, and plain digits get separators inserted.
                case 1:
                    return word.Replace(',', string.Empty).Replace('.', string.Empty).Replace('\u00A0', string.Empty);
                case 2:
                    if (word.Contains('.'))
                    {
                        return word.Replace('.', ',');
                    }

                    if (word.Contains('\u00A0'))
                    {
                        return word.Replace('\u00A0', ',');
                    }

                    return word.InsertCommaSeparators();
                case 3:
                    if (word.Contains(','))
                    {
                        return word.Replace(',', '\u00A0');
                    }

                    if (word.Contains('.'))
                    {
                        return word.Replace('.', '\u00A0');
                    }

                    return word.InsertNonBreakingSpaceSeparators();
                case 4:
                    if (word.Contains(','))
                    {
                        return word.Replace(',', '.');
                    }

                    if (word.Contains('\u00A0'))
                    {
                        return word.Replace('\u00A0', '.');
                    }

                    return word.InsertFullStopSeparators();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Walks from the rightmost digit, where index 0 is the last character, building the result
        /// leftwards.
        /// </summary>
        private static string InsertFullStopSeparators(this string digits)
        {
            string result = string.Empty;
            for (int index = 0; index < digits.Length; index++)
            {
                string digit = digits.Substring(digits.Length - index - 1, 1);
                // Fires after every third digit from the right, except when that digit is the
                // leftmost. For "123456", index 5 meets (5 + 1) % 3 == 0 but equals the length, so
                // no leading separator appears.
                if ((index + 1) % 3 == 0 && index + 1 != digits.Length)
                {
                    result = string.Format(ThreePartFormat, '.', digit, result);
                }
                else
                {
                    result = digit + result;
                }
            }

            return result;
        }

        private static string InsertNonBreakingSpaceSeparators(this string digits)
        {
            string result = string.Empty;
            for (int index = 0; index < digits.Length; index++)
            {
                string digit = digits.Substring(digits.Length - index - 1, 1);
                // Fires on the 4th, 7th and later digits from the right, each of which already has
                // three digits to its right. For "1234", index 3 ('1') takes the separator, so no
                // leftmost check is needed.
                if (index != 0 && index % 3 == 0)
                {
                    result = string.Format(ThreePartFormat, digit, '\u00A0', result);
                }
                else
                {
                    result = digit + result;
                }
            }

            return result;
        }

        private static string InsertCommaSeparators(this string digits)
        {
            string result = string.Empty;
            for (int index = 0; index < digits.Length; index++)
            {
                string digit = digits.Substring(digits.Length - index - 1, 1);
                // Same rhythm as the full-stop version, but the leftmost digit at a multiple of
                // three is added without a separator.
                if ((index + 1) % 3 == 0)
                {
                    if (index + 1 != digits.Length)
                    {
                        result = string.Format(ThreePartFormat, ',', digit, result);
                    }
                    else
                    {
                        result = digit + result;
                    }
                }
                else if (digit != ",")
                {
                    result = digit + result;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns only the first two characters swapped, so "abc" gives "ba". Text shorter than
        /// two characters comes back unchanged.
        /// </summary>
        private static string SwapFirstTwoCharacters(this string word)
        {
            if (word.Length < 2)
            {
                return word;
            }

            return word.Substring(1, 1) + word.Substring(0, 1);
        }

        private static string GetOptionText(this int fixCode)
        {
            switch (fixCode)
            {
                case 1:
                    return FirstOptionText;
                case 2:
                    return SecondOptionText;
                case 3:
                    return ThirdOptionText;
                case 4:
                    return FourthOptionText;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Swaps the first two option texts. Codes 3 and 4, which GetOptionText accepts, give empty
        /// here.
        /// </summary>
        private static string GetSwappedOptionText(this int fixCode)
        {
            switch (fixCode)
            {
                case 1:
                    return SecondOptionText;
                case 2:
                    return FirstOptionText;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Text with no space gets a non-breaking space inserted before its unit, and text with
        /// spaces has them converted instead.
        /// </summary>
        private static string FixNumberSpacing(this string word)
        {
            if (!word.Contains(' '))
            {
                return word.InsertNonBreakingSpaceBeforeUnit();
            }

            return word.ReplaceSpaceWithNonBreakingSpace();
        }

        private static string InsertNonBreakingSpaceBeforeUnit(this string word)
        {
            string result = string.Empty;
            for (int index = 0; index < word.Length; index++)
            {
                char character = word[index];
                // Skips digits and any character that is neither a letter nor in
                // UnitStartCharacters. The first qualifying character splits the word there
                // ("10kg" is split into "10" and "kg" around a non-breaking space). If nothing
                // qualifies, the result stays empty.
                if (!character.IsNumeric())
                {
                    if (character.IsEnglishLetter() || character.IsForeignLetter() || UnitStartCharacters.IndexOf(character) > -1)
                    {
                        result = string.Format(ThreePartFormat, word.Substring(0, index), '\u00A0', word.Substring(index, word.Length - index));
                        break;
                    }
                }
            }

            return result;
        }

        private static string UseNonBreakingSpaces(this string word)
        {
            return word.ReplaceSpaceWithNonBreakingSpace();
        }

        private static string FixVariant(this string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return string.Empty;
            }

            // Checks run in order and only the first match is applied; with no match the result is
            // empty.
            if (word.Contains(VariantToRemove))
            {
                return word.Replace(VariantToRemove, string.Empty);
            }

            if (word.Contains(VariantSearchFirst))
            {
                return word.Replace(VariantSearchFirst, VariantReplacementFirst);
            }

            if (word.Contains(VariantSearchSecond))
            {
                return word.Replace(VariantSearchSecond, VariantReplacementSecond);
            }

            if (word.Contains(VariantSearchThird))
            {
                return word.Replace(VariantSearchThird, VariantReplacementThird);
            }

            return string.Empty;
        }
    }
}
