/*
 * Carries one fix as text: its context, the text before and after fixing, the undone text and a
 * location type.
 */
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;

namespace PerfectIt.MultiDoc.Results
{
    [TraceAspect]
    public class DefinitionFixResultItem
    {
        static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(DefinitionFixResultItem));
        public string? Context { get; set;  }
        public string? Original { get; set; }
        public string? Fixed { get; set; }
        public string? Undone { get; set; }
        public string? LocationType { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips this hash when serializing, so it does not survive a JSON round
        /// trip.
        /// </summary>
        [JsonIgnore]
        public int LocationHashCode { get; set; }
    }
}
