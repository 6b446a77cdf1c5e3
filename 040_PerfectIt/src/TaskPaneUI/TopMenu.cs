/*
 * Builds the top menu control. The constructor runs the designer layout of four text drop-down
 * buttons inside a trace wrapper that logs entry and elapsed time, and also logs any exception.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
	[ComVisible(false)]
	public partial class TopMenu : UserControl
	{
		private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TopMenu));

		public TopMenu()
		{
			Logger.TraceEnter();
			var startTime = Stopwatch.GetTimestamp();
			try {
				InitializeComponent();
			}
			catch (Exception ex)
			{
				Logger.TraceLeave(startTime,
				                  null,
				                  new string[] { "exception", },
				                  new object[] { ex, });
				// The exception is rethrown after logging, so a failed layout still aborts
				// construction.
				throw;
			}
			Logger.TraceLeave(startTime);
		}
	}
}
