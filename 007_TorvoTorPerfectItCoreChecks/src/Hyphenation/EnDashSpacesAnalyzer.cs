/*
 * Analyzer for the EnDashSpaces check: it gives that check type and every injected service to
 * LegacyCheckAnalyzer, which does the analysis, and adds only a static logger.
 */
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using System.Collections.Immutable;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static TorvoTor.PerfectIt.Core.Checks.Constants;
using Tag = TorvoTor.PerfectIt.Core.Checks.Constants.Enumerations.Tag;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    public class EnDashSpacesAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// The five services go to the base class unchanged and in the same order, next to the
        /// EnDashSpaces type that links this analyzer to its check.
        /// </summary>
        public EnDashSpacesAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EnDashSpaces, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = Tracer.GetLogger(typeof(EnDashSpacesAnalyzer));
    }
}
