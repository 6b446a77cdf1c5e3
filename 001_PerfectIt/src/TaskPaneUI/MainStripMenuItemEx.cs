/*
 * A menu item with vertical padding of 2 pixels above and below, scaled to the current DPI by
 * Utils.GetDPISize, and no horizontal padding.
 */
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  [ComVisible(false)]
  [ToolboxItem(false)]
  public class MainStripMenuItemEx : ToolStripMenuItem
  {
    public MainStripMenuItemEx()
    {
      this.Padding = new Padding(0, Utils.GetDPISize(2), 0, Utils.GetDPISize(2));
    }
  }

}
