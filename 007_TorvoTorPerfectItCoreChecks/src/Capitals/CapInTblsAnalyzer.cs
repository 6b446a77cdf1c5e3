using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    /// <summary>
    /// Analyzer for CapInTbls; it adds nothing to LegacyCheckAnalyzer except its own logger.
    /// </summary>
    public class CapInTblsAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapInTblsAnalyzer));
    }
}
