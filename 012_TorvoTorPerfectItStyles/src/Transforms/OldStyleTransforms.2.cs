/*
 * Avoids a name clash when a style is added alongside styles that already exist. If any available
 * style id has the same name, the style gets a new id with " 2" appended to the name and the
 * edition kept. Otherwise the style is returned unchanged, and either way the result is a Right.
 * The work is traced on entry and exit, and exceptions are traced and rethrown.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
    public static class OldStyleTransforms
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(OldStyleTransforms));

        /// <summary>
        /// Renames the style by adding a suffix to its name when a style with the same name is
        /// already among the available styles.
        /// </summary>
        public static Either<Failure, StyleDefinition> Transform(
            Lst<StyleId> availableStyleIds,
            StyleDefinition style)
        {
            logger.TraceEnter(
                nameof(Transform),
                null,
                new[] { "availableStyleIds", "style" },
                new object[] { availableStyleIds, style });

            var stopwatchStart = System.Diagnostics.Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> res;

            try
            {
                // Only names are compared, not editions, so a same-named style of any edition
                // triggers the rename; for example "House" becomes "House 2".
                res = availableStyleIds.Any(
                    x => x.Name == style.Id.Name)
                    ? (Either<Failure, StyleDefinition>)style
                        .With(
                            id: StyleId.New(
                                style.Id.Name + " 2",
                                style.Id.Edition))
                    : style;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(
                    nameof(Transform),
                    null,
                    stopwatchStart,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception" },
                    new object[] { ex });

                throw;
            }

            logger.TraceLeave(
                nameof(Transform),
                null,
                stopwatchStart,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { res });

            return res;
        }
    }
}
