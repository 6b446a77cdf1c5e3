/*
 * Creates a menu item with the given text and click handler and appends it to a drop-down item's
 * list. An optional callback then lets the caller adjust the new item. Entry, exit and any
 * exception are traced.
 */
namespace PerfectIt.Word.TaskPaneUI
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public static class ToolStripExtensions
    {
        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter ckp = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(ToolStripExtensions));
        /// <summary>
        /// The callback runs only after the item is in DropDownItems, so it sees it attached, and a
        /// null action skips that step. A null handler adds nothing to Click.
        /// </summary>
        public static void AddItem(this ToolStripDropDownItem item, string text, EventHandler handler, System.Action<ToolStripMenuItem> action)
        {
            ckp.TraceEnter("AddItem(ToolStripDropDownItem, String, EventHandler, Action`1)", null,
                new[] { "item", "text", "handler", "action" },
                new object[] { item, text, handler, action });
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                var tsmi = new ToolStripMenuItem(text);
                tsmi.Click += handler;
                item.DropDownItems.Add(tsmi);
                if (action == null)
                {
                }
                else
                  action(tsmi);
            }
            catch (Exception ex)
            {
                // The exception is traced and rethrown, and if action threw, the new item stays
                // added.
                ckp.TraceLeave("AddItem(ToolStripDropDownItem, String, EventHandler, Action`1)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            ckp.TraceLeave("AddItem(ToolStripDropDownItem, String, EventHandler, Action`1)", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }
    }
}
