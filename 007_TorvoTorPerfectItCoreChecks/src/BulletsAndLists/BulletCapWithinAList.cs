/*
 * Registers the bullet-capitalization-within-a-list check as a Caps check and a
 * LegacyCheckAnalyzer, both tied to CheckTypes.BulletCapWithinAList, with all behaviour coming
 * from the base classes.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Attributes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    [TraceGuid]
    public class BulletCapWithinAList : Caps
    {
        public BulletCapWithinAList() : base(Configuration.CheckTypes.BulletCapWithinAList) { }
    }

    [TraceGuid]
    public class BulletCapWithinAListAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// Passes the injected logging, spelling, features, sections and fix services straight to
        /// the base analyzer along with this check type.
        /// </summary>
        public BulletCapWithinAListAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.BulletCapWithinAList, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
