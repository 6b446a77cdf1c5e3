/*
 * Pairs an integer index with a text string as an immutable value, and Record<Candidate> supplies
 * equality, hashing and ordering based on its fields.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    public class Candidate : Record<Candidate>
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(Candidate));

        public readonly string text;
        public readonly int index;

        /// <summary>
        /// Assigns both fields inside the same entry, timing and exit tracing pattern the other
        /// data types use, with no validation of either argument.
        /// </summary>
        public Candidate(int index, string text)
        {
            log.TraceEnter(StringTable.Lookup(1582775806), null, new[] { StringTable.Lookup(1582775786), StringTable.Lookup(1582774711) }, new object[] { index, text });

            var start = Stopwatch.GetTimestamp();

            try
            {
                this.index = index;
                this.text = text;
            }
            catch (Exception e)
            {
                log.TraceLeave(StringTable.Lookup(1582775806), null, start, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { e });

                throw;
            }

            log.TraceLeave(StringTable.Lookup(1582775806), null, start, Stopwatch.GetTimestamp(), null, null);
        }
    }
}
