namespace TorvoTor.PerfectIt.Core.Checks.ContrationsAndReplacements
{
    using Annotations;
    using DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using PerfectIt.Core.Processing.Analysis;
    using PerfectIt.Core.Processing.Settings;
    using Processing.Session;

    /// <summary>
    /// Legacy analyser for the warning words check. Its behaviour comes entirely from
    /// LegacyCheckAnalyzer; this class only adds its own logger.
    /// </summary>
    public class WarningWordsAnalyzer : LegacyCheckAnalyzer
    {
        #region Private Logging Support

        private static readonly LoggerAdapter Log =
            LogManagerAdapter.GetLogger(typeof(WarningWordsAnalyzer));

        #endregion Private Logging Support
    }
}
