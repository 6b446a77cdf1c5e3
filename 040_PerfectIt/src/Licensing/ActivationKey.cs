/*
 * Holds a licence key for JSON exchange, and an implicit conversion lets a LicenseData be used
 * wherever an ActivationKey is expected. The conversion copies only the key.
 */
using Newtonsoft.Json;
using TorvoTor.Licensing.DataTypes;
using System;
using System.Diagnostics.CodeAnalysis;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System.Diagnostics;

namespace PerfectIt.Licensing
{
    public class ActivationKey
    {        
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ActivationKey));

        /// <summary>
        /// The key is serialised under the lowercase JSON name "key".
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// A null license throws when Key is read; the exception is logged and rethrown.
        /// </summary>
        public static implicit operator ActivationKey(LicenseData license)
        {
            Log.TraceEnter("license={0}", license);
            long stopWatch = Stopwatch.GetTimestamp();
            ActivationKey returnValue;
            try
            {
                returnValue = new ActivationKey
                {
                    Key = license.Key
                };
            }
            catch (Exception ex)
            {
                Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "ex={0}", ex);
                throw;
            }
            Log.TraceLeave(stopWatch, Stopwatch.GetTimestamp(), "Return returnValue={0}", returnValue);
            return returnValue;
        }
    }
}
