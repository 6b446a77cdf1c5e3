using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    public class UpdatedStyleGlobalSettingEventDto : StyleEventDto
    {
        /// <summary>
        /// Passes UpdatedStyleGlobalSetting to the base as the event type tag.
        /// </summary>
        public UpdatedStyleGlobalSettingEventDto() : base(StyleEventType.UpdatedStyleGlobalSetting)
        {
        }

        public StyleGlobalSettingDto GlobalSetting { get; set; }

        public override StyleEvent ToDomain()
        {
            return UpdatedStyleGlobalSettingEvent.New(EventId,
                StyleId.ToDomain(),
                GlobalSetting.ToDomain(),
                TimeStamp);
        }

        public static UpdatedStyleGlobalSettingEventDto FromDomain(UpdatedStyleGlobalSettingEvent value)
            => new UpdatedStyleGlobalSettingEventDto
            {
                EventId = value.EventId, 
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                GlobalSetting = StyleGlobalSettingDto.FromDomain(value.GlobalSetting),
            };
    }
}
