/*
 * Converts a style's full rule set between JSON and StyleRules, building domain lists from each
 * DTO list and turning the flat choice list into a grouped map and back again.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using Checks;
  using Helpers;
  using LanguageExt;
  using Newtonsoft.Json;
  using DataTypes.Styles;
  using static LanguageExt.Prelude;

  public class StyleRulesDto
  {
    public StyleRulesDto()
    {
    }

    public List<StyleChoiceDto>? Choices { get; set; }

    public List<StyleOptionDto> Options { get; set; }

    public List<StyleCustomOptionDto> CustomOptions { get; set; }

    public List<StyleFineTuningDto> FineTuning { get; set; }

    public StyleRules ToDomain() =>
      StyleRules.New(
        ConverterChoice(Choices),
        Options
          .Map(e => e.ToDomain())
          .Freeze(),
        CustomOptions
          .Map(e => e.ToDomain())
          .Freeze(),
        FineTuning
          .Map(e => e.ToDomain())
          .Freeze());

    /// <summary>
    /// Puts every choice under the single key StyleChoiceGroup.Empty; a null or empty list gives an
    /// empty map, so Choices may be absent from the JSON.
    /// </summary>
    private Map<StyleChoiceGroup, Lst<StyleChoice>> ConverterChoice(List<StyleChoiceDto>? choices)
    {
      if (choices != null && choices.Count > 0)
      {
        return Map((StyleChoiceGroup.Empty, choices.Map(e => e.ToDomain()).Freeze()));
      }
      else
      {
        return LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty;
      }
    }

    public static StyleRulesDto FromDomain(StyleRules value) =>
      new StyleRulesDto
      {
        Choices = value.Choices.FlattenValues()
          .Map(StyleChoiceDto.FromDomain)
          .ToList(),
        Options = value.Options
          .Select(StyleOptionDto.FromDomain)
          .ToList(),
        CustomOptions = value.CustomOptions
          .Select(StyleCustomOptionDto.FromDomain)
          .ToList(),
        FineTuning = value.FineTuning
          .Select(StyleFineTuningDto.FromDomain)
          .ToList()
      };
  }
}
