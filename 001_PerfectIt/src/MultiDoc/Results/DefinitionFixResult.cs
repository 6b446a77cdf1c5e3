/*
 * Holds the item lists for one definition fix, in main, reverse and extra groups; the constructor
 * creates each list empty and traces its entry and exit with timestamps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.MultiDoc.Results
{
    public class DefinitionFixResult
    {
        /// <summary>
        /// Get-only and set in the constructor, so the lists are never null and callers add to them
        /// rather than replace them.
        /// </summary>
        public List<DefinitionFixResultItem> MainLocations { get; }
        public List<DefinitionFixResultItem> ReverseLocations { get; }
        public List<DefinitionFixResultItem> ExtraMainLocations { get; }
        public List<DefinitionFixResultItem> ExtraReverseLocations { get; }

        public DefinitionFixResult()
        {
            logger.TraceEnter(".ctor()", null, null, null);
            // Taken before the lists are built, so the traced time covers the whole constructor.
            long startTimestamp = Stopwatch.GetTimestamp();

            MainLocations = new List<DefinitionFixResultItem>();
            ReverseLocations = new List<DefinitionFixResultItem>();
            ExtraMainLocations = new List<DefinitionFixResultItem>();
            ExtraReverseLocations = new List<DefinitionFixResultItem>();

            try
            {
            }
            catch (Exception exception)
            {
                // Logs the caught exception under the name "$exception", then rethrows it
                // unchanged.
                logger.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            logger.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DefinitionFixResult));
    }
}
