namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    using CheckIdDto = TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks.CheckIdDto;

    /// <summary>
    /// DTO class for <see cref="TorvoTor.PerfectIt.DataTypes.Styles.Events.UpdatedStyleChoiceEvent"/>.
    /// </summary>
    public class UpdatedStyleChoiceEventDto : StyleEventDto
    {
        /// <summary>
        /// Unset until deserialisation or FromDomain fills them. Only Group is optional in the
        /// domain event.
        /// </summary>
        private CheckIdDto? checkId;
        private StyleChoiceGroupDto? group;
        private StyleChoiceDto? choice;

        /// <summary>
        /// Initialises a new instance of the <see cref="UpdatedStyleChoiceEventDto"/> type.
        /// </summary>
        public UpdatedStyleChoiceEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.UpdatedStyleChoice)
        {
        }

        /// <summary>
        /// Gets or sets the check for the choice that was changed.
        /// </summary>
        public CheckIdDto? CheckId
        {
            get => this.checkId;
            set => this.checkId = value;
        }

        /// <summary>
        /// Gets or sets the group to which the choice belongs.
        /// </summary>
        public StyleChoiceGroupDto? Group
        {
            get => this.group;
            set => this.group = value;
        }

        /// <summary>
        /// Gets or sets the choice that changed.
        /// </summary>
        public StyleChoiceDto? Choice
        {
            get => this.choice;
            set => this.choice = value;
        }

        /// <summary>
        /// Gets a value indicating whether the group should be serialised or not.
        /// </summary>
        public bool ShouldSerializeGroup()
        {
            return this.Group != null;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            return DataTypes.Styles.Events.UpdatedStyleChoiceEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.CheckId.ToDomain(),
                this.Group?.ToDomain() ?? LanguageExt.Option<DataTypes.Styles.StyleChoiceGroup>.None,
                this.Choice.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static UpdatedStyleChoiceEventDto FromDomain(DataTypes.Styles.Events.UpdatedStyleChoiceEvent value)
        {
            return new UpdatedStyleChoiceEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                CheckId = CheckIdDto.FromDomain(value.CheckId),
                Group = value.Group.Map(StyleChoiceGroupDto.FromDomain).IfNoneUnsafe(() => null),
                Choice = StyleChoiceDto.FromDomain(value.Choice),
            };
        }
    }
}
