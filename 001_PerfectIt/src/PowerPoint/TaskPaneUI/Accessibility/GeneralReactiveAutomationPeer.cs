/*
 * Supplies a UI Automation peer for a user control that reports itself to screen readers as a
 * Group instead of the default user-control type. Its name, children and all other peer answers
 * come from the base class. The constructor only wraps the base construction in entry and exit
 * trace records.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Accessibility
{
    using System;
    using System.Diagnostics;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class GeneralReactiveAutomationPeer : UserControlAutomationPeer
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(GeneralReactiveAutomationPeer));
        public GeneralReactiveAutomationPeer(UserControl owner) : base(owner)
        {
            Log.TraceEnter(".ctor(UserControl)", null, new[] { "owner" }, new object[] { owner });
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch(Exception exception)
            {
                // Logs the exception with the elapsed timestamps, then rethrows it unchanged.
                Log.TraceLeave(".ctor(UserControl)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave(".ctor(UserControl)", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Group;
        }
    }
}
