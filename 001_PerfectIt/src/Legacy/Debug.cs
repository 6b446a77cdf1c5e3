/*
 * Turns a GatherData into indented JSON for inspection. Stringify pairs its parallel per-paragraph
 * arrays by index into Paragraph records, and DumpToFile writes that view plus a full
 * serialization of the object to two files. Every method logs entry and exit, with timestamps and
 * either the result or the exception, through one shared logger. Any exception is rethrown after
 * it is logged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using JetBrains.Annotations;
using TorvoTor.Logging;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.Core.DataTypes;
using NLog;
using NLog.Targets;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Legacy
{
    public static class Debug
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(Debug));
        /// <summary>
        /// Returns default(T) for an out-of-range index instead of throwing. For example, index 5
        /// on a three-element int array gives 0, and on a string array gives null.
        /// </summary>
        public static T SafeGet<T>([NotNull] this T[] arr, int index)
        {
            logger.TraceEnter("SafeGet(T[], Int32)", null, new [] { "arr", "index" }, new object [] { arr, index });
            // Passed with the end timestamp to TraceLeave, so each leave record carries both ends
            // of the call.
            var timestamp = Stopwatch.GetTimestamp();
            T returnRes;
            try {
                if (index < 0 || index >= arr.Length) {
                    returnRes = default(T);
                } else {
                returnRes = arr[index];}
            } catch (Exception ex) {
                // The exception is logged as the leaving value, and the bare throw keeps its
                // original stack trace.
                logger.TraceLeave("SafeGet(T[], Int32)", null, timestamp, Stopwatch.GetTimestamp(), new [] { "$exception" }, new object [] { ex });
                throw;
            }
            // A single null name pairs the record with the returned value.
            logger.TraceLeave("SafeGet(T[], Int32)", null, timestamp, Stopwatch.GetTimestamp(), new string [] { null }, new object [] { returnRes });
            return returnRes;
        }

        public static string Stringify([NotNull] this GatherData data)
        {
            logger.TraceEnter("Stringify(GatherData)", null, new [] { "data" }, new object [] { data });
            var timestamp = Stopwatch.GetTimestamp();
            string returnRes;
            try {
                var paras = new List<Paragraph>();
                // Only arrParagraphStrings sets the loop length. Shorter arrays are padded through
                // SafeGet, and extra entries in longer ones are ignored. With four strings and
                // three expected types, the fourth Paragraph gets ExpectedType 0.
                for (var i = 0; i < data.arrParagraphStrings.Length; i++)
                {
                    paras.Add(new Paragraph()
                    {
                        ExpectedType = data.arrExpectedParaTypes.SafeGet(i), Text = data.arrParagraphStrings.SafeGet(i), FirstWord = data.arrStrFirstWordsSplit.SafeGet(i), WordCount = data.WordCountInEachParaFromSplit.SafeGet(i)
                    });
                }

                // The anonymous object gives the JSON exactly two top-level keys, Paragraphs and
                // VsStoPadded.
                var x = new
                {
                    Paragraphs = paras, VsStoPadded = data.VSTODocumentText
                };
                returnRes = JsonConvert.SerializeObject(x, Formatting.Indented);
            } catch (Exception ex) {
                logger.TraceLeave("Stringify(GatherData)", null, timestamp, Stopwatch.GetTimestamp(), new [] { "$exception" }, new object [] { ex });
                throw;
            }
            logger.TraceLeave("Stringify(GatherData)", null, timestamp, Stopwatch.GetTimestamp(), new string [] { null }, new object [] { returnRes });
            return returnRes;
        }

        public static void DumpToFile([NotNull] this GatherData data, string filename)
        {
            logger.TraceEnter("DumpToFile(GatherData, String)", null, new [] { "data", "filename" }, new object [] { data, filename });
            var timestamp = Stopwatch.GetTimestamp();
            try {
                // Both outputs share one base name: filename.record.json holds the paragraph view,
                // and filename.data.json holds the default serialization of the whole object.
                // File.WriteAllText replaces any existing file.
                File.WriteAllText(filename + ".record.json", data.Stringify());
                File.WriteAllText(filename + ".data.json", JsonConvert.SerializeObject(data));
            } catch (Exception ex) {
                logger.TraceLeave("DumpToFile(GatherData, String)", null, timestamp, Stopwatch.GetTimestamp(), new [] { "$exception" }, new object [] { ex });
                throw;
            }
            logger.TraceLeave("DumpToFile(GatherData, String)", null, timestamp, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// The shape of one entry in the Paragraphs list that Stringify writes.
        /// </summary>
        private class Paragraph
        {
            public string Text { get; set; }
            public int ExpectedType { get; set; }

            public string FirstWord { get; set; }
            public int WordCount { get; set; }
        }
    }
}
