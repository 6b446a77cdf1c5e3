/*
 * A LanguageExt NewType wrapping a string that NumberNumeralsPredicate accepts: empty, or text
 * that parseInt reads as an int. Constructing it from any other string throws, and Parse turns
 * that exception into None.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public class NumberNumerals: NewType<NumberNumerals,string,NumberNumeralsPredicate>
    {
        public NumberNumerals(string value) : base(value){}
        
        public NumberNumerals(SerializationInfo info, StreamingContext context) : base(info, context){}

        public bool IsEmpty()
        {
            // Equality is by wrapped value, so any instance holding the empty string counts as
            // empty.
            return this == Empty;
        }

        public Option<int> ToInt()
        {
            // Empty gives None; any other value has already passed the predicate, so "42" gives
            // Some(42).
            return IsEmpty() 
                ? None 
                : parseInt(Value);
        }

        /// <summary>
        /// A new instance is built on each access.
        /// </summary>
        public static NumberNumerals Empty => New(string.Empty);

        public static NumberNumerals New(string value)
        {
            return new NumberNumerals(value);
        }
        public static NumberNumerals New(int value)
        {
            // Negative numbers stay valid, because text such as "-5" parses back.
            return new NumberNumerals(value.ToString());
        }

        public static Option<NumberNumerals> Parse(string value) =>
            Try<NumberNumerals>(() => NumberNumerals.New(value))
                .Match<NumberNumerals, Option<NumberNumerals>>(
                    i => i,
                    _ => None
                );
        
    }
}
