/*
 * Deep-copies a GatherData by serialising it to JSON with Json.NET and reading it back into a new
 * instance.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using Newtonsoft.Json;

namespace PerfectIt.Helpers
{
    public static class GatherDataExtensions
    {
        public static GatherData DeepClone(this GatherData value)
        {
            var serialised = JsonConvert.SerializeObject(value);
            var deserialised = JsonConvert.DeserializeObject<GatherData>(serialised);
            return deserialised;
        }
    }
}
