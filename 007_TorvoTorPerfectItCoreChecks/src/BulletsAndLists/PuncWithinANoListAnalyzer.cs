using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// Analyzer for PuncWithinANoList; it adds nothing to LegacyCheckAnalyzer except its own
    /// logger.
    /// </summary>
    public class PuncWithinANoListAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (PuncWithinANoListAnalyzer));
    }
}
