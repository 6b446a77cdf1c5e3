/*
 * Supplies an automation peer that shows screen readers only the children currently on screen, and
 * reports the element as a Group. The base peer gathers the children and each is asked
 * IsOffscreen. Those that answer true are logged and left out. Because the filter runs on every
 * GetChildrenCore call, scrolling changes which children clients see the next time the tree is
 * queried.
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

    public class HideOffScreenAutomationPeer : FrameworkElementAutomationPeer, IEnableLogger
    {
        private static readonly LoggerAdapter TraceLogger = LogManagerAdapter.GetLogger(typeof(HideOffScreenAutomationPeer));
        public HideOffScreenAutomationPeer(FrameworkElement owner) : base(owner)
        {
            TraceLogger.TraceEnter(".ctor(FrameworkElement)", null, new[] { "owner" }, new object[] { owner });
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch(Exception exception)
            {
                TraceLogger.TraceLeave(".ctor(FrameworkElement)", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            TraceLogger.TraceLeave(".ctor(FrameworkElement)", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        protected override List<AutomationPeer> GetChildrenCore()
        {
            // determines all the child elements and store them in a list. 
            List<AutomationPeer> children = base.GetChildrenCore();
            // Null from the base means no children and is returned as null, not as an empty list.
            if (children == null)
            {
                return null;
            }
            List<AutomationPeer> result = new List<AutomationPeer>();
            foreach (AutomationPeer item in children)
            {
                if (item.IsOffscreen())
                {
                    this.Log().Info(string.Format("HideOffScreenAutomationPeer: Remove, Name:{0}, type {1}, IsOffscreen {2}", item.GetName(), item.GetType().Name, item.IsOffscreen()));
                }
                else
                {
                    result.Add(item);
                }
            }
            // Surviving children keep the base order. For three rows where only the middle one is
            // scrolled out of view, the result holds the first and third.
            return result;
        }
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Group;
        }
    }
}
