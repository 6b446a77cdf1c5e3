/*
 * Provides a grid that screen readers announce under a localized grid name and that cannot take
 * keyboard focus itself. Its peer filters out children whose AutomationId starts with PART_, so
 * those stay hidden while the rest of the grid's content is still exposed. The grid reports itself
 * as a Group of class RoutedViewHost.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Controls
{
    using System;
    using System.Diagnostics;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
    using PerfectIt.Properties;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    /// Grid object that will not open up the header of grids into its child items when screen reader reads through them.
    /// </summary>
    public class CustomGrid : Grid
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(CustomGrid));
        public CustomGrid()
        {
            Log.TraceEnter(".ctor()", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                this.SetValue(AutomationProperties.NameProperty, StringResource.grid);
                // Focus is disabled through the dependency property, so the grid itself never
                // receives focus while its children still can.
                this.SetValue(FocusableProperty, false);
            }
            catch (Exception exception)
            {
                Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new HideImageAutomationPeer(this);
        }
    }
}
