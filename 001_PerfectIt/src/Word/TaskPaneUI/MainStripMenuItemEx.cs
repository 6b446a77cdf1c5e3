/*
 * A menu item whose one change from ToolStripMenuItem is DPI-scaled vertical padding, set in a
 * constructor traced on entry and exit.
 */
using TorvoTor.Controls.Utilities;

namespace PerfectIt.Word.TaskPaneUI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MainStripMenuItemEx : ToolStripMenuItem
    {
        #region Fields

        #endregion

        #region Constructors

        public MainStripMenuItemEx()
        {
            logger.TraceEnter(".ctor()", null, null, null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Two pixels at the top and bottom, scaled by Utils.GetDPISize, with no horizontal
                // padding. When MainStripRenderer draws such an item in a drop-down, it subtracts
                // this vertical padding from the item height to size the text box.
                this.Padding = new Padding(0, Utils.GetDPISize(2), 0, Utils.GetDPISize(2));
            }
            catch (System.Exception e)
            {
            // A failure while setting the padding is logged under $exception and rethrown, so the
            // leave trace is written on both paths.
            object error;
            error = e;
            string[] names = new string[1];
            object[] values = new object[1];
            names[0] = "$exception";
            values[0] = error;
            logger.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), names, values);

                throw;
            }
            logger.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);

        }
        #endregion

        #region Properties
        #endregion

        #region Methods
        #endregion

        #region Statics

        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(MainStripMenuItemEx));
        #endregion
    }
}
