/*
 * Ties the ellipses check type to the shared legacy analyzer, handing it the logging, spelling,
 * features, sections and fix services; beyond a static logger, the class adds no behaviour of its
 * own.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Ellipses check - analyzer
    /// </summary>
    public class EllipsesAnalyzer :LegacyCheckAnalyzer
    {
        /// <summary>
        /// Ellipses.CheckType goes first so the base analyzer is tagged with the ellipses check;
        /// the services are forwarded unchanged.
        /// </summary>
        public EllipsesAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(Ellipses.CheckType, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        /// <summary>
        /// Static, so all instances share one logger, created when the type is initialized.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(EllipsesAnalyzer));

	}
}
