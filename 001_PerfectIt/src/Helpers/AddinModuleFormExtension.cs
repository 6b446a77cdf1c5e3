using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using Cursor = System.Windows.Forms.Cursor;

namespace PerfectIt.Helpers
{
    public static class AddinModuleFormExtension
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(AddinModuleFormExtension));

        /// <summary>
        ///  Sets cursor to 'waiting' during execution of a long running task
        /// </summary>
        /// <param name="action">Task to execute</param>
        public static Unit CursorWait(this AddinModule addinModule, Action action)
        {
            // The finally block restores the default cursor even when the action throws, so a
            // failed task never leaves the wait cursor showing.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                action();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return Unit.Default;
        }

        /// <summary>
        ///  Sets cursor to 'waiting' during execution of a long running task
        /// </summary>
        /// <param name="action">Task to execute</param>
        public static async Task<Unit> CursorWaitAsync(this AddinModule addinModule, Action action)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The action runs on a thread-pool thread, so it must not touch UI controls
                // directly; the await returns to the caller's context before the cursor is reset.
                await Task.Run(action);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return Unit.Default;
        }
    }
}
