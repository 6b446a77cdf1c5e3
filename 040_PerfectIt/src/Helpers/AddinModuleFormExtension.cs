/*
 * Extension methods that show the wait cursor while an action runs and restore the default cursor
 * afterwards, even when the action throws.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    public static class AddinModuleFormExtension
    {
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

        public static async Task CursorWaitAsync(this AddinModule addinModule, Action action)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The action runs on the thread pool via Task.Run. The cursor is reset only after
                // that task ends, and any exception from the action rethrows from this await once
                // the cursor is reset.
                await Task.Run(action);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
