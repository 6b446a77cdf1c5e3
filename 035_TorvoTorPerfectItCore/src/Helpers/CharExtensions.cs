/*
 * Classifies and case-maps single characters as stateless extension methods on char, each a test
 * against a fixed set of characters or code values rather than Unicode categories. The broad tests
 * are built from the narrow ones: IsAnyPunctuationMark combines IsPunctuation, IsBracket,
 * IsQuotationMark and IsHyphenOrDash, and IsBracket and IsQuotationMark in turn join their opening
 * and closing variants. The sets overlap: straight quotes are both opening and closing, and '\v',
 * '\f' and '\r' are both white space and line breaks. ToUpperForeign and ToForeignLower are paired
 * lookup tables for non-ASCII letters, not culture-aware casing.
 */
using System;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class CharExtensions
    {
        public static bool IsBelow32(this char value)
        {
            var asciiCode = Convert.ToInt32(value);
            return asciiCode < 32;
        }

        public static bool IsWhiteSpace(this char value)
        {
            switch (value)
            {
                case '\t':
                case '\v':
                case '\f':
                case '\r':
                case ' ':
                case '\u00A0':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for exactly the straight ''' and the right single quote '’', the same result as
        /// IsApostrophe(value) || IsRightSingleQuote(value); the mark inside both "don't" and
        /// "don’t" passes.
        /// </summary>
        public static bool IsCurlyOrStraightApostrophe(this char value)
        {
            switch (value) {
                case '\'':
                case '’':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Nine characters count as breaks. '\v', '\f' and '\r' also pass IsWhiteSpace, so a caller
        /// that tests white space first classifies them as white space, while '\n' is only in this
        /// set. A CR LF pair gives true for each of its two characters, so counting matches yields
        /// two for one break.
        /// </summary>
        public static bool IsLineBreakCharacter(this char value)
        {
            switch (value) {
                case '\u0002':
                case '\u0007':
                case '\n':
                case '\v':
                case '\f':
                case '\r':
                case '\u000E':
                case '\u0085':
                case '\u2029':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The union of the narrower tests plus four extra symbols: '(' passes via IsBracket, '\''
        /// via IsQuotationMark, '—' via IsHyphenOrDash and '#' by the last check, while '$', '@'
        /// and '&amp;' return false. The || chain stops at the first test that is true.
        /// </summary>
        public static bool IsAnyPunctuationMark(this char value)
        {
            return value.IsPunctuation() ||
                value.IsBracket() ||
                value.IsQuotationMark() ||
                value.IsHyphenOrDash() ||
                value == '/' ||
                value == '…' ||
                value == '*' ||
                value == '#';
        }

        /// <summary>
        /// Only the six sentence marks , . : ; ! ? count; quotes, brackets and dashes are handled
        /// by IsAnyPunctuationMark. As with IsWhiteSpace, value.IsPunctuation() binds here and not
        /// to the static Char.IsPunctuation, which also accepts characters such as '"' and '('.
        /// </summary>
        public static bool IsPunctuation(this char value)
        {
            switch (value) {
                case ',':
                case '.':
                case ':':
                case ';':
                case '!':
                case '?':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Recognises just the dollar, pound and euro signs; any other currency symbol, such as
        /// '¥', returns false.
        /// </summary>
        public static bool IsItACurrencyDenomination(this char value)
        {
            switch (value)
            {
                case '$':
                case '£':
                case '€':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Straight ASCII apostrophe only; the curly '’' returns false here but passes
        /// IsCurlyOrStraightApostrophe.
        /// </summary>
        public static bool IsApostrophe(this char value)
        {
            switch (value)
            {
                case '\'':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only '’' matches; the left single quote '‘' returns false.
        /// </summary>
        public static bool IsRightSingleQuote(this char value)
        {
            switch (value)
            {
                case '’':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Compares the char's UTF-16 code against nine fixed numbers, with no case or culture
        /// handling. The set is separate from IsOpeningBracket and IsOpeningQuotationMark: '{'
        /// (123) returns false here although IsOpeningBracket accepts it, so changes must be made
        /// to these literal codes.
        /// </summary>
        public static bool IsBracketFirst(this char value)
        {
            var asciiCode = Convert.ToInt32(value);
            return asciiCode == 40 || asciiCode == 9 || asciiCode == 34
                || asciiCode == 39 || asciiCode == 8220 || asciiCode == 8216
                   || asciiCode == 12 || asciiCode == 91 || asciiCode == 11;
        }

        /// <summary>
        /// Matches c only against value and Char.ToUpper(value), so value should be given in lower
        /// case: 'A'.IsUpperOrLowerCaseLetter('a') is true, but 'a'.IsUpperOrLowerCaseLetter('A')
        /// is false because ToUpper('A') stays 'A'. Char.ToUpper uses the current culture, and the
        /// Char.IsLetter guard makes digits and symbols false even when c equals value.
        /// </summary>
        public static bool IsUpperOrLowerCaseLetter(this char c, char value)
        {
            return Char.IsLetter(c) && (c == value || c == Char.ToUpper(value));
        }

        /// <summary>
        /// An inclusive range check on the code value: 890 gives false, 891 and 1023 give true, and
        /// 1024 gives false, so any character above 1023 fails.
        /// </summary>
        public static bool IsGreekLetter(this char value)
        {
            var code = Convert.ToInt32(value);
            return code >= 891 && code <= 1023;
        }

        /// <summary>
        /// This is a table lookup, not culture casing, so any character without an entry comes back
        /// unchanged, including plain ASCII 'a'. Each pair is mirrored line for line in
        /// ToForeignLower, so ToForeignLower(ToUpperForeign(c)) gives c back for every key here but 'ƫ';
        /// edit both tables together.
        /// </summary>
        public static char ToUpperForeign(this char value)
        {
            switch (value)
            {
                case 'á': return 'Á';
                case 'à': return 'À';
                case 'ȧ': return 'Ȧ';
                case 'â': return 'Â';
                case 'ä': return 'Ä';
                case 'ǎ': return 'Ǎ';
                case 'ă': return 'Ă';
                case 'ā': return 'Ā';
                case 'ã': return 'Ã';
                case 'å': return 'Å';
                case 'ą': return 'Ą';
                case 'ǡ': return 'Ǡ';
                case 'ǻ': return 'Ǻ';
                case 'ǟ': return 'Ǟ';
                case 'ȁ': return 'Ȁ';
                case 'ȃ': return 'Ȃ';
                case 'æ': return 'Æ';
                case 'ǽ': return 'Ǽ';
                case 'ǣ': return 'Ǣ';
                case 'ƀ': return 'Ƀ';
                case 'ć': return 'Ć';
                case 'ċ': return 'Ċ';
                case 'ĉ': return 'Ĉ';
                case 'č': return 'Č';
                case 'ç': return 'Ç';
                case 'ȼ': return 'Ȼ';
                case 'ƈ': return 'Ƈ';
                case 'ǳ': return 'Ǳ';
                case 'ǆ': return 'Ǆ';
                case 'é': return 'É';
                case 'è': return 'È';
                case 'ė': return 'Ė';
                case 'ê': return 'Ê';
                case 'ë': return 'Ë';
                case 'ě': return 'Ě';
                case 'ĕ': return 'Ĕ';
                case 'ē': return 'Ē';
                case 'ę': return 'Ę';
                case 'ȩ': return 'Ȩ';
                case 'ɇ': return 'Ɇ';
                case 'ȅ': return 'Ȅ';
                case 'ȇ': return 'Ȇ';
                case 'ǝ': return 'Ɛ'; // small turned e
                case 'ə': return 'Ə';
                case 'ƒ': return 'Ƒ';
                case 'ǵ': return 'Ǵ';
                case 'ġ': return 'Ġ';
                case 'ĝ': return 'Ĝ';
                case 'ǧ': return 'Ǧ';
                case 'ğ': return 'Ğ';
                case 'ģ': return 'Ģ';
                case 'ǥ': return 'Ǥ';
                case 'ĥ': return 'Ĥ';
                case 'ȟ': return 'Ȟ';
                case 'ħ': return 'Ħ';
                case 'í': return 'Í';
                case 'ì': return 'Ì';
                case 'î': return 'Î';
                case 'ï': return 'Ï';
                case 'ǐ': return 'Ǐ';
                case 'ĭ': return 'Ĭ';
                case 'ī': return 'Ī';
                case 'ĩ': return 'Ĩ';
                case 'į': return 'Į';
                case 'ȉ': return 'Ȉ';
                case 'ȋ': return 'Ȋ';
                case 'Ɩ': return 'ȴ';
                case 'Ĳ': return 'Ǉ';
                case 'ĵ': return 'Ĵ';
                case 'Ɉ': return 'ɉ';
                case 'ǩ': return 'Ǩ';
                case 'ķ': return 'Ķ';
                case 'ƙ': return 'Ƙ';
                case 'ĺ': return 'Ĺ';
                case 'ŀ': return 'Ŀ';
                case 'ľ': return 'Ľ';
                case 'ļ': return 'Ļ';
                case 'ƚ': return 'Ƚ';
                case 'ł': return 'Ł';
                case 'ǉ': return 'ǈ';
                case 'ń': return 'Ń';
                case 'ǹ': return 'Ǹ';
                case 'ň': return 'Ň';
                case 'ñ': return 'Ñ';
                case 'ņ': return 'Ņ';
                case 'ŉ': return 'Ɲ';
                case 'ƞ': return 'Ƞ';
                case 'ǌ': return 'Ǌ';
                case 'ŋ': return 'Ŋ';
                case 'ó': return 'Ó';
                case 'ò': return 'Ò';
                case 'ȯ': return 'Ȯ';
                case 'ô': return 'Ô';
                case 'ö': return 'Ö';
                case 'ǒ': return 'Ǒ';
                case 'ŏ': return 'Ŏ';
                case 'ō': return 'Ō';
                case 'õ': return 'Õ';
                case 'ǫ': return 'Ǫ';
                case 'ő': return 'Ő';
                case 'ø': return 'Ø';
                case 'ȱ': return 'Ȱ';
                case 'ȫ': return 'Ȫ';
                case 'ǿ': return 'Ǿ';
                case 'ȭ': return 'Ȭ';
                case 'ǭ': return 'Ǭ';
                case 'ȍ': return 'Ȍ';
                case 'ȏ': return 'Ȏ';
                case 'ơ': return 'Ơ';
                case 'ƣ': return 'Ƣ';
                case 'œ': return 'Œ';
                case 'ɋ': return 'Ɋ';
                case 'ŕ': return 'Ŕ';
                case 'ř': return 'Ř';
                case 'ŗ': return 'Ŗ';
                case 'ɍ': return 'Ɍ';
                case 'ȑ': return 'Ȑ';
                case 'ȓ': return 'Ȓ';
                case 'ś': return 'Ś';
                case 'ŝ': return 'Ŝ';
                case 'š': return 'Š';
                case 'ş': return 'Ş';
                case 'ș': return 'Ș';
                case 'ť': return 'Ť';
                case 'ţ': return 'Ţ';
                case 'ƭ': return 'Ƭ';
                // Both 'ƫ' and 'ť' map to 'Ť', and ToForeignLower('Ť') returns 'ť'.
                case 'ƫ': return 'Ť';
                case 'ț': return 'Ț';
                case 'ȶ': return 'Ʈ';
                case 'ŧ': return 'Ŧ';
                case 'ú': return 'Ú';
                case 'ù': return 'Ù';
                case 'û': return 'Û';
                case 'ǔ': return 'Ǔ';
                case 'ŭ': return 'Ŭ';
                case 'ū': return 'Ū';
                case 'ũ': return 'Ũ';
                case 'ů': return 'Ů';
                case 'ų': return 'Ų';
                case 'ű': return 'Ű';
                case 'ǘ': return 'Ǘ';
                case 'ǜ': return 'Ǜ';
                case 'ǚ': return 'Ǚ';
                case 'ǖ': return 'Ǖ';
                case 'ȕ': return 'Ȕ';
                case 'ȗ': return 'Ȗ';
                case 'ư': return 'Ư';
                case 'ü': return 'Ü';
                case 'ŵ': return 'Ŵ';
                case 'ý': return 'Ý';
                case 'ŷ': return 'Ŷ';
                case 'ÿ': return 'Ÿ';
                case 'ȳ': return 'Ȳ';
                case 'ɏ': return 'Ɏ';
                case 'ƴ': return 'Ƴ';
                default: return value;
            }
        }

        /// <summary>
        /// A reverse lookup of ToUpperForeign with the same fall-through rule: a character with no
        /// entry, such as 'A' or 'ß', is returned as given, so 'A' stays 'A' rather than becoming
        /// 'a'.
        /// </summary>
        public static char ToForeignLower(this char value)
        {
            switch (value)
            {
                case 'À': return 'à';
                case 'Á': return 'á';
                case 'Ȧ': return 'ȧ';
                case 'Â': return 'â';
                case 'Ä': return 'ä';
                case 'Ǎ': return 'ǎ';
                case 'Ă': return 'ă';
                case 'Ā': return 'ā';
                case 'Ã': return 'ã';
                case 'Å': return 'å';
                case 'Ą': return 'ą';
                case 'Ǡ': return 'ǡ';
                case 'Ǻ': return 'ǻ';
                case 'Ǟ': return 'ǟ';
                case 'Ȁ': return 'ȁ';
                case 'Ȃ': return 'ȃ';
                case 'Æ': return 'æ';
                case 'Ǽ': return 'ǽ';
                case 'Ǣ': return 'ǣ';
                case 'Ƀ': return 'ƀ';
                case 'Ć': return 'ć';
                case 'Ċ': return 'ċ';
                case 'Ĉ': return 'ĉ';
                case 'Č': return 'č';
                case 'Ç': return 'ç';
                case 'Ȼ': return 'ȼ';
                case 'Ƈ': return 'ƈ';
                case 'Ǳ': return 'ǳ';
                case 'Ǆ': return 'ǆ';
                case 'É': return 'é';
                case 'È': return 'è';
                case 'Ė': return 'ė';
                case 'Ê': return 'ê';
                case 'Ë': return 'ë';
                case 'Ě': return 'ě';
                case 'Ĕ': return 'ĕ';
                case 'Ē': return 'ē';
                case 'Ę': return 'ę';
                case 'Ȩ': return 'ȩ';
                case 'Ɇ': return 'ɇ';
                case 'Ȅ': return 'ȅ';
                case 'Ȇ': return 'ȇ';
                case 'Ɛ': return 'ǝ';
                case 'Ə': return 'ə';
                case 'Ƒ': return 'ƒ';
                case 'Ǵ': return 'ǵ';
                case 'Ġ': return 'ġ';
                case 'Ĝ': return 'ĝ';
                case 'Ǧ': return 'ǧ';
                case 'Ğ': return 'ğ';
                case 'Ģ': return 'ģ';
                case 'Ǥ': return 'ǥ';
                case 'Ĥ': return 'ĥ';
                case 'Ȟ': return 'ȟ';
                case 'Ħ': return 'ħ';
                case 'Í': return 'í';
                case 'Ì': return 'ì';
                case 'Î': return 'î';
                case 'Ï': return 'ï';
                case 'Ǐ': return 'ǐ';
                case 'Ĭ': return 'ĭ';
                case 'Ī': return 'ī';
                case 'Ĩ': return 'ĩ';
                case 'Į': return 'į';
                case 'Ȉ': return 'ȉ';
                case 'Ȋ': return 'ȋ';
                case 'ȴ': return 'Ɩ';
                case 'Ǉ': return 'Ĳ';
                case 'Ĵ': return 'ĵ';
                case 'ɉ': return 'Ɉ';
                case 'Ǩ': return 'ǩ';
                case 'Ķ': return 'ķ';
                case 'Ƙ': return 'ƙ';
                case 'Ĺ': return 'ĺ';
                case 'Ŀ': return 'ŀ';
                case 'Ľ': return 'ľ';
                case 'Ļ': return 'ļ';
                case 'Ƚ': return 'ƚ';
                case 'Ł': return 'ł';
                case 'ǈ': return 'ǉ';
                case 'Ń': return 'ń';
                case 'Ǹ': return 'ǹ';
                case 'Ň': return 'ň';
                case 'Ñ': return 'ñ';
                case 'Ņ': return 'ņ';
                case 'Ɲ': return 'ŉ';
                case 'Ƞ': return 'ƞ';
                case 'Ǌ': return 'ǌ';
                case 'Ŋ': return 'ŋ';
                case 'Ó': return 'ó';
                case 'Ò': return 'ò';
                case 'Ȯ': return 'ȯ';
                case 'Ô': return 'ô';
                case 'Ö': return 'ö';
                case 'Ǒ': return 'ǒ';
                case 'Ŏ': return 'ŏ';
                case 'Ō': return 'ō';
                case 'Õ': return 'õ';
                case 'Ǫ': return 'ǫ';
                case 'Ő': return 'ő';
                case 'Ø': return 'ø';
                case 'Ȱ': return 'ȱ';
                case 'Ȫ': return 'ȫ';
                case 'Ǿ': return 'ǿ';
                case 'Ȭ': return 'ȭ';
                case 'Ǭ': return 'ǭ';
                case 'Ȍ': return 'ȍ';
                case 'Ȏ': return 'ȏ';
                case 'Ơ': return 'ơ';
                case 'Ƣ': return 'ƣ';
                case 'Œ': return 'œ';
                case 'Ɋ': return 'ɋ';
                case 'Ŕ': return 'ŕ';
                case 'Ř': return 'ř';
                case 'Ŗ': return 'ŗ';
                case 'Ɍ': return 'ɍ';
                case 'Ȑ': return 'ȑ';
                case 'Ȓ': return 'ȓ';
                case 'Ś': return 'ś';
                case 'Ŝ': return 'ŝ';
                case 'Š': return 'š';
                case 'Ş': return 'ş';
                case 'Ș': return 'ș';
                // 'Ⱦ' is a key here but is not among ToUpperForeign's results; like 'Ť' it lowers
                // to 'ť'.
                case 'Ⱦ': return 'ť';
                case 'Ţ': return 'ţ';
                case 'Ƭ': return 'ƭ';
                case 'Ť': return 'ť';
                case 'Ț': return 'ț';
                case 'Ʈ': return 'ȶ';
                case 'Ŧ': return 'ŧ';
                case 'Ú': return 'ú';
                case 'Ù': return 'ù';
                case 'Û': return 'û';
                case 'Ǔ': return 'ǔ';
                case 'Ŭ': return 'ŭ';
                case 'Ū': return 'ū';
                case 'Ũ': return 'ũ';
                case 'Ů': return 'ů';
                case 'Ų': return 'ų';
                case 'Ű': return 'ű';
                case 'Ǘ': return 'ǘ';
                case 'Ǜ': return 'ǜ';
                case 'Ǚ': return 'ǚ';
                case 'Ǖ': return 'ǖ';
                case 'Ȕ': return 'ȕ';
                case 'Ȗ': return 'ȗ';
                case 'Ư': return 'ư';
                case 'Ü': return 'ü';
                case 'Ŵ': return 'ŵ';
                case 'Ý': return 'ý';
                case 'Ŷ': return 'ŷ';
                case 'Ÿ': return 'ÿ';
                case 'Ȳ': return 'ȳ';
                case 'Ɏ': return 'ɏ';
                case 'Ƴ': return 'ƴ';
                default: return value;
            }
        }


        /// <summary>
        /// Five marks. The straight ''' and '"' also pass IsOpeningQuotationMark, so both tests are
        /// true for them and direction has to come from context. '’' counts as closing, so the
        /// apostrophe in "it’s" is reported as a closing quotation mark.
        /// </summary>
        public static bool IsClosingQuotationMark(this char a)
        {
            return a == '”' || a == '’' || a == '\'' || a == '\"' || a == '»' ;
        }

        /// <summary>
        /// Mirrors IsClosingQuotationMark: '“', '‘' and '«' are opening only, while the two
        /// straight quotes match both tests.
        /// </summary>
        public static bool IsOpeningQuotationMark(this char a)
        {
            return a == '“' || a == '‘' || a == '\'' || a == '\"' || a == '«';
        }

        /// <summary>
        /// Angle brackets are included, so the '&lt;' in "a &lt; b" returns true just as '(' does.
        /// </summary>
        public static bool IsOpeningBracket(this char input)
        {
            switch (input)
            {
                case '(':
                case '[':
                case '{':
                case '<':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Includes '&gt;', so a greater-than sign counts as a closing bracket.
        /// </summary>
        public static bool IsClosingBracket(this char input)
        {
            switch (input)
            {
                case ')':
                case ']':
                case '}':
                case '>':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Eight distinct characters pass: three opening-only, three closing-only and the two
        /// straight quotes that both tests accept.
        /// </summary>
        public static bool IsQuotationMark(this char input)
        {
            return input.IsOpeningQuotationMark() || input.IsClosingQuotationMark();
        }

        /// <summary>
        /// True for the four opening and four closing bracket characters, angle brackets among
        /// them.
        /// </summary>
        public static bool IsBracket(this char input)
        {
            return input.IsOpeningBracket() || input.IsClosingBracket();
        }

        /// <summary>
        /// Hyphen-minus, en dash and em dash only; any other dash character returns false.
        /// </summary>
        public static bool IsHyphenOrDash(this char input)
        {
            switch (input)
            {
                case '-':
                case '–':
                case '—':
                    return true;
                default:
                    return false;
            }
        }
    }
}
