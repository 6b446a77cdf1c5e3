namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Texts the abbreviation checks look for and build fixes from. The message words and the term
    /// separator are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class StringLookups
    {
        public const string OPEN_BRACKET_TEXT = " (";
        public const string CLOSE_BRACKET_TEXT = ")";
        public const string FULL_STOP_TEXT = ".";
        public const string COMMA_TEXT = ",";
        public const string COLON_TEXT = ":";
        public const string SPACE_TEXT = " ";
        public const string ABBREVIATION_TERM_SEPARATOR = "StringLookups.ABBREVIATION_TERM_SEPARATOR";
        public const string TIME_TEXT = "StringLookups.TIME_TEXT";
        public const string TIMES_TEXT = "StringLookups.TIMES_TEXT";
    }
}
