namespace TorvoTor.PerfectIt.Core.Checks
{
    using global::TorvoTor.PerfectIt.Core.Checks;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    /// The analyzer for this check. All of its behaviour comes from the base class.
    /// </summary>
    public class CommentCheckAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CommentCheckAnalyzer));
    }
}
