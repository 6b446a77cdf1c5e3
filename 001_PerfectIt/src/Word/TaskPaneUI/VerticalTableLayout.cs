/*
 * Table layout whose reported minimum size can be computed on demand by a supplied delegate.
 * VerticalContainer reads this minimum when choosing between fitting and scrolling.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.Word.TaskPaneUI
{
  [ToolboxItem(false)]
  public class VerticalTableLayout : TableLayoutPanel
  {
    private static readonly LoggerAdapter Tracer
      = LogManagerAdapter.GetLogger(typeof(VerticalTableLayout));

    public System.Func<Size> GetMinimumSize;

    public override Size MinimumSize
    {
      get
      {
        // When the delegate is set, a value assigned through the setter is stored but not
        // reported.
        if (GetMinimumSize != null)
        {
          return GetMinimumSize();
        }
        return base.MinimumSize;
      }
      set
      {
        base.MinimumSize = value;
      }
    }

    public VerticalTableLayout()
    {
      Tracer.TraceEnter(".ctor()", null, null, null);
      var startTicks = Stopwatch.GetTimestamp();
      {
        GetMinimumSize = null;
      }
      Tracer.TraceLeave(".ctor()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
    }
  }
}
