/*
 * Converts a map from style choice groups to their lists of style choices to and from JSON, in two
 * shapes. The grouped shape is one array alternating a group object with the array of that group's
 * choices; the legacy shape is a flat array of choices, all filed under StyleChoiceGroup.Empty.
 * ReadJson picks the shape by testing the first element, and WriteJson picks it with
 * IsLegacyStyleChoicesGroup, writing an empty map as [] in either case.
 */
using System;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Styles;
// ReSharper disable StaticMemberInGenericType
// ReSharper disable UsePatternMatching

// ReSharper disable once CheckNamespace
namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    internal sealed class StyleChoiceGroupJsonConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader,
                                        Type objectType,
                                        object existingValue,
                                        JsonSerializer serializer)
        {
            // legacyGroup starts as Empty, so choices met before any group object, and every
            // choice in the legacy shape, are filed under the Empty key.
            LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices = LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty;
            JToken data = JToken.Load(reader);
            var legacyGroup = StyleChoiceGroup.Empty;

            // An empty array has no First, so it takes the legacy path and yields an empty map,
            // matching how WriteJson writes an empty map.
            return IsWrappedWithGroupName(data.First, serializer) 
                       ? ReadNewJson(data, serializer, styleChoices, legacyGroup)
                       : ReadLegacyJson(data, serializer, styleChoices, legacyGroup);
        }

        /// <summary>
        /// Reads the data of style choices that are wrapped with their style choice groups.
        /// </summary>
        private static Map<StyleChoiceGroup, Lst<StyleChoice>> ReadNewJson(
            JToken data, 
            JsonSerializer serializer, 
            Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices, 
            StyleChoiceGroup legacyGroup)
        {
            // The current group carries over between elements, so order matters: [G1, [c1, c2],
            // G2, [c3]] gives {G1: [c1, c2], G2: [c3]}, and a group seen twice gets its later
            // choices appended.
            foreach (JToken child in data.Children())
            {
                try
                {
                    var newStyleChoices = (Lst<StyleChoice>)serializer.Deserialize(child.CreateReader(),typeof(Lst<StyleChoice>));
                    styleChoices = styleChoices.AddOrUpdate(
                        legacyGroup,
                        choices => choices.AddRange(newStyleChoices),
                        () => newStyleChoices);
                }
                // if this is reached the child is a style choice group rather than a list of style choices
                catch (Exception)
                {
                    // Only a failed list read lands here; if the element is not a group either,
                    // this call's exception is not caught and leaves ReadJson.
                    legacyGroup = (StyleChoiceGroup)serializer.Deserialize(child.CreateReader(),
                                                                           typeof(StyleChoiceGroup));
                }
            }
            return styleChoices;
        }

        /// <summary>
        /// Reads the data of the old style choice group
        /// </summary>
        private static Map<StyleChoiceGroup, Lst<StyleChoice>> ReadLegacyJson(
            JToken data,
            JsonSerializer serializer,
            Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices,
            StyleChoiceGroup legacyGroup)
        {
            foreach (JToken child in data.Children())
            {
                // Each element must be a single style choice; they accumulate under the one Empty
                // key in array order.
                var styleChoice = (StyleChoice)serializer.Deserialize(child.CreateReader(),typeof(StyleChoice));

                styleChoices = styleChoices.AddOrUpdate(
                    legacyGroup,
                    choices => choices.Add(styleChoice),
                    () => Lst<StyleChoice>.Empty.Add(styleChoice));
            }

            return styleChoices;
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Map<StyleChoiceGroup, Lst<StyleChoice>>);

        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            var styleGroup = (Map<StyleChoiceGroup, Lst<StyleChoice>>)value;

            if (IsEmpty(styleGroup))
            {
                writer.WriteEmptyArray();
                return;
            }

            // Legacy maps are written without group objects; each entry's choices become one array
            // of their own.
            if (styleGroup.IsLegacyStyleChoicesGroup())
            {
                foreach (var (group, choices) in styleGroup)
                {
                    writer.WriteAsArray(() =>
                                        {
                                            foreach (var choice in choices)
                                            {
                                                SerializeStyleChoice(writer, choice);
                                            }
                                        });
                }
            }
            else
            {
                // Entries come out in the map's key order, each as the raw group JSON followed by
                // an array of its choices, which is the shape ReadNewJson expects.
                writer.WriteAsArray(() =>
                                    {
                                        foreach (var (group, styleChoice) in styleGroup)
                                        {
                                            // Groups and choices are written with JsonConvert's
                                            // default settings and inserted raw, not through the
                                            // passed serializer.
                                            writer.WriteRawValue(JsonConvert.SerializeObject(group));
                                            writer.WriteAsArray(() =>
                                                                {
                                                                    foreach (var choice in styleChoice)
                                                                    {
                                                                        SerializeStyleChoice(writer, choice);
                                                                    }
                                                                });
                                        }
                                    });
            }
        }

        /// <summary>
        /// Relies on Map equality with Map.Empty, so any map with no entries counts as empty,
        /// whatever instance it is.
        /// </summary>
        private static bool IsEmpty(Map<StyleChoiceGroup, Lst<StyleChoice>> styleGroup) =>
            styleGroup == LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty;

        private static bool IsWrappedWithGroupName(JToken firstChild, JsonSerializer serializer)
        {
            if (firstChild == null)
            {
                return false;
            }

            try
            {
                // Returns true only when the first element deserializes as a group with a non-null
                // Name; any failure or missing element means the legacy flat shape.
                return ((StyleChoiceGroup)serializer.Deserialize(firstChild.CreateReader(),
                                                                 typeof(StyleChoiceGroup))).Name != null; 
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void SerializeStyleChoice(JsonWriter jsonWriter, StyleChoice styleChoice) =>
            jsonWriter.WriteRawValue(JsonConvert.SerializeObject(styleChoice));
    }
}
