namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    /// <summary>
    /// DTO class for <see cref="DataTypes.Styles.Events.UpdatedStyleCustomOptionEvent"/>.
    /// </summary>
    public class UpdatedStyleCustomOptionEventDto : StyleEventDto
    {
        /// <summary>
        /// Both fields stay null until deserialisation or FromDomain assigns them.
        /// </summary>
        private Checks.CheckIdDto? checkId;
        private StyleCustomOptionDto? customOption;
        
        /// <summary>
        /// Initialises a new instance of the <see cref="UpdatedStyleCustomOptionEventDto"/> type.
        /// </summary>
        public UpdatedStyleCustomOptionEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.UpdatedStyleCustomOption)
        {
        }

        /// <summary>
        /// Gets or sets the check for the custom option that was updated.
        /// </summary>
        public Checks.CheckIdDto? CheckId
        {
            get => this.checkId;
            set => this.checkId = value;
        }        
        
        /// <summary>
        /// Gets or sets the custom option that was updated.
        /// </summary>
        public StyleCustomOptionDto? CustomOption
        {
            get => this.customOption;
            set => this.customOption = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // Argument order must follow UpdatedStyleCustomOptionEvent.New: event ID, style,
            // check, custom option, time stamp.
            return DataTypes.Styles.Events.UpdatedStyleCustomOptionEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.CheckId.ToDomain(),
                this.CustomOption.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static UpdatedStyleCustomOptionEventDto FromDomain(DataTypes.Styles.Events.UpdatedStyleCustomOptionEvent value)
        {
            // EventType comes from the constructor and is not copied from the domain value. Only
            // the data fields below are carried across.
            return new UpdatedStyleCustomOptionEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = Checks.CheckIdDto.FromDomain(value.CheckId),
                CustomOption = StyleCustomOptionDto.FromDomain(value.CustomOption)
            };
        }
    }
}
