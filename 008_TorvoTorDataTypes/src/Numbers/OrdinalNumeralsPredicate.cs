/*
 * Accepts the empty string, or text that ends with one of NumberMaps.OrdinalEndings and parses as
 * an int once those endings are removed.
 */
using LanguageExt;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
  
    public struct OrdinalNumeralsPredicate : Pred<string>
    {
        public bool True(string value)
        {
            // Each ending is tested against the text left after earlier removals. For example,
            // "12hundredth" ends with "hundredth", shrinks to "12" and parses, while a bare "12"
            // fails for lack of an ending. Replace removes every occurrence, not only a trailing
            // one.
            return value == string.Empty || (value is not null && NumberMaps.OrdinalEndings.Fold((isMatch: false, str: value), 
                    (accIsMatch, end) => (accIsMatch.isMatch || accIsMatch.str.EndsWith(end), accIsMatch.str.Replace(end, string.Empty)))
                .Apply(accIsMatch => IsNumeralMatch(accIsMatch.isMatch, accIsMatch.str)));
        }

        private static bool IsNumeralMatch(bool isMatch, string value)
        {
            return isMatch && NumeralMatch(value);
        }

        private static bool NumeralMatch(string value)
        {
            return parseInt(value).IsSome;
        }
    }
}
