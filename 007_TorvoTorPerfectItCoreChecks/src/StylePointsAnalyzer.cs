namespace TorvoTor.PerfectIt.Core.Checks
{
    using TorvoTor.Logging;
    using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters;


    /// <summary>
    /// Analyzer for style points; all behaviour comes from LegacyCheckAnalyzer, and this type only
    /// adds its own logger.
    /// </summary>
    public class StylePointsAnalyzer : LegacyCheckAnalyzer
    {
        private static readonly Tracer.LoggerAdapter logger = Tracer.LogManagerAdapter.GetLogger(typeof(StylePointsAnalyzer));
    }
}
