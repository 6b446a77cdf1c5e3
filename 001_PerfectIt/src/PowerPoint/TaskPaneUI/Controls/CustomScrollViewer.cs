/*
 * Makes a scroll viewer that carries a localized automation name, is skipped by Tab and cannot
 * take focus. It exposes to automation clients only those children that are on screen. Filtering
 * is left to the off-screen peer, which rechecks each child whenever the automation tree is
 * queried.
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
    /// ScrollVierwer not to get Jaw's focus, because scrollviewer is more of a helper and shouldn't lead to any focus on the screen.
    /// </summary>
    public class CustomScrollViewer : ScrollViewer
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(CustomScrollViewer));
        public CustomScrollViewer()
        {
            Log.TraceEnter(".ctor()", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                this.SetValue(AutomationProperties.NameProperty, StringResource.scroll_view);
                // Both flags are cleared: IsTabStop removes it from the Tab order, and Focusable
                // stops focus landing on it by click or code.
                this.IsTabStop = false;
                this.Focusable = false;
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
            return new HideOffScreenAutomationPeer(this);
        }
    }
}
