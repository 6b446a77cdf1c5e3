/*
 * Shows a wait cursor while the given actions run and restores the default cursor in a finally
 * block, even if an action throws. The Control overloads set that control's own Cursor, while the
 * AddinModule overloads set the global Cursor.Current. The synchronous versions run the actions on
 * the calling thread, and the async versions run each one on the thread pool.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    public static class FormExtension
    {
        public static void CursorWait(this Control control, params Action[] actions)
        {
            try
            {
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

        public static void CursorWait(this AddinModule addinModule, Action action)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                action();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public static async Task CursorWaitAsync(this Control control, params Action[] actions)
        {
            try
            {
                // BeginInvoke posts the cursor change to the control's UI thread without waiting
                // for it to complete.
                control.BeginInvoke(new Action(() =>
                {
                    control.Cursor = Cursors.WaitCursor;
                }));

                foreach (var action in actions)
                {
                    // Each action waits for the previous one to finish, so they run in sequence,
                    // and an exception skips the rest.
                    await Task.Run(action);
                }
            }
            finally
            {
                control.BeginInvoke(new Action(() =>
                {
                    control.Cursor = Cursors.Default;
                }));
            }
        }

        public static async Task CursorWaitAsync(this AddinModule addinModule, Action action)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                await Task.Run(action);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
