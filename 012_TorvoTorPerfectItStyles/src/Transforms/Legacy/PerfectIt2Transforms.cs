using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

using System;

namespace TorvoTor.PerfectIt.Styles.Transforms.Legacy {
    /// <summary>
    /// Transforms a second generation (PerfectIt 2) <see cref="Style"/> to one suitable for latest
    /// version of PerfectIt (v3).
    /// </summary>
    public static class PerfectIt2Transforms {
        /// <summary>
        /// <see cref="LoggerAdapter">Tracer</see> for this type of object (created automatically).
        /// </summary>
        private static readonly LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(PerfectIt2Transforms));

        /// <summary>
        /// Transforms a <see cref="Style"/> (from PerfectIt 2) into another object suitable for
        /// serialization and use within PerfectIt 3.
        /// </summary>
        /// <param name="style">A valid PerfectIt 2 <see cref="Style"/>.</param>
        /// <returns>A suitable <see cref="Style"/> for PerfectIt 3.</returns>
        public static Either<Failure, Style> Transform(Style style) {
            // Entry and exit are traced with the parameter name and value in parallel arrays; the
            // names and values must stay in the same order and have the same length.
            tracer.TraceEnter("Transform", null, new string[] { "style" }, new object[] { style });
            long _traceStartTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, Style> return_v;
            try {
                // The style is returned unchanged; the implicit conversion wraps it as the success
                // (right) side of the Either, so no Failure is ever produced here.
                return_v = style;
            } catch (System.Exception ex) {
                // The exit is logged with the exception before rethrowing, so the trace log always
                // records the call's end, even on error.
                tracer.TraceLeave("Transform", null, _traceStartTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "ex" }, new object[] { ex });
                // A bare throw keeps the original stack trace.
                throw;
            }
            tracer.TraceLeave("Transform", null, _traceStartTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { return_v });
            return return_v;
        }
    }
}
