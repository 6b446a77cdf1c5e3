namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
    /// <summary>
    /// Word lists for the name test, each a space-delimited string searched for " word ".
    /// </summary>
    public static class SmartSpace
    {
        /// <summary>
        /// Words the spelling checker and the user dictionary do not hold that are still not names.
        /// The list is empty.
        /// </summary>
        public static readonly string WordsNotInTheSpellingCheckerOrUserDictionary = " ";
    }
}
