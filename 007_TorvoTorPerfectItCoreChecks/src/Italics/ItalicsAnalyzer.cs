/*
 * Binds the legacy analysis pipeline to the italics check type. The constructor passes
 * CheckTypes.Italics and the injected logging, spelling, features, sections and fix services
 * straight to LegacyCheckAnalyzer, and the class adds no behaviour of its own.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

namespace TorvoTor.PerfectIt.Core.Checks.Italics
{
    public class ItalicsAnalyzer : LegacyCheckAnalyzer
    {
        public ItalicsAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Italics, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
