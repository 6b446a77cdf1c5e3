/*
 * Converts old style definitions into style commands. It keeps only type 2 or 3, asks the service
 * for each one's build data, and hands the whole set with the default styles to the overload that
 * validates and builds the commands.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using LanguageExt.TypeClasses;
using StyleDefinition = TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    public static partial class OldStyleImportHelpers
    {
        static LoggerAdapter logger = (LoggerAdapter)LogManagerAdapter.GetLogger(typeof(OldStyleImportHelpers));

        public static Either<Failure, Lst<StyleCommand>> ValidateAndCreateCommands(IStyleService service,
            Map<StyleId, StyleBuildData> defaultStyles, Lst<StyleDefinition> oldStyles)
        {
            // Other style types are dropped silently. If none match, an empty list is passed on.
            var styles = oldStyles.Filter(x => x.StyleType == 2 || x.StyleType == 3);
            // Sequence turns the per-style results into one Either. Any single Failure yields that
            // Failure, so no commands are produced.
            var eStyles = styles.Map(x => service.CreateStyleBuildData(x)).Sequence();
            return eStyles.Map(x => ValidateAndCreateCommands(defaultStyles, x));
        }
    }
}
