namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

    /// <summary>
    /// Holds only a logger; the analysis itself is inherited from LegacyCheckAnalyzer.
    /// </summary>
    public class TableOrderAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableOrderAnalyzer));
    }
}
