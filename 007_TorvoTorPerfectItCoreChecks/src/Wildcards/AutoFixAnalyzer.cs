using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    /// <summary>
    /// Adds nothing to LegacyCheckAnalyzer; it exists to pair an analyzer with AutoFix.
    /// </summary>
    public class AutoFixAnalyzer : LegacyCheckAnalyzer
    {
    }
}
