using System;
using System.Windows.Forms;

namespace PerfectIt.PowerPoint.Interactions
{
    /// <summary>
    /// Abstracts access to message box on a custom server dialog
    /// </summary>
    static class MessageBoxInteractions
    {
        /// <summary>
        /// Show a message
        /// </summary>
        public static Action<string> ShowMessage { get; private set; }

        static MessageBoxInteractions()
        {
            // The default shows a standard Windows Forms message box.
            ShowMessage = value => MessageBox.Show(value);
        }

        /// <summary>
        /// Initialises that message box to run custom method showing message
        /// Intended to assist in unit testing
        /// </summary>
        /// <param name="showMessageAct">Show message action</param>
        public static void InitCustom(Action<string> showMessageAct)
        {
            // This replaces the action for every caller in the process; the default is never
            // restored automatically.
            ShowMessage = showMessageAct;
        }
    }
}
