namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles.Events
{
    using TorvoTor.PerfectIt.DataTypes.Json;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.DataTypes.Styles.Events;
    using LanguageExt;
    using Newtonsoft.Json;

    public class UpdatedStyleEventDto : StyleEventDto
    {
        /// <summary>
        /// Each Option field is None unless set. None means the event holds no value for that
        /// property, and Some holds the value to apply.
        /// </summary>
        private Option<StyleIdDto> _newId;
        private Option<string> _description;
        private Option<string> _parentStyle;
        private Option<StyleIdDto> _parentStyleId;
        private Option<bool> _isBuiltInStyle;
        private Option<BrandingImageDto> _brandingImage;
        private Option<PoweredByImageDto> _poweredByImage;
        private Option<bool> _isProprietaryBranding;

        public UpdatedStyleEventDto()
            : base(StyleEventType.StyleChanged)
        {
        }

        public Option<StyleIdDto> NewId
        {
            get => _newId;
            set => _newId = value;
        }

        public Option<string> Description
        {
            get => _description;
            set => _description = value;
        }

        public Option<string> ParentStyle
        {
            get => _parentStyle;
            set => _parentStyle = value;
        }

        public Option<StyleIdDto> ParentStyleId
        {
            get => _parentStyleId;
            set => _parentStyleId = value;
        }

        public Option<bool> IsBuiltInStyle
        {
            get => _isBuiltInStyle;
            set => _isBuiltInStyle = value;
        }

        public Option<BrandingImageDto> BrandingImage
        {
            get => _brandingImage;
            set => _brandingImage = value;
        }

        public Option<PoweredByImageDto> PoweredByImage
        {
            get => _poweredByImage;
            set => _poweredByImage = value;
        }

        public Option<bool> IsProprietaryBranding
        {
            get => _isProprietaryBranding;
            set => _isProprietaryBranding = value;
        }

        /// <summary>
        /// IsBuiltInStyle and IsProprietaryBranding pass through as they are, since they are
        /// already Option&lt;bool&gt;. The string ParentStyle becomes a StyleChecksum, not a name
        /// or id, so Some("abc") turns into Some(StyleChecksum.New("abc")) and None stays None.
        /// </summary>
        public override StyleEvent ToDomain()
        {
            return UpdatedStyleEvent.New(EventId, StyleId.ToDomain(), NewId.Map(n => n.ToDomain()), Description.Map(d => StyleDescription.New(d)), ParentStyle.Map(ps => StyleChecksum.New(ps)), ParentStyleId.Map(ps => ps.ToDomain()), IsBuiltInStyle, BrandingImage.Map(bi => bi.ToDomain()), PoweredByImage.Map(pbi => pbi.ToDomain()), IsProprietaryBranding, TimeStamp);
        }

        public static UpdatedStyleEventDto FromDomain(UpdatedStyleEvent value)
        {
            return new UpdatedStyleEventDto
            {
                EventId = value.EventId,
                TimeStamp = value.TimeStamp,
                StyleId = StyleIdDto.FromDomain(value.StyleId),
                NewId = value.NewId.Map(StyleIdDto.FromDomain),
                Description = value.Description.Map(d => d.Value),
                ParentStyle = value.ParentStyle.Map(ps => ps.Value),
                ParentStyleId = value.ParentStyleId.Map(StyleIdDto.FromDomain),
                IsBuiltInStyle = value.IsBuiltInStyle,
                BrandingImage = value.BrandingImage.Map(BrandingImageDto.FromDomain),
                PoweredByImage = value.PoweredByImage.Map(PoweredByImageDto.FromDomain),
                IsProprietaryBranding = value.IsProprietaryBranding
            };
        }
    }
}
