namespace TorvoTor.PerfectIt.Core
{
    /// <summary>
    /// Words of document text that the checks look for.
    /// </summary>
    public static class ScriptText
    {
        /// <summary>
        /// The title words of figures, as a regular expression alternative that also takes the plural.
        /// </summary>
        public const string TableFigureTitle = "figures*";
    }
}
