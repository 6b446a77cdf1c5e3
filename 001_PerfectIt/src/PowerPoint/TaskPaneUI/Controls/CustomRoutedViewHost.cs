/*
 * Extends the routed view host with an accessible name read from the string resources. It uses the
 * same PART_-filtering peer as the grid. Any child whose automation id starts with PART_ is kept
 * out of the automation tree, while routing behaviour comes unchanged from the base class.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Controls
{
    using System;
    using System.Diagnostics;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using PerfectIt.PowerPoint.TaskPaneUI.Accessibility;
    using PerfectIt.Properties;
    using ReactiveUI;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class CustomRoutedViewHost : RoutedViewHost
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(CustomRoutedViewHost));
        public CustomRoutedViewHost()
        {
            Log.TraceEnter(".ctor()", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                // Set in the constructor, so markup that sets the name later on the same element
                // still takes precedence.
                this.SetValue(AutomationProperties.NameProperty, StringResource.issue_details);
            }
            catch(Exception exception)
            {
                Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Gets the control peer in this control
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new HideImageAutomationPeer(this);
        }
    }
}
