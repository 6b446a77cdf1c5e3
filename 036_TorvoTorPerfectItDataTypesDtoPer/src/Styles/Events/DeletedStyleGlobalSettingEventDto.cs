namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    using DataTypes.Styles.Events;

    /// <summary>
    /// DTO class for <see cref="DeletedStyleGlobalSettingEvent"/>.
    /// </summary>
    public class DeletedStyleGlobalSettingEventDto : StyleEventDto
    {
        /// <summary>
        /// Stays null until deserialisation or FromDomain assigns it.
        /// </summary>
        private StyleGlobalSettingDto? globalSetting;

        /// <summary>
        /// Initialises a new instance of the <see cref="DeletedStyleGlobalSettingEventDto"/> type.
        /// </summary>
        public DeletedStyleGlobalSettingEventDto()
            : base(DataTypes.Styles.Events.StyleEventType.DeletedStyleGlobalSetting)
        {
        }

        /// <summary>
        /// Gets or sets the global setting that was deleted.
        /// </summary>
        public StyleGlobalSettingDto? GlobalSetting
        {
            get => this.globalSetting;
            set => this.globalSetting = value;
        }

        /// <inheritdoc />
        public override DataTypes.Styles.Events.StyleEvent ToDomain()
        {
            // Argument order must follow DeletedStyleGlobalSettingEvent.New: event ID, style,
            // global setting, time stamp.
            return DataTypes.Styles.Events.DeletedStyleGlobalSettingEvent.New(
                this.EventId,
                this.StyleId.ToDomain(),
                this.GlobalSetting.ToDomain(),
                this.TimeStamp);
        }

        /// <summary>
        /// Converts from the DTO to the domain class.
        /// </summary>
        /// <param name="value">The item to convert.</param>
        /// <returns>The converted item.</returns>
        public static DeletedStyleGlobalSettingEventDto FromDomain(DataTypes.Styles.Events.DeletedStyleGlobalSettingEvent value)
        {
            // The global setting is converted through its own DTO, so its JSON shape is set by
            // StyleGlobalSettingDto.
            return new DeletedStyleGlobalSettingEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                GlobalSetting = StyleGlobalSettingDto.FromDomain(value.GlobalSetting),
            };
        }
    }
}
