namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events
{
    using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;

    /// <summary>
    /// Event recording a new fine-tuning value for one check within a style.
    /// </summary>
    public class UpdatedStyleFineTuningEventDto : StyleEventDto
    {
        private CheckIdDto _checkId;
        private StyleFineTuningDto _fineTuning;

        public UpdatedStyleFineTuningEventDto()
            : base(StyleEventType.StyleCheckFineTuned)
        {
        }

        public CheckIdDto CheckId
        {
            get => _checkId;
            set => _checkId = value;
        }

        public StyleFineTuningDto FineTuning
        {
            get => _fineTuning;
            set => _fineTuning = value;
        }

        /// <summary>
        /// CheckId and FineTuning have no null guard, so a payload missing either throws here
        /// instead of giving an event.
        /// </summary>
        public override StyleEvent ToDomain()
        {
            return UpdatedStyleFineTuningEvent.New(EventId, StyleId.ToDomain(), CheckId.ToDomain(), FineTuning.ToDomain(), TimeStamp);
        }

        /// <summary>
        /// Copies the shared event fields and converts the check id and fine-tuning to their DTO
        /// forms.
        /// </summary>
        public static UpdatedStyleFineTuningEventDto FromDomain(UpdatedStyleFineTuningEvent value)
        {
            return new UpdatedStyleFineTuningEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                FineTuning = StyleFineTuningDto.FromDomain(value.FineTuning)
            };
        }
    }
}
