namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Pieces of the regular expressions the table checks build.
    /// </summary>
    public static class RegularExpressionBuilder
    {
        /// <summary>
        /// One space, tab or non-breaking space.
        /// </summary>
        public const string WhitespaceTabNonBreakingSpace = "[ \\t\\u00A0]";

        /// <summary>
        /// An optional punctuation mark other than a full stop, as after the number of a table title.
        /// </summary>
        public const string PuntuationExceptFullStop = "[,:;!?\\-\\u2013\\u2014]?";
    }
}
