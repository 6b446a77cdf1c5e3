// Written new: FireAndForget, which the Word task pane calls on a task it does not await (PerfectItTaskPane.FixTestAndReportButtons.cs);
// the first commit does not hold it.
using System.Threading.Tasks;

namespace PerfectIt.Helpers
{
    public static class TaskFireAndForgetExtensions
    {
        /// <summary>
        /// Lets the task run on without waiting for it; a failure after its first await is
        /// observed here, so it is not raised later as an unobserved task exception.
        /// </summary>
        public static void FireAndForget(this Task task)
        {
            task.ContinueWith(t => _ = t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
