namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Names of the learned style preferences read through StyleDataCheckSettings. Their texts are not in
    /// the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class PreferenceStore
    {
        public const string ANALYZE_UNDERLINE_STYLE = "PreferenceStore.ANALYZE_UNDERLINE_STYLE";
    }
}
