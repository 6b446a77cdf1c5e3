namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using System.Collections.Generic;
  using System.Linq;
  using TorvoTor.PerfectIt.DataTypes.Checks;
  using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Checks;
  using TorvoTor.PerfectIt.DataTypes.Json;
  using TorvoTor.PerfectIt.DataTypes.Styles;
  using LanguageExt;
  using Newtonsoft.Json;

  public class StyleDefinitionDto
  {
    public StyleDefinitionDto()
    {
    }

    public StyleIdDto Id { get; set; }

    public string Checksum { get; set; }

    public string Description { get; set; }

    public string? ParentStyle { get; set; }

    public StyleIdDto? ParentStyleId { get; set; }

    /// <summary>
    /// The keys are CheckIdDto objects rather than strings, so the attribute makes Json.NET use the
    /// named converter for this property.
    /// </summary>
    [JsonConverter(typeof(JsonDictionaryAsTupleConverter<CheckIdDto, StyleRulesDto>))]
    public Dictionary<CheckIdDto, StyleRulesDto> Rules { get; set; }

    public List<StyleGlobalSettingDto> GlobalSettings { get; set; }

    public List<StyleCustomCheckDto> CustomChecks { get; set; }

    public bool IsBuiltInStyle { get; set; }

    public BrandingImageDto BrandingImage { get; set; }

    public PoweredByImageDto PoweredByImage { get; set; }

    /// <summary>
    /// This is true when the image and powered by values cannot be included in a style sent to a 
    /// client (PerfectIt) that might not be licensed to use them.
    /// </summary>
    public bool IsProprietaryBranding { get; set; }

    /// <summary>
    /// Json.NET calls this by naming convention before writing BrandingImage, so a null DTO, null
    /// bytes or a zero-length value leaves the property out of the JSON.
    /// </summary>
    public bool ShouldSerializeBrandingImage()
    {
      return BrandingImage?.Value != null && BrandingImage.Value.Length != 0;
    }

    public bool ShouldSerializePoweredByImage()
    {
      return PoweredByImage?.Value != null && PoweredByImage.Value.Length != 0;
    }

    /// <summary>
    /// The flag is written only when true, and a missing property reads back as the default false,
    /// so both cases agree.
    /// </summary>
    public bool ShouldSerializeIsProprietaryBranding() => IsProprietaryBranding;

    public bool ShouldSerializeParentStyleId() => !string.IsNullOrEmpty(ParentStyleId?.ToString());

    public StyleDefinition ToDomain()
    {
      // ParentStyle text becomes a StyleChecksum, and Checksum is not passed to
      // StyleDefinition.New, so only FromDomain fills it.
      return StyleDefinition.New(
        Id.ToDomain(),
        string.IsNullOrEmpty(ParentStyle) ? Option<StyleChecksum>.None : StyleChecksum.New(ParentStyle),
        string.IsNullOrEmpty(ParentStyleId?.ToString()) ? Option<StyleId>.None : ParentStyleId.ToDomain(),
        StyleDescription.New(Description),
        Rules?.Map(item => (item.Key.ToDomain(), item.Value.ToDomain())).ToMap() ?? Map<CheckId, StyleRules>.Empty,
        GlobalSettings?.Map(item => item.ToDomain()).Freeze() ?? Lst<StyleGlobalSetting>.Empty,
        CustomChecks?.Map(item => item.ToDomain()).Freeze() ?? Lst<StyleCustomCheck>.Empty,
        IsBuiltInStyle,
        BrandingImage?.ToDomain() ?? TorvoTor.PerfectIt.DataTypes.Styles.BrandingImage.Empty,
        PoweredByImage?.ToDomain() ?? TorvoTor.PerfectIt.DataTypes.Styles.PoweredByImage.Empty,
        IsProprietaryBranding);
    }

    public static StyleDefinitionDto FromDomain(StyleDefinition value)
    {
      return new StyleDefinitionDto()
      {
        Id = StyleIdDto.FromDomain(value.Id),
        Checksum = value.Checksum.Value,
        ParentStyle = value.ParentStyle.Map(item => item.Value).IfNone(string.Empty),
        ParentStyleId = value.ParentStyleId.Map(StyleIdDto.FromDomain).IfNone(new StyleIdDto()),
        Description = value.Description.Value,
        Rules = value.Rules.Map(
          item => (CheckIdDto.FromDomain(item.Key), StyleRulesDto.FromDomain(item.Value))).ToDictionary(
            item => item.Item1,
            item => item.Item2),
        GlobalSettings = value.GlobalSettings.Map(StyleGlobalSettingDto.FromDomain).ToList(),
        CustomChecks = value.CustomChecks.Map(StyleCustomCheckDto.FromDomain).ToList(),
        IsBuiltInStyle = value.IsBuiltInStyle,
        BrandingImage = BrandingImageDto.FromDomain(value.BrandingImage),
        PoweredByImage = PoweredByImageDto.FromDomain(value.PoweredByImage),
        IsProprietaryBranding = value.IsProprietaryBranding
      };
    }
  }
}
