namespace TorvoTor.PerfectIt.Core.Checks.ContrationsAndReplacements
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    /// Legacy analyser for the contractions check. Its behaviour comes entirely from
    /// LegacyCheckAnalyzer; this class only adds its own logger.
    /// </summary>
    public class ContractionsAnalyzer : LegacyCheckAnalyzer
    {
        #region Private Logging Support

        private static readonly LoggerAdapter Log =
            LogManagerAdapter.GetLogger(typeof(ContractionsAnalyzer));

        #endregion Private Logging Support
    }
}
