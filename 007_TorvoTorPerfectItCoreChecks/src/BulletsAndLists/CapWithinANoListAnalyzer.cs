/*
 * Connects the CapWithinANoList check type to the legacy analysis path. The analyzer adds no
 * members beyond its constructor and a static logger, so its analysis behaviour comes from
 * LegacyCheckAnalyzer, set up with this check type.
 */
using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System.CodeDom.Compiler;

using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    public class CapWithinANoListAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// Passes the check type and the injected logger, spelling, features, sections and fix
        /// services to the base constructor in that order; nothing is stored or checked here.
        /// </summary>
        public CapWithinANoListAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapWithinANoList, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(CapWithinANoListAnalyzer));
    }
}
