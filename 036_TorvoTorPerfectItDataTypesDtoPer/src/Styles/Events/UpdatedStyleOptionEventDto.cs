/*
 * Converts an update of one check's option within a style between the domain event and a
 * serializable DTO, keyed by style and check identifiers.
 */
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    public class UpdatedStyleOptionEventDto : StyleEventDto
    {
        /// <summary>
        /// Tags the event as UpdatedStyleOption for the base.
        /// </summary>
        public UpdatedStyleOptionEventDto() : base(StyleEventType.UpdatedStyleOption)
        {
        }

        public CheckIdDto CheckId { get; set; }
        public StyleOptionDto Option { get; set; }

        public override StyleEvent ToDomain()
        {
            return UpdatedStyleOptionEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), Option.ToDomain(), TimeStamp);
        }

        public static UpdatedStyleOptionEventDto FromDomain(UpdatedStyleOptionEvent value)
            => new UpdatedStyleOptionEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                Option = StyleOptionDto.FromDomain(value.Option)
            };
    }
}
