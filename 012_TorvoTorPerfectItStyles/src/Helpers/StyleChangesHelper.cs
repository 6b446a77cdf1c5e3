/*
 * Returns the part of a child list that differs from its parent list, choosing how the two lists
 * are compared from the keys that a caller-supplied function produces for the child items.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleChangesHelper
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleChangesHelper));

        public static Lst<T> GetOnlyRuleDifferencesForChildList<T, R>(Lst<T> child, Lst<T> parent, System.Func<T, R> createKeyFromTypeFunc)
        {
            if (Logger.IsEnabled(Logger.Level.Trace)) Logger.TraceEnter(x => x(child, parent, createKeyFromTypeFunc));

            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Compares by key only when each child key is unique. For child keys [A, B, A]
                // there are 3 items but 2 distinct keys, so the overload without a key function is
                // used. Only Item1 of the result is kept.
                var returnValue = child.Count == child.Select(createKeyFromTypeFunc).ToList().Distinct().Count()
                    ? child.GetChangesMap(parent, createKeyFromTypeFunc).Item1
                    : child.GetChangesMap(parent).Item1;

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
