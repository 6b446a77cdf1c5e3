using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using LanguageExt;
using R=LanguageExt.Prelude;
// ReSharper disable UnusedAutoPropertyAccessor.Global

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;

public class StyleRulesDto
{
    /// <summary>
    /// Group keys are complex objects, so this dictionary is read and written through
    /// StyleChoiceMapConverter instead of the default dictionary handling.
    /// </summary>
    [JsonConverter(typeof(StyleChoiceMapConverter))]
    public Dictionary<StyleChoiceGroupDto, List<StyleChoiceDto>> Choices { get; set; }
    public List<StyleOptionDto> Options { get; set; }

    public List<StyleCustomOptionDto> CustomOptions { get; set; }

    public List<StyleFineTuningDto> FineTuning { get; set; }
    
    

    public DataTypes.Styles.StyleRules ToDomain()
    {
        return DataTypes.Styles.StyleRules.New(
#pragma warning disable CS8629
            ToProtectedLstMap(Choices),
            Options.Map(o=>o.ToDomain()).Freeze(),
            CustomOptions.Map(o=>o.ToDomain()).Freeze(),
            FineTuning.Map(f=>f.ToDomain()).Freeze());
#pragma warning restore CS8629
    }

    /// <summary>
    /// A null or empty dictionary yields Map.Empty. Otherwise each group key and its choice list
    /// are converted and collected into the Map.
    /// </summary>
    private static Map<DataTypes.Styles.StyleChoiceGroup, Lst<DataTypes.Styles.StyleChoice>> ToProtectedLstMap(Dictionary<StyleChoiceGroupDto, List<StyleChoiceDto>> value)
    {
        return value is { Count: > 0 } 
            ? value.Map(kvp=>(key: kvp.Key.ToDomain(), value: ToProtectedLst(kvp.Value)))
                .ToMap()
            : Map<DataTypes.Styles.StyleChoiceGroup, Lst<DataTypes.Styles.StyleChoice>>.Empty;
    }

    private static Lst<DataTypes.Styles.StyleChoice> ToProtectedLst(List<StyleChoiceDto> value)=> value
        .Map(c=>c.ToDomain())
        .Freeze();

    private static Dictionary<StyleChoiceGroupDto, List<StyleChoiceDto>> FromProtectedSetMap(Map<DataTypes.Styles.StyleChoiceGroup, Lst<DataTypes.Styles.StyleChoice>> value)
    {
        // The cast lets Map enumerate the LanguageExt Map as (key, value) tuples, which are then
        // converted and collected into a Dictionary.
        return ((IEnumerable<(DataTypes.Styles.StyleChoiceGroup, Lst<DataTypes.Styles.StyleChoice>)>)value)
            .Map(static kvp => (key: StyleChoiceGroupDto.FromDomain(kvp.Item1), 
                value: FromProtectedLst(kvp.Item2)))
            .ToDictionary(static kvp => kvp.key, static kvp => kvp.value);
    }
    
    private static List<StyleChoiceDto> FromProtectedLst(Lst<DataTypes.Styles.StyleChoice> value)=> value
        .Map(static c=>StyleChoiceDto.FromDomain(c))
        .ToList();

    
    public static StyleRulesDto FromDomain(DataTypes.Styles.StyleRules value)
    {
        return new StyleRulesDto
        {
            Choices = FromProtectedSetMap(value.Choices),
            Options = value.Options.Select(StyleOptionDto.FromDomain).ToList(),
            CustomOptions = value.CustomOptions.Select(StyleCustomOptionDto.FromDomain).ToList(),
            FineTuning = value.FineTuning.Select(static f=>StyleFineTuningDto.FromDomain(f)).ToList()
        };
    }
}
