/*
 * Declares the accents check by handing the Accents check type and five injected services to
 * LegacyCheckAnalyzer. The class adds no behaviour of its own beyond a static trace logger.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class AccentsAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// The check type is fixed here, so callers supply only the services, each passed to the
        /// base in the same order.
        /// </summary>
        public AccentsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Accents, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AccentsAnalyzer));
    }
}
