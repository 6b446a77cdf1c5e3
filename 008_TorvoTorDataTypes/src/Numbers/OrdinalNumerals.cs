/*
 * A LanguageExt NewType over strings that OrdinalNumeralsPredicate accepts, including the empty
 * string; Parse maps the exception a rejected string raises to None.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public class OrdinalNumerals: NewType<OrdinalNumerals,string,OrdinalNumeralsPredicate>
    {
        public OrdinalNumerals(string value) : base(value){}
        
        public OrdinalNumerals(SerializationInfo info, StreamingContext context) : base(info, context){}

        public bool IsEmpty()
        {
            // Equality is by wrapped value, so any instance holding the empty string is empty.
            return this == Empty;
        }

        /// <summary>
        /// Goes through New on each access, which passes through the predicate's empty-string case.
        /// </summary>
        public static OrdinalNumerals Empty => OrdinalNumerals.New(string.Empty);
      
        public static Option<OrdinalNumerals> Parse(string value) =>
            Try<OrdinalNumerals>(() => OrdinalNumerals.New(value))
                .Match<OrdinalNumerals, Option<OrdinalNumerals>>(
                   i => i,
                   _ => Option<OrdinalNumerals>.None
               );
    }
}
