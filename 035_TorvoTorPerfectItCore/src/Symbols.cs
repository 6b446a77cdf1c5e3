namespace TorvoTor.PerfectIt.Core
{
    /// <summary>
    /// Control characters of document text.
    /// </summary>
    public static class Symbols
    {
        /// <summary>
        /// The paragraph mark.
        /// </summary>
        public const string Cr = "\r";

        /// <summary>
        /// The manual line break.
        /// </summary>
        public const string Cr2 = "\v";
    }
}
