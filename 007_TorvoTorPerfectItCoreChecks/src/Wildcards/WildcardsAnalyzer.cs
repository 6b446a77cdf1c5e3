/*
 * Ties the Wildcards check type to LegacyCheckAnalyzer with no added behaviour, handing the
 * logger, spelling, features, sections and fix services directly to the base constructor together
 * with CheckTypes.Wildcards.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Wildcards
{
    public class WildcardsAnalyzer : LegacyCheckAnalyzer
    {
        public WildcardsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Wildcards, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
