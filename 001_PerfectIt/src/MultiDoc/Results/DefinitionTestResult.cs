/*
 * Summarises one issue found by a check as its main and reverse text and counts of locations,
 * keeping counts rather than the location lists themselves.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;

// ReSharper disable StringLiteralTypo

namespace PerfectIt.MultiDoc.Results
{
    [TraceAspect]
    public class DefinitionTestResult
    {
        static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DefinitionTestResult));
        public string? MainTextFound { get; set; }
        public string? ReverseTextFound { get; set; }
        public int MainLocationsCount { get; set; } 
        public int ReverseLocationsCount { get; set; }
        public int ExtraMainLocationsCount { get; set; }
        public int ExtraReverseLocationsCount { get; set; }
        
        public static DefinitionTestResult FromIssue(Issue value)
        {
            // A null issue gives an empty result with null texts and all counts zero; otherwise
            // the extra location collections are reduced to their Count, for example three extra
            // main locations give ExtraMainLocationsCount 3.
            return value == null
                ?  new DefinitionTestResult()
                : new DefinitionTestResult()
                {
                    MainTextFound = value.MainTextFound,
                    ReverseTextFound = value.ReverseTextFound,
                    MainLocationsCount = value.MainLocationsCount,
                    ReverseLocationsCount = value.ReverseLocationsCount,
                    ExtraMainLocationsCount = value.ExtraMainLocations.Count,
                    ExtraReverseLocationsCount = value.ExtraReverseLocations.Count
                };
        }
    }
}
