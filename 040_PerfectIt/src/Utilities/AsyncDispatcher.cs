/*
 * Runs callbacks later on the thread that created a native window, by posting Windows messages to
 * that window. PostCallback stores an AsyncProc under the next numeric id in a locked list and
 * posts a message carrying that id, either at once or from a new thread after a delay. WndProc
 * receives the message, and LoadProc runs the matching entry and then removes it. Force runs every
 * queued entry at once on the caller's thread, so their pending messages later find nothing.
 * Messages with the same number but a different wParam go to OnPostCommand subscribers instead.
 */
using TorvoTor.Controls.Utilities;
using NLog;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static LanguageExt.Prelude;
namespace PerfectIt.Utilities
{
    /// <summary>
    /// Signature of queued work; the callback receives the param object stored with it by
    /// PostCallback.
    /// </summary>
    public delegate void AsyncHandler(object param);

    public class AsyncDispatcher : NativeWindow
    {
        private IntPtr _handle;
        /// <summary>
        /// Callbacks waiting for their message. Every read and write happens under _locker, because
        /// PostCallback may run on any thread while LoadProc runs on the window's thread.
        /// </summary>
        private List<AsyncProc> _procs;
        private uint _windowsMessage;
        /// <summary>
        /// wParam value that marks a message as a queued callback; any other wParam with the same
        /// message number is raised through OnPostCommand.
        /// </summary>
        private uint _actionType;
        /// <summary>
        /// Id for the next posted callback. It is sent as lParam and matched against AsyncProc.ID
        /// in LoadProc.
        /// </summary>
        private int _id;
        /// <summary>
        /// Guards both _procs and _id, so that adding an entry and advancing the id happen as one
        /// step.
        /// </summary>
        private object _locker;

        public AsyncDispatcher()
        {
            Log.Trace();

            // create async window
            CreateParams _params;
            long ts = Stopwatch.GetTimestamp();

            // variable setup:
            {
                _handle = IntPtr.Zero;

                _procs = null;

                _windowsMessage = 1184; // should be somewhat unique to avoid conflicts with other applications

                _actionType = 3072;

                _id = 1; // <= 0 is not allowed!

                _locker = new object();
            }

            try
            {
                // create Window
                _params = new CreateParams();
                // Posted messages are dispatched by the message loop of the thread that owns this
                // window, so queued callbacks run on the thread executing this constructor.
                CreateHandle(_params);
                _handle = Handle;

                // create Queue
                _procs = new List<AsyncProc>();
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                // The exception is logged and rethrown unchanged, so the caller still sees the
                // failure.
                throw;
            }
        }

        static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(AsyncDispatcher));
        
        #region OnPostCommand
        /// <summary>
        /// Raised from WndProc for this dispatcher's message number when wParam is not the callback
        /// marker; receives wParam as an int and lParam as is.
        /// </summary>
        public event Action<int, IntPtr> OnPostCommand;
        #endregion

        #region Dispose: releases the Handle
        public void Dispose()
        {
            Log.Trace();

            long ts = Stopwatch.GetTimestamp();
            try
            {
                // Entries still in _procs are not cleared here. Their messages no longer have a
                // window to reach, so those callbacks run only through Force.
                DestroyHandle();
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                throw;
            }
        }
        #endregion

        #region Force: implicitly processes all commands
        public void Force()
        {
            Log.Trace();

            long ts = Stopwatch.GetTimestamp();
            try
            {
                AsyncProc[] procs;
                // The snapshot is taken under the lock, but callbacks run outside it. Callbacks
                // added meanwhile are not in procs, so the removal below keeps them queued for
                // their own messages.
                lock (_locker)
                    procs = _procs.ToArray();
                foreach (AsyncProc asyncProc in procs)
                {
                    if (asyncProc is null)
                    {
                        continue;
                    }

                    asyncProc.Action(asyncProc.Param);
                }

                // An exception from a callback skips this removal, so callbacks that already ran
                // stay queued and run again when their message arrives.
                lock (_locker)
                    _procs.RemoveAll(procs.Contains);
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                throw;
            }
        }
        #endregion

        #region LoadProc

        /// <summary>
        /// Takes the lock twice, once to find the entry and once to remove it, so the callback
        /// itself runs unlocked. If Force already ran and removed the entry, no match is found and
        /// the message is ignored.
        /// </summary>
        void LoadProc(int id)
        {
            AsyncProc asyncProc;
            lock (_locker)
                asyncProc = _procs.FirstOrDefault(e => e.ID == id)!;
            if (asyncProc is not null)
            {
                asyncProc.Action(asyncProc.Param);
                lock (_locker)
                    _procs.Remove(asyncProc);
            }
        }

        #endregion

        #region WndProc

        protected override void WndProc(ref Message m)
        {
            // The base handler sees every message first; only then is the dispatcher's own message
            // number checked.
            base.WndProc(ref m);
            if (m.Msg == _windowsMessage)
            {
                // The callback marker in wParam means lParam carries an id assigned in
                // PostCallback.
                if (m.WParam == (IntPtr)_actionType)
                    LoadProc(m.LParam.ToInt32());
                else
                {
                    if (OnPostCommand is not null)
                        OnPostCommand(m.WParam.ToInt32(), m.LParam);
                }
            }
        }
        #endregion

        #region PostCallback

        /// <summary>Puts the specified callback function in the message queue.</summary>
        /// <param name="callback">The callback function to call.</param>
        /// <param name="param">The parameter to pass to the callback method when executed.</param>
        /// <param name="delay">The time-out in milliseconds.</param>
        public void PostCallback(AsyncHandler callback, object param, int delay)
        {
            Log.Trace(nameof(callback), callback, nameof(param), param, nameof(delay), delay);
            long ts = Stopwatch.GetTimestamp();
            
            try
            {
                // Delegates with an empty name. The name is stored on the AsyncProc and plays no
                // part in dispatch.
                PostCallback(string.Empty, callback, param, delay);
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                throw;
            }
        }

        /// <summary>Puts the specified callback function in the message queue.</summary>
        /// <param name="name">The name of the callback function.</param>
        /// <param name="callback">The callback function to call.</param>
        /// <param name="param">The parameter to pass to the callback method when executed.</param>
        /// <param name="delay">The time-out in milliseconds.</param>
        public void PostCallback(string name, AsyncHandler callback, object param, int delay)
        {
            Log.Trace(nameof(name), name, nameof(callback), callback, nameof(param), param, nameof(delay), delay);
            long ts = Stopwatch.GetTimestamp();
            
            try
            {
                int d = delay;
                lock (_locker)
                {
                    // пригнать обработчик в список обработки сообщений
                    _procs.Add(new AsyncProc(name, callback, param, _id));

                    // отправить сообщение в очередь сообщений
                    if (d > 0)
                    {
                        // Each delayed callback gets its own thread, which sleeps and then posts.
                        // The id is passed as the thread's start argument, so later increments of
                        // _id do not change which entry it names: with _id = 5 and delay 200, the
                        // thread posts id 5 after about 200 ms even if _id has since reached 8.
                        new Thread(e =>
                        {
                            Thread.Sleep(d);
                            int r = (int)e;
                            WinAPI.PostMessage(_handle, _windowsMessage, (IntPtr)_actionType, (IntPtr)r);
                        }).Start(_id);
                    }
                    else
                    {
                        // With a zero or negative delay the message is posted immediately, but the
                        // callback still runs only when the window's thread pumps it, never inside
                        // this call.
                        WinAPI.PostMessage(_handle, _windowsMessage, (IntPtr)_actionType, (IntPtr)_id);
                    }

                    // следующий адрес обработчика нужно увеличить на единицу
                    int r1 = _id + 1;
                    _id = r1;
                    // Ids wrap so they stay positive: from int.MaxValue - 1, r1 becomes
                    // int.MaxValue and _id is reset to 1, so int.MaxValue itself is never handed
                    // out.
                    if (r1 >= int.MaxValue)
                        _id = 1;
                }
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                throw;
            }
        }
        #endregion

    }

    /// <summary>
    /// Holds one queued callback: its name, handler, argument and the id its posted message
    /// carries. The values are set only in the constructor.
    /// </summary>
    public class AsyncProc
    {
        private string _name;
        private AsyncHandler _action;
        private object _param;
        private int _id;

        public AsyncProc(string name, AsyncHandler action, object param, int id)
        {
            Log.Trace(nameof(name), name, nameof(action), action, nameof(param), param, nameof(id), id);
            long ts = Stopwatch.GetTimestamp();
            
            try
            {
                Name = name;
                ID = id;
                Action = action;
                Param = param;
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
                throw;
            }
        }

        static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(AsyncProc));

        public string Name { get => _name; private set => _name = value; }
        public AsyncHandler Action { get => _action; private set => _action = value; }
        public object Param { get => _param; private set => _param = value; }
        public int ID { get => _id; private set => _id = value; }
    }
}
