/*
 * A LanguageExt NewType wrapping a string that NumberWordsPredicate accepts; Parse catches the
 * exception a rejected string raises and returns None.
 */
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.DataTypes.Numbers
{
    public class NumberWords: NewType<NumberWords,string,NumberWordsPredicate>
    {
        public NumberWords(string value) : base(value){}
        
        public NumberWords(SerializationInfo info, StreamingContext context) : base(info, context){}

        public bool IsEmpty()
        {
            // Equality is by wrapped value, so any instance holding the empty string is empty.
            return this == Empty;
        }

        public static NumberWords Empty => new NumberWords(string.Empty);


        public static Option<NumberWords> Parse(string value) =>
            Try<NumberWords>(() => NumberWords.New(value))
                .Match<NumberWords, Option<NumberWords>>(
                    i => i,
                    _ => Option<NumberWords>.None
                );
    }
}
