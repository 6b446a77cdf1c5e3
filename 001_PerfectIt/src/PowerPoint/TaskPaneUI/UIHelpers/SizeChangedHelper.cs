/*
 * Caps a grid's height at a newly reported size, falling back to a fixed cap when that height is
 * at or below a threshold.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.UIHelpers
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public static class SizeChangedHelper
    {
        private const int MinHeight = 350;

        private const int DefaultHeight = 560;

        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(SizeChangedHelper));
        public static void SetViewMaxHeight(Size newSize, Grid view)
        {
            Log.TraceEnter("SetViewMaxHeight(Size, Grid)", null, new[] { "newSize", "view" }, new object[] { newSize, view });
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                // The comparison is strictly greater: 351 becomes the MaxHeight, while 350, 200 or
                // zero all fall back to 560.
                if (newSize.Height > MinHeight)
                {
                    view.MaxHeight = newSize.Height;
                }
                else
                {
                    // The fallback exceeds the threshold, so a reported height of 300 still lets
                    // the grid grow up to 560 tall.
                    view.MaxHeight = DefaultHeight;
                }
            }
            catch (Exception exception)
            {
                Log.TraceLeave("SetViewMaxHeight(Size, Grid)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave("SetViewMaxHeight(Size, Grid)", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
    }
}
