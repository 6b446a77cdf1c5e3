/*
 * Builds the task pane's top menu strip (File, Checks, Customize, Help and their items) through
 * the designer-generated InitializeComponent, wraps construction in enter/leave tracing, and
 * releases the component container on dispose when one exists.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.Word.TaskPaneUI
{
  [ComVisible(false)]
  public partial class TopMenu : UserControl
  {
    private static readonly LoggerAdapter Tracer
      = LogManagerAdapter.GetLogger(typeof(TopMenu));

    public TopMenu()
    {
      Tracer.TraceEnter(".ctor()", null, null, null);
      var startTicks = Stopwatch.GetTimestamp();
      {
        components = null;
        try
        {
          InitializeComponent();
        }
        catch (Exception ex)
        {
          // On failure the exception is logged with the elapsed timing and then rethrown, so the
          // caller still sees the original error.
          Tracer.TraceLeave(
            ".ctor()", null, startTicks, Stopwatch.GetTimestamp(),
            new[] { "$exception" }, new object[] { ex }
          );
          throw;
        }
      }
      Tracer.TraceLeave(".ctor()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
    }

    /// <summary> 
    /// 使用されているリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
