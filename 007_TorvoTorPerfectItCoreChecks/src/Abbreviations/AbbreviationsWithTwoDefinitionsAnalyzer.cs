/*
 * Connects the two-definition abbreviation check to the legacy analyzer pipeline. It passes the
 * AbbrevWithTwoDefinitions check type and the injected logging, spelling, feature, section and fix
 * services to LegacyCheckAnalyzer.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{

    public class AbbreviationsWithTwoDefinitionsAnalyzer : LegacyCheckAnalyzer
    {
        public AbbreviationsWithTwoDefinitionsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevWithTwoDefinitions, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
