namespace TorvoTor.PerfectIt.Core.DataTypes.Configuration
{
    /// <summary>
    /// String keys naming each capitalisation test; each value matches its field name, so renaming
    /// one changes the key it stands for.
    /// </summary>
    public static class CapTests
    {
        /// <summary>
        /// Words with numbers after upper case
        /// </summary>
        public static readonly string WordsWithNumbersAfterUppercase = "WordsWithNumbersAfterUppercase";

        /// <summary>
        /// Words with numbers after lower case
        /// </summary>
        public static readonly string WordsWithNumbersAfterLowercase = "WordsWithNumbersAfterLowercase";

        /// <summary>
        /// Abbreviations which should be upper case
        /// </summary>
        public static readonly string AbbreviationWords = "AbbreviationWords";

        /// <summary>
        /// Words not present in checker
        /// </summary>
        public static readonly string WordsNotInChecker = "WordsNotInChecker";
    }
}
