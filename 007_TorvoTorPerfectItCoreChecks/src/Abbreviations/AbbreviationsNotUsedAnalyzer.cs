using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using System.Collections.Concurrent;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Core.Checks.Helpers;


    /// <summary>
    /// Analyzer for full terms used after their abbreviation; it adds only a logger to
    /// LegacyCheckAnalyzer.
    /// </summary>
    public class AbbreviationsNotUsedAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsNotUsedAnalyzer));
    }
}
