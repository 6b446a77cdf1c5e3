using System;
using Newtonsoft.Json;

namespace PerfectIt.MultiDoc
{
    /// <summary>
    /// Reads a value declared as the abstract type <typeparamref name="TAbstract"/> as the concrete
    /// type <typeparamref name="TReal"/>; writes it as it is.
    /// </summary>
    public class JsonAbstractConverter<TReal, TAbstract> : JsonConverter where TReal : TAbstract
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(TAbstract);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            serializer.Deserialize<TReal>(reader);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) =>
            serializer.Serialize(writer, value);
    }
}
