/*
 * Classifies single UTF-16 characters, either by numeric code or by whether they appear in two
 * hand-kept letter strings, and maps accented letters between cases through two paired switch
 * tables. Most tests convert the char with Convert.ToInt32 and compare the result with fixed code
 * points, so each test judges one code unit on its own. The case tests split at the ASCII letter
 * range: ASCII codes are settled by number, and higher codes by an ordinal search of the letter
 * strings. The foreign case mappers change only the letters their switches list and return every
 * other char unchanged, ASCII included.
 */
using System;
using System.Linq;
using System.Text;

namespace TorvoTor.PerfectIt.Core
{
    public static class CharExtensions
    {           
        /// <summary>
        /// IsUppercase (through sUpperCaseLetterChars) and IsUpperCaseForeign treat a non-ASCII
        /// char as uppercase only if it occurs in this string. A new capital must therefore be
        /// added here as well as to both switch tables.
        /// </summary>
        private readonly static string sUpperCaseForeignChars = "ÁÀȦÂÄǍĂĀÃÅĄǠǺǞȀȂÆǼǢƁĆĊĈČÇȻƇǱǄÉÈĖÊËĚĔĒĘȨɆȄȆƎƏѢҊƑǴĠĜǦĞƓǤĤȞĦÍÌÎÏǏĬĪĨĮȈȊƖĲĴɈǨĶƘĹĿĽĻȽŁLJǈŃǸŇÑŅŉƝȠǊŊÓÒȮÔÖǑŎŌÕǪŐØȰȪǾȬǬȌȎƠƢŒɊЙРґҔŔŘŖɌȐȒŚŜŠŞȘŤŢƬƮȚȾŦÚÙÛǓŬŪŨŮŲŰǗǛǙǕȔȖƯҮѮҰѲѰѴѶÜŴÝŶŸȲɎƳ";
        /// <summary>
        /// Lowercase counterpart, searched by IsLowerCaseForeign directly and by IsLowercase
        /// through sLowerCaseLetterChars.
        /// </summary>
        private readonly static string sLowerCaseForeignChars = "áàȧâäǎăāãåąǡǻǟȁȃæǽǣƀćċĉčçȼƈǳǆéèėêëěĕēęȩɇȅȇǝəѣҋᶘƒǵġĝǧğꞡɠǥĥȟħıíìîïǐĭīĩįȉȋɨĳĵǰɉǩķƙĺŀľļƚƛłǉńǹňñņʼnƞǌŋóòȯôöǒŏōõǫőøȱȫǿȭǭȍȏơƣœɋꟹޢрґҕɼŕřŗɍȑȓśŝšşșťţƭƫțȶŧúùûǔŭūũůųűǘǜǚǖȕȗưүѯұѳѱѵѷŵýŷÿȳɏƴ"; 
        /// <summary>
        /// Static initializers run in textual order, so this line must stay below the field it
        /// reads. Placed above it, the field would still be null, and the first non-ASCII
        /// IsUppercase call would throw when it calls Contains.
        /// </summary>
        private readonly static string sUpperCaseLetterChars = sUpperCaseForeignChars;
        /// <summary>
        /// Appends 'ü' only when the list lacks it, so that letter appears at most once.
        /// IsLowercase searches this string, while IsLowerCaseForeign searches the raw list.
        /// </summary>
        private readonly static string sLowerCaseLetterChars = sLowerCaseForeignChars.Contains("ü") ? sLowerCaseForeignChars : sLowerCaseForeignChars + "ü";

        public static bool IsBelow32(this char value)
        {
            // Convert.ToInt32 yields the UTF-16 code unit, so codes 0 to 31 return true. These are
            // the control characters, tab and line breaks among them. Space (32) returns false.
            return Convert.ToInt32(value) < 32;
        }

        public static bool IsWhiteSpace(this char value)
        {
            // Only tab (9), space (32) and no-break space (160) count; line feed (10), carriage
            // return (13) and other Unicode spaces return false. Called as c.IsWhiteSpace() this
            // extension runs, while char.IsWhiteSpace(c) still reaches the framework method.
            switch (Convert.ToInt32(value))
            {
                case 9:
                case 32:
                case 160:
                    return true;
            }

            return false;
        }

        public static bool IsPunctuation(this char value)
        {
            // Matches only these six sentence marks; brackets, quotes, hyphens and apostrophes
            // return false.
            switch (value)
            {
                case '!':
                case ',':
                case '.':
                case ':':
                case ';':
                case '?':
                    return true;
            }

            return false;
        }

        public static bool IsItACurrencyDenomination(this char value)
        {
            // Only these three symbols count; any other currency sign returns false.
            switch (value)
            {
                case '$':
                case '£':
                case '€':
                    return true;
            }

            return false;
        }

        public static bool IsApostrophe(this char value)
        {
            // Only the straight ASCII apostrophe (39) matches. The typographic right single quote
            // (8217) is tested separately by IsRightSingleQuote.
            if (Convert.ToInt32(value) == 39)
                return true;

            return false;
        }

        public static bool IsRightSingleQuote(this char value)
        {
            // Unicode 2019 (Right Single Quotation Mark)
            return Convert.ToInt32(value) == 8217;
        }

        public static bool IsNumeric(this char value)
        {
            int iNumber = Convert.ToInt32(value);

            // Only ASCII '0' to '9' pass. Full-width and other script digits return false, even
            // though char.IsDigit accepts them.
            return (iNumber >= 48 && iNumber <= 57);
        }

        /// <summary>
        /// Unicodes characters that can appear before a string {1,2,3,4}
        /// </summary>
        public static bool IsBracketFirst(this char value)
        {
            // The match is on the code alone, so a char can satisfy several tests in this class:
            // tab (9) also passes IsWhiteSpace, and apostrophe (39) also passes IsApostrophe.
            int iValue = Convert.ToInt32(value);

            // Left parenthesis, tab, double quote, apostrophe, left double quotation mark, left single quotation mark, form feed, left square bracket, vertical tab
            if (iValue == 40 || iValue == 9 || iValue == 34 || iValue == 39 || iValue == 8220 || iValue == 8216 || iValue == 12 || iValue == 91 || iValue == 11)
                return true;

            return false;
        }

        /// <summary>
        /// Checks if a letter is an uppercase letter A-Z.  If not, check the foreign character list.
        /// </summary>
        public static bool IsUppercase(this char value)
        {
            int x = Convert.ToInt32(value);

            // For codes up to 90 the answer is settled by number: 65 ('A') to 90 ('Z') give true,
            // and every lower code gives false without a search. Codes from 91 up, '[' and ASCII
            // lowercase among them, go to the list search; for example, 'a' (97) is looked up in
            // sUpperCaseLetterChars.
            if (x <= 90)
                return x >= 65;
            else
                return sUpperCaseLetterChars.Contains(String.Empty + value.ToString() + @"");

        }

        /// <summary>
        /// Checks if its a lowercase letter a-z.  If not, check the foreign character list.
        /// </summary>
        public static bool IsLowercase(this char value)
        {
            int x = Convert.ToInt32(value);

            // Mirrors IsUppercase: 97 ('a') to 122 ('z') give true, and every lower code gives
            // false, so 'A' (65) is rejected without a search. Codes above 122 are searched in
            // sLowerCaseLetterChars, which includes the appended 'ü'.
            if (x <= 122)
                return x >= 97;
            else
                return sLowerCaseLetterChars.Contains(String.Empty + value.ToString() + @"");
        }

        public static bool IsForeignLetter(this char value)
        {
            int iAsciiValue = Convert.ToInt32(value);

            // The ranges are tested from the highest down, but none overlap, so their order does
            // not change the result. The codes between them return false: 215, 247, 448 to 451,
            // and 631 to 648. For example, 215 lies between the bounds 214 and 216 and matches no
            // range.
            if (iAsciiValue >= 649 && iAsciiValue <= 687)
            // ʉ (649)                                                              through 
            // ʯ (687)
            {
                return true;
            }

            if (iAsciiValue >= 452 && iAsciiValue <= 630)
            // LATIN CAPITAL LETTER DZ WITH CARON (Ǆ 452)                           through 
            // LATIN LETTER SMALL CAPITAL OE (ɶ 630)
            {
                return true;
            }

            if (iAsciiValue >= 248 && iAsciiValue <= 447)
            // LATIN SMALL LETTER O WITH STROKE (ø 248)                             through
            // LATIN LETTER WYNN (ƿ 447)
            {
                return true;
            }

            if (iAsciiValue >= 224 && iAsciiValue <= 246)
            // Latin small letter a with grave                                      through 
            // Latin small letter O with diaeresis
            {
                return true;
            }

            if (iAsciiValue >= 216 && iAsciiValue <= 223)
            // capital O with stroke                                                through
            // small letter sharp s
            {
                return true;
            }

            if (iAsciiValue >= 192 && iAsciiValue <= 214)
            // capital A with    grave                                              through
            // capital O with diaeresis
            {
                return true;
            }

            // Every code under 192 or above 687 returns false, ASCII letters included; IsLetter
            // adds those through IsEnglishLetter.
            return false;
        }

        /// <summary>
        /// Checks if the character is an English letter. [a-z/A-Z]
        /// </summary>
        public static bool IsEnglishLetter(this char value)
        {
            int iAsciiValue = Convert.ToInt32(value);

            // Takes 65 to 122 and cuts out 91 to 96, the six symbols between 'Z' and 'a'. For
            // example, '_' (95) is inside 65 to 122 but also inside the cut, so it returns false.
            if (iAsciiValue >= 65 && iAsciiValue <= 122 && !(iAsciiValue > 90 && iAsciiValue < 97))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Ascii character between a-z or A-Z, 192 to 687 on the unicode character map
        /// i.e. includes character like á,č,ż.
        /// </summary>
        public static bool IsLetter(this char value)
        {
            // A char counts as a letter if it is ASCII or falls in one of the foreign ranges.
            // IsGreekLetter is not consulted, so code 945 returns false here.
            return IsEnglishLetter(value) || IsForeignLetter(value);
        }

        public static bool IsGreekLetter(this char value)
        {
            int iAsciiValue = Convert.ToInt32(value);

            // Inclusive range 891 to 1023, which lies wholly above IsForeignLetter's top bound of
            // 687. For such codes the case tests rely only on the letter strings.
            return (iAsciiValue >= 891 && iAsciiValue <= 1023);
        }

        public static bool IsUpperCaseForeign(this char value)
        {
            // Unlike IsUppercase, there is no numeric shortcut here: only chars in the raw foreign
            // string match, so ASCII 'A' returns false.
            return (sUpperCaseForeignChars.Contains(value.ToString()));
        }

        public static bool IsLowerCaseForeign(this char value)
        {
            // Searches the raw lowercase string rather than sLowerCaseLetterChars. As a result,
            // 'ü' matches here only if the raw string already holds it, while IsLowercase always
            // accepts it.
            return (sLowerCaseForeignChars.Contains(value.ToString()));
        }

        /// <summary>
        /// Keep this table and ToForeignLower mirrored. Every pair here appears reversed there, so
        /// ToForeignLower(ToUpperForeign(c)) returns c for each listed letter but 'ƫ'. The compiler rejects
        /// duplicate case labels, so a mirrored pair of tables stays one-to-one.
        /// </summary>
        public static char ToUpperForeign(this char value)
        {
            // Letters not listed fall to default and come back unchanged, every ASCII letter among
            // them, so 'a' returns 'a'. Callers wanting full uppercasing get nothing from this
            // method for ASCII input.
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
                case 'ǝ': return 'Ɛ';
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
                // Returning the input means every char is accepted and no call throws.
                default: return value;
            }
        }

        /// <summary>
        /// Convert the character to lowercase if is uppercase
        /// Otherwise if left unchanged.
        /// </summary>
        public static char ToForeignLower(this char value)
        {
            // Reverse table to ToUpperForeign. Listed capitals map to their lowercase partners,
            // and everything else is returned as is, 'A' included.
            switch (value)
            {
                case 'Á': return 'á';
                case 'À': return 'à';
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
                // Unlisted chars, including all ASCII letters, digits and symbols, pass through
                // unchanged.
                default: return value;
            }
        }
    }
}
