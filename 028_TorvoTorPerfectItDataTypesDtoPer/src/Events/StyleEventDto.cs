using System;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Domain = TorvoTor.PerfectIt.DataTypes.Styles.Events;

    /// <summary>
    /// PerfectIt4 kinds of style event; each DTO passes its own to the base constructor.
    /// </summary>
    public enum StyleEventType
    {
        /// <summary>
        /// ReadJson reads EventType as an integer, so each member's position (StyleChanged 0 to
        /// StyleCheckOptionChanged 3) is what stored JSON holds, and reordering members changes how
        /// old JSON is read.
        /// </summary>
        StyleChanged,
        StyleCheckFineTuned,
        GlobalSettingChanged,
        StyleCheckOptionChanged
    }

    /// <summary>
    /// Base DTO of the PerfectIt4 style events. JSON is read back as the subclass its EventType names.
    /// </summary>
    [JsonConverter(typeof(StyleEventDtoJsonConverter))]
    public abstract class StyleEventDto
    {
        /// <summary>
        /// Has no setter, so populating from JSON cannot change it; the type comes only from the
        /// subclass created.
        /// </summary>
        private readonly StyleEventType _eventType;

        protected StyleEventDto(StyleEventType eventType)
        {
            _eventType = eventType;
        }

        public Guid EventId { get; set; }

        public StyleEventType EventType => _eventType;

        public StyleIdDto StyleId { get; set; }

        public DateTime TimeStamp { get; set; }

        public abstract Domain.StyleEvent ToDomain();

        /// <summary>
        /// Any other domain subclass, and a null value, match no case and end in the
        /// ArgumentException.
        /// </summary>
        public static StyleEventDto FromStyleEvent(Domain.StyleEvent value)
        {
            switch (value)
            {
                case Domain.UpdatedStyleEvent v: return UpdatedStyleEventDto.FromDomain(v);
                case Domain.UpdatedStyleFineTuningEvent v: return UpdatedStyleFineTuningEventDto.FromDomain(v);
                case Domain.UpdatedStyleGlobalSettingEvent v: return UpdatedStyleGlobalSettingEventDto.FromDomain(v);
                case Domain.UpdatedStyleOptionEvent v: return UpdatedStyleOptionEventDto.FromDomain(v);
            }

            throw new ArgumentException("Expected event sub-class.");
        }
    }

    public class StyleEventDtoJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => objectType == typeof(StyleEventDto);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the whole object first lets EventType be read wherever it appears, before
            // the target type is chosen.
            var jObject = JObject.Load(reader);
            StyleEventDto dto;
            // The JObject indexer is case-sensitive, so the property must be spelled EventType.
            // Example: 2 creates an UpdatedStyleGlobalSettingEventDto, while 4 passes the cast and
            // reaches the default throw.
            switch ((StyleEventType)jObject[nameof(StyleEventDto.EventType)].Value<int>())
            {
                case StyleEventType.StyleChanged: dto = new UpdatedStyleEventDto(); break;
                case StyleEventType.StyleCheckFineTuned: dto = new UpdatedStyleFineTuningEventDto(); break;
                case StyleEventType.GlobalSettingChanged: dto = new UpdatedStyleGlobalSettingEventDto(); break;
                case StyleEventType.StyleCheckOptionChanged: dto = new UpdatedStyleOptionEventDto(); break;
                default: throw new JsonSerializationException("Unknown style event type.");
            }

            // The loaded object is replayed through a new reader so that the other properties land
            // on the instance chosen above.
            serializer.Populate(jObject.CreateReader(), dto);
            return dto;
        }
    }
}
