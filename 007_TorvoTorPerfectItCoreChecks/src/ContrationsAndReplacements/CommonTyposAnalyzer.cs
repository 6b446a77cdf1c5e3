/*
 * Connects the common-typos check to the analyzer framework: CommonTyposAnalyzer passes the
 * CommonTypos check type, together with the logger, spelling, features, sections and fix services,
 * to LegacyCheckAnalyzer.
 */
namespace TorvoTor.PerfectIt.Core.Checks.ContrationsAndReplacements
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class CommonTyposAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// The check type is fixed here, and each service is passed to the base unchanged.
        /// </summary>
        public CommonTyposAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CommonTypos, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        #region Private Logging Support

        private static readonly LoggerAdapter Log =
            LogManagerAdapter.GetLogger(typeof(CommonTyposAnalyzer));

        #endregion Private Logging Support
    }
}
