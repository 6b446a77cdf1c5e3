using TorvoTor.Logging.NLog.Adapters;
using System;
using System.Runtime.CompilerServices;

namespace TorvoTor.Logging.NLog.Adapters
{
    public static class LogManagerAdapter
    {
        public static LoggerAdapter GetLogger(Type type)
        {
            // A new LoggerAdapter is built on every call, so callers should cache the result
            // rather than call this per log statement.
            var adapter = new LoggerAdapter(type);
            return adapter;
        }
    }
}
