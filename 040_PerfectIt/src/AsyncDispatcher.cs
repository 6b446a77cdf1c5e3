/*
 * Runs callbacks later on the thread that owns this native window. PostCallback stores each
 * callback under a sequence number in a shared list and posts that number to the window, either at
 * once or from a sleeping thread after a delay. When the message arrives, WndProc looks the number
 * up, runs the callback and drops the entry; Force instead runs and clears every pending entry in
 * one go. Messages with the same id but another WParam go to the handlers added through Register.
 * A lock guards the list and the counter, while the handler delegate is swapped with
 * compare-and-exchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PerfectIt
{
    /// <summary>
    /// This class allow us to implement simple asyncrhonous callbacks.
    /// Here we use the Windows postqueue to asynchronously remote your
    /// callback method. Since the post queue demands thread affinity, you
    /// must make your AsyncDispatcher from the same thread you wish to
    /// invoke your callback.
    /// </summary>
    public class AsyncDispatcher : NativeWindow
    {
        IntPtr handle_ = IntPtr.Zero;
        /// <summary>
        /// Pending callbacks; an entry leaves when its message is handled or when Force clears the
        /// list.
        /// </summary>
        List<AsyncResult> _async_results;
        uint asyncCallbackMessage = 1184u;
        uint callbackIdentifier = 3072u;
        object sync_lock = new object();
        /// <summary>
        /// Next sequence number, starting at 1 and wrapping back to 1.
        /// </summary>
        int index_ = 1;
        Action<int, IntPtr> post_event = null;

        internal void Register(Action<int, IntPtr> action)
        {
            // Lock-free add: if another thread changed post_event between the read and the
            // exchange, the loop retries with the new value.
            Action<int, IntPtr> sum, t;
            do
            {
                t = post_event;
                sum = (Action<int, IntPtr>)Delegate.Combine(t, action);
            } while (t != System.Threading.Interlocked.CompareExchange(ref post_event, sum, t));
        }
        internal void Unregister(Action<int, IntPtr> action)
        {
            Action<int, IntPtr> sum, t;
            do
            {
                t = post_event;
                sum = (Action<int, IntPtr>)Delegate.Remove(t, action);
            } while (t != System.Threading.Interlocked.CompareExchange(ref post_event, sum, t));
        }

        public AsyncDispatcher()
        {
            CreateParams cp = new CreateParams();
            CreateHandle(cp);
            handle_ = this.Handle;
            _async_results = new List<AsyncResult>();
        }
        public void Dispose()
        {
            DestroyHandle();
        }
        /// <summary>
        /// This method forcibly invokes all your pending delegates.
        /// </summary>
        public void Force()
        {
            AsyncResult[] pending;
            lock (sync_lock)
            {
                // Snapshot then clear under the lock, so callbacks that call PostCallback add to
                // the list rather than to the array being walked.
                pending = _async_results.ToArray();
                _async_results.Clear();
            }
            // Messages already posted for these entries later find nothing in InvokeAndDelete and
            // do nothing.
            foreach(AsyncResult res in pending)
            {
                if (res != null) res.callback()(res.param());
            }
        }

        /// <summary>
        /// Finds the entry outside the callback, runs it without holding the lock, then removes it;
        /// an unknown index is ignored.
        /// </summary>
        private void InvokeAndDelete(int index)
        {
            int index_copy = index;
            AsyncResult res_copy;
            lock (sync_lock)
                res_copy = _async_results.FirstOrDefault((AsyncResult ar) => { return ar.index() == index_copy; } );
            if (res_copy != null)
            {
                res_copy.callback()(res_copy.param());
                lock (sync_lock)
                    _async_results.Remove(res_copy);
            }
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if(m.Msg == (int)asyncCallbackMessage)
            {
                if (m.WParam == (IntPtr)(long)callbackIdentifier) InvokeAndDelete(m.LParam.ToInt32());
                else {
                    // Any WParam other than callbackIdentifier is passed to the Register handlers
                    // with its LParam.
                    if (post_event != null) post_event((int)m.WParam, m.LParam);
                }
            }
        }

        public void PostCallback(AsyncHandler callback, object param, int delay)
        {
            PostCallback(String.Empty, callback, param, delay);
        }

        public void PostCallback(String name, AsyncHandler callback, object param, int delay)
        {
            int copy_delay = delay;   // need this copy to capture the variable for use in the local thread
            AsyncDispatcher copy = this;
            lock(sync_lock)
            {
                _async_results.Add(new AsyncResult(name, callback, param, index_));
                if (copy_delay <= 0)
                    WinAPI.PostMessage(handle_, asyncCallbackMessage, (IntPtr)(long)callbackIdentifier, (IntPtr)index_);
                else
                {
                    // The index goes in as the start argument because index_ is incremented before
                    // the thread wakes; posting index 5 leaves index_ at 6, yet the thread still
                    // posts 5.
                    Thread thread = new Thread((object ind) =>
                    {
                        System.Threading.Thread.Sleep(copy_delay);
                        int index_copy = (int)ind;
                        WinAPI.PostMessage(copy.handle_, copy.asyncCallbackMessage, (IntPtr)(long)copy.callbackIdentifier, (IntPtr)index_copy);
                    });
                    thread.Start(index_);
                }
                // When the counter reaches Int32.MaxValue it goes back to 1, so the largest index
                // ever posted is Int32.MaxValue - 1.
                if (++index_ >= Int32.MaxValue) index_ = 1;
            }
        }
    }
}
