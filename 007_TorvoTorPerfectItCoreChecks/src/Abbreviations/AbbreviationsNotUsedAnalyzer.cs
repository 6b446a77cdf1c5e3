/*
 * Declares the analyzer for the abbreviation-not-used check. It is a LegacyCheckAnalyzer subclass
 * that binds the AbbrevNotUsed check type to the injected services and adds no logic of its own.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using System.Collections.Concurrent;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Core.Checks.Helpers;


    public class AbbreviationsNotUsedAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// Passes the AbbrevNotUsed check type and all five services unchanged to the base
        /// constructor.
        /// </summary>
        public AbbreviationsNotUsedAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevNotUsed, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsNotUsedAnalyzer));
    }
}
