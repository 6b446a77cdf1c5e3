/*
 * Holds one queued callback for AsyncDispatcher: the handler, the argument it is called with, a
 * name, and the ID that matches it to a posted window message. The constructor only stores its
 * arguments, with entry and exit tracing, and the private setters keep every value fixed after
 * construction.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Utilities
{
    public class AsyncProc
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AsyncProc));
        public string Name { get; private set; }
        public AsyncHandler Action { get; private set; }
        public object Param { get; private set; }
        /// <summary>
        /// AsyncDispatcher.ExecuteCallback compares this value against the lParam of an incoming
        /// message to find the entry to run.
        /// </summary>
        public int ID { get; private set; }

        public AsyncProc(string name, AsyncHandler action, object param, int id)
        {
            log.TraceEnter(".ctor(String, AsyncHandler, Object, Int32)", null, new[] { "name", "action", "param", "id" }, new object[] { name, action, param, id });
            long start = Stopwatch.GetTimestamp();
            try
            {
               Name = name;
               ID = id;
               Action = action;
               Param = param;
            }
            catch (Exception ex)
            {

               log.TraceLeave(".ctor(String, AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
               throw;
            }

            log.TraceLeave(".ctor(String, AsyncHandler, Object, Int32)", null, start, Stopwatch.GetTimestamp(), null, null);

         }

    }

}
