using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    /// <summary>
    /// Analyzer for CapOfPhrases; it adds nothing to LegacyCheckAnalyzer except its own logger.
    /// </summary>
    public class CapOfPhrasesAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapOfPhrasesAnalyzer));
    }
}
