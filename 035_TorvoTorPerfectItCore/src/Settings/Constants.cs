namespace TorvoTor.PerfectIt.Core.Settings
{
    /// <summary>
    /// Setting values shared by the style readers.
    /// </summary>
    public static class Constants
    {
        /// <summary>The check type a style sheet row names for the style's own custom checks (check 57).</summary>
        public const string CustomCheckTypeName = "*Style*";
    }
}
