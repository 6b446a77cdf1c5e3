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
    /// StackPanel object that will make it so that jaw will not read the matches that are off the boundary view and for the ease of the user. Only the Issues that are in
    /// the visible section is read and nothing more.
    /// </summary>
    public class CustomStackPanel : StackPanel
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(CustomStackPanel));
        public CustomStackPanel()
        {
            Log.TraceEnter(".ctor()", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                // Shares the issue-details name with CustomRoutedViewHost, so both are announced
                // the same way.
                this.SetValue(AutomationProperties.NameProperty, StringResource.issue_details);
            }
            catch (Exception exception)
            {
                Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Offscreen items are dropped each time the tree is queried, so scrolling changes what
        /// gets read.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new HideOffScreenAutomationPeer(this);
        }
    }
}
