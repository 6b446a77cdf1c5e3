using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using System.Collections.Concurrent;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Core.Checks.Helpers;

    /// <summary>
    /// Analyzer for abbreviations found in two forms; it adds only a logger to the behaviour
    /// inherited from LegacyCheckAnalyzer.
    /// </summary>
    public class AbbreviationsInTwoFormsAnalyzerAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsInTwoFormsAnalyzerAnalyzer));
    }
}
