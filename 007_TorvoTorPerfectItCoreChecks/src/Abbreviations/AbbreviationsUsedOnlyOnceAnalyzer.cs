/*
 * Binds the abbreviation-used-only-once check type to the LegacyCheckAnalyzer base. It passes the
 * logger, spelling, features, sections and fix services through unchanged. It adds nothing else
 * except a static per-class trace logger.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    public class AbbreviationsUsedOnlyOnceAnalyzer : LegacyCheckAnalyzer
    {
        public AbbreviationsUsedOnlyOnceAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevUsedOnlyOnce, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsUsedOnlyOnceAnalyzer));
    }
}
