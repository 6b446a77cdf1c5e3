/*
 * Binds the compound-words check type to the legacy analyzer base and adds no behaviour of its
 * own, handing on the logging, spelling, features, sections and fix services it receives.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class CompoundWordsAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// The check type passed to the base is always CompoundWords, so callers supply only the
        /// services.
        /// </summary>
        public CompoundWordsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        #region Logging

        /// <summary>
        /// This static tracer logger is separate from the injected logging service passed to the
        /// base.
        /// </summary>
        private static LoggerAdapter logger =
            LogManagerAdapter.GetLogger(typeof(CompoundWordsAnalyzer));

        #endregion Logging
    }
}
