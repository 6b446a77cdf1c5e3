/*
 * Sets up the analyzer for the EditorialComments check by passing that check type and the injected
 * logging, spelling, features, sections and fix services to LegacyCheckAnalyzer, which holds all
 * the behaviour.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using global::TorvoTor.PerfectIt.Core.Checks;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class CommentCheckAnalyzer : LegacyCheckAnalyzer
    {
        public CommentCheckAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CommentCheckAnalyzer));
    }
}
