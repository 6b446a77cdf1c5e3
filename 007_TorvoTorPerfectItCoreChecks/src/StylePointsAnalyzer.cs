/*
 * Binds the shared legacy check analyzer to the style points check type. The constructor passes
 * its logger, spelling, features, sections and fix services to LegacyCheckAnalyzer together with
 * CheckTypes.StylePoints. The class adds only a static tracer logger of its own.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using TorvoTor.Logging;
    using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters;


    public class StylePointsAnalyzer : LegacyCheckAnalyzer
    {
        public StylePointsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.StylePoints, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static readonly Tracer.LoggerAdapter logger = Tracer.LogManagerAdapter.GetLogger(typeof(StylePointsAnalyzer));
    }
}
