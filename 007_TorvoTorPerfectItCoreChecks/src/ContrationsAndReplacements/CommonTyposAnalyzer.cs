namespace TorvoTor.PerfectIt.Core.Checks.ContrationsAndReplacements
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    /// Legacy analyser for the common typos check. Its behaviour comes entirely from
    /// LegacyCheckAnalyzer; this class only adds its own logger.
    /// </summary>
    public class CommonTyposAnalyzer : LegacyCheckAnalyzer
    {
        #region Private Logging Support

        private static readonly LoggerAdapter Log =
            LogManagerAdapter.GetLogger(typeof(CommonTyposAnalyzer));

        #endregion Private Logging Support
    }
}
