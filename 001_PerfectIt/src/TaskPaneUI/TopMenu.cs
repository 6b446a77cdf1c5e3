/*
 * Hosts a menu strip with View, Find, Actions and Misc. drop-downs whose items are exposed as
 * internal fields for other code to wire up. The constructor only builds the controls, wrapping
 * InitializeComponent in entry and exit tracing that logs and rethrows any exception.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
    [ComVisible(false)]
    public partial class TopMenu : UserControl
    {
        private static LoggerAdapter trace = LogManagerAdapter.GetLogger(typeof(TopMenu));

        public TopMenu()
        {
            const string method = nameof(TopMenu);
            Tuple<string, string>[] args = null;
            string[] trace_args = null;
            object[] trace_values = null;
            trace.TraceEnter(method, args, trace_args, trace_values);
            var trace_start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { nameof(ex) }, new object[] { ex });
                throw;
            }
            // The success path passes the null argument arrays, so the leave entry carries no
            // values.
            trace.TraceLeave(method, args, trace_start, System.Diagnostics.Stopwatch.GetTimestamp(), trace_args, trace_values);
        }
    }
}
