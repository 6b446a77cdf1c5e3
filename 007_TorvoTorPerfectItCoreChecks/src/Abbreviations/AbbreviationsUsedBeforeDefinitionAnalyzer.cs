using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    /// <summary>
    /// Adds no behaviour beyond LegacyCheckAnalyzer for this check.
    /// </summary>
    public class AbbreviationsUsedBeforeDefinitionAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsUsedBeforeDefinitionAnalyzer));
    }
}
