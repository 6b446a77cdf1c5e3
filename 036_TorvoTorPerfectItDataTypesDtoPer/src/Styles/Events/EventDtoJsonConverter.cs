/*
 * Reads any StyleEventDto from JSON. The JsonConverter attribute on the abstract base sends
 * deserialisation to StyleEventDtoJsonConverter. It loads the whole object, reads the integer
 * EventType and parses the same JSON again as the matching concrete DTO class. That second pass
 * uses settings whose contract resolver gives concrete StyleEventDto subclasses no converter, so
 * the default object deserialiser fills their properties. Writing is left to Json.NET's default
 * handling, because CanWrite is false.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
#pragma warning disable SA1402       // FileMayOnlyContainASingleType

    /// <summary>
    /// DTO converter for the <see cref="StyleEventDto"/> hierarchy.
    /// </summary>
    public class StyleEventDtoJsonConverter : JsonConverter
    {
        /// <summary>
        /// One shared, static settings object serves every read. Without this resolver,
        /// deserialising a concrete subclass would find the JsonConverter attribute inherited from
        /// StyleEventDto and enter ReadJson again, recursing instead of filling properties.
        /// </summary>
        private static readonly JsonSerializerSettings SpecifiedClassConversionSettings = new JsonSerializerSettings
        {
            ContractResolver = new StyleEventDtoSpecifiedConcreteClassConverter(),
        };

        /// <inheritdoc />
        public override bool CanWrite => false;

        /// <inheritdoc />
        public override bool CanConvert(Type objectType)
        {
            // True for the abstract base and for each subclass, so the converter also claims
            // properties and collections typed as a concrete event DTO.
            return typeof(StyleEventDto).IsAssignableFrom(objectType);
        }

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Json.NET does not call this while CanWrite is false; event DTOs are written through
            // default property serialisation, including EventType.
            throw new System.NotImplementedException();
        }

        /// <inheritdoc />
        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // A completely new serializer is used for the concrete type so that the state of the calling serializer
            // (reader position, dates, anything else stateful) does not interfere with the result.
            var jObject = JObject.Load(reader);
            // EventType must be stored as a number, because it is read as an int and cast to the
            // enum. The same name is used for lookup as for writing, so a renamed property or a
            // naming policy that changes case would break this lookup.
            var type = (StyleEventType)jObject[nameof(StyleEventDto.EventType)]!.Value<int>();

            // Each case maps one StyleEventType value to its DTO class. For example, a JSON value
            // equal to DeletedStyleOption yields a DeletedStyleOptionEventDto. A new event type
            // needs a case here and a matching case in StyleEventDto.FromStyleEvent.
            switch (type)
            {
                case StyleEventType.CreatedStyle:
                    // The JSON EventType is used only to choose the class here. The property has
                    // no setter, so the value the object ends up with comes from the constructor
                    // of the chosen DTO.
                    return JsonConvert.DeserializeObject<CreatedStyleEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyle:
                    return JsonConvert.DeserializeObject<UpdatedStyleEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyle:
                    return JsonConvert.DeserializeObject<DeletedStyleEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.PublishedStyle:
                    return JsonConvert.DeserializeObject<PublishedStyleEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.CreatedStyleChoice:
                    return JsonConvert.DeserializeObject<CreatedStyleChoiceEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyleChoice:
                    return JsonConvert.DeserializeObject<UpdatedStyleChoiceEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyleChoice:
                    return JsonConvert.DeserializeObject<DeletedStyleChoiceEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.CreatedStyleOption:
                    return JsonConvert.DeserializeObject<CreatedStyleOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyleOption:
                    return JsonConvert.DeserializeObject<UpdatedStyleOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyleOption:
                    return JsonConvert.DeserializeObject<DeletedStyleOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.CreatedStyleCustomOption:
                    return JsonConvert.DeserializeObject<CreatedStyleCustomOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyleCustomOption:
                    return JsonConvert.DeserializeObject<UpdatedStyleCustomOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyleCustomOption:
                    return JsonConvert.DeserializeObject<DeletedStyleCustomOptionEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.CreatedStyleFineTuning:
                    return JsonConvert.DeserializeObject<CreatedStyleFineTuningEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyleFineTuning:
                    return JsonConvert.DeserializeObject<UpdatedStyleFineTuningEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyleFineTuning:
                    return JsonConvert.DeserializeObject<DeletedStyleFineTuningEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.CreatedStyleGlobalSetting:
                    return JsonConvert.DeserializeObject<CreatedStyleGlobalSettingEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.UpdatedStyleGlobalSetting:
                    return JsonConvert.DeserializeObject<UpdatedStyleGlobalSettingEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);

                case StyleEventType.DeletedStyleGlobalSetting:
                    return JsonConvert.DeserializeObject<DeletedStyleGlobalSettingEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);
                case StyleEventType.CreatedStyleCustomCheck:
                    return JsonConvert.DeserializeObject<CreatedStyleCustomCheckEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);
                case StyleEventType.UpdatedStyleCustomCheck:
                    return JsonConvert.DeserializeObject<UpdatedStyleCustomCheckEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);
                case StyleEventType.DeletedStyleCustomCheck:
                    return JsonConvert.DeserializeObject<DeletedStyleCustomCheckEventDto>(jObject.ToString(), SpecifiedClassConversionSettings);
                // A number that matches no case gives null rather than an exception, so callers
                // receive a null event.
                default: return null;
            }
        }
    }

    /// <summary>
    /// Controls the contract handling for <see cref="StyleEventDto"/>, specifically specifying that the resolver should not use the
    /// <see cref="StyleEventDtoJsonConverter"/> serialiser.
    /// </summary>
    public class StyleEventDtoSpecifiedConcreteClassConverter : DefaultContractResolver
    {
        /// <inheritdoc />
        protected override JsonConverter? ResolveContractConverter(Type objectType)
        {
            // Only concrete subclasses lose their converter. The abstract StyleEventDto still
            // resolves to StyleEventDtoJsonConverter, so a value typed as the base inside an event
            // still goes through the type dispatch.
            if (typeof(StyleEventDto).IsAssignableFrom(objectType) && !objectType.IsAbstract)
            {
                return null;
            }

            // Every other type keeps normal converter resolution, including converters declared by
            // attributes on those types.
            return base.ResolveContractConverter(objectType);
        }
    }

#pragma warning restore SA1402       // FileMayOnlyContainASingleType
}
