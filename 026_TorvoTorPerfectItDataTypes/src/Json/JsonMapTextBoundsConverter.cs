using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    /// <summary>
    /// Writes the map as an array of two-int rows and reads it back, rebuilding each key from its
    /// row position. TKey needs an int field named Index and a constructor taking one int.
    /// </summary>
    public class JsonMapTextBoundsConverter<TKey> : JsonConverter
    {
        public JsonMapTextBoundsConverter()
        {

        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var map = (Map<TKey, TextBounds>)value;
            // Convert to 2d array where the TextBounds is the second element
            // and convert key to index
            var indexAndTextBounds = map.AsEnumerable().Map((a) => ((int)typeof(TKey).GetField(nameof(ListScopingType.Index)).GetValue(a.Item1), a.Item2));
            int[,] array = indexAndTextBounds.To2DArray();

            writer.WriteStartArray();
            // This is the 1st dimension where each index is an array
            for (int i = 0; i < array.GetLength(0); i++)
            {
                writer.WriteStartArray();
                // This is the 2nd dimension where we have two ints as the value for the TextBounds
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    writer.WriteValue(array[i, j]);
                }
                writer.WriteEndArray();
            }
            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            LanguageExt.Map<TKey, TextBounds> rebuild = LanguageExt.Map<TKey, TextBounds>.Empty;
            var array = JToken.Load(reader);
            // Keys come from row order, not from stored data, so the written row order fixes which
            // key each row gets.
            int index = 0;
            foreach (var jsonToken in array.Children())
            {
                // read the object as an array of int - instead of raw Json object
                var key = (TKey)Activator.CreateInstance(typeof(TKey), new object[] { index });
                int[] value = (int[])serializer.Deserialize(jsonToken.CreateReader(), typeof(int[]));

                // Rows with neither value above zero add no entry, though the row still advances
                // the index.
                if (value[0] > 0 || value[1] > 0)
                {
                    var tb = TextBounds.New(Optional(value[0]), Optional(value[1]));

                    rebuild = rebuild.Add(key, tb);
                }

                index++;
            }
            return rebuild;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Map<TKey, TextBounds>);
        }
    }
}
