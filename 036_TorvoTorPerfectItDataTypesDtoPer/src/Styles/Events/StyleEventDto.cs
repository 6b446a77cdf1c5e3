using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    using Domain = TorvoTor.PerfectIt.DataTypes.Styles.Events;

    /// <summary>
    /// Abstract base class for all style event DTO classes.
    /// </summary>
    [JsonConverter(typeof(StyleEventDtoJsonConverter))]
    public abstract class StyleEventDto
    {
        private Guid eventId;
        /// <summary>
        /// Readonly and set only by the constructor. An EventType value in the JSON cannot change
        /// it; the concrete type chosen by the converter decides it.
        /// </summary>
        private readonly DataTypes.Styles.Events.StyleEventType eventType;
        private StyleIdDto? styleId;
        private DateTime timeStamp;

        /// <summary>
        /// Initialises a new instance of the <see cref="StyleEventDto"/> type.
        /// </summary>
        /// <param name="eventType">The type of the most derived class.</param>
        protected StyleEventDto(DataTypes.Styles.Events.StyleEventType eventType)
        {
            // Each subclass passes its own constant, which is the number that gets serialised and
            // later read back for dispatch.
            this.eventType = eventType;
        }

        /// <summary>
        /// Gets or sets the unique ID for the event.
        /// </summary>
        public Guid EventId
        {
            get => this.eventId;
            set => this.eventId = value;
        }

        /// <summary>
        /// Gets the type of the event.
        /// </summary>
        public DataTypes.Styles.Events.StyleEventType EventType
        {
            get => this.eventType;
        }

        /// <summary>
        /// Gets or sets the ID of the style to which the event relates.
        /// </summary>
        public StyleIdDto? StyleId
        {
            get => this.styleId;

            set => this.styleId = value;
        }

        /// <summary>
        /// Gets or sets the time that the event occurred.
        /// </summary>
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime TimeStamp
        {
            get => this.timeStamp;

            set => this.timeStamp = value;
        }

        /// <summary>
        /// Creates the DTO class from the domain class.
        /// </summary>
        /// <param name="value">The domain object.</param>
        /// <returns>The DTO object.</returns>
        public static StyleEventDto FromStyleEvent(Domain.StyleEvent value)
        {
            // Type patterns are tried in order, and a null value matches none of them. A domain
            // subclass of another listed type would need to come before its base.
            switch (value)
            {
                case Domain.CreatedStyleChoiceEvent v: return CreatedStyleChoiceEventDto.FromDomain(v);
                case Domain.CreatedStyleCustomCheckEvent v: return CreatedStyleCustomCheckEventDto.FromDomain(v);
                case Domain.CreatedStyleCustomOptionEvent v: return CreatedStyleCustomOptionEventDto.FromDomain(v);
                case Domain.CreatedStyleEvent v: return CreatedStyleEventDto.FromDomain(v);
                case Domain.CreatedStyleFineTuningEvent v: return CreatedStyleFineTuningEventDto.FromDomain(v);
                case Domain.CreatedStyleGlobalSettingEvent v: return CreatedStyleGlobalSettingEventDto.FromDomain(v);
                case Domain.CreatedStyleOptionEvent v: return CreatedStyleOptionEventDto.FromDomain(v);
                case Domain.DeletedStyleChoiceEvent v: return DeletedStyleChoiceEventDto.FromDomain(v);
                case Domain.DeletedStyleCustomCheckEvent v: return DeletedStyleCustomCheckEventDto.FromDomain(v);
                case Domain.DeletedStyleCustomOptionEvent v: return DeletedStyleCustomOptionEventDto.FromDomain(v);
                case Domain.DeletedStyleEvent v: return DeletedStyleEventDto.FromDomain(v);
                case Domain.DeletedStyleFineTuningEvent v: return DeletedStyleFineTuningEventDto.FromDomain(v);
                case Domain.DeletedStyleGlobalSettingEvent v: return DeletedStyleGlobalSettingEventDto.FromDomain(v);
                case Domain.DeletedStyleOptionEvent v: return DeletedStyleOptionEventDto.FromDomain(v);
                case Domain.PublishedStyleEvent v: return PublishedStyleEventDto.FromDomain(v);
                case Domain.UpdatedStyleChoiceEvent v: return UpdatedStyleChoiceEventDto.FromDomain(v);
                case Domain.UpdatedStyleCustomCheckEvent v: return UpdatedStyleCustomCheckEventDto.FromDomain(v);
                case Domain.UpdatedStyleCustomOptionEvent v: return UpdatedStyleCustomOptionEventDto.FromDomain(v);
                case Domain.UpdatedStyleEvent v: return UpdatedStyleEventDto.FromDomain(v);
                case Domain.UpdatedStyleFineTuningEvent v: return UpdatedStyleFineTuningEventDto.FromDomain(v);
                case Domain.UpdatedStyleGlobalSettingEvent v: return UpdatedStyleGlobalSettingEventDto.FromDomain(v);
                case Domain.UpdatedStyleOptionEvent v: return UpdatedStyleOptionEventDto.FromDomain(v);
            }

            // Reached for null or for any domain event with no case above.
            throw new ArgumentException("Expected event sub-class.");
        }

        /// <summary>
        /// Creates the domain class from the DTO.
        /// </summary>
        /// <returns>The domain object.</returns>
        public abstract DataTypes.Styles.Events.StyleEvent ToDomain();
    }
}
