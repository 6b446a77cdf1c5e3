/*
 * Holds a single Status string for a response from the activation service.
 */
using Newtonsoft.Json;
using TorvoTor.Licensing.DataTypes;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Licensing
{
    public class ActivationResponse
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ActivationResponse));

        public string Status { get; set; }
    }
}
