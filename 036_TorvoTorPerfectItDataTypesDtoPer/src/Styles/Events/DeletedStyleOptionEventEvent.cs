using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    /// <summary>
    /// DTO class for <see cref="DataTypes.Styles.Events.DeletedStyleOptionEvent"/>.
    /// </summary>
    public class DeletedStyleOptionEventDto : StyleEventDto
    {
        /// <summary>
        /// Both fields stay null until deserialisation or FromDomain assigns them.
        /// </summary>
        private Checks.CheckIdDto? checkId;
        private StyleOptionDto? option;

        /// <summary>
        /// Initialises a new instance of the <see cref="DeletedStyleOptionEventDto"/> type.
        /// </summary>
        public DeletedStyleOptionEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.DeletedStyleOption)
        {
        }

        /// <summary>
        /// Gets or sets the check for the deleted option.
        /// </summary>
        public Checks.CheckIdDto? CheckId
        {
            get => this.checkId;
            set => this.checkId = value;
        }

        /// <summary>
        /// Gets or sets the deleted option.
        /// </summary>
        public StyleOptionDto? Option
        {
            get => this.option;
            set => this.option = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // Argument order must follow DeletedStyleOptionEvent.New: event ID, style, check,
            // option, time stamp.
            return DataTypes.Styles.Events.DeletedStyleOptionEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.CheckId.ToDomain(),
                this.Option.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static DeletedStyleOptionEventDto FromDomain(DataTypes.Styles.Events.DeletedStyleOptionEvent value)
        {
            // The deleted option is stored in full with its check ID, so the event records what
            // was removed.
            return new DeletedStyleOptionEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = Checks.CheckIdDto.FromDomain(value.CheckId),
                Option = StyleOptionDto.FromDomain(value.Option),
            };
        }
    }
}
