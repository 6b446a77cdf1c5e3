/*
 * Builds an automation peer for a framework element that removes some of its children from the
 * automation tree. It also names itself RoutedViewHost and reports the Group control type. The
 * base peer supplies the children. Any child whose AutomationId starts with PART_ is logged and
 * dropped, and the rest keep their original order.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Accessibility
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using Splat;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    public class HideImageAutomationPeer : FrameworkElementAutomationPeer, IEnableLogger
    {
        private static readonly LoggerAdapter TraceLogger = LogManagerAdapter.GetLogger(typeof(HideImageAutomationPeer));
        private readonly FrameworkElement Element;

        public HideImageAutomationPeer(FrameworkElement owner) : base(owner)
        {
            TraceLogger.TraceEnter(".ctor(FrameworkElement)", null, new[] { "owner" }, new object[] { owner });
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
                Element = owner;
            }
            catch (Exception exception)
            {
                TraceLogger.TraceLeave(".ctor(FrameworkElement)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            TraceLogger.TraceLeave(".ctor(FrameworkElement)", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// Reported for every owner, including grids, so automation clients see the same class name
        /// whatever element uses this peer.
        /// </summary>
        protected override string GetClassNameCore() => "RoutedViewHost";
        protected override List<AutomationPeer> GetChildrenCore()
        {
            this.Log().Info("HideImageAutomationPeer: GetChildrenCore Parent: " + GetNameCore() + "  Children Hidden");

            // determines all the child elements and store them in a list. 
            List<AutomationPeer> children = base.GetChildrenCore();
            // A null child list from the base is passed on as null rather than turned into an
            // empty list.
            if (children == null)
            {
                return null;
            }
            List<AutomationPeer> result = new List<AutomationPeer>();
            foreach (AutomationPeer item in children)
            {
                // For example, children with ids PART_Icon and Title yield only Title. The match
                // is case-sensitive, so part_Icon is kept.
                if (item.GetAutomationId().StartsWith("PART_"))
                {
                    this.Log().Info("HideImageAutomationPeer: Remove, Name:" + Element.Name + ", type " + item.GetType().Name + ", AutomationId " + item.GetAutomationId());
                }
                else
                {
                    result.Add(item);
                }
            }
            return result;
        }
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Group;
        }
    }
}
