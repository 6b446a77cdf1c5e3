/*
 * Wraps one NLog logger named after a type and turns many call shapes into a few kinds of trace
 * line. Opening a scope writes "Entered name(args)", and disposing it writes "Returned from" with
 * the elapsed milliseconds; there are also one-off leave, value and error lines. Almost every
 * public method goes through Scope, WriteTrace or Write. Show, Pairs, List and Generics format the
 * arguments, and Milliseconds turns Stopwatch timestamps into milliseconds. Where no name is
 * passed, CallerName reads the method two stack frames up. A scope used in a using block writes
 * its leave line however the block ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace TorvoTor.Logging.NLog.Tracer.Adapters
{
    /// <summary>
    /// Per-type tracing logger handed out by LogManagerAdapter.GetLogger. Enter/leave calls are
    /// written to NLog at trace level, errors at error level.
    /// </summary>
    public class LoggerAdapter
    {
        /// <summary>
        /// ToNLogLevel maps these values onto NLog levels.
        /// </summary>
        public enum TraceLevel { Trace, Debug, Info, Warn, Error, Fatal }

        /// <summary>The levels, reached through the logger: Logger.IsEnabled(Logger.Level.Trace).</summary>
        public sealed class Levels
        {
            public TraceLevel Trace => TraceLevel.Trace;
            public TraceLevel Debug => TraceLevel.Debug;
            public TraceLevel Info => TraceLevel.Info;
            public TraceLevel Warn => TraceLevel.Warn;
            public TraceLevel Error => TraceLevel.Error;
            public TraceLevel Fatal => TraceLevel.Fatal;
        }

        /// <summary>
        /// Lets callers write Logger.Level.Debug instead of naming the enum. The instance holds no
        /// state.
        /// </summary>
        public Levels Level { get; } = new Levels();

        /// <summary>Arguments given as name, value, name, value...</summary>
        public delegate void TraceArguments(params object[] values);

        /// <summary>
        /// The logger is named by the type's full name, so NLog rules can select it by class.
        /// </summary>
        private readonly global::NLog.Logger _logger;

        public LoggerAdapter(Type type)
        {
            _logger = global::NLog.LogManager.GetLogger(type.FullName);
        }

        /// <summary>
        /// Callers can check this before preparing costly arguments. The formatting methods below
        /// build their text before Write checks the level.
        /// </summary>
        public bool IsEnabled(TraceLevel level) => _logger.IsEnabled(ToNLogLevel(level));

        private static global::NLog.LogLevel ToNLogLevel(TraceLevel level)
        {
            switch (level)
            {
                case TraceLevel.Debug: return global::NLog.LogLevel.Debug;
                case TraceLevel.Info: return global::NLog.LogLevel.Info;
                case TraceLevel.Warn: return global::NLog.LogLevel.Warn;
                case TraceLevel.Error: return global::NLog.LogLevel.Error;
                case TraceLevel.Fatal: return global::NLog.LogLevel.Fatal;
                // Trace, and any value outside the enum, map to Trace.
                default: return global::NLog.LogLevel.Trace;
            }
        }

        // ---- writing ----

        private void Write(global::NLog.LogLevel level, string text, Exception exception = null)
        {
            // When the level is off, no event is created, but the text passed in has already been
            // built by then.
            if (!_logger.IsEnabled(level)) return;
            // The wrapper-type overload lets NLog treat this class's frames as the wrapper, so
            // call-site layouts report the code that called the adapter. The optional exception is
            // attached to the event, not added to the text.
            _logger.Log(typeof(LoggerAdapter), new global::NLog.LogEventInfo(level, _logger.Name, null, text, null, exception));
        }

        private void WriteTrace(string text) => Write(global::NLog.LogLevel.Trace, text);

        private static string Show(object value)
        {
            if (value == null) return "null";
            // Strings are quoted, so Show("a") writes "a" with its quotes, while Show(5) writes 5
            // and Show(null) writes null.
            if (value is string s) return "\"" + s + "\"";
            return value.ToString();
        }

        private static string Pairs(string[] names, object[] values)
        {
            if (names == null || values == null) return string.Empty;
            var parts = new List<string>();
            // Stops at the shorter array, so names [a, b] with values [1] give a=1 and the extra
            // name is dropped.
            for (var i = 0; i < names.Length && i < values.Length; i++) parts.Add(names[i] + "=" + Show(values[i]));
            return string.Join(", ", parts);
        }

        private static string List(object[] values)
        {
            if (values == null) return string.Empty;
            // Values [1, null, "x"] give: 1, null, "x".
            return string.Join(", ", values.Select(Show));
        }

        private static string Generics(Tuple<string, string>[] generics)
        {
            // Null or empty gives no text; a single pair (T, Int32) gives <T=Int32>.
            if (generics == null || generics.Length == 0) return string.Empty;
            return "<" + string.Join(", ", generics.Select(g => g.Item1 + "=" + g.Item2)) + ">";
        }

        private static double Milliseconds(long startTicks, long endTicks) =>
            (endTicks - startTicks) * 1000.0 / Stopwatch.Frequency;

        private IDisposable Scope(string method, string arguments)
        {
            // The enter line is written before the start timestamp is taken, so writing it is not
            // counted in the elapsed time.
            WriteTrace("Entered " + method + "(" + arguments + ")");
            return new LeaveScope(this, method, Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// Remembers the name and the start timestamp; its Dispose writes the matching leave line.
        /// </summary>
        private sealed class LeaveScope : IDisposable
        {
            private readonly LoggerAdapter _adapter;
            private readonly string _method;
            private readonly long _start;
            private bool _done;

            public LeaveScope(LoggerAdapter adapter, string method, long start)
            {
                _adapter = adapter;
                _method = method;
                _start = start;
            }

            public void Dispose()
            {
                // Only the first Dispose writes, so disposing twice still logs one leave line.
                if (_done) return;
                _done = true;
                // The time is formatted with up to three decimals: 2.5 becomes 2.5 and 0.12345
                // becomes 0.123.
                _adapter.WriteTrace("Returned from " + _method + " (" + Milliseconds(_start, Stopwatch.GetTimestamp()).ToString("0.###") + " ms)");
            }
        }

        // ---- enter ----

        public IDisposable TraceEnter([CallerMemberName] string methodInfo = "") => Scope(methodInfo, string.Empty);

        /// <summary>
        /// Generic arguments are appended to the name, as in Load&lt;T=Int32&gt;, and parameters
        /// are written as name=value pairs.
        /// </summary>
        public IDisposable TraceEnter(string methodInfo, Tuple<string, string>[] configParameters, string[] paramNames, object[] paramValues) =>
            Scope(methodInfo + Generics(configParameters), Pairs(paramNames, paramValues));

        /// <summary>
        /// The arguments are written without names, separated by commas.
        /// </summary>
        public IDisposable TraceEnter(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceEnter(string[] argsNames, params object[] args) => Scope(CallerName(), Pairs(argsNames, args));

        public IDisposable TraceEnter(string methodInfo, string[] argNames, params object[] args) => Scope(methodInfo, Pairs(argNames, args));

        public IDisposable TraceEnter(Action<TraceArguments> arguments)
        {
            var text = string.Empty;
            // The callback stores the formatted values. If the action is null or never calls it,
            // the argument list is empty; if it calls it twice, the last call wins.
            arguments?.Invoke(values => text = List(values));
            return Scope(CallerName(), text);
        }

        private static string CallerName()
        {
            // Frame 0 is CallerName, frame 1 is the adapter method that called it, and frame 2 is
            // that method's caller. So the name shown depends on how many adapter methods sit
            // between the user's code and this call. The false argument skips file and line
            // information.
            var frame = new StackFrame(2, false);
            // A frame without a method gives an empty name.
            return frame.GetMethod()?.Name ?? string.Empty;
        }

        // ---- leave ----

        public void TraceLeave() => WriteTrace("Returned from " + CallerName());

        /// <summary>
        /// Takes both timestamps from the caller rather than from a scope, for code that times
        /// itself.
        /// </summary>
        public void TraceLeave(string methodInfo, Tuple<string, string>[] configParameters, long startTicks, long endTicks, string[] paramNames, params object[] paramValues) =>
            WriteTrace("Returned from " + methodInfo + Generics(configParameters) + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) " + Pairs(paramNames, paramValues));

        /// <summary>
        /// The message and the value both go through Show, so a string message appears in quotes.
        /// </summary>
        public void TraceLeave(string methodInfo, Tuple<string, string>[] configParameters, long startTicks, long endTicks, object message, object value) =>
            WriteTrace("Returned from " + methodInfo + Generics(configParameters) + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) " + Show(message) + " " + Show(value));

        /// <summary>
        /// Written at trace level, not error. The exception is attached to the event and only the
        /// names and values appear in the text.
        /// </summary>
        public void TraceLeave(Exception exception, string[] argsNames, params object[] values) =>
            Write(global::NLog.LogLevel.Trace, "Left " + CallerName() + " with exception " + Pairs(argsNames, values), exception);

        public void TraceLeave(string message, params object[] values) =>
            WriteTrace("Returned from " + CallerName() + " " + message + " " + List(values));

        public void TraceLeave(Exception exception) =>
            Write(global::NLog.LogLevel.Trace, "Left " + CallerName() + " with exception", exception);

        /// <summary>
        /// Returns its argument unchanged so it can wrap a return expression, as in return
        /// Logger.TraceLeave(x).
        /// </summary>
        public T TraceLeave<T>(T result)
        {
            WriteTrace("Returned from " + CallerName() + ": " + Show(result));
            return result;
        }

        public T TraceLeave<T>(string methodInfo, T result)
        {
            // A null methodInfo falls back to the caller's name.
            WriteTrace("Returned from " + (methodInfo ?? CallerName()) + ": " + Show(result));
            return result;
        }

        /// <summary>
        /// The end time is taken now, so only the start timestamp is needed.
        /// </summary>
        public T TraceLeave<T>(long startTicks, T result)
        {
            WriteTrace("Returned from " + CallerName() + " (" + Milliseconds(startTicks, Stopwatch.GetTimestamp()).ToString("0.###") + " ms): " + Show(result));
            return result;
        }

        /// <summary>
        /// A null message leaves the line ending after "ms) ".
        /// </summary>
        public void TraceLeave(long startTicks, long endTicks, string message = null, Exception exception = null) =>
            Write(global::NLog.LogLevel.Trace, "Returned from " + CallerName() + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) " + message, exception);

        public void TraceLeave<T>(long startTicks, long endTicks, Func<T> result) =>
            WriteTrace("Returned from " + CallerName() + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms): " + Show(result()));
        public void TraceLeave(long startTicks, long endTicks, string message, object returnValue) =>
            WriteTrace("Returned from " + CallerName() + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) " + message + " " + Show(returnValue));

        public void TraceLeave(string methodName, long functionEnterTime, object returnValue = null, Exception exception = null) =>
            Write(global::NLog.LogLevel.Trace, "Returned from " + methodName + " (" + Milliseconds(functionEnterTime, Stopwatch.GetTimestamp()).ToString("0.###") + " ms): " + Show(returnValue), exception);

        public void TraceLeave(string methodName, object returnValue, long functionEnterTime) =>
            TraceLeave(methodName, functionEnterTime, returnValue);

        public void TraceLeave(string[] argsNames, long startTicks, long endTicks, params object[] values) =>
            WriteTrace("Returned from " + CallerName() + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) " + Pairs(argsNames, values));

        public void TraceLeave(string[] argsNames, long startTicks, long endTicks, Exception exceptionThrown) =>
            Write(global::NLog.LogLevel.Trace, "Left " + CallerName() + " (" + Milliseconds(startTicks, endTicks).ToString("0.###") + " ms) with exception", exceptionThrown);

        public void TraceLeave(Action<TraceArguments> values, long startTicks)
        {
            var text = string.Empty;
            // Works like the Action form of TraceEnter, with the elapsed time measured up to now.
            values?.Invoke(v => text = List(v));
            WriteTrace("Returned from " + CallerName() + " (" + Milliseconds(startTicks, Stopwatch.GetTimestamp()).ToString("0.###") + " ms): " + text);
        }

        public T TraceLeaveT<T>(T result) => TraceLeave(result);

        /// <summary>
        /// Writes the leave line with no result and no time.
        /// </summary>
        public void TraceLeaveCall() => WriteTrace("Returned from " + CallerName());

        public T TraceLeaveCall<T>(T result)
        {
            WriteTrace("Returned from " + CallerName() + ": " + Show(result));
            return result;
        }

        public void TraceLeave(params Tuple<string, object>[] values) =>
            WriteTrace("Returned from " + CallerName() + ": " + string.Join(", ", values.Select(a => a.Item1 + "=" + Show(a.Item2))));

        public void TraceLeave(params object[] results) => WriteTrace("Returned from " + CallerName() + ": " + List(results));

        public T TraceExitObj<T>(T result) => TraceLeave(result);

        /// <summary>
        /// Opens a scope exactly as TraceEnter with no arguments does; the leave line comes on
        /// Dispose.
        /// </summary>
        public IDisposable TraceLeaveAction() => Scope(CallerName(), string.Empty);

        public void TraceLeaveException(string methodName, long functionEnterTime, object exception) =>
            TraceLeave(methodName, functionEnterTime, exception);

        public void TraceLeaveException(long functionEnterTime, Exception exception) =>
            TraceLeave(CallerName(), functionEnterTime, exception: exception);

        public T TraceLeaveReturn<T>(string methodName, long functionEnterTime, T result)
        {
            // Logs the time and the result, then hands the same result back to the caller.
            TraceLeave(methodName, functionEnterTime, result);
            return result;
        }

        // ---- scopes ----

        public IDisposable Trace(params object[] arguments) => Scope(CallerName(), List(arguments));

        /// <summary>
        /// The scope methods from here on differ only in how the arguments become text: List for
        /// arrays, Show for a single object and name=value for tuples.
        /// </summary>
        public IDisposable Tracer(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceEnterThenException(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceMethodIn(object arguments = null) => Scope(CallerName(), Show(arguments));

        public IDisposable AsTrace(params object[] arguments) => Scope(CallerName(), List(arguments));

        /// <summary>
        /// A null methodName falls back to the caller name.
        /// </summary>
        public IDisposable TraceMethod(string methodName, params object[] arguments) => Scope(methodName ?? CallerName(), List(arguments));

        public IDisposable TraceFunction(string methodName, params (string Name, object Value)[] arguments) =>
            Scope(methodName, string.Join(", ", arguments.Select(a => a.Name + "=" + Show(a.Value))));

        public IDisposable TraceMethod(object parameters) => Scope(CallerName(), Show(parameters));

        public IDisposable TraceFunction(object arguments = null) => Scope(CallerName(), Show(arguments));

        /// <summary>
        /// The function runs at once, while the enter line is built; a null function gives null.
        /// </summary>
        public IDisposable TraceCM(Func<object> arguments) => Scope(CallerName(), Show(arguments?.Invoke()));

        public IDisposable TraceScope(string text) => Scope(CallerName(), text);

        public IDisposable TraceScope(Func<object> arguments) => Scope(CallerName(), Show(arguments?.Invoke()));

        public IDisposable TraceMethodWithResultOnLeave(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceEnterLeave(string methodName, params Tuple<string, object>[] arguments) =>
            Scope(methodName, string.Join(", ", arguments.Select(a => a.Item1 + "=" + Show(a.Item2))));

        public IDisposable TraceEnterAndLeave(string methodName, params object[] arguments) => Scope(methodName, List(arguments));

        public IDisposable TraceSource(object arguments = null) => Scope(CallerName(), Show(arguments));

        public IDisposable TraceIn(Func<object> parameters = null) => Scope(CallerName(), Show(parameters?.Invoke()));

        public IDisposable TraceRegion(object arguments) => Scope(CallerName(), Show(arguments));

        public IDisposable TraceMethodEnterLeave(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable EnterMethod(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceLevelParams(object arguments) => Scope(CallerName(), Show(arguments));

        public IDisposable Enter() => Scope(CallerName(), string.Empty);

        public IDisposable Enter<T>(T arguments) => Scope(CallerName(), Show(arguments));

        public IDisposable TraceEnterCall(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceEnter2(params object[] arguments) => Scope(CallerName(), List(arguments));

        public IDisposable TraceEnter2(params Tuple<string, object>[] arguments) =>
            Scope(CallerName(), string.Join(", ", arguments.Select(a => a.Item1 + "=" + Show(a.Item2))));

        /// <summary>
        /// Builds the name and value tuples taken by TraceEnter2 and TraceEnterLeave.
        /// </summary>
        public Tuple<string, object> Param(string name, object value) => Tuple.Create(name, value);

        public T TraceFunc<T>(string methodName, object arguments, Func<T> function)
        {
            // The scope is disposed however the function ends, so the leave line is written after
            // a return or an exception. An exception still propagates and is not logged here.
            using (Scope(methodName, Show(arguments))) return function();
        }

        public T TraceFunc<T>(string methodName, Func<T> function)
        {
            using (Scope(methodName, string.Empty)) return function();
        }

        public void TraceAction(string methodName, object arguments, Action action)
        {
            // Same as TraceFunc for code that returns nothing.
            using (Scope(methodName, Show(arguments))) action();
        }

        /// <summary>
        /// A single name=value line with no caller name and no scope.
        /// </summary>
        public void TraceValue(string name, object value) => WriteTrace(name + "=" + Show(value));

        /// <summary>
        /// The line starts with the caller name, then lists the values.
        /// </summary>
        public void TraceData(params object[] values) => WriteTrace(CallerName() + ": " + List(values));

        // ---- errors ----

        public void TraceError(Exception exception) => Write(global::NLog.LogLevel.Error, CallerName(), exception);

        /// <summary>
        /// Error level, with only the caller name as text; the exception goes on the event.
        /// </summary>
        public void TraceException(Exception exception) => Write(global::NLog.LogLevel.Error, CallerName(), exception);

        public void Exception(Exception exception) => Write(global::NLog.LogLevel.Error, CallerName(), exception);

        /// <summary>
        /// Prefixes the caller name with "Throwing from"; the exception is still only attached, not
        /// thrown.
        /// </summary>
        public void TraceThrow(Exception exception) => Write(global::NLog.LogLevel.Error, "Throwing from " + CallerName(), exception);

        /// <summary>
        /// The exception's Source is the text, and a null exception gives null text and nothing
        /// attached.
        /// </summary>
        public void ErrorWithSource(Exception exception) => Write(global::NLog.LogLevel.Error, exception?.Source, exception);

        public void DebugError(string message, Exception exception) => Write(global::NLog.LogLevel.Debug, message, exception);

        /// <summary>
        /// An Exception passed as message is both the text, through ToString, and the attached
        /// exception; any other object gives only text.
        /// </summary>
        public void Error(object message) => Write(global::NLog.LogLevel.Error, message?.ToString(), message as Exception);

        /// <summary>
        /// The message function runs before the level check, even when fatal logging is off; a null
        /// function gives null text.
        /// </summary>
        public void LogFatal(Func<string> message, Exception exception) => Write(global::NLog.LogLevel.Fatal, message?.Invoke(), exception);
    }
}
