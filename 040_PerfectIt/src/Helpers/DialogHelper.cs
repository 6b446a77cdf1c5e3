/*
 * Shows message boxes from any thread and classifies their results.
 */
using System;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    public static class DialogHelper
    {
        /// <summary>
        /// When called off the owner's UI thread, the box is shown through owner.Invoke, owned by
        /// that control. A null or empty title falls back to VersionHelper.Name.
        /// </summary>
        public static DialogResult ShowBox(Control owner, string message, string title = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            if (owner != null && owner.InvokeRequired)
            {
                var del = new Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(MessageBox.Show);
                return (DialogResult)owner.Invoke(del, owner, message, string.IsNullOrEmpty(title) ? VersionHelper.Name : title, buttons, icon) ;
            }

            return MessageBox.Show(message, string.IsNullOrEmpty(title) ? VersionHelper.Name : title, buttons, icon);
        }

        /// <summary>
        /// Treats both OK and Yes as a positive answer.
        /// </summary>
        public static bool IsYesOrOK(this DialogResult result) => (result == DialogResult.OK || result == DialogResult.Yes);

        public static bool IsCancel(this DialogResult result) => (result == DialogResult.Cancel);
    }
}
