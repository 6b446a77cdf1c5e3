namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    using CheckIdDto = TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks.CheckIdDto;

    /// <summary>
    /// DTO class for <see cref="DataTypes.Styles.Events.DeletedStyleFineTuningEvent"/>.
    /// </summary>
    public class DeletedStyleFineTuningEventDto : StyleEventDto
    {
        /// <summary>
        /// Both fields stay null until deserialisation or FromDomain assigns them.
        /// </summary>
        private CheckIdDto? checkId;
        private StyleFineTuningDto? fineTuning;

        /// <summary>
        /// Initialises a new instance of the <see cref="DeletedStyleFineTuningEventDto"/> type.
        /// </summary>
        public DeletedStyleFineTuningEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.DeletedStyleFineTuning)
        {
        }

        /// <summary>
        /// Gets or sets the check for the fine-tuning that was deleted.
        /// </summary>
        public CheckIdDto? CheckId
        {
            get => this.checkId;
            set => this.checkId = value;
        }

        /// <summary>
        /// Gets or sets the fine-tuning configuration that was deleted.
        /// </summary>
        public StyleFineTuningDto? FineTuning
        {
            get => this.fineTuning;
            set => this.fineTuning = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // Argument order must follow DeletedStyleFineTuningEvent.New: event ID, style, check,
            // fine-tuning, time stamp.
            return DataTypes.Styles.Events.DeletedStyleFineTuningEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.CheckId.ToDomain(),
                this.FineTuning.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static DeletedStyleFineTuningEventDto FromDomain(DataTypes.Styles.Events.DeletedStyleFineTuningEvent value)
        {
            // The deleted fine-tuning is stored in full, not only its check ID, so the event keeps
            // the data that was removed.
            return new DeletedStyleFineTuningEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                FineTuning = StyleFineTuningDto.FromDomain(value.FineTuning),
            };
        }
    }
}
