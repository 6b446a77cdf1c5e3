namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    using DataTypes.Styles.Events;

    /// <summary>
    /// DTO class for <see cref="UpdatedStyleCustomCheckEvent"/>.
    /// </summary>
    public class UpdatedStyleCustomCheckEventDto : StyleEventDto
    {
        /// <summary>
        /// Nullable only because the parameterless constructor and deserialisation leave it unset
        /// until a value is assigned.
        /// </summary>
        private StyleCustomCheckDto? customCheck;

        /// <summary>
        /// Initialises a new instance of the <see cref="UpdatedStyleCustomCheckEventDto"/> type.
        /// </summary>
        public UpdatedStyleCustomCheckEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.UpdatedStyleCustomCheck)
        {
        }

        /// <summary>
        /// Gets or sets the custom check that was updated.
        /// </summary>
        public StyleCustomCheckDto? CustomCheck
        {
            get => this.customCheck;
            set => this.customCheck = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // Argument order must follow UpdatedStyleCustomCheckEvent.New: event ID, style, custom
            // check, time stamp.
            return DataTypes.Styles.Events.UpdatedStyleCustomCheckEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.CustomCheck.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static UpdatedStyleCustomCheckEventDto FromDomain(DataTypes.Styles.Events.UpdatedStyleCustomCheckEvent value)
        {
            // Object-initialiser form needs the parameterless constructor, which also fixes
            // EventType for this class.
            return new UpdatedStyleCustomCheckEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CustomCheck = StyleCustomCheckDto.FromDomain(value.CustomCheck),
            };
        }
    }
}
