/*
 * Defines a closed set of style-editing commands: an abstract base with 22 concrete cases, a
 * static class of factory methods that build each case, and a Json.NET converter that round-trips
 * them. Callers branch on a command with Match, which takes one handler per case. Commands are
 * compared through Equals, CompareTo and the operators, which settle null cases before calling the
 * abstract members. Serialising writes a command's public fields plus a type marker. Deserialising
 * reads that marker back as a StyleCommandType name and calls the StyleCommandCon method named
 * after it, so every case needs a factory there whose name matches.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	/// <summary>
	/// The attribute sends JSON reading and writing of StyleCommand values through
	/// StyleCommandJsonConverter below.
	/// </summary>
	[Serializable]
	[JsonConverter(typeof(StyleCommandJsonConverter))]
	public abstract class StyleCommand : IEquatable<StyleCommand>, IComparable<StyleCommand>, IComparable
	{
		/// <summary>
		/// Each case must supply all 22 of these builders, one per command kind; their parameter
		/// lists mirror the matching StyleCommandCon factories.
		/// </summary>
		public abstract StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style);

		public abstract StyleCommand UpdateStyleCommand(StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding);

		public abstract StyleCommand DeleteStyleCommand(StyleId styleId);

		public abstract StyleCommand PublishStyleCommand(StyleId styleId, decimal edition);

		public abstract StyleCommand CreateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice);

		public abstract StyleCommand UpdateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice);

		public abstract StyleCommand DeleteStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice);

		public abstract StyleCommand CreateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option);

		public abstract StyleCommand UpdateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option);

		public abstract StyleCommand DeleteStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option);

		public abstract StyleCommand CreateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption);

		public abstract StyleCommand UpdateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption);

		public abstract StyleCommand DeleteStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption);

		public abstract StyleCommand CreateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning);

		public abstract StyleCommand UpdateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning);

		public abstract StyleCommand DeleteStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning);

		public abstract StyleCommand CreateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck);

		public abstract StyleCommand UpdateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck);

		public abstract StyleCommand DeleteStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck);

		public abstract StyleCommand CreateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting);

		public abstract StyleCommand UpdateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting);

		public abstract StyleCommand DeleteStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting);

		public abstract int Tag { get; }

		public abstract int CompareTo(object obj);

		public abstract int CompareTo(StyleCommand other);

		public abstract bool Equals(StyleCommand other);

		/// <summary>
		/// Match takes one handler per case, 22 in total, so adding a case changes this signature
		/// and every call site.
		/// </summary>
		public abstract RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand);

		#region Object overrides

		/// <summary>
		/// A null obj or an object that is not a StyleCommand yields false; otherwise the typed
		/// Equals decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as StyleCommand;
			// Casting to object makes the null test a plain reference check instead of calling the
			// overloaded == below, which itself calls Equals.
			return (object)other != null && Equals(other);
		}

		public override int GetHashCode()
		{
			throw new NotSupportedException();
		}

		public static bool operator ==(StyleCommand x, StyleCommand y)
		{
			// Two nulls, or the same instance, are equal here; a null left side with a non-null
			// right side is unequal; otherwise x.Equals(y) decides, so a null right side is left
			// to the case's own Equals.
			if (ReferenceEquals(x, y)) return true;
			if ((object)x == null) return false;
			return x.Equals(y);
		}
		public static bool operator !=(StyleCommand x, StyleCommand y) => !(x == y);
		/// <summary>
		/// Across the comparison operators null sorts before any command: with c non-null, null
		/// &lt; c and null &lt;= c are true, null &gt; c and null &gt;= c are false, and null
		/// compared with null counts as equal.
		/// </summary>
		public static bool operator >(StyleCommand x, StyleCommand y)
		{
			if (ReferenceEquals(x, y)) return false;
			if ((object)x == null) return false;
			return x.CompareTo(y) > 0;
		}
		public static bool operator <(StyleCommand x, StyleCommand y)
		{
			if (ReferenceEquals(x, y)) return false;
			// Reaching this line means x and y are not the same reference, so with x null, y is
			// non-null exactly when x sorts first.
			if ((object)x == null) return (object)y != null;
			return x.CompareTo(y) < 0;
		}
		public static bool operator >=(StyleCommand x, StyleCommand y)
		{
			if (ReferenceEquals(x, y)) return true;
			if ((object)x == null) return false;
			return x.CompareTo(y) >= 0;
		}
		public static bool operator <=(StyleCommand x, StyleCommand y)
		{
			if (ReferenceEquals(x, y)) return true;
			// With x null and y non-null, x sorts first, so <= holds; two nulls already returned
			// true above.
			if ((object)x == null) return (object)y != null;
			return x.CompareTo(y) <= 0;
		}

		#endregion
	}

	/// <summary>
	/// Each factory builds one case and returns it typed as the base. ReadJson finds these methods
	/// by name, so renaming one breaks reading that case from JSON.
	/// </summary>
	public static class StyleCommandCon
	{
		/// <summary>
		/// This overload takes the id from style.Id; the next one lets the caller pass an id
		/// separately from the definition.
		/// </summary>
		public static StyleCommand CreateStyleCommand(StyleDefinition style) => new CreateStyleCommand(style.Id, style);

		public static StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style) => new CreateStyleCommand(styleId, style);

		public static StyleCommand UpdateStyleCommand(StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding) => new UpdateStyleCommand(styleId, newId, description, parentStyle, parentStyleId, isBuiltInStyle, brandingImage, poweredByImage, isProprietaryBranding);

		public static StyleCommand DeleteStyleCommand(StyleId styleId) => new DeleteStyleCommand(styleId);

		public static StyleCommand PublishStyleCommand(StyleId styleId, decimal edition) => new PublishStyleCommand(styleId, edition);

		public static StyleCommand CreateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => new CreateStyleChoiceCommand(styleId, checkId, group, choice);

		public static StyleCommand UpdateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => new UpdateStyleChoiceCommand(styleId, checkId, group, choice);

		public static StyleCommand DeleteStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice) => new DeleteStyleChoiceCommand(styleId, checkId, group, choice);

		public static StyleCommand CreateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => new CreateStyleOptionCommand(styleId, checkId, option);

		public static StyleCommand UpdateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => new UpdateStyleOptionCommand(styleId, checkId, option);

		public static StyleCommand DeleteStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option) => new DeleteStyleOptionCommand(styleId, checkId, option);

		public static StyleCommand CreateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => new CreateStyleCustomOptionCommand(styleId, checkId, customOption);

		public static StyleCommand UpdateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => new UpdateStyleCustomOptionCommand(styleId, checkId, customOption);

		public static StyleCommand DeleteStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption) => new DeleteStyleCustomOptionCommand(styleId, checkId, customOption);

		public static StyleCommand CreateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => new CreateStyleFineTuningCommand(styleId, checkId, fineTuning);

		public static StyleCommand UpdateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => new UpdateStyleFineTuningCommand(styleId, checkId, fineTuning);

		public static StyleCommand DeleteStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning) => new DeleteStyleFineTuningCommand(styleId, checkId, fineTuning);

		public static StyleCommand CreateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => new CreateStyleCustomCheckCommand(styleId, customCheck);

		public static StyleCommand UpdateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => new UpdateStyleCustomCheckCommand(styleId, customCheck);

		public static StyleCommand DeleteStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck) => new DeleteStyleCustomCheckCommand(styleId, customCheck);

		public static StyleCommand CreateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => new CreateStyleGlobalSettingCommand(styleId, globalSetting);

		public static StyleCommand UpdateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => new UpdateStyleGlobalSettingCommand(styleId, globalSetting);

		public static StyleCommand DeleteStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting) => new DeleteStyleGlobalSettingCommand(styleId, globalSetting);
	}

	/// <summary>
	/// Writes a command as a flat JSON object of its fields plus a "___type" marker, and rebuilds
	/// it by calling the matching StyleCommandCon factory.
	/// </summary>
	public class StyleCommandJsonConverter : JsonConverter
	{
		public StyleCommandJsonConverter()
		{
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// GetFields with no binding flags returns only public fields of the runtime case type,
			// so non-public state is not written.
			Type valueType = value.GetType();
			FieldInfo tagFieldInfo = null;

			writer.WriteStartObject();
			foreach (var fieldInfo in valueType.GetFields())
			{
				string fieldName = fieldInfo.Name;
				// The "___tag" field is held back during the loop and written after all other
				// fields. For example, a case with public fields A and B is written as
				// {"A":…,"B":…,"___tag":…,"___type":…}.
				if (fieldName == "___tag")
				{
					tagFieldInfo = fieldInfo;
					continue;
				}

				writer.WritePropertyName(fieldName);
				serializer.Serialize(writer, fieldInfo.GetValue(value));
			}

			// A case type without a "___tag" field gets no such property.
			if (tagFieldInfo != null)
			{
				writer.WritePropertyName(tagFieldInfo.Name);
				serializer.Serialize(writer, tagFieldInfo.GetValue(value));
			}

			// The marker is always written last; ReadJson converts it back to a StyleCommandType
			// to pick the factory.
			writer.WritePropertyName("___type");
			writer.WriteValue(JsonConverterHelpers.GetUnionTypeDescription(valueType));

			writer.WriteEndObject();
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Decimal handling keeps JSON numbers, such as a published edition, as decimal rather
			// than double, so a value like 1.1 is not rounded through binary floating point.
			reader.FloatParseHandling = FloatParseHandling.Decimal;

			// Loading the whole object first lets "___type" be found wherever it appears, even
			// after the fields it governs.
			var jsonObject = JObject.Load(reader);

			// The marker is converted to the StyleCommandType enum and ToString gives the member's
			// name; if "___type" is absent the result is null.
			var enumTypeDescription = jsonObject?["___type"]?.ToObject(typeof(StyleCommandType))?.ToString();
			// A member name such as PublishStyle becomes PublishStyleCommand; a null name becomes
			// just "Command", since concatenating null adds nothing.
			var constructorName = enumTypeDescription + "Command";
			// The helper finds the StyleCommandCon method with this name and calls it with values
			// taken from the loaded JSON object.
			return JsonConverterHelpers.InvokeUnionConstructor(jsonObject, typeof(StyleCommandCon), constructorName);
		}

		public override bool CanConvert(Type objectType)
		{
			// Three tests must all pass: the type derives from StyleCommand, it has a runtime
			// property named "Selector", and StyleCommandCon has a method with the same name as
			// the type. The base StyleCommand fails the last test, because no factory is named
			// StyleCommand.
			if (typeof (StyleCommand).IsAssignableFrom(objectType)
				&& objectType.GetRuntimeProperties().Any(x => x.Name == "Selector"))
			{
				return typeof(StyleCommandCon).GetMethods().Any(m => m.Name == objectType.Name);
			}

			return false;
		}
	}
}
