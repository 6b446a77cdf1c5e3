/*
 * Creates a menu item with the given text and click handler, appends it to a drop-down item's
 * sub-items, then lets the caller configure it through an optional callback, tracing entry, exit
 * and timing through the logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using TorvoTor.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.UI;
using Microsoft.Win32;
using PerfectIt.DataTypes.Task;
using ListView = System.Windows.Forms.ListView;

namespace PerfectIt.TaskPaneUI
{
    public static class ToolStripExtensions
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ToolStripExtensions));

        public static void AddItem(this ToolStripDropDownItem item,
           string text, EventHandler handler, Action<ToolStripMenuItem> action)
        {
            logger.TraceEnter(new KeyValuePair<string, object>("item", item),
            new KeyValuePair<string, object>("text", text),
            new KeyValuePair<string, object>("handler", handler),
            new KeyValuePair<string, object>("action", action));
            long methodStartTime = Stopwatch.GetTimestamp();

            try
            {
                var menuItem = new ToolStripMenuItem(text);
                menuItem.Click += handler;
                item.DropDownItems.Add(menuItem);
                // The callback runs after the item is attached, so it can rely on the item already
                // being in DropDownItems; a null action is skipped.
                action?.Invoke(menuItem);
            }
            catch (Exception e)
            {
                // Logs the failure with its timing, then rethrows it unchanged to the caller.
                logger.TraceLeave(e, methodStartTime, Stopwatch.GetTimestamp());
                throw;
            }
            logger.TraceLeave(null, methodStartTime, Stopwatch.GetTimestamp());
        }
    }
}
