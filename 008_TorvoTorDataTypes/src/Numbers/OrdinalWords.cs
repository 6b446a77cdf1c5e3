/*
 * A LanguageExt NewType over strings that OrdinalWordsPredicate accepts; Parse turns the exception
 * a rejected string raises into None.
 */
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public class OrdinalWords: NewType<OrdinalWords,string,OrdinalWordsPredicate>
    {
        public OrdinalWords(string value) : base(value){}
        public OrdinalWords(SerializationInfo info, StreamingContext context) : base(info, context){}

        public bool IsEmpty()
        {
            // Equality is by wrapped value, so any instance holding the empty string is empty.
            return this == Empty;
        }

        /// <summary>
        /// Goes through New on each access, relying on the predicate's empty-string case.
        /// </summary>
        public static OrdinalWords Empty => OrdinalWords.New(string.Empty);

        public static Option<OrdinalWords> Parse(string value) =>
            Try<OrdinalWords>(() => OrdinalWords.New(value))
                .Match<OrdinalWords, Option<OrdinalWords>>(
                    i => i,
                    _ => Option<OrdinalWords>.None
                );

    }
}
