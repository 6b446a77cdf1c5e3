/*
 * Converts the event that records a change to a style's global setting between its domain form and
 * a serializable DTO, with StyleEventType.GlobalSettingChanged fixed by the constructor.
 */
namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events
{
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;

    public class UpdatedStyleGlobalSettingEventDto : StyleEventDto
    {
        private StyleGlobalSettingDto _globalSetting;

        public UpdatedStyleGlobalSettingEventDto()
            : base(StyleEventType.GlobalSettingChanged)
        {
        }

        public StyleGlobalSettingDto GlobalSetting
        {
            get => _globalSetting;
            set => _globalSetting = value;
        }

        public override StyleEvent ToDomain()
        {
            return UpdatedStyleGlobalSettingEvent.New(EventId, StyleId.ToDomain(), GlobalSetting.ToDomain(), TimeStamp);
        }

        public static UpdatedStyleGlobalSettingEventDto FromDomain(UpdatedStyleGlobalSettingEvent value)
        {
            return new UpdatedStyleGlobalSettingEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                GlobalSetting = StyleGlobalSettingDto.FromDomain(value.GlobalSetting)
            };
        }
    }
}
