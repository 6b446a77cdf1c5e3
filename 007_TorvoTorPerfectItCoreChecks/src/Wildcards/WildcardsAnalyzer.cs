using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    /// <summary>
    /// Adds nothing to LegacyCheckAnalyzer; it exists to pair an analyzer with Wildcards.
    /// </summary>
    public class WildcardsAnalyzer : LegacyCheckAnalyzer
    {
    }
}
