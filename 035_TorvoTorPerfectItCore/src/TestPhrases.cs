namespace TorvoTor.PerfectIt.Core
{
    /// <summary>
    /// Markers in document text that the gather tests paragraphs for.
    /// </summary>
    public static class TestPhrases
    {
        /// <summary>
        /// The manual page break.
        /// </summary>
        public const string PageBreakTestA = "\f";
    }
}
