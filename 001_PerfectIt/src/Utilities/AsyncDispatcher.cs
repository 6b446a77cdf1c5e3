/*
 * Defers work onto the thread that created a native window. PostCallback stores each handler with
 * a numeric ID in a shared list and posts a window message carrying that ID, either at once or
 * from a helper thread after a delay. WndProc receives the message on the window's thread, and
 * ExecuteCallback looks up, runs and removes the matching entry, while messages with the same ID
 * but a different wParam go to OnPostCommand. Force drains the list directly instead, so queued
 * callbacks can run without waiting for the message pump. All access to the list goes through
 * lockObject.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Utilities
{
    /// <summary>
    /// Helper class for dispatching functions asynchronously
    /// </summary>
    public class AsyncDispatcher : NativeWindow
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AsyncDispatcher));
        private IntPtr thisHandle;
        /// <summary>
        /// Pending callbacks in post order; entries stay here from PostCallback until
        /// ExecuteCallback or Force removes them.
        /// </summary>
        private List<AsyncProc> asyncCallBacks;
        /// <summary>
        /// wParam value that marks a posted message as a callback request; WndProc sends any other
        /// wParam to OnPostCommand.
        /// </summary>
        private uint callbackCommand;

        private uint messageID; // WM_USER + 0xA0

        /// <summary>
        /// Raised from WndProc on the window's thread with the wParam as an int and the lParam, for
        /// messageID messages that are not callback requests.
        /// </summary>
        public event Action<int, IntPtr> OnPostCommand;

        /// <summary>
        /// Next ID to hand out; it starts at 1 and wraps back to 1 before reaching Int32.MaxValue.
        /// </summary>
        private int procID;
        /// <summary>
        /// Guards asyncCallBacks and procID, which PostCallback may change from any thread.
        /// </summary>
        private object lockObject;

        public AsyncDispatcher()
        {
            log.TraceEnter(".ctor()", null, null, null);
            CreateParams cp;
            long start = Stopwatch.GetTimestamp();
            thisHandle = IntPtr.Zero;
            asyncCallBacks = null;
            messageID = 0x0400 + 0x00A0;
            callbackCommand = 0x0c00;
            procID = 1;
            lockObject = new object();
            OnPostCommand = null;
            try
            {
                cp = new CreateParams { Caption = string.Empty }; // Mono's X11 window needs a caption
               // The handle ties the window to the constructing thread, whose message loop later
               // delivers the posted messages to WndProc.
               CreateHandle(cp);

               thisHandle = Handle;
               asyncCallBacks = new List<AsyncProc>();

            }
            catch (Exception ex)
            {

               log.TraceLeave(".ctor()", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave(".ctor()", null, start, Stopwatch.GetTimestamp(), null, null);

         }

        public void Dispose() 
        {
            log.TraceEnter("Dispose()", null, null, null);
            long start = Stopwatch.GetTimestamp();
            try
            {
               // Mono's X11 DestroyWindow takes every window for a control's and throws on this one: there it is released.
               if (Type.GetType("Mono.Runtime") != null) ReleaseHandle(); else DestroyHandle();
            }
            catch (Exception ex)
            {

               log.TraceLeave("Dispose()", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave("Dispose()", null, start, Stopwatch.GetTimestamp(), null, null);

         }

        /// <summary>Execute all pending callbacks immediately. This function is intended for use when
        /// dispatching functions on a non-UI thread. It should be called on the UI thread to execute the pending 
        /// dispatches</summary>
        public void Force()
        {
            log.TraceEnter("Force()", null, null, null);
            long start = Stopwatch.GetTimestamp();
            try
            {
               List<AsyncProc> pending;
               // Works on a copy so that callbacks run without holding the lock and the list can
               // change while they do.
               lock (lockObject)
                  pending = new List<AsyncProc>(asyncCallBacks);
               foreach (AsyncProc ap in pending)
               {
                  // Removing before running means a later message for this ID finds nothing in
                  // ExecuteCallback, so each entry runs once; an entry already taken elsewhere is
                  // skipped.
                  lock (lockObject)
                     if (!asyncCallBacks.Remove(ap))
                        continue;
                  if (ap != null)
                     ap.Action(ap.Param);
               }
            }
            catch (Exception ex)
            {

               log.TraceLeave("Force()", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave("Force()", null, start, Stopwatch.GetTimestamp(), null, null);

         }

        private void ExecuteCallback(int id)
        {
            AsyncProc proc;
            lock (lockObject)
               proc = asyncCallBacks.FirstOrDefault(ap => ap.ID == id);
            if (proc != null)
            {
                // The handler runs outside the lock so other threads can post meanwhile; if it
                // throws, the entry is not removed.
                proc.Action(proc.Param);
                lock (lockObject)
                    asyncCallBacks.Remove(proc);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Default processing runs first for every message.
            base.WndProc(ref m);
            if (m.Msg == messageID)
            {
                // The lParam carries the ID that PostCallback posted, cast back to int.
                if (m.WParam == (IntPtr) callbackCommand)
                    ExecuteCallback((int) m.LParam);
                else
                {
                    if (OnPostCommand != null)
                        OnPostCommand((int) m.WParam, m.LParam);
                }
            }
        }

        /// <summary>
        /// Posts with an empty name through the overload below.
        /// </summary>
        public void PostCallback(AsyncHandler callback, Object param, int delay)
        {
            log.TraceEnter("PostCallback(AsyncHandler, Object, Int32)", null, new[] { "callback", "param", "delay" }, new object[] { callback, param, delay });
            long start = Stopwatch.GetTimestamp();
            try
            {
               PostCallback(string.Empty, callback, param, delay);
            }
            catch (Exception ex)
            {

               log.TraceLeave("PostCallback(AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave("PostCallback(AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), null, null);

         }

        public void PostCallback(string name, AsyncHandler callback, Object param, int delay)
        {
            log.TraceEnter("PostCallback(String, AsyncHandler, Object, Int32)", null, new[] { "name", "callback", "param", "delay" }, new object[] { name, callback, param, delay });
            long start = Stopwatch.GetTimestamp();
            try
            {
               lock (lockObject)
               {
                  // The entry is queued before the message is posted, so the ID is already in the
                  // list when WndProc handles it.
                  asyncCallBacks.Add(new AsyncProc(name, callback, param, procID));
                  if (delay <= 0)
                     WinAPI.PostMessage(thisHandle, messageID, (IntPtr) callbackCommand, (IntPtr) procID);
                  else
                  {
                     // A delay of 500 starts a dedicated thread that sleeps 500 ms and then posts;
                     // the ID is passed through Start instead of being read from procID, because
                     // procID is incremented before the thread wakes.
                     System.Threading.Thread thr = new System.Threading.Thread(p =>
                     {
                        System.Threading.Thread.Sleep(delay);
                        int _p = (int) p;
                        WinAPI.PostMessage(thisHandle, messageID, (IntPtr) callbackCommand, (IntPtr) _p);
                     });
                     thr.Start(procID);
                  }

                  procID++;
                  // After ID Int32.MaxValue - 1 is used, the increment reaches Int32.MaxValue and
                  // resets to 1, so IDs lie between 1 and Int32.MaxValue - 1.
                  if (procID >= Int32.MaxValue)
                     procID = 1;
               }
            }
            catch (Exception ex)
            {

               log.TraceLeave("PostCallback(String, AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave("PostCallback(String, AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), null, null);

         }

    }

}
