using TorvoTor.DataTypes.Numbers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities.Numbers
{
    public static class OrdinalWordsExtensions
    {
        /// <summary>
        /// Converts a string representation of an ordinal number in words form
        /// to its corresponding numeral representation. 
        /// e.g. first is converted to 1st.
        /// </summary>
        /// <param name="value">The ordinal word to convert</param>
        /// <returns>The numeral representation of the ordinal</returns>
        public static OrdinalNumerals ToOrdinalNumerals(this OrdinalWords value)
        {
            var textNumber = value.Deordinalize();
            var number = textNumber.ToNumberNumerals();

            return number.Ordinalize();
        }

        /// <summary>
        /// The reverse of Ordinalize: the last word is looked up by its ordinal form and replaced
        /// with the cardinal word. An unknown word is left unchanged.
        /// </summary>
        public static NumberWords Deordinalize(this OrdinalWords value)
        {
            if (value.IsEmpty())
                return NumberWords.Empty;

            var txt = value.Value
                .TrimEnd()
                .TrimEnd(NamedChars.Hyphen);

            int index = txt.LastIndexOfAny(new[]
            {
                NamedChars.Space,
                NamedChars.Hyphen,
            });
            // A word with no separator gives index -1, so the whole text is treated as the last
            // word.
            string subtxt = txt.Substring(index + 1);
            subtxt = NumberMaps.OrdinalMap
                .Find(x => x.Value == subtxt)
                .Map(WhenSome => WhenSome.Key)
                .IfNone(subtxt);

            return NumberWords.New(txt.Substring(0, index + 1) + subtxt);
        }
    }
}
