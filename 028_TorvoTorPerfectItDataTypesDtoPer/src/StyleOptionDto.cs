/*
 * Maps one style option between its JSON form and StyleOption, where Value holds a numeric
 * preference key rather than text.
 */
namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using DataTypes.Checks;
  using Helpers;
  using Newtonsoft.Json;
  using DataTypes.Styles;
  using static LanguageExt.Prelude;

  public class StyleOptionDto
  {
    public StyleOptionDto()
    {
    }

    public StyleUniqueIdDto? UniqueId { get; set; }
    public int Key { get; set; }
    public int Value { get; set; }
    public string Comment { get; set; }
    public string Notes { get; set; }
    public bool Hidden { get; set; }

    public StyleOption ToDomain() =>
      StyleOption.New(
        CheckOptionTypeKey.New(Key),
        CheckPreferenceTypeKey.New(Value),
        ExceptTerms.Empty,
        StyleInstructions.New(Comment),
        StyleAnnotations.New(Notes),
        Hidden,
        DetailedExplanation.Empty,
        UniqueId.ToDomain());

    public static StyleOptionDto FromDomain(StyleOption value) =>
      new StyleOptionDto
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
