using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    /// <summary>
    /// Adds no behaviour beyond LegacyCheckAnalyzer for this check.
    /// </summary>
    public class AbbreviationsUsedOnlyOnceAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsUsedOnlyOnceAnalyzer));
    }
}
