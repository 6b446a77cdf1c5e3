/*
 * Links the Cleanup check type to LegacyCheckAnalyzer. The constructor takes the logger, spelling,
 * features, sections and fix services and passes them, together with CheckTypes.Cleanup, to the
 * base class, adding no behaviour of its own.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    public class CleanupAnalyzer : LegacyCheckAnalyzer
    {
        public CleanupAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Cleanup, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
