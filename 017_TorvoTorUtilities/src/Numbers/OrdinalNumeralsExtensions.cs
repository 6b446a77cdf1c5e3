using TorvoTor.DataTypes.Numbers;
using LanguageExt;

namespace TorvoTor.Utilities.Numbers
{
    public static class OrdinalNumeralsExtensions
    {
        /// <summary>
        /// Converts a string representation of an ordinal number in numerals form
        /// to its corresponding text representation. 
        /// e.g. 101st is converted to one hundred and first.
        /// </summary>
        /// <param name="value">The ordinal numeral to convert</param>
        /// <returns>The text representation of the ordinal number</returns>
        public static OrdinalWords ToOrdinalWords(this OrdinalNumerals value)
        {
            if (!value.IsEmpty())
            {
                var textNumberRepresentation = value.Deordinalize().ToNumberWords();
                return textNumberRepresentation.Ordinalize();
            }
            
            return OrdinalWords.Empty;
        }

        /// <summary>
        /// Removes every ordinal ending anywhere in the string, in the order of OrdinalEndings, and
        /// does not only strip the suffix.
        /// </summary>
        public static NumberNumerals Deordinalize(this OrdinalNumerals value)
        {
            return NumberMaps.OrdinalEndings.Fold(value.Value, (a, b) => a.Replace(b, string.Empty))
                .Apply(NumberNumerals.New);
        }
    }
}
