/*
 * Picks the branding caption for a set of style lock flags: the partnership text when the
 * Partnership flag is among them, otherwise the powered-by text, both read from string resources.
 * The extension method logs its entry with the argument, and logs its exit with start and end
 * timestamps and either the result or the exception, which is rethrown unchanged.
 */
using System;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Properties;

// ReSharper disable once CheckNamespace
namespace PerfectIt.Shared.Helpers
{
    public static class BrandingHelper
    {
        private static LoggerAdapter? tracer = LogManagerAdapter.GetLogger(typeof(BrandingHelper));

        [JetBrains.Annotations.NotNull]
        public static string GetPoweredByText(this StyleLocks styleLocks)
        {
            tracer.TraceEnter("GetPoweredByText(StyleLocks)", null, new[] { nameof(styleLocks) },
                new[] { (object)styleLocks });
            var _perfID = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // HasFlag is true whenever the Partnership bit is set, even alongside other flags.
                var result =
                    styleLocks.HasFlag(StyleLocks.Partnership)
                        ? StringResource.in_partnership_with
                        : StringResource.powered_by;

                tracer.TraceLeave("GetPoweredByText(StyleLocks)", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new string[] { null }, new[] { (object)result });
                return result;
            }
            catch (Exception _rt_e1)
            {
                tracer.TraceLeave("GetPoweredByText(StyleLocks)", null, _perfID, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new[] { (object)_rt_e1 });
                throw;
            }
        }
    }
}
