// Written new: members of the Word task pane that its report commands call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// Runs the work through the pane's dispatcher; on the dispatcher's own thread it runs directly, as
        /// Dispatcher.Invoke does there.
        /// </summary>
        private void InvokeOnPaneDispatcher(Action work)
        {
            if (dispatcher.CheckAccess())
                work();
            else
                InvokeOnDispatcher(work);
        }

        // Dispatcher.Invoke(Action) is called from here alone, so where the runtime lacks it (Mono's WindowsBase) only a
        // call from another thread fails.
        private void InvokeOnDispatcher(Action work) => dispatcher.Invoke(work);
    }
}
