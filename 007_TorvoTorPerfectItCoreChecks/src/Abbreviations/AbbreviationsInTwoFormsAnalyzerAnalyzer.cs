/*
 * Declares the analyzer for the abbreviations-in-two-forms check. It is a LegacyCheckAnalyzer
 * subclass that adds no behaviour of its own and only binds the AbbrevInTwoForms check type to the
 * services it receives.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using System.Collections.Concurrent;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.Core.Checks.Helpers;

    public class AbbreviationsInTwoFormsAnalyzerAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// The check type and all five services go straight to the base constructor, and nothing is
        /// stored here.
        /// </summary>
        public AbbreviationsInTwoFormsAnalyzerAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevInTwoForms, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AbbreviationsInTwoFormsAnalyzerAnalyzer));
    }
}
