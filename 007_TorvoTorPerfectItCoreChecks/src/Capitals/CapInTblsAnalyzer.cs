/*
 * Binds the CapInTbls check type to the legacy analyzer base and hands the logger, spelling,
 * features, sections and fix services through unchanged. Beyond selecting that check type, it adds
 * no behaviour.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    public class CapInTblsAnalyzer : LegacyCheckAnalyzer
    {
        public CapInTblsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapInTbls, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapInTblsAnalyzer));
    }
}
