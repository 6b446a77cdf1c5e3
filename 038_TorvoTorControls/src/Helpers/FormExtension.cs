using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorvoTor.Controls.Helpers
{
    public static class FormExtension
    {
        /// <summary>
        /// Set control cursor to a waiting cursor while performing the actions
        /// </summary>
        /// <param name="control">form control to change cursor for</param>
        /// <param name="actions">actions to perform</param>
        public static void CursorWait(this Control control, params Action[] actions)
        {
            try
            {
                // Actions run in order on this thread. If one throws, the rest are skipped and the
                // cursor is still reset. It resets to Default, not to the control's earlier
                // cursor.
                control.Cursor = Cursors.WaitCursor;
                foreach (var action in actions)
                {
                    action();
                }
            }
            finally
            {
                control.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set control cursor to a waiting cursor without blocking gui thread
        /// </summary>
        /// <param name="control">form control to change cursor for</param>
        /// <param name="actions">actions to perform on worker threads</param>
        public static async Task CursorWaitAsync(this Control control, params Action[] actions)
        {
            try
            {
                // Posted with BeginInvoke, so this can start on any thread once the control has a
                // handle. Actions run one at a time on pool threads, and the first exception ends
                // the loop after the reset is posted.
                control.BeginInvoke(new Action(() => control.Cursor = Cursors.WaitCursor));
                foreach (var a in actions)
                {
                    await Task.Run(a);
                }
            }
            finally
            {
                control.BeginInvoke(new Action(() => control.Cursor = Cursors.Default));
            }
        }
    }
}
