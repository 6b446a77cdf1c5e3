/*
 * Rewrites a style whose global settings hold a partner style value in the older form, a style
 * name, into a numeric style-lock flag stored in that same setting. The public Transform looks up
 * the setting and, only when one is present, passes the style and setting to the private overload,
 * which converts the value and writes the setting back. Trace records with start and end
 * timestamps wrap the whole step.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms.Legacy
{
    public static class LegacyPartnerStyleValueTransform
    {
        /// <summary>
        /// Shared by every call and used only for the enter and leave trace records.
        /// </summary>
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(LegacyPartnerStyleValueTransform));

        /// <summary>
        /// Transforms a style that has a global setting for PartnerStyle - with a value that
        /// represents the previous way of attaching a style lock to a style - which is to assign a
        /// style name.
        /// This transform will transform this value into a locked flag against the style.
        /// </summary>
        public static Either<Failure, StyleDefinition> Transform(
            StyleDefinition style)
        {
            logger.TraceEnter(
                nameof(Transform),
                null,
                new[] { "style" },
                new object[] { style });

            // Raw tick count taken before the work, so both leave traces can report the time
            // spent.
            var stopwatchStart = System.Diagnostics.Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> res;

            try
            {
                // With no partner style setting the style passes through unchanged as a Right, so
                // styles without it are never altered.
                res = style.GlobalSettings.GetPartnerStyleSetting().Match(
                    x => Transform(style, x),
                    () => Right<Failure, StyleDefinition>(style));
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

                // A thrown exception is traced with its timing and then rethrown as it is, so
                // callers see the original exception rather than a Left.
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

        private static Either<Failure, StyleDefinition> Transform(
            StyleDefinition x,
            StyleGlobalSetting y)
        {
            // The setting's current value is read as a legacy lock name and mapped to lock flags.
            var locks = StyleLocksExtensions.UpdateFromLegacyStyleLockName(
                y.Value.Value);

            // The flags are stored as their integer value in text, so a flags value of 3 is
            // written as "3", and the updated setting goes back onto the style through
            // AddOrUpdateGlobalSetting, whose result is returned.
            return x.AddOrUpdateGlobalSetting(
                y.With(
                    key: null,
                    value: StyleGlobalSettingValue.New(((int)locks).ToString())));
        }
    }
}
