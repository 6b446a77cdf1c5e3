/*
 * Binds the shared legacy check analyzer to the international spelling check type. The class adds
 * no behaviour of its own. Its constructor forwards the logger, spelling, features, sections and
 * fix services to LegacyCheckAnalyzer together with CheckTypes.IntlSpelling.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
    using TorvoTor.Logging;
    using TorvoTor.Spelling;
    using TorvoTor.Utilities;
    using Legacy.PerfectItTests;
    using LanguageExt;
    using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters;


    public class SpellingVariationsAnalyzer : LegacyCheckAnalyzer
    {
        public SpellingVariationsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.IntlSpelling, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        /// <summary>
        /// The static tracer is shared by every instance of the class. It is separate from the
        /// logger parameter, which only goes to the base constructor.
        /// </summary>
        private static readonly Tracer.LoggerAdapter logger = Tracer.LogManagerAdapter.GetLogger(typeof(SpellingVariationsAnalyzer));
    }
}
