/*
 * Code-behind for a pane that stacks five owner-drawn lists in one fill-docked container above a
 * bottom panel of check boxes, a progress bar and a details link, plus a menu-building extension
 * for tool strip drop-downs. Each method logs its entry and exit through a static per-type tracer,
 * timing the call with Stopwatch timestamps and logging any exception before rethrowing it. The
 * constructor must run InitializeComponent before touching child controls, since they are created
 * there.
 */
using TorvoTor.Controls;
using static TorvoTor.Controls.DpiCursors;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
	public partial class TaskListContainerPane : UserControl
	{
		/// <summary>
		/// One logger per type, shared by every instance and every call.
		/// </summary>
		private static LoggerAdapter trace = LogManagerAdapter.GetLogger(typeof(TaskListContainerPane));

		public TaskListContainerPane()
		{
            const string method = nameof(TaskListContainerPane);
            Tuple<string, string>[] args = null;
            string[] trace_args = null;
            object[] trace_values = null;
            trace.TraceEnter(method, args, trace_args, trace_values);
            // Start tick, passed with the end tick to each TraceLeave call.
            var trace_start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                InitializeComponent();
                // _details only exists after InitializeComponent, so the hand cursor is assigned
                // here, picked for the current DPI.
                _details.Cursor = TorvoTor.Controls.DpiCursors.Hand.GetCursor(Utils.DPI);
            }
            catch (Exception ex)
            {
                trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { nameof(ex) }, new object[] { ex });
                throw;
            }
            trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), trace_args, trace_values);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The style is reset only when the pane is placed in a parent; removal, which leaves
            // Parent null, skips it.
            if(Parent != null) _details.ResetStyle();
        }

        internal int GetHighestSelectedIndex()
        {
            int highest = 0;
            return highest;
        }

        public bool IsItTopListbox(ListBox listToCheck)
        {
            const string method = nameof(IsItTopListbox);
            Tuple<string, string>[] args = null;
            var trace_args = new string[] { nameof(listToCheck) };
            var trace_values = new object[] { listToCheck };
            trace.TraceEnter(method, args, trace_args, trace_values);
            var trace_start = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // All five lists fill the same container, so child index 0, the front of the
                // z-order, marks the one drawn over the others; a control not in that container
                // makes GetChildIndex throw, which is logged and rethrown.
                result = _listboxContainer.Controls.GetChildIndex(listToCheck) == 0;
            }
            catch (Exception ex)
            {
                trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { nameof(ex) }, new object[] { ex });
                throw;
            }
            // The result is logged under a null name.
            trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }

        public static class ToolStripExtensions
        {
            private static LoggerAdapter trace = LogManagerAdapter.GetLogger(typeof(ToolStripExtensions));

            /// <summary>
            /// Creates a menu item with the given text, hooks handler to its Click, and appends it
            /// to item's drop-down. It then hands the item to action for further setup; a null
            /// action is skipped, and a null handler leaves Click unhooked.
            /// </summary>
            public static void AddItem(this ToolStripDropDownItem item, string text, EventHandler handler, Action<ToolStripMenuItem> action)
            {
                const string method = "AddItem";
                Tuple<string, string>[] args = null;
                var trace_args = new string[] { nameof(item), nameof(text), nameof(handler), nameof(action) };
                var trace_values = new object[] { item, text, handler, action };
                trace.TraceEnter(method, args, trace_args, trace_values);
                var trace_start = System.Diagnostics.Stopwatch.GetTimestamp();
                try
                {
                    var result = new ToolStripMenuItem(text);
                    result.Click += handler;
                    item.DropDownItems.Add(result);
                    action?.Invoke(result);
                }
                catch (Exception ex)
                {
                    trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { nameof(ex) }, new object[] { ex });
                    throw;
                }
                // There is no result to log, so null name and value arrays are passed.
                trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);
            }
        }
 }
