/*
 * Each call builds a new LoggerAdapter for the given type, and the generic form just forwards
 * typeof(T).
 */
using System;
using System.Runtime.CompilerServices;

namespace TorvoTor.Logging.NLog.Tracer.Adapters
{
    public static class LogManagerAdapter
    {
        public static LoggerAdapter GetLogger(Type type)
        {
            var adapter = new LoggerAdapter(type);
            return adapter;
        }

        public static LoggerAdapter GetLogger<T>() => GetLogger(typeof(T));

        /// <summary>
        /// Joins the values with a comma and a space, so 3 and "x" give "3, x".
        /// </summary>
        public static object CreateTraceInfo(params object[] values) => string.Join(", ", values);
    }
}
