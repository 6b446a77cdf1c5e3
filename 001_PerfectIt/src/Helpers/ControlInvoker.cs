// Written new: the helper the Word task pane calls to run an action on a control's UI thread;
// the first commit does not hold it.
using System;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Runs an action on the thread that owns a control.
    /// </summary>
    public static class ControlInvoker
    {
        /// <summary>
        /// Runs the action straight away on the control's own thread, otherwise through
        /// Control.Invoke, waiting until it has run.
        /// </summary>
        public static void Invoke(Control control, Action action)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
