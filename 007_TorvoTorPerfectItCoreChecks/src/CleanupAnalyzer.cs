namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// This adds no members and uses the behaviour of LegacyCheckAnalyzer unchanged.
    /// </summary>
    public class CleanupAnalyzer : LegacyCheckAnalyzer
    {
    }
}
