/*
 * Connects the superscript check to the legacy analyzer: the constructor forwards
 * CheckTypes.Superscript and the injected logger, spelling, features, sections and fix services to
 * LegacyCheckAnalyzer, and the class adds nothing else but a static trace logger.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
    using global::TorvoTor.Logging.NLog.Tracer.Adapters;
    public class SuperscriptAnalyzer : LegacyCheckAnalyzer
    {
        public SuperscriptAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Superscript, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(SuperscriptAnalyzer));
    }
}
