namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
    using global::TorvoTor.Logging.NLog.Tracer.Adapters;
    /// <summary>
    /// Registers the superscript check with the legacy analyzer pipeline. It adds no members beyond
    /// its logger.
    /// </summary>
    public class SuperscriptAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(SuperscriptAnalyzer));
    }
}
