namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using DataTypes.Checks;
  using Helpers;
  using Newtonsoft.Json;
  using DataTypes.Styles;
  using static LanguageExt.Prelude;

  public class StyleGlobalSettingDto
  {
    public StyleGlobalSettingDto()
    {
    }

    public StyleUniqueIdDto? UniqueId { get; set; }

    public int Key { get; set; }

    public string Value { get; set; }

    public string Comment { get; set; }

    public string Notes { get; set; }

    public bool Hidden { get; set; }

    /// <summary>
    /// Comment maps to the domain's Instructions and Notes to its Annotations; FromDomain reverses
    /// this pairing, so renaming either side means changing both methods together.
    /// </summary>
    public StyleGlobalSetting ToDomain() =>
      StyleGlobalSetting.New(
        CheckOptionTypeKey.New(Key),
        StyleGlobalSettingValue.New(Value),
        StyleInstructions.New(Comment),
        StyleAnnotations.New(Notes),
        Hidden,
        UniqueId.ToDomain());

    public static StyleGlobalSettingDto FromDomain(StyleGlobalSetting value) =>
      new StyleGlobalSettingDto
      {
        Key = value.Key.Value,
        Value = value.Value.Value,
        Comment = value.Instructions.Value,
        Notes = value.Annotations.Value,
        Hidden = value.Hidden,
        UniqueId = StyleUniqueIdDto.FromDomain(value.UniqueId)
      };
  }
}
