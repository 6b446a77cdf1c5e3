/*
 * Accepts the empty string or any text that LanguageExt's parseInt reads as an int, such as "007"
 * or "-3".
 */
using LanguageExt;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public struct NumberNumeralsPredicate : Pred<string>
    {
        public bool True(string value)
        {
            return value == string.Empty || IsNumbers(value);
        }

        private static bool IsNumbers(string value)
        {
            return parseInt(value).IsSome;
        }
    }
}
