/*
 * Ties the TableBoxFigureOrder check type to the legacy analyzer base; the constructor forwards
 * that type and the five injected services unchanged and adds no behaviour of its own.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

    public class TableOrderAnalyzer : LegacyCheckAnalyzer
    {
        /// <summary>
        /// Takes the logger, spelling, features, sections and fix services, passed on in that order
        /// after the check type.
        /// </summary>
        public TableOrderAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.TableBoxFigureOrder, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }

        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableOrderAnalyzer));
    }
}
