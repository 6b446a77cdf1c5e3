namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Separators of the style data strings.
    /// </summary>
    public static class Separators
    {
        /// <summary>
        /// Separates the items of a style's exclude list (see StyleResultsExtensions.GetExcludeTerms).
        /// </summary>
        public const char StyleItemSeparator = '¬';
    }
}
