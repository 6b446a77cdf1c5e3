using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    public class UpdatedStyleFineTuningEventDto : StyleEventDto
    {
        /// <summary>
        /// Fixes the event type tag to UpdatedStyleFineTuning.
        /// </summary>
        public UpdatedStyleFineTuningEventDto() : base(StyleEventType.UpdatedStyleFineTuning)
        {
        }

        public CheckIdDto CheckId { get; set; }
        public StyleFineTuningDto FineTuning { get; set; }

        public override StyleEvent ToDomain()
        {
            return UpdatedStyleFineTuningEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), FineTuning.ToDomain(), TimeStamp);
        }

        public static UpdatedStyleFineTuningEventDto FromDomain(UpdatedStyleFineTuningEvent value)
            => new UpdatedStyleFineTuningEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                FineTuning = StyleFineTuningDto.FromDomain(value.FineTuning)
            };
    }
}
