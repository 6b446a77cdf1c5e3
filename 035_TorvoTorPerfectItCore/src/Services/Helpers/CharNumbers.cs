namespace TorvoTor.PerfectIt.Core.Services.Helpers
{
    /// <summary>
    /// Single characters as strings, each named by its character code, so the checks can compare
    /// and concatenate them with the text they test.
    /// </summary>
    public static class CharNumbers
    {
        public const string CarriageReturn_13 = "\r";
        public const string Space_32 = " ";
        public const string ExclamationMark_33 = "!";
        public const string RightBracket_41 = ")";
        public const string Comma_44 = ",";
        public const string Hyphen_45 = "-";
        public const string Hyphen_45_australian = "-";
        public const string Dash_45 = "-";
        public const string FullStop_46 = ".";
        public const string Dot_46 = ".";
        public const string Colon_58 = ":";
        public const string QuestionMark_63 = "?";
        public const string AtSymbol_64 = "@";
        public const string Lowercase_A_65 = "A";
        public const string Capital_A_97 = "a";
        public const string NonBreakingSpace_160Str = "\u00A0";
        public const string ParagraphMark_182 = "\u00B6";

        /// <summary>
        /// The three letters a post office box number follows, compared upper-cased.
        /// </summary>
        public const string POB_3 = "BOX";
    }
}
