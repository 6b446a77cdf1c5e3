/*
 * Defines the command cases that can be applied to a style and their JSON format. StyleCommand is
 * the abstract base of a closed set of cases: style, choice, option, custom option, fine tuning,
 * custom check and global setting commands, plus publishing. StyleCommandCon has one static
 * factory per case. The converter writes a case's public fields plus a "discriminant" holding its
 * runtime class name. Reading passes that name and StyleCommandCon to
 * JsonConverterHelpers.InvokeUnionConstructor, so a case only round-trips when a StyleCommandCon
 * method has exactly its class name.
 */
using System;
using System.Linq;
using System.Reflection;
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
	// ReSharper disable InconsistentNaming
	[Serializable] 
	[JsonConverter(typeof (StyleCommandJsonConverter))] 
	public abstract class StyleCommand : IEquatable<StyleCommand>, IComparable<StyleCommand>, IComparable   
	{  
		/// <summary>
		/// Each abstract member here has the name and parameter list of the StyleCommandCon factory
		/// for that case; the concrete subclasses supply the bodies.
		/// </summary>
		public abstract StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style);
		/// <summary>
		/// Only styleId is required; every other argument is an Option, so a caller can pass None
		/// for any of them independently.
		/// </summary>
		public abstract StyleCommand UpdateStyleCommand(StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding);
		public abstract StyleCommand DeleteStyleCommand(StyleId styleId);
		/// <summary>
		/// Edition is a decimal, which is why ReadJson switches the reader to decimal number
		/// parsing before loading.
		/// </summary>
		public abstract StyleCommand PublishStyleCommand(StyleId styleId, decimal edition);

		/// <summary>
		/// In the choice commands the group is optional but the choice itself is required; the same
		/// four parameters recur in update and delete.
		/// </summary>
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
		
		/// <summary>
		/// The JSON converter treats a member named Tag specially. WriteJson moves a public field
		/// called Tag to the end, and CanConvert requires a runtime property with that name.
		/// </summary>
		public abstract int Tag { get; }

		// ReSharper restore InconsistentNaming
		/// <summary>
		///  Standard comparison
		/// </summary>
		public abstract int CompareTo(object obj);

		/// <summary>
		/// Standard comparison
		/// </summary>
		public abstract int CompareTo(StyleCommand other);

		/// <summary>
		/// Standard equality check
		/// </summary>
		public abstract bool Equals(StyleCommand other);

		/// <summary>
		/// Pattern matching.  Takes all possible lambdas for StyleCommand as arguments
		/// </summary>
		public abstract RETURN Match<RETURN>(
			Func<CreateStyleCommand, RETURN> CreateStyleCommand,
			Func<UpdateStyleCommand, RETURN> UpdateStyleCommand,
			Func<DeleteStyleCommand, RETURN> DeleteStyleCommand,
			Func<PublishStyleCommand, RETURN> PublishStyleCommand,
			Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand,
			Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand,
			Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand,
			Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand,
			Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand,
			Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand,
			Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand,
			Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand,
			Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand,
			Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand,
			Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand,
			Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand,
			Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, 
			Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, 
			Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand,
			Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, 
			Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, 
			Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand
		);
		/// <summary>
		/// Object.Equals override
		/// </summary>
		public override bool Equals(object obj) =>
			obj is StyleCommand && Equals((StyleCommand)obj);      
		
		/// <summary>
		/// Object.GetHashCode override
		/// </summary>
		public override int GetHashCode() =>
			throw new NotSupportedException();

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator == (StyleCommand x, StyleCommand y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));            
		
		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator != (StyleCommand x, StyleCommand y) =>
			!(x == y);            
		
		/// <summary>
		/// Greater than operator
		/// </summary>
		public static bool operator > (StyleCommand x, StyleCommand y) =>
			 !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;            
		
		/// <summary>
		/// Less than operator
		/// </summary>
		public static bool operator < (StyleCommand x, StyleCommand y) =>
			!ReferenceEquals(x, y) && (ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0);
		
		/// <summary>
		/// Greater than or equal to operator
		/// </summary>
		public static bool operator >= (StyleCommand x, StyleCommand y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
		
		/// <summary>
		/// Non-strict less than operator
		/// </summary>
		public static bool operator <= (StyleCommand x, StyleCommand y) =>
			ReferenceEquals(x, y) || (ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) <= 0);
		
	}

	/// <summary>
	/// Holds one static factory per case, each returning the base type. ReadJson looks these
	/// methods up by name through the discriminant, so renaming one, or a case class, breaks
	/// reading of existing JSON for that case.
	/// </summary>
	public static class StyleCommandCon	 
	{  
		/// <summary>
		/// Convenience overload that takes the id from style.Id. It shares its name with the next
		/// overload, and CanConvert only checks that some method with the name exists.
		/// </summary>
		public static StyleCommand CreateStyleCommand(StyleDefinition style)=>
			new CreateStyleCommand(style.Id, style);
		public static StyleCommand CreateStyleCommand(StyleId styleId, StyleDefinition style)=>
			new CreateStyleCommand(styleId, style);
		/// <summary>
		/// Passes all nine arguments straight through in order; any Option left as None stays None
		/// in the command.
		/// </summary>
		public static StyleCommand UpdateStyleCommand(StyleId styleId, Option<StyleId> newId, Option<StyleDescription> description, Option<StyleChecksum> parentStyle, Option<StyleId> parentStyleId, Option<bool> isBuiltInStyle, Option<BrandingImage> brandingImage, Option<PoweredByImage> poweredByImage, Option<bool> isProprietaryBranding)=>
			new UpdateStyleCommand(styleId, newId, description, parentStyle, parentStyleId, isBuiltInStyle, brandingImage, poweredByImage, isProprietaryBranding);
		public static StyleCommand DeleteStyleCommand(StyleId styleId)=>
			new DeleteStyleCommand(styleId);
		/// <summary>
		/// No range check is made on edition here; any decimal, including zero or negative, is
		/// accepted.
		/// </summary>
		public static StyleCommand PublishStyleCommand(StyleId styleId, decimal edition)=>
			new PublishStyleCommand(styleId, edition);

		public static StyleCommand CreateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)=>
			new CreateStyleChoiceCommand(styleId, checkId, group, choice);
		public static StyleCommand UpdateStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)=>
			new UpdateStyleChoiceCommand(styleId, checkId, group, choice);
		public static StyleCommand DeleteStyleChoiceCommand(StyleId styleId, CheckId checkId, Option<StyleChoiceGroup> group, StyleChoice choice)=>
			new DeleteStyleChoiceCommand(styleId, checkId, group, choice);

		public static StyleCommand CreateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)=>
			new CreateStyleOptionCommand(styleId, checkId, option);
		public static StyleCommand UpdateStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)=>
			new UpdateStyleOptionCommand(styleId, checkId, option);
		public static StyleCommand DeleteStyleOptionCommand(StyleId styleId, CheckId checkId, StyleOption option)=>
			new DeleteStyleOptionCommand(styleId, checkId, option);

		public static StyleCommand CreateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)=>
			new CreateStyleCustomOptionCommand(styleId, checkId, customOption);
		public static StyleCommand UpdateStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)=>
			new UpdateStyleCustomOptionCommand(styleId, checkId, customOption);
		public static StyleCommand DeleteStyleCustomOptionCommand(StyleId styleId, CheckId checkId, StyleCustomOption customOption)=>
			new DeleteStyleCustomOptionCommand(styleId, checkId, customOption);

		public static StyleCommand CreateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)=>
			new CreateStyleFineTuningCommand(styleId, checkId, fineTuning);
		public static StyleCommand UpdateStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)=>
			new UpdateStyleFineTuningCommand(styleId, checkId, fineTuning);
		public static StyleCommand DeleteStyleFineTuningCommand(StyleId styleId, CheckId checkId, StyleFineTuning fineTuning)=>
			new DeleteStyleFineTuningCommand(styleId, checkId, fineTuning);

		public static StyleCommand CreateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)=>
			new CreateStyleCustomCheckCommand(styleId, customCheck);
		public static StyleCommand UpdateStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)=>
			new UpdateStyleCustomCheckCommand(styleId, customCheck);
		public static StyleCommand DeleteStyleCustomCheckCommand(StyleId styleId, StyleCustomCheck customCheck)=>
			new DeleteStyleCustomCheckCommand(styleId, customCheck); 
		public static StyleCommand CreateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)=>
			new CreateStyleGlobalSettingCommand(styleId, globalSetting);
		public static StyleCommand UpdateStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)=>
			new UpdateStyleGlobalSettingCommand(styleId, globalSetting);
		public static StyleCommand DeleteStyleGlobalSettingCommand(StyleId styleId, StyleGlobalSetting globalSetting)=>
			new DeleteStyleGlobalSettingCommand(styleId, globalSetting);

	} 

	/// <summary>
	/// Serializes a case as a flat object of its public fields plus Tag and discriminant. It
	/// deserializes by handing the loaded object to the shared union helper.
	/// </summary>
	public class StyleCommandJsonConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// Uses the runtime type, not the declared StyleCommand type, so the concrete case's
			// fields and class name are what get written.
			var t = value.GetType();
			// Stays null unless a public field named Tag is found, in which case Tag is written
			// after the loop.
			FieldInfo typeInfo = null;

			writer.WriteStartObject();
			// Type.GetFields() returns only public fields, instance and static, so properties and
			// private state of the case are not written.
			foreach (var item in t.GetFields())
			{
				var name = item.Name;
				// Tag is held back rather than written in place. For example, fields A, Tag, B
				// come out as A, B, Tag, then discriminant.
				if (name == "Tag")
				{
					typeInfo = item;
					continue;
				}

				writer.WritePropertyName(name);
				// Each value goes back through the same serializer, so nested values such as
				// Options or ids use whatever converters that serializer has.
				serializer.Serialize(writer, item.GetValue(value));
			}

			if (typeInfo != null)
			{
				writer.WritePropertyName(typeInfo.Name);
				serializer.Serialize(writer, typeInfo.GetValue(value));
			}
			// The discriminant is always the last property and uses Type.Name, the class name
			// without namespace, to match the StyleCommandCon method names.
			writer.WritePropertyName("discriminant");
			writer.WriteValue(t.Name);
			writer.WriteEndObject();
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Without this, a fractional number such as 2.5 would be loaded as a double. Decimal
			// keeps values like an edition exact. The setting stays on the reader after this call
			// returns.
			reader.FloatParseHandling = FloatParseHandling.Decimal;

			// Loads the whole object into memory so the discriminant can be read regardless of
			// where it sits, even though WriteJson puts it last.
			var jO = JObject.Load(reader);
			// If the property is absent, the cast yields null, and that null is passed on to the
			// helper unchanged.
			var discriminant = (string)jO?["discriminant"];

			// Construction is delegated. The loaded object, the StyleCommandCon type and the
			// discriminant go to the helper, so the JSON property names must line up with what
			// that helper maps onto the factory's parameters.
			return JsonConverterHelpers.InvokeUnionConstructor(jO, typeof(StyleCommandCon), discriminant);
		}

		/// <summary>
		/// Accepts a type only when three checks pass: it is a StyleCommand, it has a Tag property,
		/// and StyleCommandCon has a method named after it.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			// Rejects any type outside the StyleCommand hierarchy before the reflection lookups
			// run.
			if (!typeof(StyleCommand).IsAssignableFrom(objectType))
				return false;

			// GetRuntimeProperties includes inherited members, and Tag is declared on
			// StyleCommand, so this holds for StyleCommand and for every subclass.
			var hasTag = objectType.GetRuntimeProperties().Any(a => a.Name == "Tag");
			if (!hasTag) return false;

			// The base type fails here because StyleCommandCon has no method named StyleCommand.
			// For example, DeleteStyleOptionCommand passes because
			// StyleCommandCon.DeleteStyleOptionCommand exists.
			var hasMethod = typeof(StyleCommandCon).GetMethods().Any(a => a.Name == objectType.Name);
			return hasMethod;
		}
	}
}
