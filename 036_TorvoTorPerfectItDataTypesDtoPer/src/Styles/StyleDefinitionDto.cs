using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;

using CheckId = TorvoTor.PerfectIt.DataTypes.Checks.CheckId;


namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
    /// <summary>
    /// Data access object for a style definition.
    /// </summary>
    public class StyleDefinitionDto {
        /// <summary>
        /// Gets or sets the identifier for the style.
        /// </summary>
        public StyleIdDto Id { get; set; }


        /// <summary>
        /// Gets or sets the style's checksum.
        /// </summary>
        public string Checksum { get; set; }


        /// <summary>
        /// Gets or sets the style description.
        /// </summary>
        public string Description { get; set; }


        /// <summary>
        /// Gets or sets the style on which this one is based.
        /// </summary>
        public string ParentStyle { get; set; }


        /// <summary>
        /// Gets or sets the identifier of the style on which this one is based.
        /// </summary>
        public StyleIdDto ParentStyleId { get; set; }


        /// <summary>
        /// Gets or sets the check rules.
        /// </summary>
        [JsonConverter(typeof(JsonDictionaryAsTupleConverter<CheckIdDto, StyleRulesDto>))]
        public Dictionary<CheckIdDto, StyleRulesDto> Rules { get; set; }


        /// <summary>
        /// Gets or sets the global settings.
        /// </summary>
        public List<StyleGlobalSettingDto> GlobalSettings { get; set; }


        /// <summary>
        /// Gets or sets the custom checks.
        /// </summary>
        public List<StyleCustomCheckDto> CustomChecks { get; set; }


        /// <summary>
        /// Gets or sets a flag indicating whether or not this style is a built in one (NOT that it is
        /// based on one - that's indicated by the <see cref="ParentStyle"/> property) and controls the
        /// behavior when trying to edit and save the style.
        /// </summary>
        public bool IsBuiltInStyle { get; set; }


        /// <summary>
        /// Gets or sets the branding image.
        /// </summary>
        public BrandingImageDto BrandingImage { get; set; }


        /// <summary>
        /// Gets or set the "powered by" image.
        /// </summary>
        public PoweredByImageDto PoweredByImage { get; set; }


        /// <summary>
        /// Gets or sets a flag indicating whether the <see cref="BrandingImage"/> is proprietary.
        /// </summary>
        public bool IsProprietaryBranding { get; set; }


        /// <summary>
        /// Determines whether the branding image should be serialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the branding image should be serialized, otherwise <c>false</c>.
        /// </returns>
        public bool ShouldSerializeBrandingImage()
        {
            return BrandingImage?.Value != null && BrandingImage.Value.Length != 0;
        }


        /// <summary>
        /// Determines whether the "powered by" image should be serialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the "powered by" image should be serialized, otherwise <c>false</c>.
        /// </returns>
        public bool ShouldSerializePoweredByImage()
        {
            return PoweredByImage?.Value != null && PoweredByImage.Value.Length != 0;
        }


        /// <summary>
        /// Determines whether the proprietary branding flag should be serialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the flag should be serialized, otherwise <c>false</c>.
        /// </returns>
        public bool ShouldSerializeIsProprietaryBranding()
        {
            // Only a true flag is written. A missing property deserializes to false, so a round
            // trip gives back the same value.
            return this.IsProprietaryBranding;
        }


        /// <summary>
        /// Determines whether the parent style identifier should be serialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the parent style identifier should be serialized, otherwise <c>false</c>.
        /// </returns>
        public bool ShouldSerializeParentStyleId()
        {
            // FromDomain always fills ParentStyleId, using an empty StyleIdDto when there is no
            // parent. This check depends on that empty id producing a null or empty string, so
            // that "no parent" is left out of the JSON.
            return !string.IsNullOrEmpty(ParentStyleId?.ToString());
        }


        /// <summary>
        /// Converts the data transfer object to its domain equivalent.
        /// </summary>
        /// <returns>
        /// The domain object.
        /// </returns>
        public StyleDefinition ToDomain()
        {
            // Id has no null guard, so a definition read without an Id fails here, unlike the
            // optional members below.
            StyleId              id             = Id.ToDomain();
            // A null or empty ParentStyle means no parent. FromDomain writes String.Empty for
            // None, so None survives a round trip.
            Option<StyleChecksum> parentStyle    = string.IsNullOrEmpty(ParentStyle)
                                                       ? Option<StyleChecksum>.None
                                                       : StyleChecksum.New(ParentStyle);
            // The same string test as ShouldSerializeParentStyleId decides between None and a
            // parent id. An empty StyleIdDto therefore maps back to None and is not turned into a
            // StyleId.
            Option<StyleId> parentStyleId =
                string.IsNullOrEmpty(this.ParentStyleId?.ToString()) ? Option<StyleId>.None : this.ParentStyleId.ToDomain();
            StyleDescription     description    = StyleDescription.New(Description);
            // A null collection becomes an empty one, so old or partial JSON without Rules,
            // GlobalSettings or CustomChecks still converts. Keys are converted one by one. If two
            // CheckIdDto keys map to the same CheckId, ToMap decides what happens to the
            // duplicate.
            Map<CheckId, StyleRules> rules          = Rules?.Map(x => (key: x.Key.ToDomain(), value: x.Value.ToDomain())).ToMap() ??
                                                       Map<CheckId, StyleRules>.Empty;
            Lst<StyleGlobalSetting>        globalSettings = GlobalSettings?.Map(x => x.ToDomain()).Freeze() ??
                                                       Lst<StyleGlobalSetting>.Empty;
            Lst<StyleCustomCheck>        customChecks   = CustomChecks?.Map(x => x.ToDomain()).Freeze() ??
                                                       Lst<StyleCustomCheck>.Empty;

            // Checksum is not passed to the domain object. FromDomain reads it back from
            // value.Checksum, so it is output only and whatever value is read in is ignored.
            return StyleDefinition.New(id, parentStyle, parentStyleId, description, rules, globalSettings,
                                         customChecks, this.IsBuiltInStyle, this.BrandingImage?.ToDomain() ?? DataTypes.Styles.BrandingImage.Empty,
                                         this.PoweredByImage?.ToDomain() ?? DataTypes.Styles.PoweredByImage.Empty, this.IsProprietaryBranding);
        }


        /// <summary>
        /// Creates a new data transfer object from the passed in domain object.
        /// </summary>
        /// <param name="value">
        /// The domain object.
        /// </param>
        /// <returns>
        /// The data transfer object.
        /// </returns>
        public static StyleDefinitionDto FromDomain(StyleDefinition value)
        {
            // Every DTO property is assigned, including empty placeholders, so the ShouldSerialize
            // methods above are what keep empty images and the absent parent id out of the JSON.
            return new StyleDefinitionDto {
                                            Id              = StyleIdDto.FromDomain(value.Id),
                                            Checksum        = value.Checksum.Value,
                                            ParentStyle     = value.ParentStyle.Map(x => (string)x).IfNone(String.Empty),
                                            ParentStyleId   = value.ParentStyleId.Map(StyleIdDto.FromDomain).IfNone(new StyleIdDto()),
                                            Description     = value.Description.Value,
                                            Rules           = ((IEnumerable<(CheckId key, StyleRules value)>)value.Rules)
                                                                   .Map(x => (key: CheckIdDto.FromDomain(x.key), value: StyleRulesDto.FromDomain(x.value)))
                                                                   .ToDictionary(x => x.key, x => x.value),
                                            GlobalSettings  = value.GlobalSettings.Map(StyleGlobalSettingDto.FromDomain).ToList(),
                                            CustomChecks    = value.CustomChecks.Map(StyleCustomCheckDto.FromDomain).ToList(),
                                            IsBuiltInStyle  = value.IsBuiltInStyle,
                                            BrandingImage   = BrandingImageDto.FromDomain(value.BrandingImage),
                                            PoweredByImage = PoweredByImageDto.FromDomain(value.PoweredByImage),
                                            IsProprietaryBranding = value.IsProprietaryBranding
                                        };
        }
    }
}
