using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Helpers
{
    /// <summary>
    /// A helper class for converting between base64 strings and byte sequences.
    /// </summary>
    public static class Base64ConverterHelper
    {
        private static LoggerAdapter LogAdapter = LogManagerAdapter.GetLogger(typeof(Base64ConverterHelper));

        /// <summary>
        /// Converts a string representing an image to a sequence of bytes
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>A sequence of bytes from a string containing an image.</returns>
        public static Seq<byte> FromStringToSeqBytes(string image)
        {
            LogAdapter.TraceEnter("Encode", null, new[] { "image" }, new object[] { image });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Seq<byte> result;
            try
            {
                if (string.IsNullOrEmpty(image))
                {
                    // A null or empty string yields the default (empty) sequence rather than an
                    // error, so missing images round-trip to an empty string in
                    // FromSeqBytesToString.
                    result = default(Seq<byte>);
                }
                else
                {
                    // Text that is not valid base64 is swallowed by Try and also becomes the empty
                    // sequence, so callers cannot tell bad input from no input.
                    result = Try(() => Convert.FromBase64String(image).ToSeq())
                        .IfFail(default(Seq<byte>));
                }
            }
            catch (Exception exception)
            {
                // The leave trace is written before rethrowing so a failing call still records its
                // elapsed time and the exception.
                LogAdapter.TraceLeave("Encode", null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });
                throw;
            }

            LogAdapter.TraceLeave("Encode", null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Converts a sequence of bytes to a string
        /// </summary>
        /// <param name="seq">The sequence.</param>
        /// <returns>A string from a sequence of bytes.</returns>
        public static string FromSeqBytesToString(Seq<byte> seq)
        {
            LogAdapter.TraceEnter("Decode", null, new[] { "seq" }, new object[] { seq });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try
            {
                // The inverse of FromStringToSeqBytes: an empty sequence gives an empty string, so
                // empty and invalid images both come back as "".
                result = seq.Count == 0 ? string.Empty : Convert.ToBase64String(seq.ToArray());
            }
            catch (Exception exception)
            {
                LogAdapter.TraceLeave("Decode", null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { exception });
                throw;
            }

            LogAdapter.TraceLeave("Decode", null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
