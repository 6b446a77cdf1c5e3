namespace TorvoTor.Utilities.Numbers
{
    using TorvoTor.DataTypes.Numbers;
    using LanguageExt;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Extension methods for the NumberNumerals type
    /// </summary>
    public static class NumberNumeralsExtensions
    {
        /// <summary>
        /// Convert a NumberNumerals object to an OrdinalNumerals object
        /// </summary>
        /// <param name="value">The NumberNumerals instance to perform the action on</param>
        /// <returns>An OrdinalNumerals object representing the same number</returns>
        public static OrdinalNumerals Ordinalize(this NumberNumerals value) =>
            (value + value.Value.Ordinalize()).Apply(NewType<OrdinalNumerals, string, OrdinalNumeralsPredicate>.New);

        /// <summary>
        /// The suffix is chosen from the decimal text alone: "111" gives "th", "21" gives "st",
        /// "102" gives "nd".
        /// </summary>
        private static string Ordinalize(this string source)
        {
            if (source == null)
            {
                return string.Empty;
            }

            // Endings 11, 12 and 13 are checked before 1, 2 and 3, so 11 gives "11th" and not
            // "11st".
            if (source.EndsWith("11"))
            {
                return "th";
            }

            if (source.EndsWith("12"))
            {
                return "th";
            }

            if (source.EndsWith("13"))
            {
                return "th";
            }

            if (source.EndsWith("1"))
            {
                return "st";
            }

            if (source.EndsWith("2"))
            {
                return "nd";
            }

            if (source.EndsWith("3"))
            {
                return "rd";
            }

            // Every other ending, including 0 and 4 to 9, gets "th".
            return "th";
        }

        /// <summary>
        /// Convert a NumberNumerals object to a NumberWords object
        /// </summary>
        /// <param name="value">The NumberNumerals instance to perform the action on</param>
        /// <returns>A NumberWords object representing the same number</returns>
        public static NumberWords ToNumberWords(this NumberNumerals value) =>
            value.ToInt().Map(NumberWordsExtensions.ToNumberWords).IfNone(NumberWords.Empty);
    }
}
