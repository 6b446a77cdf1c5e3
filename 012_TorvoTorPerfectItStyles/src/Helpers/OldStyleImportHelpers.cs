/*
 * Turns legacy style definitions into create-style commands, skipping any style that is already
 * present. A style is dropped when its checksum has an equivalent among the default styles or when
 * the reader service already returns it by checksum. The remaining styles are transformed against
 * the built-in styles, and Sequence collapses the per-style Either results, so any Failure makes
 * the whole result a Failure.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class OldStyleImportHelpers
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(OldStyleImportHelpers));

        public static Either<TorvoTor.DataTypes.Failure, Lst<PerfectIt.DataTypes.Styles.Commands.StyleCommand>> ValidateAndCreateCommands(
            IStyleReaderService service,
            Map<PerfectIt.DataTypes.Styles.StyleId, PerfectIt.Styles.DataTypes.StyleBuildData> defaultStyles,
            Lst<PerfectIt.DataTypes.Styles.StyleDefinition> oldStyles)
        {
            if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceEnter(x => x(service, defaultStyles, oldStyles));

            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The built-in styles are fetched once, with the SkeletonKey() value and the flags
                // false and true, and then reused for every transform.
                var builtInStyles = service.GetAvailableStyles(Licensing.DataTypes.StyleLocksExtensions.SkeletonKey(), false, true);

                Either<TorvoTor.DataTypes.Failure, Lst<PerfectIt.DataTypes.Styles.StyleDefinition>> toImport = oldStyles
                    .Filter(x => defaultStyles.GetEquivalentChecksums(x.Checksum).Count <= 0)
                    .Filter(x => service.GetStyle(x.Checksum).IsNone)
                    .Map(x => PerfectIt.Styles.Transforms.OldStyleTransforms.Transform(builtInStyles, x))
                    .Sequence();

                // Commands are created only on the Right side. An empty or fully filtered input
                // yields Right of an empty list.
                var returnValue = toImport.Map(x => x.Map(PerfectIt.DataTypes.Styles.Commands.StyleCommandCon.CreateStyleCommand));

                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(returnValue), start);
                return returnValue;
            }
            catch (System.Exception ex)
            {
                if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceLeave(x => x(ex), start);
                throw;
            }
        }
    }
}
