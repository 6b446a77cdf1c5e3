/*
 * Binds the PuncWithinANoList check type to the legacy analyzer base and passes the logger,
 * spelling, features, sections and fix services straight through to it. The class adds no logic
 * beyond choosing that check type.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    public class PuncWithinANoListAnalyzer : LegacyCheckAnalyzer
    {
        public PuncWithinANoListAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.PuncWithinANoList, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (PuncWithinANoListAnalyzer));
    }
}
