/*
 * Offers debugging extension methods for GatherData. SafeGet reads array elements without throwing
 * on a bad index. Stringify builds one record per paragraph and serialises them with the document
 * text as indented JSON. DumpToFile writes that JSON and a full serialisation of the data to two
 * text files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace PerfectIt.Legacy
{
    public static class Debug
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(Debug));

        /// <summary>
        /// Returns default(T) when index is negative or not below arr.Length; for an int array with
        /// index 5 and length 3 that is 0. A null arr still throws, and the exception is logged and
        /// rethrown.
        /// </summary>
        public static T SafeGet<T>(this T[] arr, int index)
        {
            Log.TraceEnter("arr={0},index={1}", arr, index);
            long stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            T returnValue;
            try
            {
                returnValue = index < 0 || index >= arr.Length ? default(T) : arr[index];
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), "Return returnValue={0}", returnValue);
            return returnValue;
        }

        public static string Stringify(this GatherData data)
        {
            Log.TraceEnter("data={0}", data);
            long stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            string jsonstring;
            try
            {
                var records = new List<ParagraphRecord>();
                // The loop count comes from arrParagraphStrings alone. The other arrays are read
                // through SafeGet, so a shorter array yields null or 0 for the missing paragraphs
                // instead of throwing.
                for (var i = 0; i < data.arrParagraphStrings.Length; i++)
                {
                    records.Add(new ParagraphRecord
                    {
                        ExpectedType = data.arrExpectedParaTypes.SafeGet(i),
                        Text = data.arrParagraphStrings.SafeGet(i),
                        FirstWord = data.arrStrFirstWordsSplit.SafeGet(i),
                        WordCount = data.WordCountInEachParaFromSplit.SafeGet(i)
                    });
                }
                // The anonymous type sets the JSON shape: a Records array followed by the full
                // document text.
                var value = new { Records = records, Text = data.VSTODocumentText };
                jsonstring = JsonConvert.SerializeObject(value, Formatting.Indented);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), "Return jsonstring={0}", jsonstring);
            return jsonstring;
        }

        /// <summary>
        /// Dumps a collection of strings to a series of text files 
        /// </summary>
        /// <param name="data">The data set you wish to log</param>
        /// <param name="filename">The name of the file you wish to produce</param>
        public static void DumpToFile([NotNull] this GatherData data, [NotNull] string filename)
        {
            Log.TraceEnter("data={0},filename={1}", data, filename);
            long stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // File.WriteAllText overwrites existing files. The first file holds the readable
                // per-paragraph JSON and the second holds every serialisable member of data
                // without indentation.
                File.WriteAllText(filename + ".txt", data.Stringify());
                File.WriteAllText(filename + ".all.txt", JsonConvert.SerializeObject(data));
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, System.Diagnostics.Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// This is only the serialisation shape for one paragraph, and its property names become
        /// the JSON keys.
        /// </summary>
        private sealed class ParagraphRecord
        {
            public string Text { get; set; }
            public int ExpectedType { get; set; }
            public string FirstWord { get; set; }
            public int WordCount { get; set; }
        }
    }
}
