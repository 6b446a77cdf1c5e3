/*
 * Copies a GatherData through a JSON round trip, so only members Json.NET serializes reach the new
 * object.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using Newtonsoft.Json;

namespace PerfectIt.Helpers
{
    public static class GatherDataExtensions
    {
        public static GatherData DeepClone(this GatherData value)
        {
            var json = JsonConvert.SerializeObject(value);
            var copy = JsonConvert.DeserializeObject<GatherData>(json);
            return copy;
        }
    }
}
