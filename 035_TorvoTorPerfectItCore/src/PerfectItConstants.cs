namespace TorvoTor.PerfectIt.Core
{
    /// <summary>
    /// Characters and patterns shared by the gather and the checks.
    /// </summary>
    public static class PerfectItConstants
    {
        /// <summary>
        /// The paragraph mark of document text.
        /// </summary>
        public const string lineFeed = "\r";

        /// <summary>
        /// A paragraph mark directly followed by a manual line break: one paragraph break, not two.
        /// </summary>
        public const string lineFeedAndVerticalTab = "\r\v";

        /// <summary>
        /// The one character paragraph breaks are turned into before text is split into paragraphs.
        /// </summary>
        public const string standardLineFeed = "¬";

        public const string FullStop = ".";

        /// <summary>
        /// An acronym: two or more capitals, then any digits and an optional plural s, captured as
        /// group 5, the first of the groups the acronym normalizer reads.
        /// </summary>
        public const string AcroRegexSrchStrictOne = @"\b(?<5>[A-Z]{2,}[0-9]*s?)\b";
    }
}
