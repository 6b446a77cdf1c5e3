/*
 * Reads and writes a map from style choice group to its choices. The grouped JSON layout is an
 * array alternating group objects and choice arrays. The flat layout is an array of choices, all
 * filed under the empty group. ReadJson chooses the layout by testing whether the first element
 * reads as a named group.
 */
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Converters
{
	/// <summary>
	/// Deserializes the JSON representation of a value that can be either a Map or an Lst, with different
	/// underlying behaviour depending on the nature of the input document.
	/// </summary>
	internal sealed class MapOrLstStyleChoicebyStyleChoicesGroupJsonConverter : JsonConverter
	{
		public override object ReadJson(
			JsonReader reader,
			Type objectType,
			object existingValue,
			JsonSerializer serializer
		)
		{
			LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>> outputMap = LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty;
			JToken token = JToken.Load(reader);
			StyleChoiceGroup lastGroup = StyleChoiceGroup.Empty;

			// For [ {A}, [c1,c2], {B}, [c3] ] the result is A→[c1,c2] and B→[c3]. An empty array
			// has no First, so it takes the flat path and yields an empty map.
			if (IsGroupInArray(token.First, serializer))
			{
				StyleChoiceGroup styleChoicesGroup = StyleChoiceGroup.Empty;

				foreach (JToken item in token.Children())
				{
					// An item that fails to read as a list is taken as the group for the lists
					// that follow. A repeated group has its choices appended.
					try
					{
						Lst<StyleChoice> styleChoices = serializer.Deserialize<Lst<StyleChoice>>(item.CreateReader());
						outputMap = outputMap.AddOrUpdate(
							styleChoicesGroup,
							entry => entry.AddRange(styleChoices),
							() => styleChoices
						);
					}
					catch (Exception)
					{
						styleChoicesGroup = serializer.Deserialize<StyleChoiceGroup>(item.CreateReader());
					}
				}
			}
			else
			{
				// lastGroup is never reassigned, so every flat choice lands under
				// StyleChoiceGroup.Empty.
				foreach (JToken styleChoicesToken in token.Children())
				{
					StyleChoice styleChoices =
						serializer.Deserialize<StyleChoice>(styleChoicesToken.CreateReader());

					outputMap = outputMap.AddOrUpdate(
						lastGroup,
						entry => entry.Add(styleChoices),
						() => Lst<StyleChoice>.Empty.Add(styleChoices)
					);
				}
			}

			return outputMap;
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Map<StyleChoiceGroup, Lst<StyleChoice>>);
		}

		public override void WriteJson(
			JsonWriter writer,
			object value,
			JsonSerializer serializer
		)
		{
			Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices = (Map<StyleChoiceGroup, Lst<StyleChoice>>) value;
			if (IsEmpty(styleChoices))
			{
				writer.WriteEmptyArray();
			}
			else if (styleChoices.IsLegacyStyleChoicesGroup())
			{
				// Each group's choices are written as a bare array, without the group object.
				foreach ((StyleChoiceGroup group, Lst<StyleChoice> choices) in styleChoices)
				{
					writer.WriteAsArray(() =>
					{
						foreach (StyleChoice styleChoice in choices)
						{
							WriteLegacyStyleChoice(writer, styleChoice);
						}
					});
				}
			}
			else
			{
				// This alternating group/array layout is the one the grouped branch of ReadJson
				// parses back.
				writer.WriteAsArray(() =>
				{
					foreach ((StyleChoiceGroup group, Lst<StyleChoice> choices) in styleChoices)
					{
						writer.WriteRawValue(JsonConvert.SerializeObject(group));

						writer.WriteAsArray(() =>
						{
							foreach (StyleChoice styleChoice in choices)
							{
								WriteLegacyStyleChoice(writer, styleChoice);
							}
						});
					}
				});
			}
		}

		private static bool IsEmpty(
			Map<StyleChoiceGroup, Lst<StyleChoice>> styleChoices
		)
		{
			return styleChoices == LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty;
		}

		private static bool IsGroupInArray(
			JToken token,
			JsonSerializer serializer
		)
		{
			if (token == null)
			{
				return false;
			}

			try
			{
				StyleChoiceGroup styleChoiceGroup = (StyleChoiceGroup) serializer
					.Deserialize(token.CreateReader(), typeof(StyleChoiceGroup));
			   // A null token, a failed read, or a group without a Name all count as the flat
			   // layout.
			   return styleChoiceGroup.Name != null;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static void WriteLegacyStyleChoice(
			JsonWriter writer,
			StyleChoice styleChoice
		)
		{
			// Uses JsonConvert's default settings, not the settings or converters of the
			// serializer passed in.
			writer.WriteRawValue(JsonConvert.SerializeObject(styleChoice));
		}
	}
}
