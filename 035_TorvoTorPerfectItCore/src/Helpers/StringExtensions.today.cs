/*
 * Classifies and cleans pieces of document text. The checks cover Roman numerals, list markers and
 * bullets, sentence-ending punctuation, whether a capitalised word is a name, and exam-mark
 * labels. The helpers build regex search patterns, strip line breaks and non-breaking spaces, and
 * locate substrings by index. Many checks lean on one another: IsRomanNumeral runs
 * OnlyRomanNumeralCharacters and then RomanToArabic against the shared romans table,
 * IsStarterNumber falls back on IsNumeric and AllRomanNumerals, and the bullet detection routes a
 * paragraph's first word through IsSpecialCharacters and the bracket checks into private helpers
 * that return ItemSubtype values as ints. The only shared state is three static fields: the romans
 * table and two prebuilt regexes. IsItAName also reads word lists from GlobalVars and
 * Configuration and asks an ISpellingService about each word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.Utilities;
using Config = TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using LanguageExt;
using TorvoTor.DataTypes.Numbers;
using static TorvoTor.Utilities.Numbers.OrdinalNumeralsExtensions;
using static TorvoTor.Utilities.Numbers.OrdinalWordsExtensions;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    /// <summary>
    /// Every member is a stateless static helper, so calls may happen in any order; the only static
    /// fields are the lookup table and two regexes declared below, none of which is written after
    /// initialisation.
    /// </summary>
    public static class StringExtensions
    {
        #region Fields

        /// <summary>
        /// Keys are uppercase only, so RomanToArabic uppercases its input before lookup and
        /// OnlyRomanNumeralCharacters rejects lowercase letters outright.
        /// </summary>
        private static Dictionary<char, int> romans = new Dictionary<char, int>()
        {
            { 'I', 1 },
            { 'V', 5 },
            { 'X', 10 },
            { 'L', 50 },
            { 'C', 100 },
            { 'D', 500 },
            { 'M', 1000 }
        };

        /// <summary>
        /// Matches a non-empty string made up entirely of whitespace and Unicode punctuation
        /// (\p{P}); currency and math symbols such as "$" or "+" are category S, not P, so they do
        /// not match.
        /// </summary>
        private static Regex whitespaceOrPunctuationOnlyRegex = new Regex(@"^[\s\p{P}]+$", RegexOptions.IgnoreCase);
        /// <summary>
        /// Anchored to the whole string: an optional exactly-two-letter prefix with an optional
        /// space or hyphen, a number from 0 to 39 ([1-3]? then one digit), an optional space, then
        /// one of the listed words. "3 marks" and "12m" match, "40 marks" does not because a
        /// leading 4 cannot be followed by another digit; IgnoreCase lets "3 MARKS" match.
        /// </summary>
        private static Regex examMarkRegex = new Regex(@"^([a-z]{2}?[ -]?)?[1-3]?[0-9][ ]?(mark|marks|m|miśd|mrk|mrks|ମାର୍କ|marca|ST|pont|ponty|ପଏଣ୍ଟ|টোকা|poeng|mærke|Prikker|Punten|месец|стосується|okunla|ログイン|４．５|meçs|ความเหล่านี้|Mærke|ṇáà|문항|마크|märke|és|pts?|Poeni|pisteet|pistettä|คะแนน|брежэнчын|mərc|แมร์ค|点|אַרויף|L|U|ספוקים|Маркер|Քանի|πόντους|ប្រយោគ|QP|հարցեր)$", RegexOptions.IgnoreCase);

        #endregion

        #region Public Methods

        public static Lst<string> SplitTerms(this string terms, char delimiter = '|')
        {
            // A null or empty input yields an empty list rather than one empty entry; empty
            // segments are kept, so "a||b" gives three items with "" in the middle.
            return string.IsNullOrEmpty(terms) ? Lst<string>.Empty : new Lst<string>(terms.Split(delimiter));
        }

        public static string RemoveLastDelimiter(this string term, char delimiter = '|')
        {
            // Only one trailing delimiter is removed: "a|b||" becomes "a|b|".
            return term.RemoveLastIfMatch(a => a == delimiter);
        }

        public static string RemoveLastIfMatch(this string term, Func<char, bool> match)
        {
            // On an empty string LastOrDefault yields the default char '\0', which is passed to
            // the predicate; RemoveLast then leaves an empty string unchanged anyway.
            return term.LastOrDefault().Apply(match) ? term.RemoveLast() : term;
        }

        public static string RemoveLast(this string term)
        {
            // Null and empty strings come back as they are; otherwise the final character is
            // dropped, so "ab" becomes "a".
            return string.IsNullOrEmpty(term) ? term : term.Substring(0, term.Length - 1);
        }

        /// <summary>
        /// Replaces each character for which IsBelow32 holds with a space, character by character,
        /// so the result has the same length as the input.
        /// </summary>
        public static string ReplaceNonDisplayCharactersWithSpaces(this string text)
        {
            string strRes = string.Empty;
            for (int i = 0, loopTo = text.Length; i < loopTo; i++)
                strRes += (text[i].IsBelow32() ? ' ' : text[i]).ToString();
            // strRes is empty only when the input was empty, in which case the original string is
            // returned.
            return strRes.Length <= 0 ? text : strRes;
        }

        public static string RemoveFullStops(this string value)
        {
            // Removes every full stop and then trims both ends: " U.S.A. " becomes "USA".
            return value.Replace(".", string.Empty).Trim();
        }

        /// <summary>
        /// True only for a non-empty string of uppercase Roman letters whose converted value is
        /// positive; lowercase "iv" fails at the character check, so RomanToArabic is never reached
        /// for it.
        /// </summary>
        public static bool IsRomanNumeral(this string value)
        {
            var convertValueReturn = 0;
            if (value.OnlyRomanNumeralCharacters())
                convertValueReturn = value.RomanToArabic();
            return convertValueReturn > 0;
        }

        public static bool AllRomanNumerals(this string value, bool blnTestFiftytoHundred = false)
        {
            var strRomanChars = "IVXLCDM";
            if (blnTestFiftytoHundred)
                strRomanChars += "L";
            // Tests membership character by character without checking numeral order, so "IIII"
            // and "MIXD" pass while "iv" and "" do not.
            return value.Length >= 1 && value.All(a => strRomanChars.IndexOf(a) >= 0);
        }

        // https://stackoverflow.com/questions/1189056/roman-to-integer-and-integer-to-roman-conversions-in-c-sharp
        public static bool OnlyRomanNumeralCharacters(this string value)
        {
            // The null/empty guard makes this safe to call on any string, unlike AllRomanNumerals
            // which reads value.Length directly.
            if (string.IsNullOrEmpty(value))
                return false;
            var romanChars = "IXVLCDM";
            // Only the seven uppercase letters count; any other character, including a space,
            // makes the result false.
            return value.Length >= 1 && value.All(a => romanChars.IndexOf(a) >= 0);
        }

        /// <summary>
        /// Converts by scanning left to right and adding each value, correcting when a larger
        /// numeral follows a smaller one. Trace "MCMXCIV": M 1000, C 1100, M 1100+1000-200=1900, X
        /// 1910, C 1910+100-20=1990, I 1991, V 1991+5-2=1994.
        /// </summary>
        public static int RomanToArabic(this string value)
        {
            // prev starts at 1000 so the first character can never trigger the subtraction branch
            // (nothing exceeds M).
            int ret = 0, prev = 1000, numValue;
            string updVal = value.ToUpper(); // make sure user cannot trip up with Caps
            for (int j = 0, loopTo = updVal.Length; j < loopTo; j++)
            {
                // A linear search over the seven entries; a character outside the table becomes 0.
                if (romans.Any(a => a.Key == updVal[j]))
                    numValue = romans.FirstOrDefault(a => a.Key == updVal[j]).Value; // If character is valid Roman Numerical then convert into value
                else
                    numValue = 0; // ignore invalid character so we get a fair guess
                // Subtracting 2*prev undoes the earlier addition of prev and applies the
                // subtractive rule in one step: for "IV", 1 is added first, then 5 gives 1+5-2=4.
                if (numValue > prev)
                    // if current digit value is greater than previous then do greater minus lesser
                    ret = ret + numValue - 2 * prev;
                else
                    // else add current value to total value
                    ret = ret + numValue;
                // After an unknown character prev is 0, so the next valid letter takes the
                // subtraction branch but subtracts nothing: "X?V" gives 10, 10, 15.
                prev = numValue; // set the previous digit value for the next loop iteration
            }

            return ret;
        }

        /// <summary>
        /// Decides whether a paragraph's first token is a symbol-style list marker such as a
        /// bullet. firstfifteen is the caller's opening text of the paragraph, and currentExpected
        /// can force acceptance when a subsequent list item is expected.
        /// </summary>
        public static bool IsSpecialCharacters(this string value, string firstfifteen = "", int currentExpected = -1)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            // The first gate reads the untrimmed first character: straight and curly double quotes
            // (8220, 8221), apostrophe, slash and full stop all rule the token out. A leading
            // space therefore lets a later quote through to the trimmed checks.
            if (value[0] == '"' || value[0] == '\'' || value[0] == 8220 || value[0] == 8221 || value[0] == '/' || value[0] == '.')
                return false;
            // When the caller expects a SubsequentItem, any leading non-letter, non-digit
            // character is accepted at once, skipping the repeated-character test below.
            if (currentExpected == (int)ItemSubtype.SubsequentItem)
            {
                if (value.Trim()[0].ToString().All(a => !char.IsLetterOrDigit(a)))
                    return true;
            }

            if (value.Trim()[0].ToString().All(a => !char.IsLetterOrDigit(a)))
            {
                // check whether starter character repeated characters .... "M.Sc." "B.Sc." "B.A." etc. should not be list text but text
                var charOne = value.Trim()[0];
                // A leading symbol that appears again anywhere in the trimmed text rejects it,
                // e.g. "--x" or "*note*" return false.
                if (value.Trim().Count(a => a == charOne) > 1)
                    return false;
            }

            // A lone symbol such as "•" is accepted on its own.
            if (value.Trim().Length == 1 && value.Trim().All(a => !char.IsLetterOrDigit(a)))
            {
                return true;
            }
            else if (value.Trim()[0].ToString().All(a => !char.IsLetterOrDigit(a)))
            {
                // A symbol followed by more text is accepted only when firstfifteen contains a
                // space; with the default empty firstfifteen this returns false.
                return firstfifteen.Any(a => a == ' ');
            }

            return false;
        }

        /// <summary>
        /// Requires a single bracketed word such as "(a)". Any space after removing brackets
        /// rejects it. The last-character test uses the trimmed length.
        /// </summary>
        public static bool IsTextWrappedInBrackets(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            // Brackets of all four kinds are stripped before the space test, so "(a)" becomes "a"
            // and passes while "(a b)" becomes "a b" and fails.
            if (value.RemoveAllBrackets().Trim().Contains(" "))
                return false;
            // Only the character right after the opening bracket must be a letter, so "(ab)" also
            // passes; the closing test reads the last character of the trimmed string.
            return value.Trim()[0].IsOpeningBracket() && value.Trim()[1].IsLetter() &&
                value.Trim()[value.Trim().Length - 1].IsClosingBracket();
        }

        public static bool IsNumberWrappedInBrackets(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            // Checks only the ends and the second character, so "(1)" and "(12)" pass; the
            // brackets need not be of the same kind as each other according to these calls.
            return value.Trim()[0].IsOpeningBracket() && value.Trim()[1].IsNumeric() &&
                value.Trim()[value.Trim().Length - 1].IsClosingBracket();
        }

        public static string RemoveAllBrackets(this string input)
        {
            // Strips every occurrence of ( ) [ ] { } < > wherever it appears, not only at the
            // ends.
            return input.Replace("(", string.Empty).Replace(")", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty).Replace("{", string.Empty).Replace("}", string.Empty).Replace("<", string.Empty).Replace(">", string.Empty);
        }

        public static bool IsRomanNumeralsWrappedInBrackets(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            // No bracket is required: "(IV)" and plain "IV" are both accepted, while "(iv)" fails
            // because IsRomanNumeral accepts uppercase only.
            return value.RemoveAllBrackets().Trim().IsRomanNumeral();
        }

        /// <summary>
        /// Accepts integer-like text that may carry at most one full stop, opening brackets, pound
        /// or euro signs and non-breaking spaces, all of which are stripped before parsing.
        /// </summary>
        public static bool IsNumeric(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            string returnString = value.Replace(".", string.Empty);
            // Removing dots shortens the string by one per dot, so a length drop of more than one
            // means two or more dots: "1.2.3" is rejected, "1.5" continues as "15".
            if (string.IsNullOrEmpty(returnString) || returnString.Length < value.Length - 1)
                return false;
            returnString = returnString.Replace("(", string.Empty).Replace("£", string.Empty).Replace("€", string.Empty).Replace("\u00A0", string.Empty);
            if (string.IsNullOrEmpty(returnString))
                return false;
            if (returnString.IndexOf("(") > -1 && returnString.IndexOf(")") > -1)
            {
                returnString = returnString.Replace("(", string.Empty).Replace(")", string.Empty);
            }

            // int.TryParse with its default integer style allows surrounding whitespace and a
            // leading sign but no thousands separators: "£5" and "-3" pass, "1,000" fails, and a
            // value beyond the int range such as "99999999999" fails.
            return int.TryParse(returnString, out _);
        }

        public static string RemoveAllAdditionalCharactersSurroundingNumbers(this string input)
        {
            // Strips the same decorations IsNumeric ignores plus every bracket, so "(£1.50)"
            // becomes "150"; the result is not checked for being a number.
            return input.RemoveAllBrackets().Replace("(", string.Empty).Replace("£", string.Empty).Replace("€", string.Empty).Replace("\u00A0", string.Empty).Replace(".", string.Empty);
        }

        /// <summary>
        /// Decides whether a token could open a numbered or bulleted list item, trying each test in
        /// order and returning at the first that applies.
        /// </summary>
        public static bool IsStarterNumber(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            // Reads the code of the first character; 8226 and 9632 are the Unicode bullet and
            // black square characters.
            int convertFirstCharToInteger = Convert.ToInt32(Convert.ToChar(value.Substring(0, 1)));
            var lastChar = value[value.Length - 1];
            // Numeric tokens win first, so "12" is accepted before any punctuation rules run.
            if (value.IsNumeric())
                return true;
            if (convertFirstCharToInteger == 8226 || convertFirstCharToInteger == 9632)
            {
                // A bullet character counts only when the token is at most two characters long,
                // e.g. "•" or "•." but not "•ab".
                return value.Length < 3;
            }
            else if (lastChar == ')' || lastChar == '.')
            {
                // Any token ending in ")" or "." is accepted regardless of what precedes it, so
                // "a)" and "3." qualify.
                return true;
            }
            else if (lastChar == ']')
            {
                // A closing square bracket is accepted only for tokens up to three characters,
                // e.g. "[1]" but not "[12]".
                return value.Length < 4;
            }
            else if (value.IndexOf(".") > -1)
            {
                // A dot inside the token defers to whatever follows the first dot: "A.1" is
                // accepted because "1" is numeric.
                return value.Substring(value.IndexOf(".") + 1).IsNumeric();
            }
            else if (string.IsNullOrEmpty(value.Replace(" ", string.Empty).Trim()))
            {
                // A token made only of spaces is accepted.
                return true;
            }
            else
            {
                // The last resort is a short uppercase Roman numeral: "IV" passes, "XIII" is too
                // long and "iv" is not uppercase.
                return value.Length < 4 && value.AllRomanNumerals();
            }
        }

        /// <summary>
        /// Decides whether a word ends a sentence or clause, switching on the code of its last
        /// character; previous is the word before it and matters only for a lone dash.
        /// </summary>
        public static bool EndsInPunc(this string value, string previous)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            int val = Convert.ToInt32(value[value.Length - 1]);
            var blnMatchFound = false;
            switch (val)
            {
                // Codes 114 and 115 are 'r' and 's'. Inside, the uppercased whole word is
                // compared, so "Ms" and "ms" match, "Mrs" matches only when its first character is
                // a capital M, and "Mr" has no case and stays false.
                case 114:
                case 115:
                    {
                        if (value.Substring(0, 1).ToUpper() == "M")
                        {
                            switch (value.ToUpper())
                            {
                                case "DONT":
                                    {
                                        blnMatchFound = true;
                                        break;
                                    }

                                case "MS":
                                    {
                                        blnMatchFound = true;
                                        break;
                                    }

                                case "MRS":
                                    {
                                        blnMatchFound = value[0] == 'M';
                                        break;
                                    }
                            }
                        }

                        break;
                    }

                // Codes 33, 46, 58, 63 are '!', '.', ':' and '?', each treated as ending
                // punctuation.
                case 33:
                    blnMatchFound = true;
                    break;
                case 46:
                    blnMatchFound = true;
                    break;
                case 58:
                    blnMatchFound = true;
                    break;
                case 63:
                    blnMatchFound = true;
                    break;

                case 8230:
                    blnMatchFound = true;
                    break; // this is an ellipsis

                // Code 9 is a tab character, also counted as an ending.
                case 9:
                    blnMatchFound = true;
                    break;
                // Hyphen-minus (45) and en dash (8211) count only when the word is the dash alone;
                // the decision then depends on the previous word.
                case 45:
                case 8211:
                    {
                        if (value.Length == 1) // a dash has to be on its own
                        {
                            if (!string.IsNullOrEmpty(previous))
                            {
                                if (previous.IsNumeric())
                                {
                                    blnMatchFound = true;
                                }
                                else if (previous.Length == 1)
                                {
                                    // A single-character previous word counts when uppercasing
                                    // leaves it unchanged, so "B" or "*" give true while "b" gives
                                    // false.
                                    blnMatchFound = previous.ToUpper() == previous; // if its a single digit uppercase it could be a list reference
                                }
                                else
                                {
                                    // Longer previous words count when they look like a list
                                    // starter, e.g. "2." or "(a)".
                                    blnMatchFound = previous.IsStarterNumber();
                                }
                            }
                            else
                            {
                                blnMatchFound = true; // if no previous value then ignore
                            }
                        }

                        break;
                    }
            }

            return blnMatchFound;
        }

        /// <summary>
        /// Strips leading opening brackets, quotes, '#', '$' and control characters until a letter
        /// is reached, never reducing the string below one character. An empty string skips the
        /// loop and is returned as is.
        /// </summary>
        public static string CleanStartStringOfAllPunc(this string value)
        {
            // value.Length is re-read each pass while i rises and value shrinks, so the number of
            // passes is limited: "((a" gives "(a" then "a", but "(((((a" stops at "((a" after
            // three removals.
            for (int i = 0; i < value.Length; i++)
            {
                bool mapFirstCharacter = false;
                var firstCharacter = value.First();
                // Letters stop the scan; digits and unlisted symbols such as '*' leave the string
                // unchanged but do not end the loop.
                if (firstCharacter.IsUppercase() || firstCharacter.IsLowercase())
                    break;
                if (firstCharacter.IsBelow32())
                {
                    mapFirstCharacter = true;
                }
                else
                {
                    switch (Convert.ToInt32(firstCharacter))
                    {
                        // Codes 40 and 91 are '(' and '['; 34, 35, 36 are '"', '#', '$'; 39 is the
                        // apostrophe; 8220 and 8216 are the curly opening double and single
                        // quotes.
                        case 40:
                        case 91:
                            {
                                mapFirstCharacter = true;
                                break;
                            }

                        case 34:
                        case 35:
                        case 36:
                            {
                                mapFirstCharacter = true;
                                break;
                            }

                        case 39:
                            {
                                mapFirstCharacter = true;
                                break;
                            }

                        case 8220:
                            {
                                mapFirstCharacter = true;
                                break;
                            }

                        case 8216:
                            {
                                mapFirstCharacter = true;
                                break;
                            }
                    }
                }

                // The Length > 1 guard means a single remaining character is never removed, even
                // if it is punctuation.
                if (mapFirstCharacter && value.Length > 1)
                {
                    value = value.Substring(1, value.Length - 1);
                }
            }

            return value;
        }

        /// <summary>
        /// Strips trailing closing quotes, sentence punctuation, non-breaking spaces and control
        /// characters, and removes a possessive "'s" or "’s" once. Like its start-of-string
        /// counterpart, the pass count is bounded by the shrinking length.
        /// </summary>
        public static string CleanEndStringOfAllPunc(this string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                bool mapLastCharacter = false;
                var lastCharacter = value.Last();
                int val = Convert.ToInt32(lastCharacter);
                // A lowercase 's' ends the scan: if it follows an apostrophe (39) or right single
                // quote (8217) both characters are dropped, so "Tom’s." becomes "Tom’s" on the
                // first pass and "Tom" on the second; "cats" is left alone.
                if (val == 115)
                {
                    if (value.Length <= 1)
                    {
                        break;
                    }

                    int val2 = Convert.ToInt32(value[value.Length - 2]);
                    if (val2 != 39 && val2 != 8217)
                    {
                        break;
                    }

                    value = value.Substring(0, value.Length - 2);
                    break;
                }

                // An uppercase 'S' reaches this letter test and stops the scan without any
                // possessive handling.
                if (lastCharacter.IsUppercase() || lastCharacter.IsLowercase())
                    break;

                if (lastCharacter.IsBelow32())
                {
                    mapLastCharacter = true;
                }
                else
                {
                    // Removed codes: 8221 and 8217 (curly closing quotes), 160 (non-breaking
                    // space), 46 '.', 63 '?', 8230 (ellipsis), 33 '!', 58 ':', 59 ';', 44 ','.
                    switch (val)
                    {
                        case 8221:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 8217:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 160:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 46:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 63:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 8230:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 33:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 58:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 59:
                            {
                                mapLastCharacter = true;
                                break;
                            }

                        case 44:
                            {
                                mapLastCharacter = true;
                                break;
                            }
                    }
                }

                // As at the start, a single remaining character is never removed.
                if (mapLastCharacter && value.Length > 1)
                {
                    value = value.Substring(0, value.Length - 1);
                }
            }

            return value;
        }

        /// <summary>
        /// Decides whether a capitalised word is a proper name by trimming stray punctuation and
        /// consulting the global word lists. It then runs two spelling-service passes (capitalised,
        /// then lowercase) and finally checks the document text and the configured word lists. Any
        /// exception inside the dictionary stage yields false.
        /// </summary>
        public static bool IsItAName(this string value, Spelling.ISpellingService spellingService, string strDocText = "")
        {
            bool isName = false;
            if (!string.IsNullOrEmpty(value))
            {
                // Removes ": ", "? ", "! " or ". " when followed by a capital, bracket or quote,
                // joining the two words, and empties a whitespace-only value so it fails the next
                // check.
                value = Regex.Replace(value, @"(([:\?\!\.][ ](?=[A-Z\(\[""'“‘])))|(^\s*$)", string.Empty); // ignore names that clearly have a word in capitals at the start, e.g. Signal:, Lawyer? etc.
                // remove any capitalised words that aren't names
                string strASpaces = DataTypes.GlobalVars.SmartCase.StartWordsNotNames;
                // StartWordsNotNames is a pipe-delimited list; a value matching an entry exactly
                // (case-sensitively) is never a name.
                if (!string.IsNullOrEmpty(value) && strASpaces.IndexOf("|" + value + "|") == -1)
                {
                    var charOfWord = value[0];
                    int val = Convert.ToInt32(charOfWord);
                    string strValueWithOutPrecedingOrSucceedingRubbish;
                    // Values of two characters or fewer skip the trimming below and are examined
                    // as they stand.
                    if (value.Length > 2)
                    {
                        if (charOfWord.IsForeignLetter())
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = value;
                        }
                        else if (val < 65 || val > 122)
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = value.Substring(1);
                            val = Convert.ToInt32(Convert.ToChar(strValueWithOutPrecedingOrSucceedingRubbish.Substring(0, 1)));
                        }
                        else if (val >= 91 && val <= 96)
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = value.Substring(1);
                            val = Convert.ToInt32(Convert.ToChar(strValueWithOutPrecedingOrSucceedingRubbish.Substring(0, 1)));
                        }
                        else
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = string.Copy(value);
                        }

                        // The trailing test reads the last character of the untrimmed value but
                        // shortens the already-trimmed string, so "(Smith)" ends as "Smith".
                        var charOfWord2 = value[value.Length - 1];
                        int val2 = Convert.ToInt32(charOfWord2);
                        if (!charOfWord2.IsForeignLetter() && (val2 < 65 || val2 > 123))
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Substring(0, strValueWithOutPrecedingOrSucceedingRubbish.Length - 1);
                            val = Convert.ToInt32(Convert.ToChar(strValueWithOutPrecedingOrSucceedingRubbish.Substring(0, 1)));
                        }
                    }
                    else
                    {
                        strValueWithOutPrecedingOrSucceedingRubbish = value;
                    }

                    string strANotNames = DataTypes.GlobalVars.SmartCase.NamesThatAreNames;
                    // NamesThatAreNames is space-delimited; a cleaned word found in it is a name
                    // outright (isName true at the end of this branch).
                    if (strANotNames.IndexOf(" " + strValueWithOutPrecedingOrSucceedingRubbish + " ") == -1) // ignore any "special words" - these are deemed to ALWAYS be capitalised.
                    {
                        bool blnIndicator = false;
                        bool blnMatched = false;
                        // Only an ASCII capital A–Z counts directly; an accented capital such as
                        // 'É' has a code above 90 and ends up false.
                        if (val >= 65 && val <= 90)
                        {
                            blnMatched = true;
                        }
                        else if (val == 40)
                        {
                            blnIndicator = true;
                        }
                        else if (val == 9)
                        {
                            blnIndicator = true;
                        }
                        else if (val == 34)
                        {
                            blnIndicator = true;
                        }
                        else if (val == 39)
                        {
                            blnIndicator = true;
                        }
                        else if (val == 8220)
                        {
                            blnIndicator = true;
                        }
                        else if (val == 8216)
                        {
                            blnIndicator = true;
                        }

                        // When the first character is a bracket, tab, straight or curly quote, the
                        // second character decides: "(A" counts as capitalised because 'A' follows
                        // the bracket.
                        if (blnIndicator)
                        {
                            if (value.Length > 1 && strValueWithOutPrecedingOrSucceedingRubbish.Length > 1)
                            {
                                val = Convert.ToInt32(Convert.ToChar(strValueWithOutPrecedingOrSucceedingRubbish.Substring(1, 1)));
                            }

                            if (val >= 65 && val <= 90)
                            {
                                blnMatched = true;
                            }
                        }

                        if (blnMatched) // this is a capitalised word, so check whether it is in the dictionary.
                        {
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace("'", string.Empty);
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace(")", string.Empty);
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace(")", string.Empty);
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace("/", string.Empty);
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace("'", string.Empty);
                            strValueWithOutPrecedingOrSucceedingRubbish = strValueWithOutPrecedingOrSucceedingRubbish.Replace(Convert.ToString(Convert.ToChar(8217)), string.Empty);
                            bool blnAddedToName = false;
                            string nextVal = string.Copy(strValueWithOutPrecedingOrSucceedingRubbish);
                            // Every dictionary lookup sits inside this try; the catch turns any
                            // failure into false.
                            try
                            {
                                // Words are split on spaces, line breaks, tabs, non-breaking space
                                // (160), slash, dot, colon and hyphen, so "Jean-Paul" is tested as
                                // "Jean" and "Paul".
                                var charArray = new[] { ' ', '\n', '\t', '\r',
                                Convert.ToChar(160), // non-breaking space
                                '/', '.', ':', '-' };
                                // First pass, capitalised form: a part counts when the spelling
                                // service accepts it, or accepts it after dropping a trailing
                                // backslash or interpunct, or after turning "ies" into "y" or
                                // removing "ing". The flag is not reset per part, so the loop
                                // breaks with false only at an unrecognised, non-numeric part met
                                // before any part was accepted.
                                foreach (string strV2 in nextVal.Split(charArray))
                                {
                                    if (strV2.Length > 0)
                                    {
                                        if (spellingService.TestWord(strV2))
                                        {
                                            blnAddedToName = true;
                                        }
                                        else
                                        {
                                            int intValLength = strV2.Length;
                                            if (intValLength > 1)
                                            {
                                                if (strV2.Substring(intValLength - 1, 1) == @"\")
                                                {
                                                    string strModified = strV2.Substring(0, intValLength - 1);
                                                    if (spellingService.TestWord(strModified))
                                                    {
                                                        blnAddedToName = true;
                                                    }
                                                }
                                                else if (strV2.Substring(intValLength - 1, 1) == "·") // this is an interpunct
                                                {
                                                    string strModified = strV2.Substring(0, intValLength - 1);
                                                    if (spellingService.TestWord(strModified))
                                                    {
                                                        blnAddedToName = true;
                                                    }
                                                }

                                                if (!blnAddedToName)
                                                {
                                                    if (intValLength > 3)
                                                    {
                                                        if (strV2.Substring(intValLength - 3, 3) == "ies")
                                                        {
                                                            string strModified = strV2.Substring(0, intValLength - 3) + "y";
                                                            if (spellingService.TestWord(strModified))
                                                            {
                                                                blnAddedToName = true;
                                                            }
                                                        }

                                                        if (strV2.Substring(intValLength - 3, 3) == "ing")
                                                        {
                                                            string strModified = strV2.Substring(0, intValLength - 3);
                                                            if (spellingService.TestWord(strModified))
                                                            {
                                                                blnAddedToName = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (!blnAddedToName)
                                            {
                                                // A purely numeric part such as "2024" counts as
                                                // accepted, so numbers never stop the pass.
                                                if (!strV2.IsNumeric())
                                                {
                                                    blnAddedToName = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    blnAddedToName = true;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Second pass, lowercase form: if the word is an ordinary
                                // dictionary word in lowercase too it is not a name. Example
                                // "The": both passes accept it, so the result is false. "Paris":
                                // the capital form passes but "paris" fails, so it falls through
                                // to the list check below.
                                if (blnAddedToName)
                                {
                                    blnAddedToName = false;
                                    foreach (string strV2 in nextVal.Split(charArray))
                                    {
                                        if (strV2.Length > 0)
                                        {
                                            string strLower = strV2.ToLower();
                                            if (spellingService.TestWord(strLower)) // validate the lower case word
                                            {
                                                blnAddedToName = true;
                                                // A lowercase-valid part that appears in
                                                // NamesThatAreNames stops the pass with false, which
                                                // then sends the word to the list check and usually
                                                // makes it a name.
                                                if (strANotNames.IndexOf(" " + strV2 + " ") > -1) // names most likely
                                                {
                                                    blnAddedToName = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                int intValLength = strLower.Length;
                                                if (intValLength > 1)
                                                {
                                                    if (strLower.Substring(intValLength - 1, 1) == @"\")
                                                    {
                                                        string strModified = strLower.Substring(0, intValLength - 1);
                                                        if (spellingService.TestWord(strModified))
                                                        {
                                                            blnAddedToName = true;
                                                        }
                                                    }

                                                    if (!blnAddedToName)
                                                    {
                                                        if (intValLength > 3)
                                                        {
                                                            // The suffix checks in this pass slice strV2
                                                            // (original case) at the length of strLower, which
                                                            // is the same length.
                                                            if (strV2.Substring(intValLength - 3, 3) == "ies")
                                                            {
                                                                string strModified = strV2.Substring(0, intValLength - 3) + "y";
                                                                if (spellingService.TestWord(strModified))
                                                                {
                                                                    blnAddedToName = true;
                                                                }
                                                            }

                                                            if (strV2.Substring(intValLength - 3, 3) == "ing")
                                                            {
                                                                string strModified = strV2.Substring(0, intValLength - 3);
                                                                if (spellingService.TestWord(strModified))
                                                                {
                                                                    blnAddedToName = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                if (!blnAddedToName)
                                                {
                                                    if (!strV2.IsNumeric())
                                                    {
                                                        blnAddedToName = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        blnAddedToName = true;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A word that failed the lowercase pass is a name unless it
                                    // appears in WordsNotInTheSpellingCheckerOrUserDictionary,
                                    // matched in lowercase between spaces.
                                    if (!blnAddedToName)
                                    {
                                        string strWordsNotInChecker = DataTypes.GlobalVars.SmartSpace.WordsNotInTheSpellingCheckerOrUserDictionary;
                                        if (strWordsNotInChecker.IndexOf(" " + strValueWithOutPrecedingOrSucceedingRubbish.ToLower() + " ") == -1)
                                        {
                                            isName = true;
                                        }
                                        else
                                            isName = false;
                                    }
                                    else
                                        isName = false;
                                }
                                else
                                {
                                    // Reached when even the capitalised form is unknown to the
                                    // spelling service; words containing any of these four
                                    // lowercase fragments are never names.
                                    var blnAddToNameList = false;
                                    string strLower = strValueWithOutPrecedingOrSucceedingRubbish.ToLower();
                                    if (strLower.IndexOf("acrobat") > -1)
                                    {
                                        blnAddToNameList = true;
                                    }
                                    else if (strLower.IndexOf("assessment") > -1)
                                    {
                                        blnAddToNameList = true;
                                    }
                                    else if (strLower.IndexOf("administration") > -1)
                                    {
                                        blnAddToNameList = true;
                                    }
                                    else if (strLower.IndexOf("execution") > -1)
                                    {
                                        blnAddToNameList = true;
                                    }

                                    if (!blnAddToNameList)
                                    {
                                        if (!string.IsNullOrEmpty(strDocText))
                                        {
                                            // With document text supplied, a word that never
                                            // appears in lowercase after a space anywhere in it is
                                            // taken as a name; the search is case-sensitive on the
                                            // lowercased word.
                                            if (strDocText.IndexOf(" " + strValueWithOutPrecedingOrSucceedingRubbish.ToLower()) == -1)
                                            {
                                                isName = true; // the term never appears in lower case in the document, so it is a name
                                            }
                                            else
                                                isName = false;
                                        }

                                        if (!isName)
                                        {
                                            // Whatever the document test found, a word not listed
                                            // in Config.CapTests.WordsNotInChecker still becomes a
                                            // name here.
                                            if (Config.CapTests.WordsNotInChecker.IndexOf(" " + strValueWithOutPrecedingOrSucceedingRubbish.ToLower() + " ") == -1)
                                            {
                                                isName = true;
                                            }
                                            else
                                                isName = false;
                                        }
                                    }
                                    else
                                        isName = false;
                                }
                            }
                            catch
                            {
                                isName = false;
                            }
                        }
                        else
                        {
                            isName = false;
                        }
                    }
                    else
                    {
                        isName = true;
                    }
                }
                else
                {
                    isName = false;
                }
            }
            else
            {
                isName = false;
            }

            return isName;
        }

        /// <summary>
        /// Reads letters as a base-26 number with A = 1, as in spreadsheet column labels: "A" = 1,
        /// "Z" = 26, "AA" = 1×26+1 = 27, "AB" = 28. Input is uppercased first, so "ab" also gives
        /// 28.
        /// </summary>
        public static int ConvertLettersToNum(this string value)
        {
            int[] values = new int[value.Length + 1];
            int total = 0;
            value = value.ToUpper();
            for (int i = 0, loopTo = value.Length - 1; i <= loopTo; i++)
                values[i] = Convert.ToInt32(value[i]) - 64; // 65 is value of character A; so A = 1, B = 2 etc...
            int factor = value.Length - 1;
            for (var idx = 0; idx < value.Length; idx++)
            {
                // factor counts down from Length-1 to 0, giving each position its power of 26 from
                // the left.
                total += values[idx] * (int)Math.Pow(26, factor);
                factor -= 1;
            }

            return total;
        }

        /// <summary>
        /// Escapes a literal search term for use inside a regex: . ( ) [ ] ' * $ and, unless
        /// ignoreOr, |, and turns runs of whitespace into "[ ]{1,}". Other metacharacters such as +
        /// ? ^ { } \ are not escaped.
        /// </summary>
        public static string MakeSafeForRegex(this string value, bool ignoreOr = false)
        {
            string strSafeReplace = string.Copy(value);
            strSafeReplace = strSafeReplace.Replace(".", @"\.");
            strSafeReplace = strSafeReplace.Replace("(", @"\(");
            strSafeReplace = strSafeReplace.Replace(")", @"\)");
            strSafeReplace = strSafeReplace.Replace("[", @"\[");
            strSafeReplace = strSafeReplace.Replace("]", @"\]");
            strSafeReplace = strSafeReplace.Replace("'", @"\'");
            strSafeReplace = strSafeReplace.Replace(@"[ ]{0,}", @"\[ \]\{0,\}");
            strSafeReplace = strSafeReplace.Replace("*", @"\*");
            strSafeReplace = strSafeReplace.Replace("\u00A0", @"\u00A0");
            strSafeReplace = strSafeReplace.Replace("$", @"\$");
            // This runs after the bracket escapes so the brackets it inserts stay active: "a.b c"
            // becomes "a\.b[ ]{1,}c".
            strSafeReplace = Regex.Replace(strSafeReplace, @"[\s]+", @"[ ]{1,}"); // this converts any normal whitespace characters
            if (!ignoreOr)
                strSafeReplace = strSafeReplace.Replace("|", @"\|");
            return strSafeReplace;
        }

        /// <summary>
        /// Add in a bit of regexpression flexibility when spaces are added at the start or end of a term
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string TweakForRegexSpaces(this string value)
        {
            // Only one leading and one trailing space are handled; the inserted text lets the
            // regex accept any number of further spaces there.
            if (value.IsEmpty())
            {
                return value;
            }

            if (value.StartsWith(' '.ToString()))
            {
                // this should become " *search term$"
                value = value.Insert(1, @"[ ]{0,}");
            }

            if (value.EndsWith(' '.ToString()))
            {
                // this should become "search term *$"
                value = value.Insert(value.Length - 1, @"[ ]{0,}");
            }

            return value;
        }

        public static bool IsRegexMatch(this string result, string regexPattern, bool ignoreCase)
        {
            // A thin wrapper choosing IgnoreCase or default options; patterns go through the Regex
            // static cache.
            return ignoreCase ? Regex.IsMatch(result, regexPattern, RegexOptions.IgnoreCase) : Regex.IsMatch(result, regexPattern);
        }

        /// <summary>
        /// Sorts the alternatives of an alternation longest first, so a regex that takes the first
        /// alternative to match prefers "category" over "cat". Splitting is on every '|' with no
        /// regard to nesting or escapes.
        /// </summary>
        public static string OrderRegexPattern(this string regexPattern, bool ellipsisCheck = false)
        {
            if (regexPattern.IsNotBlank())
            {
                string startPart = string.Empty;
                string endPart = string.Empty;
                // When the pattern ends in ')' and has a '(', everything up to and including the
                // first '(' is kept as a prefix and the closing ')' as a suffix:
                // "\b(cat|category)" becomes "\b(category|cat)". With ellipsisCheck the whole
                // string, brackets included, is sorted instead.
                if (regexPattern.Contains('(') && regexPattern.Last() == ')' && !ellipsisCheck)
                {
                    startPart = regexPattern.Substring(0, regexPattern.IndexOf('(') + 1);
                    endPart = regexPattern.Substring(regexPattern.IndexOf(')'), 1);
                }

                string toChange = regexPattern.Substring(startPart.Length, regexPattern.Length - startPart.Length - endPart.Length);
                if (toChange.Length > 0)
                {
                    // OrderByDescending is a stable sort, so alternatives of equal length keep
                    // their original order.
                    var regexList = toChange.Split('|').OrderByDescending(a => a.Length).ToArray();
                    var sb = new StringBuilder();
                    foreach (var regx in regexList)
                        sb = sb.Append(regx + '|');

                    // replace the final pipe
                    sb = sb.Remove(sb.Length - 1, 1); // there is always a last '|'
                    return string.Format("{0}{1}{2}", startPart, sb, endPart);
                }
            }

            return regexPattern;
        }

        /// <summary>
        /// Strips characters that MakeSafeForRegex and TweakForRegexSpaces work with, plus the
        /// interpunct, apostrophe and non-breaking space; backslashes and other symbols are left in
        /// place.
        /// </summary>
        public static string RemoveRegexSymbols(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            value = value.Replace("·", string.Empty);
            value = value.Replace("(", string.Empty);
            value = value.Replace(")", string.Empty);
            value = value.Replace("[", string.Empty);
            value = value.Replace("]", string.Empty);
            value = value.Replace(".", string.Empty);
            value = value.Replace("*", string.Empty);
            value = value.Replace("$", string.Empty);
            value = value.Replace("\u00A0", string.Empty);
            value = value.Replace(@"|", string.Empty);
            value = value.Replace(@"'", string.Empty);
            value = value.Replace(@"[ ]{0,}", string.Empty);
            return value;
        }

        /// <summary>
        /// When a regex split is used anything after that symbol is treated as a command.
        /// This ensures that vb hyphens are treated as one term.
        /// </summary>
        /// <param name="regex">regex</param>
        /// <param name="textToFix">text to fix</param>
        /// <param name="fixText">fix text</param>
        /// <returns></returns>
        public static string AddAnyNegativeLookAheadForHyphens(this string regex, string textToFix, string fixText)
        {
            // Builds a negative lookahead for a hyphenated continuation. textToFix "co" with
            // fixText "co-operate" gives regex + "(?!-operate)", so the regex skips "co" where
            // "-operate" follows. Otherwise regex is returned unchanged.
            var result = textToFix.IsVBHyphen(fixText);

            string Match(string _)
            {
                // The remainder is inserted lowercased and unescaped, so regex characters in it
                // keep their meaning.
                return regex + @"(?!" + _ + ')';
            }

            string EmptyMatch()
            {
                return regex;
            }

            return result.Match(Match, EmptyMatch);
        }

        private static Option<string> IsVBHyphen(this string a, string b)
        {
            // Matches case-insensitively and only when b is strictly longer than a, begins with a
            // and continues with a hyphen; the returned remainder starts with that hyphen.
            return b.Length > a.Length && b.ToLower().StartsWith(a.ToLower()) && b.Substring(a.Length).StartsWith('-'.ToString()) ? (Option<string>)b.ToLower().Substring(a.Length) : Option<string>.None;
        }

        public static bool ContainsNoRegex(this string value)
        {
            // True when the value contains a backslash followed by one or more regex
            // metacharacters, i.e. an escaped symbol such as "\." or "\(".
            return Regex.IsMatch(value, @"\\[\{\}\(\)\$\*\+\-\[\]\^\|\\\?\.]{1,}");
        }

        public static bool ContainsWildcards(this string value)
        {
            // True when a dot is followed by ?, ., +, $ or *, e.g. ".*", ".+" or "..".
            return Regex.IsMatch(value, @"\.[\?\.\+\$\*]{1,}");
        }

        /// <summary>
        /// Drops every character before the first letter (English or foreign): "12) Abc" becomes
        /// "Abc". A string with no letters becomes "".
        /// </summary>
        public static string RemoveNonLettersAtStart(this string value)
        {
            string mV = value;
            if (string.IsNullOrEmpty(mV))
                return mV;
            for (int i = 0, loopTo = mV.Length; i < loopTo; i++)
            {
                var text = value[i];
                if (text.IsEnglishLetter() || text.IsForeignLetter())
                    break;
                // Each substring is taken from the original value, not from mV, so each pass just
                // moves the cut point one character further.
                mV = value.Substring(i + 1, value.Length - i - 1);
            }

            return mV;
        }

        public static string NotACappedPhrase(this string value, string strWithCaps)
        {
            // The list is space-delimited; removal happens only when the first " value " found
            // starts beyond index 1, and Replace then removes every occurrence, leaving single
            // spaces.
            if (strWithCaps.IndexOf(" " + value + " ") > 1)
            {
                strWithCaps = strWithCaps.Replace(" " + value + " ", " "); // no double spaces here...
            }

            return strWithCaps;
        }

        public static string SpelledOrdinalToNumber(this string value)
        {
            // Parsing and conversion come from the imported ordinal types; a string that does not
            // parse as spelled ordinal words yields "".
            Option<OrdinalWords> ordinalWords = OrdinalWords.Parse(value);
            Option<OrdinalNumerals> ordinalNumerals = ordinalWords.Map(a => a.ToOrdinalNumerals());
            return ordinalNumerals.Match(a => a.Value, () => string.Empty);
        }

        public static string NumberToSpelledOrdinals(this string value)
        {
            // The reverse of SpelledOrdinalToNumber; input that does not parse as an ordinal
            // numeral yields "".
            Option<OrdinalNumerals> ordinalNumerals = OrdinalNumerals.Parse(value);
            Option<OrdinalWords> ordinalWords = ordinalNumerals.Map(a => a.ToOrdinalWords());
            return ordinalWords.Match(a => a.Value, () => string.Empty);
        }

        /// <summary>
        /// Looks only at the first and last characters. '@' or an en dash (8211) at either end
        /// means false; a '/' or '.' at the start followed by a '/' or '.' at the end also means
        /// false. Examples: "/path/" and ".com." give false, "a/" gives true, null or empty gives
        /// false.
        /// </summary>
        public static bool IsNotUrl(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            bool res = true, blnEmailCheck = false;
            for (int checkLetter = 1; checkLetter <= 2; checkLetter++)
            {
                // Pass 1 reads the first character and pass 2 the last, so a one-character "/" is
                // seen twice and returns false.
                switch (Convert.ToInt32(checkLetter == 1 ? value.First() : value.Last()))
                {
                    case 47:
                        {
                            if (checkLetter == 1)
                            {
                                blnEmailCheck = true;
                            }
                            else if (blnEmailCheck)
                            {
                                res = false; // must be a web address
                            }

                            break;
                        }

                    case 64:
                        {
                            res = false;
                            break;
                        }

                    case 46:
                        {
                            if (checkLetter == 1)
                            {
                                blnEmailCheck = true;
                            }
                            else if (blnEmailCheck)
                            {
                                res = false; // must be a web address
                            }

                            break;
                        }

                    case 8211:
                        {
                            res = false;
                            break;
                        }
                }
            }

            return res;
        }


        /// <summary>
        /// Reports whether value sits inside brackets within the sentence, which the caller passes
        /// already uppercased. A value containing ')' counts as closed; otherwise the first
        /// occurrence must be followed by ')' or '.' at once or within the next three characters.
        /// The opening side then needs '(' in value or '(' / '[' just before it.
        /// </summary>
        public static bool IsBracketed(this string value, string strUCaseSentence)
        {
            bool ignoreCapital = false;
            if (value.IndexOf(")") == -1) // if it has a closing bracket then ignore this
            {
                // When value is absent, IndexOf gives -1 and this test can still pass; the pos
                // check below then skips the lookup.
                if (strUCaseSentence.IndexOf(value.ToUpper()) + value.Length < strUCaseSentence.Length)
                {
                    int pos = strUCaseSentence.IndexOf(value.ToUpper());
                    if (pos > -1)
                    {
                        pos += value.Length;
                        string strEnd = strUCaseSentence.Substring(pos, 1);
                        if (strEnd == ")" || strEnd == ".")
                        {
                            ignoreCapital = true;
                        }
                        else
                        {
                            // Example: sentence "SEE (ABC) NOW", value "abc" is found at 5, the
                            // next character is ')', and the character before is '(', so the
                            // result is true.
                            strEnd = strUCaseSentence.Substring(pos, strUCaseSentence.Length - pos);
                            if (strEnd.Length > 2)
                            {
                                strEnd = strEnd.Substring(0, 3);
                                if (strEnd.IndexOf(")") > -1 || strEnd.IndexOf(".") > -1)
                                {
                                    ignoreCapital = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                ignoreCapital = true;
            }

            if (ignoreCapital)
            {
                if (value.IndexOf("(") == -1) // if it has an opening bracket then ignore it
                {
                    if (strUCaseSentence.IndexOf(value.ToUpper()) > 0)
                    {
                        // Only the first occurrence of the value is examined; a later bracketed
                        // occurrence is not considered.
                        string strE = strUCaseSentence.Substring(strUCaseSentence.IndexOf(value.ToUpper()) - 1, 1);
                        if (strE == "(" || strE == "[")
                        {
                            ignoreCapital = true;
                        }
                        else
                        {
                            ignoreCapital = false;
                        }
                    }
                    else
                    {
                        ignoreCapital = false;
                    }
                }
                else
                {
                    ignoreCapital = true;
                }
            }

            return ignoreCapital;
        }

        public static string RemoveMoneySymbols(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Do not remove the negative sign here 
            value = value.Replace(Convert.ToString(Convert.ToChar(160)), string.Empty);
            // Removes the non-breaking space (160), pound (163), colon, euro (8364), yen (165) and
            // the control character 2: "£1 000" with a non-breaking space becomes "1000".
            value = value.Replace(Convert.ToString(Convert.ToChar(163)), string.Empty);
            value = value.Replace(":", string.Empty);
            value = value.Replace(Convert.ToString(Convert.ToChar(8364)), string.Empty);
            value = value.Replace(Convert.ToString(Convert.ToChar(165)), string.Empty);
            value = value.Replace(Convert.ToString(Convert.ToChar(2)), string.Empty); // special char in the docx and this should be removed
            return value;
        }

        /// <summary>
        /// Not an extension method; strips every occurrence of a fixed marker pattern and returns
        /// alternative when the input is null or empty, or becomes empty once the marker is
        /// removed.
        /// </summary>
        public static string RemoveExceptFor(string value, string alternative = "")
        {
            if (string.IsNullOrEmpty(value))
            {
                return alternative;
            }

            var reg = new Regex(@"/@\!\{_3fOr\}@/\!");
            value = reg.Replace(value, string.Empty);
            if (string.IsNullOrEmpty(value))
            {
                return alternative;
            }

            return value;
        }

        /// <summary>
        /// Whitespace-only or null input yields ("", false). Otherwise every occurrence of a fixed
        /// marker pattern is removed, and the flag reports whether the marker was present.
        /// </summary>
        public static (string, bool) RemoveNoFixAll(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return (string.Empty, false);
            }

            var reg = new Regex(@"/@\!\{_7nOffP\}@/\!");
            bool markAsFixAll = false;
            if (reg.IsMatch(value))
            {
                value = reg.Replace(value, string.Empty);
                markAsFixAll = true;
            }

            return (value, markAsFixAll);
        }

        public static bool ContainsSubstring(string value, string search)
        {
            // Unlike string.Contains, an empty search returns false; the comparison is
            // case-sensitive.
            return value.IsNotEmpty() && search.IsNotEmpty() && value.Contains(search);
        }

        public static int WordCount(this string value)
        {
            var delimiters = new[] { ' ', '\r', '\n' };
            // Only spaces, CR and LF separate words, so tabs and non-breaking spaces join
            // neighbours: "a  b\r\nc" counts 3.
            return value.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        #region String Method - Insert Zeros

        public static string PadWithLeadingZeros(this string value, int length)
        {
            // Null or empty gives length zeros; "7" with length 3 gives "007"; a value already
            // that long is unchanged.
            return string.IsNullOrEmpty(value) ? new string('0', length) : value.PadLeft(length, '0');
        }

        #endregion

        #region String Method - Trim Line Breaks

        public static string TrimLineBreakCharacters(this string value)
        {
            // Removes the listed control and separator characters from both ends only; ordinary
            // spaces are not trimmed, and a blank input gives "".
            return value.IsNotBlank() ? value.Trim(LineBreakChars().ToArray()) : string.Empty;
        }

        private static Seq<char> LineBreakChars()
        {
            // Control characters 2, 7, 10–14, next-line (133) and paragraph separator (8233).
            return LanguageExt.Prelude.Seq((char)2, (char)7, (char)11, (char)10, (char)12, (char)13, (char)14, (char)133, (char)8233);
        }

        #endregion

        #region String Method - Clean Whitespace

        public static string CleanWhiteSpace(this string value)
        {
            // Removes the same control characters as LineBreakChars plus the line separator 8232
            // everywhere in the string, and turns non-breaking spaces into spaces; "a\r\nb"
            // becomes "ab" with no space in between.
            return value.Replace((char)2, string.Empty).Replace((char)7, string.Empty).Replace((char)11, string.Empty).Replace((char)10, string.Empty).Replace((char)12, string.Empty).Replace((char)13, string.Empty).Replace((char)14, string.Empty).Replace((char)133, string.Empty).Replace((char)8232, string.Empty).Replace((char)8233, string.Empty).Replace((char)160, " ");
        }

        public static string CleanLineBreaks(this string value)
        {
            // Same removals as CleanWhiteSpace but non-breaking spaces are kept.
            return value.Replace((char)2, string.Empty).Replace((char)7, string.Empty).Replace((char)11, string.Empty).Replace((char)10, string.Empty).Replace((char)12, string.Empty).Replace((char)13, string.Empty).Replace((char)14, string.Empty).Replace((char)133, string.Empty).Replace((char)8232, string.Empty).Replace((char)8233, string.Empty);
        }

        #endregion

        #region ReplaceAtPosition
        public static string ReplaceAtPosition(this string original, int position, string newValue, string textToReplace)
        {
            // Only textToReplace's length is used; the characters at position are not compared
            // with it: "abcdef", 2, "XY", "cd" gives "abXYef". An out-of-range position throws.
            return original.Remove(position, textToReplace.Length).Insert(position, newValue);
        }
        #endregion ReplaceAtPosition

        #region Substring overflow (fixed range)
        /// <summary>
        /// Returns exactly length characters, padding with spaces wherever the requested window
        /// runs past either end of value.
        /// </summary>
        public static string SubstringOverflow(this string value, int from, int length)
        {
            var trailingRemoved = 0;
            var leadPadding = 0;

            var x = -from;
            // A negative start moves the window to 0 and pads in front: "hello", from -2, length 4
            // gives length 2 and two spaces, result "  he".
            if (x > 0)
            {
                from = 0;
                length -= x;
                leadPadding = x;
            }

            // Overhang past the end is padded at the back: "hello", from 3, length 5 gives x = 3,
            // so "lo" plus three spaces.
            x = from + length - value.Length;
            if (x > 0)
            {
                length -= x;
                trailingRemoved = x;
            }

            var lpad = new String(' ', leadPadding);
            var trpad = new String(' ', trailingRemoved);

            // When the window lies wholly outside value the computed length is negative and
            // Substring throws.
            return lpad + value.Substring(from, length) + trpad;
        }
        #endregion

        #region All indexes of
        /// <summary>
        /// Yields start indexes of non-overlapping occurrences lazily, so each enumeration searches
        /// again: "aaaa" with "aa" yields 0 and 2.
        /// </summary>
        public static IEnumerable<int> AllIndexesOf(this string textToSearch, string searchTerm)
        {
            if (textToSearch.IsNotEmpty() && searchTerm.IsNotEmpty())
            {
                int currentIndex = textToSearch.IndexOf(searchTerm);
                while (currentIndex != -1)
                {
                    yield return currentIndex;
                    int next = currentIndex + searchTerm.Length;
                    // The search resumes after the whole match, which is why overlapping matches
                    // are skipped.
                    currentIndex = next >= textToSearch.Length ? -1 : textToSearch.IndexOf(searchTerm, next);
                }
            }
            else
                yield break;
        }
        #endregion All indexes of

        #region Get All Indexes Of Instances Containing Text
        public static Seq<int> GetAllIndexesOfInstancesContaining(this List<string> stringsList, string searchText)
        {
            // Returns positions in the list of entries that contain searchText, skipping null
            // entries; a null list or empty searchText gives an empty sequence.
            return searchText != string.Empty && stringsList != null ? stringsList.Select((a, b) => (a, b)).Where(a => a.a != null && a.a.Contains(searchText)).Select(a => a.b).ToSeq() : Seq<int>.Empty;
        }
        #endregion

        #region Ends in footnote
        /// <summary>
        /// Judges whether the last space-separated word ends in a footnote number. Whitespace-only
        /// text leaves an empty last word and gives false.
        /// </summary>
        public static bool EndsInFootNote(this string text)
        {
            if (text.IsEmpty()) return false;

            var textSplit = text.TrimEnd().Split(' ');
            string endOfText = textSplit[textSplit.Length - 1];

            if (endOfText.IsEmpty()) return false;

            int right = endOfText.Length - 1;
            int left = -1;

            // only if the word has a leading letter and ends in a number can we say this is a footnote
            if ((endOfText[0].IsEnglishLetter() || endOfText[0].IsForeignLetter()) && endOfText[right].IsNumeric())
            {
                return true;
            }

            // get count backwards of continuous numbers
            if (endOfText[right].IsNumeric())
            {
                left = right;
                // After the loop, left is the index of the character just before the trailing
                // digit run: "3.12" gives left 1 (the dot), "1999" runs off the start and gives
                // -1.
                while (right >= 0 && endOfText[right--].IsNumeric())
                    left = right;
            }

            // Requires something before the digits other than a decimal point or comma: "(see)12"
            // gives true via ')', while "1,234" and "3.5" give false; a digit run starting at
            // index 1, as in "”12", leaves left at 0 and gives false.
            if (left > 0)
            {
                if (endOfText[left] != '.' && endOfText[left] != ',')
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Closest Index Matching
        /// <summary>
        /// Gets the closest start index that matches the passed index.
        /// This currently does not take case into account.
        /// </summary>
        /// <param name="rangeMatchText"></param>
        /// <param name="text"></param>
        /// <param name="indexToMatch"></param>
        /// <returns></returns>
        public static Option<int> GetClosestStartIndex(this string rangeMatchText, string text, int indexToMatch)
        {
            // AllIndexesOf is enumerated once to count and again to choose, so the text is
            // searched twice.
            int count = rangeMatchText.AllIndexesOf(text).Count();
            if (count > 0)
            {
                if (count > 1)
                {
                    // Keeps whichever start is nearest indexToMatch; on a tie the later one wins
                    // because the comparison is strict: starts 2 and 10 with indexToMatch 6 give
                    // 10.
                    return rangeMatchText.AllIndexesOf(text)
                                         .Aggregate((a, b) => Math.Abs(a - indexToMatch) < Math.Abs(b - indexToMatch) ? a : b);
                    // this isn't always the correct one... examples with the same word twice without user input will fail
                }
                else
                {
                    return rangeMatchText.IndexOf(text);
                }
            }
            // No occurrence gives None; a single one is returned through IndexOf.
            return Option<int>.None;
        }

        /// <summary>
        /// Gets the closest start index that matches the passed index after a word.
        /// This currently does not take case into account.
        /// </summary>
        /// <param name="rangeMatchText"></param>
        /// <param name="text"></param>
        /// <param name="indexToMatch"></param>
        /// <returns></returns>
        public static Option<int> GetClosestStartIndexAfter(this string rangeMatchText, string text, int indexToMatch)
        {
            int count = rangeMatchText.AllIndexesOf(text).Count();
            if (count > 0)
            {
                if (count > 1)
                {
                    // With several occurrences, picks the first that starts at or after
                    // indexToMatch.
                    return rangeMatchText.AllIndexesOf(text).FirstOrDefault(a => a >= indexToMatch);
                    // this isn't always the correct one... examples with the same word twice without user input will fail
                }
                else
                {
                    return rangeMatchText.IndexOf(text);
                }
            }
            return Option<int>.None;
        }
        #endregion

        #region Compare Strings
        public static bool IsEqualLength(this string value, string stringToCompare)
        {
            // All three comparisons use trimmed lengths: "  ab " against "abc" gives 2 - 3 = -1,
            // so it is shorter.
            return GetTrimmedStringLengthDifference(value, stringToCompare) == 0;
        }

        public static bool IsShorterThan(this string value, string stringToCompare)
        {
            return (value.GetTrimmedStringLengthDifference(stringToCompare)) < 0;
        }

        public static bool IsLongerThan(this string value, string stringToCompare)
        {
            return (value.GetTrimmedStringLengthDifference(stringToCompare)) > 0;
        }

        public static int GetTrimmedStringLengthDifference(this string value, string stringToCompare)
        {
            return (value.Trim().Length - stringToCompare.Trim().Length);
        }
        #endregion Compare Strings

        #region IsBullet
        /// <summary>
        /// Classifies a paragraph's first word as the first item of a list or IoE, using the first
        /// words of neighbouring paragraphs. stringConditions[index, 0] supplies the text passed to
        /// IsSpecialCharacters as firstfifteen. Any exception gives IoE.
        /// </summary>
        public static int TryGetBulletNumberFromUnknownParagraph(this string value, string[] firstWords, int index, int[] expectedTypes,
                                                                 string[,] stringConditions)
        {
            try
            {
                string previousFirstWord=string.Empty, nextFirstWord = string.Empty;
                // Missing neighbours at the array edges become " ", which is non-empty, while null
                // entries become "". The helpers treat only "" as an absent word, so the two
                // defaults lead to different branches.
                if (index-1 >= 0)
                {
                    previousFirstWord = firstWords[index - 1]?? string.Empty;
                }
                else previousFirstWord = " ";

                if (index + 1 < firstWords.Length)
                {
                    nextFirstWord = firstWords[index + 1] ?? string.Empty;
                }
                else nextFirstWord = " "; 

                // Symbol markers (bullets and the like) go down the dot path, but not when the
                // token is a bracketed number, Roman numeral or letter such as "(1)", "(IV)" or
                // "(a)".
                if (value.IsSpecialCharacters(stringConditions[index, 0]) &&
                    !value.IsNumberWrappedInBrackets() &&
                    !value.IsRomanNumeralsWrappedInBrackets() &&
                    !value.IsTextWrappedInBrackets())
                {
                    return TryGetBulletNumberFromUnknownDotParagraph(index, firstWords, previousFirstWord, nextFirstWord);
                }

                // A token starting with 'a' or 'A' that is alone or followed by a non-letter, such
                // as "a)" or "A.", goes down the lettered path; other letters give IoE.
                if (value[0].IsLetter())
                {
                    if (value.Length == 1 || !value[1].IsLetter())
                    {
                        if (string.Equals(value[0].ToString(),"A", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return TryGetBulletNumberFromUnknownLetteredParagraph(index, firstWords, previousFirstWord, nextFirstWord);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return (int)ItemSubtype.IoE; // an error occurred
            }

            return (int)ItemSubtype.IoE;
        }

        private static int TryGetBulletNumberFromUnknownLetteredParagraph(int index, string[] firstWords, string previousFirstWord,
            string nextFirstWord)
        {
            int strdel = (int)ItemSubtype.IoE;
            // When the previous first word is absent or exactly "A", the neighbours decide
            // directly. Otherwise the word two paragraphs on is used in place of the previous
            // word, when it exists.
            if (string.IsNullOrEmpty(previousFirstWord) || previousFirstWord == "A")
            {
                strdel = GetDelTypeBasedOnIndex(index, previousFirstWord, nextFirstWord, firstWords);
            }
            else if (index + 2 < firstWords.Length)
            {
                // check the word two paragraphs on
                previousFirstWord = string.IsNullOrEmpty(firstWords[index + 2]) ? string.Empty : firstWords[index + 2];
                strdel = GetDelTypeBasedOnIndex(index, previousFirstWord, nextFirstWord, firstWords);
            }

            return strdel;
        }

        /// <summary>
        /// Returns FirstItem when the previous word is absent or "A" and either the next word is
        /// absent or "A", or the word two paragraphs back is absent or "A". Comparisons are exact
        /// and case-sensitive, so "a" or "A." do not count.
        /// </summary>
        private static int GetDelTypeBasedOnIndex(int index, string previousFirstWord, string nextFirstWord, string[] firstWords)
        {
            // if a value is computed then this will change
            int strdel = (int)ItemSubtype.IoE;

            // handle the a case here
            if (string.IsNullOrEmpty(previousFirstWord) || previousFirstWord == "A")
            {
                if (string.IsNullOrEmpty(nextFirstWord) || nextFirstWord == "A")
                    return (int)ItemSubtype.FirstItem;

                if (index - 2 >= 0)
                {
                    nextFirstWord = string.IsNullOrEmpty(firstWords[index - 2]) ? string.Empty : firstWords[index - 2];
                    // A word two back that exists and is not "A" marks this as not a new list,
                    // giving IoE.
                    if (!string.IsNullOrEmpty(nextFirstWord) && nextFirstWord != "A")
                        return (int)ItemSubtype.IoE;
                    return (int)ItemSubtype.FirstItem;
                }
            }

            return strdel;
        }

        private static int TryGetBulletNumberFromUnknownDotParagraph(int index, string[] firstWords, string previousFirstWord,
            string nextFirstWord)
        {
            int strdel = (int)ItemSubtype.IoE;
            // Mirrors the lettered path, but a neighbour qualifies by starting with a symbol
            // marker rather than by being "A".
            if (string.IsNullOrEmpty(previousFirstWord) || previousFirstWord.Trim()[0].ToString().IsSpecialCharacters())
            {
                strdel = GetDotDelTypeBasedOnIndex(index, previousFirstWord, nextFirstWord, firstWords);
            }
            else if (index + 2 < firstWords.Length)
            {
                previousFirstWord = string.IsNullOrEmpty(firstWords[index + 2]) ? string.Empty : firstWords[index + 2];
                strdel = GetDotDelTypeBasedOnIndex(index, previousFirstWord, nextFirstWord, firstWords);
            }

            return strdel;
        }

        /// <summary>
        /// Returns FirstItem when the previous word is absent or symbol-led and the next word is
        /// symbol-led, or is absent while the previous is symbol-led. Failing that, with index of
        /// at least 2, the first word two paragraphs back decides and must itself be symbol-led.
        /// </summary>
        private static int GetDotDelTypeBasedOnIndex(int index, string previousFirstWord, string nextFirstWord, string[] firstWords)
        {
            if (string.IsNullOrEmpty(previousFirstWord) || previousFirstWord.Trim()[0].ToString().IsSpecialCharacters())
            {
                if ((string.IsNullOrEmpty(nextFirstWord) && !string.IsNullOrEmpty(previousFirstWord) && previousFirstWord.Trim()[0].ToString().IsSpecialCharacters()) ||
                    nextFirstWord.Trim()[0].ToString().IsSpecialCharacters())
                    return (int)ItemSubtype.FirstItem;

                if (index - 2 >= 0)
                {
                    nextFirstWord = string.IsNullOrEmpty(firstWords[index - 2]) ? string.Empty : firstWords[index - 2];
                    if (!string.IsNullOrEmpty(nextFirstWord) || string.IsNullOrEmpty(previousFirstWord) || !previousFirstWord.Trim()[0].ToString().IsSpecialCharacters())
                    {
                        if (!nextFirstWord.Trim()[0].ToString().IsSpecialCharacters())
                            return (int)ItemSubtype.IoE;
                    }

                    return (int)ItemSubtype.FirstItem;
                }
            }

            return (int)ItemSubtype.IoE;
        }

        #endregion


        #region Start and End Index Validation
        public static bool StartAndEndIndexAreValid(this string text, int startIndex, int endIndex)
        {
            // Accepts a non-empty half-open range [start, end) inside the text: "abc" with 0 and 3
            // is valid, 1 and 1 is not.
            return text != null && startIndex > -1 && endIndex > 0 && endIndex > startIndex && endIndex <= text.Length;
        }
        #endregion

        #region Make Sentence Case
        public static string ReplaceSpaceWithNonBreakingSpace(this string value)
        {
            // Every ordinary space becomes U+00A0; other whitespace is untouched.
            return value.IsEmpty() ? string.Empty : value.Replace(' ', '\u00A0');
        }

        public static string MakeSentenceCase_SingleWordOrSentence(this string value)
        {
            // Uppercases the first character and lowercases the rest: "hELLO wORLD" becomes "Hello
            // world", and a single "a" becomes "A".
            return value.IsEmpty() ? string.Empty : char.ToUpper(value[0]) + value.ToLower().Substring(1);
        }
        #endregion

        #region AddEndCharacterIfMissing
        public static string AddEndCharacterIfMissing(this string value, char character)
        {
            // Trims all trailing copies before adding one: "Hi!!" with '!' gives "Hi!", "Hi" gives
            // "Hi!".
            return value.IsEmpty() ? string.Empty : string.Format("{0}{1}", value.TrimEnd(character), character);
        }
        #endregion

        #region Get Matching Edge
        /// <summary>
        /// Finds the longest prefix of second that is also a suffix of first, trying the longest
        /// length first: "hello wor" and "world" give "wor"; no overlap gives "".
        /// </summary>
        public static string GetMatchingEdge(this string first, string second)
        {
            for (int i = Math.Min(first.Length, second.Length); i > 0; i--)
            {
                if (first.EndsWith(second.Substring(0, i)))
                {
                    return second.Substring(0, i);
                }
            }

            return string.Empty;
        }

        #endregion Get Matching Edge

        #region Overlaps
        public static bool Overlaps(this string sentence1, string sentence2)
        {
            // True for equal strings or when one starts or ends with the other: "ab" and "abc"
            // overlap, but "xabcx" and "abc" do not, as containment in the middle does not count.
            return sentence1.IsNotBlank() && sentence2.IsNotBlank() && (sentence1 == sentence2 || sentence1.EndsWith(sentence2) || sentence2.EndsWith(sentence1) || sentence1.StartsWith(sentence2) || sentence2.StartsWith(sentence1));
        }
        #endregion Overlaps

        #region EndsInApostropheAndS
        public static bool EndsInApostropheAndS(this string value)
        {
            if (value.IsEmpty() || value.Length < 3)
            {
                return false;
            }

            var thirdToLast = value[value.Length - 3];
            var secondToLast = value[value.Length - 2];
            var lastChar = value[value.Length - 1];

            // Accepts "'s" at the very end or followed by one whitespace character, with a
            // straight or curly apostrophe: "John's" and "John’s " are true, "Johns" is false.
            return (lastChar.IsWhiteSpace() && secondToLast.IsUpperOrLowerCaseLetter('s') && thirdToLast.IsCurlyOrStraightApostrophe())
                || (lastChar.IsUpperOrLowerCaseLetter('s') && secondToLast.IsCurlyOrStraightApostrophe());
        }
        #endregion EndsInApostropheAndS

        #region Is Punctuation, Whitespace or Empty
        public static bool IsNotPunctuationWhiteSpaceOrEmpty(this string value)
        {
            return !value.IsPunctuationWhiteSpaceOrEmpty();
        }

        public static bool IsPunctuationWhiteSpaceOrEmpty(this string value)
        {
            // "—!" and "  " are true; "a." is false because of the letter, and "$" is false
            // because currency symbols are not punctuation.
            return value.IsEmpty() || whitespaceOrPunctuationOnlyRegex.IsMatch(value);
        }
        #endregion Is Punctuation Whitespace or Empty

        #region Exam Marking
        /// <summary>
        /// A null value returns false.
        /// </summary>
        public static bool IsExamMark(this string value)
        {
            // Well formatted marking e.g.
            // 3 marks
            // 2 mark
            // 1 m
            // kandidaat 1 mark
            return value != null && examMarkRegex.IsMatch(value);
        }
        #endregion Exam Marking

        #region Change Case of Character At Index
        /// <summary>
        /// Returns a string where the character at the given index's case has been inverted
        /// </summary>
        public static string ChangeCaseOfCharacterAtIndex(this string value, int index)
        {
            if (value.IsEmpty())
            {
                return string.Empty;
            }

            // An out-of-range index returns value unchanged rather than throwing.
            if (value.IndexIsInvalid(index))
            {
                return value;
            }

            // Only cased letters change: "abc" at 1 gives "aBc", while digits and punctuation are
            // returned unchanged.
            if (char.IsUpper(value[index]))
            {
                return string.Format("{0}{1}{2}", value.Substring(0, index), char.ToLower(value[index]), value.Substring(index + 1));
            }

            if (char.IsLower(value[index]))
            {
                return string.Format("{0}{1}{2}", value.Substring(0, index), char.ToUpper(value[index]), value.Substring(index + 1));
            }

            return value;
        }
        #endregion

        #region Get Index Of First Letter
        /// <summary>
        /// Gets the start index of the first letter.
        /// </summary>
        public static Option<int> GetIndexOfFirstLetter(this string value)
        {
            if (value.IsEmpty())
            {
                return Option<int>.None;
            }

            var index = -1;
            var hasLetter = false;

            for (int i = 0, loopTo = value.Length - 1; i <= loopTo; i++)
            {
                // index rises in step with i, so on a break it equals i: "12ab" gives Some(2); a
                // string with no letter gives None.
                index += 1;

                if (value[i].IsLetter())
                {
                    hasLetter = true;
                    break;
                }
            }

            if (!hasLetter)
            {
                return Option<int>.None;
            }

            return index;
        }
        #endregion Get Index Of First Letter

        #region Count Occurrences
        public static int CountOccurrences(this string text, string value)
        {
            // Stops empty text returning count as text.length + 1
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(value))
            {
                // Without this guard an empty pattern would match at every position and the count
                // would be the text length plus one.
                return 0;
            }

            // Don't take the value's case into account
            string pattern = @"(?i)" + Regex.Escape(value) + @"(?i)";
            // The 500 ms timeout makes a long search throw RegexMatchTimeoutException when Count
            // forces the evaluation.
            return Regex.Matches(text, pattern, RegexOptions.None, TimeSpan.FromMilliseconds(500)).Count;
        }
        #endregion Count Occurrences

        #region Change Case of Index
        public static string ChangeIndexToUppercase(this string value, int index)
        {
            if (value.IsEmpty())
            {
                return string.Empty;
            }

            // Only a lowercase letter at a valid index is changed; anything else returns value as
            // is.
            if (!value.IndexIsValid(index) || !value[index].IsLowercase())
            {
                return value;
            }

            return value.ChangeCaseOfCharacterAtIndex(index);
        }

        public static string ChangeIndexToLowercase(this string value, int index)
        {
            if (value.IsEmpty())
            {
                return string.Empty;
            }

            // Only an uppercase letter at a valid index is changed, by the same case-inverting
            // helper.
            if (!value.IndexIsValid(index) || !value[index].IsUppercase())
            {
                return value;
            }

            return value.ChangeCaseOfCharacterAtIndex(index);
        }
        #endregion Change Case of Index

        #region Index is Valid
        public static bool IndexIsValid(this string value, int index)
        {
            return value.IsNotEmpty() && !value.IndexIsInvalid(index);
        }

        public static bool IndexIsInvalid(this string value, int index)
        {
            // Valid indexes run from 0 to Length - 1; an empty or null string makes every index
            // invalid.
            return value.IsEmpty() || index <= -1 || index >= value.Length;
        }
        #endregion Index is Valid

        #region Find Substrings Within List
        /// <summary>
        /// Finds all strings within the passed list that are substrings of other entries in the list.
        /// </summary>
        /// <param name="stringsList"></param>
        /// <returns></returns>
        public static Seq<(string, string)> FindSubstringsWithinList(this Seq<string> stringsList)
        {
            // Pairs each non-blank entry with every other entry that is longer after trimming and
            // contains it. ["cat", "category", "dog"] gives ("cat", "category"); two identical
            // entries are not paired because neither is longer.
            var stringListToSeq = stringsList;

            return stringListToSeq.Where(
                a => a.IsNotEmpty() &&
                     a.IsNotBlank()).
                         SelectMany((a, b) => stringListToSeq.Where((c, d) => d != b &&
                c.IsNotEmpty() &&
                c.IsNotBlank() &&
                c.IsLongerThan(a) &&
                c.Contains(a)).Select(c => (a, c))).
                         ToSeq();
        }
        #endregion Find Substrings Within List

        #region StartsWithAbbreviationWithPeriods

        public static bool StartsWithAbbreviationWithPeriods(this string input)
        {
            // Needs one or more uppercase letters each followed by a dot at the very start: "U.S.
            // army" and "A." are true, "Mr. X" is false; the match is case-sensitive.
            return input.IsNotEmpty() && Regex.IsMatch(input, @"^(?:[A-Z\p{Lu}]\.)+");
        }

        #endregion StartsWithAbbreviationWithPeriods

        #region Get last letter index.

        public static int GetLastLetterIndex(this string text)
        {
            // "ab12" gives 1; a string without letters or an empty one gives -1.
            return text.IsEmpty() ? -1 : text.Select((chr, index) => new { chr, index }).Where(a => char.IsLetter(a.chr)).Select(a => a.index).DefaultIfEmpty(-1).Max();
        }

        #endregion Get last letter index.

        #region Matches

        public static bool MatchesExceptCaseAndFullStops(this string firstWord, string secondWord)
        {
            // Compares after uppercasing and removing dots and outer spaces: "U.S.A" and "usa"
            // match; either side empty gives false.
            return firstWord.IsNotEmpty() && secondWord.IsNotEmpty() && RemoveFullStops(firstWord.ToUpper()) == RemoveFullStops(secondWord.ToUpper());
        }
        #endregion

        #region RemoveNonBreakingSpacesExceptInEllipses

        /// <summary>
        /// Turns non-breaking spaces into ordinary spaces except those within three characters of
        /// an ellipsis-like sequence. The sequences are the ellipsis character, runs of underscores
        /// and several spaced-dot forms; text without any of them has every non-breaking space
        /// replaced at once.
        /// </summary>
        public static string ReplaceNonBreakingSpacesExceptInEllipses(this string input)
        {
            if (string.IsNullOrEmpty(input) || input.DoesNotContain('\u00A0'.ToString()))
            {
                return input;
            }

            // Several of these patterns end in an ordinary space, so their presence is tested with
            // that space included.
            string singleEllipsisCharacter = '\u2026'.ToString();
            string twoThreeorFourUnderscores = "__";
            string ellipsisConsistingOfThreeDots = "... ";
            string newEllipsisWithSpaceAfterOnLines = ". . . ";
            string ellipsisConsistingOfFourDots = "… ";
            string newEllipsisWithSpaceAfterOnLinesAlt = ".. ..";

            if (input.DoesNotContain(singleEllipsisCharacter)
            && input.DoesNotContain(twoThreeorFourUnderscores)
            && input.DoesNotContain(ellipsisConsistingOfThreeDots)
            && input.DoesNotContain(newEllipsisWithSpaceAfterOnLines)
            && input.DoesNotContain(ellipsisConsistingOfFourDots)
            && input.DoesNotContain(newEllipsisWithSpaceAfterOnLinesAlt))
            {
                return input.Replace('\u00A0', ' ');
            }

            // Find nbsps in known ellipses.
            var startAndEndIndexesOfIndividualEllipses = new List<(int, int)>();

            // A single ellipsis.
            if (input.Contains(singleEllipsisCharacter))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, singleEllipsisCharacter);
            }

            // A set of two to four underscores.
            if (input.Contains(twoThreeorFourUnderscores))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, twoThreeorFourUnderscores);
            }

            // Three dots, then an NBSP, repeated three times.
            if (input.Contains(ellipsisConsistingOfThreeDots))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, ellipsisConsistingOfThreeDots);
            }

            // Three dots with spaces in between each dot
            if (input.Contains(newEllipsisWithSpaceAfterOnLines))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, newEllipsisWithSpaceAfterOnLines);
            }

            // Four dots, then an NBSP.
            if (input.Contains(ellipsisConsistingOfFourDots))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, ellipsisConsistingOfFourDots);
            }

            // Four dots with spaces in between each dot
            if (input.Contains(newEllipsisWithSpaceAfterOnLinesAlt))
            {
                startAndEndIndexesOfIndividualEllipses = AddStartandEndIndexForNBSPsInsideEllipsis(startAndEndIndexesOfIndividualEllipses, input, newEllipsisWithSpaceAfterOnLinesAlt);
            }

            if (!startAndEndIndexesOfIndividualEllipses.Any())
            {
                return input.Replace('\u00A0', ' ');
            }

            // At least one range was recorded, so only non-breaking spaces outside every range are
            // replaced.
            return input.RemoveNBSPsNotInStartEndRanges(startAndEndIndexesOfIndividualEllipses);
        }

        /// <summary>
        /// Removes all NBSPs in the text except those between the passed start and end index only.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="startEndIndexesForNBSPsNotToRemove"></param>
        /// <returns></returns>
        private static string RemoveNBSPsNotInStartEndRanges(this string input, List<(int, int)> startEndIndexesForNBSPsNotToRemove)
        {
            // Ranges are sorted by start so that a single forward pass can merge them.
            List<(int, int)> startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlaps = startEndIndexesForNBSPsNotToRemove
                .OrderBy(a => a.Item1)
                .ToList();

            List<(int, int)> startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked = new List<(int, int)>();

            foreach ((int start, int end) startEndItem in startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlaps)
            {
                int startEndItemStart = Math.Max(0, startEndItem.start);
                int startEndItemEnd = Math.Min(input.Length, startEndItem.end);

                if (startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked.Count == 0)
                {
                    // Add the first item and go to the next checked.
                    startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked.Add((startEndItemStart, startEndItemEnd));
                    continue;
                }

                int lastIndexForListOfCheckedIndexes = startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked.Count - 1;
                (int startOfLastIndex, int endOfLastIndex) = startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked[lastIndexForListOfCheckedIndexes];

                // Ranges are end-exclusive, yet a start equal to the previous end still merges, so
                // touching ranges join: [2, 9) and [7, 12) become [2, 12), and [0, 5) with [5, 8)
                // becomes [0, 8).
                if (startEndItemStart <= endOfLastIndex)
                {
                    // Extend the end index if earlier in the string.
                    startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked[lastIndexForListOfCheckedIndexes] = (startOfLastIndex, Math.Max(endOfLastIndex, startEndItemEnd));
                    continue;
                }

                // No overlap - add to the list.
                startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked.Add((startEndItemStart, startEndItemEnd));
            }

            // true marks a protected position; the flags are end-exclusive like the ranges.
            var removalFlags = new bool[input.Length];

            foreach ((int start, int end) startEndItem in startEndIndexesForNBSPsNotToRemoveInOrderAndWithoutOverlapsChecked)
            {
                int start = Math.Max(0, startEndItem.start);
                int end = Math.Min(input.Length, startEndItem.end);

                // Use a character removal flag to ensure that the NBSPs falling between the passed start and end
                // indexes are not removed.
                for (var charIndex = start; charIndex < end; charIndex++)
                {
                    removalFlags[charIndex] = true;
                }
            }

            var updatedValueStringBuilder = new StringBuilder(input.Length);

            for (var charIndex = 0; charIndex < input.Length; charIndex++)
            {
                char currentChar = input[charIndex];

                if (currentChar == '\u00A0' && !removalFlags[charIndex])
                {
                    // Only NBSPs outside the flagged ranges are replaced.
                    updatedValueStringBuilder.Append(' ');
                }
                else
                {
                    // Any characters that are not NBSPs should ALWAYS be added in.
                    updatedValueStringBuilder.Append(currentChar);
                }
            }

            return updatedValueStringBuilder.ToString();
        }

        /// <summary>
        /// Adds in the start and end index values for NBSPs that fall within a found ellipsis characters.
        /// </summary>
        /// <param name="startAndEndIndexes"></param>
        /// <param name="input"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        private static List<(int, int)> AddStartandEndIndexForNBSPsInsideEllipsis(List<(int, int)> startAndEndIndexes, string input, string searchString)
        {
            // Each occurrence protects three characters before it and three after it: "…" at 10
            // gives [7, 14), clamped to the string.
            foreach (int startIndexOfEllipsis in input.AllIndexesOf(searchString))
            {
                int startIndexForEllipsisRange = startIndexOfEllipsis - 3;
                int endIndexForEllipsisRange = startIndexOfEllipsis + searchString.Length + 3;

                // Starts can only fall to -3, because they are index minus 3, so clamping those
                // three values to 0 is enough.
                startIndexForEllipsisRange = RemoveNegativeStartIndexValues(startIndexForEllipsisRange);

                if (endIndexForEllipsisRange > input.Length)
                {
                    endIndexForEllipsisRange = input.Length;
                }

                startAndEndIndexes.Add((startIndexForEllipsisRange, endIndexForEllipsisRange));
            }

            return startAndEndIndexes;
        }

        /// <summary>
        /// Checks the passed start index and returns 0 for any negative start index values.
        /// </summary>
        private static int RemoveNegativeStartIndexValues(int startIndex)
        {
            // Maps -1, -2 and -3 to 0 and leaves any other value, including larger negatives,
            // unchanged.
            for (int i = 1; i < 4; i++)
            {
                if (startIndex == -i)
                {
                    startIndex += i;
                }
            }

            return startIndex;
        }
        #endregion RemoveNonBreakingSpacesExceptInEllipses

        #endregion
    }
}
