/*
 * Registers the LongSentences check type with LegacyCheckAnalyzer, passing the logger, spelling,
 * features, sections and fix services through unchanged; it adds no behaviour of its own.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    public class LongSentencesAnalyzer : LegacyCheckAnalyzer
    {
        public LongSentencesAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.LongSentences, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
