using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events
{
    public class UpdatedStyleEventDto : StyleEventDto
    {
        /// <summary>
        /// The base receives StyleEventType.UpdatedStyle, so every instance carries that type tag
        /// without callers setting it.
        /// </summary>
        public UpdatedStyleEventDto() : base(StyleEventType.UpdatedStyle)
        {
        }

        public Option<StyleIdDto> NewId { get; set; }
        public Option<string> Description { get; set; }
        public Option<string> ParentStyle { get; set; }
        public Option<StyleIdDto> ParentStyleId { get; set; }
        public Option<bool> IsBuiltInStyle { get; set; }
        public Option<BrandingImageDto> BrandingImage { get; set; }
        public Option<PoweredByImageDto> PoweredByImage { get; set; }
        public Option<bool> IsProprietaryBranding { get; set; }

        public override StyleEvent ToDomain()
        {
            // Each Option goes through Map, so None stays None and only present values are
            // wrapped; the two boolean flags pass through unchanged.
            return UpdatedStyleEvent.New(EventId,
                StyleId.ToDomain(),
                NewId.Map(x => x.ToDomain()),
                Description.Map(StyleDescription.New),
                ParentStyle.Map(StyleChecksum.New),
                ParentStyleId.Map(x => x.ToDomain()),
                IsBuiltInStyle,
                BrandingImage.Map(x => x.ToDomain()),
                PoweredByImage.Map(x => x.ToDomain()),
                IsProprietaryBranding,
                TimeStamp);
        }

        /// <summary>
        /// Strings come back by explicit casts from the wrapped domain types; EventId, TimeStamp
        /// and StyleId from the base are copied too.
        /// </summary>
        public static UpdatedStyleEventDto FromDomain(UpdatedStyleEvent value)
            => new UpdatedStyleEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                NewId = value.NewId.Map(StyleIdDto.FromDomain),
                Description = value.Description.Map(x => (string) x),
                ParentStyle = value.ParentStyle.Map(x => (string)x),
                ParentStyleId = value.ParentStyleId.Map(StyleIdDto.FromDomain),
                IsBuiltInStyle = value.IsBuiltInStyle,
                BrandingImage = value.BrandingImage.Map(BrandingImageDto.FromDomain),
                PoweredByImage = value.PoweredByImage.Map(PoweredByImageDto.FromDomain),
                IsProprietaryBranding = value.IsProprietaryBranding
            };
    }
}
