/*
 * Ties the hyphen-versus-closed-compound check type to the legacy analyzer and passes the logging,
 * spelling, features, sections and fix services straight to it. It adds no behaviour of its own.
 */
using TorvoTor.Licensing;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    public class HyphenationWordsAnalyzer : LegacyCheckAnalyzer
    {
        public HyphenationWordsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.HyphenationWords, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        /// <summary>
        /// Declared with new, so it hides an inherited logger member of the same name and its trace
        /// output is named for this type.
        /// </summary>
        new private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(HyphenationWordsAnalyzer));
    }
}
