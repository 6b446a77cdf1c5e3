/*
 * Converts a Metadata object to and from a JSON object keyed by type name, for debugging output.
 * Writing uses reflection to take the private items map out of Metadata. It then writes one
 * property per entry, named by the entry type's ActivatorName, holding the value serialized by the
 * same serializer. Reading reverses this: each property name is resolved with Type.GetType, its
 * value is deserialized as that type, and the rebuilt map is passed to a non-public Metadata
 * constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public class DebugJsonMetadataConverter : JsonConverter
    {
        private const string IgnoredPropertyPrefix = "$";

        public DebugJsonMetadataConverter()
        {
        }

        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            Metadata md = (Metadata)value;

            // The private field is looked up by the name items, so if that field is renamed in
            // Metadata, GetField returns null and this line throws.
            HashMap<MetadataType, object> items =
                (HashMap<MetadataType, object>)typeof(Metadata)
                    .GetField(
                        nameof(items),
                        BindingFlags.Instance | BindingFlags.NonPublic)!
                    .GetValue(md);

            writer.WriteStartObject();
            // Entries whose type has no assembly-qualified name are skipped, and the rest are
            // sorted by full type name so the output order does not depend on map order.
            foreach ((MetadataType metaType, object Item) in
                items
                    .Where((a, b) => !string.IsNullOrEmpty(a.Type.AssemblyQualifiedName))
                    .OrderBy(it => it.Item1.Type.FullName))
            {
                writer.WritePropertyName(metaType.Type.ActivatorName());
                serializer.Serialize(writer, Item);
            }
            writer.WriteEndObject();
        }

        public override object ReadJson(
            JsonReader reader,
            Type objectType,
            object existingValue,
            JsonSerializer serializer)
        {
            HashMap<MetadataType, object> items =
                JObject
                    .Load(reader)
                    .Properties()
                    .Filter(a => !a.Name.StartsWith(IgnoredPropertyPrefix)) // Ignore Prev MetaData
                    .Map(a => Type.GetType(a.Name)
                        .Apply(g => (new MetadataType(g), serializer.Deserialize(a.Value.CreateReader(), g))))
                    .Apply(a => new HashMap<MetadataType, object>(a));

            // The binding flags limit the search to non-public instance constructors, so Metadata
            // must have one that takes the HashMap as its single argument.
            Metadata ret = (Metadata)Activator.CreateInstance(
                typeof(Metadata),
                BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                new object[] { items },
                null);

            return ret;
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Metadata);
    }
}
