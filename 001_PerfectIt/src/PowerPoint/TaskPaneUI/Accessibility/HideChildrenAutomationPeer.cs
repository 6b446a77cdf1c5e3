/*
 * Gives a user control an automation peer that hides its whole subtree from assistive technology.
 * The peer reports no children at all and presents itself as a Group. It counts as a control and
 * content element only while the owning control is Visible. Visibility is read from the stored
 * owner each time a client asks, so later changes take effect without creating a new peer.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Accessibility
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using Splat;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class HideChildrenAutomationPeer : UserControlAutomationPeer, IEnableLogger
    {
        private static readonly LoggerAdapter TraceLogger = LogManagerAdapter.GetLogger(typeof(HideChildrenAutomationPeer));
        private readonly UserControl Control;
        public HideChildrenAutomationPeer(UserControl owner) : base(owner)
        {
            TraceLogger.TraceEnter(".ctor(UserControl)", null, new[] { "owner" }, new object[] { owner });
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                Control = owner;
            }
            catch(Exception exception)
            {
                TraceLogger.TraceLeave(".ctor(UserControl)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            TraceLogger.TraceLeave(".ctor(UserControl)", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Collapsed and Hidden both return false here, so the element drops out of the control and
        /// content views that screen readers walk.
        /// </summary>
        protected override bool IsControlElementCore() => Control.Visibility == Visibility.Visible;

        protected override bool IsContentElementCore() => Control.Visibility == Visibility.Visible;

        protected override List<AutomationPeer> GetChildrenCore()
        {
            this.Log().Info("HideChildrenAutomationPeer: GetChildrenCore Parent: " + GetNameCore() + "  Children Hidden");
            // Returns a fresh empty list rather than null, so clients see a leaf even when the
            // control has visual children.
            return new List<AutomationPeer>();
        }
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Group;
        }
    }
}
