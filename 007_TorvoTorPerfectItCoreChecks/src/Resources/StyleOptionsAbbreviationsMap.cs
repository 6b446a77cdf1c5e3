namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Setting keys of the abbreviation options. Their texts are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class StyleOptionsAbbreviationsMap
    {
        public const string TermLocationKey = "StyleOptionsAbbreviationsMap.TermLocationKey";
    }
}
