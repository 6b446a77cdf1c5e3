/*
 * Carries one style option in serialized form and converts it to and from the domain StyleOption.
 * Each raw field is wrapped in its domain value type on the way in and unwrapped on the way out.
 */
using System;
using Newtonsoft.Json;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;

public class StyleOptionDto
{
    public Guid UniqueId { get; set; }
    
    public int Key { get; set; }
    public int Value { get; set; }
    public ExceptTermsDto ExceptTerms { get; set; }
    /// <summary>
    /// Newtonsoft.Json calls this before writing ExceptTerms, so the property is left out when it
    /// is null or when all three of its lists are null or empty.
    /// </summary>
    public bool ShouldSerializeExceptTerms()
    {
        return ExceptTerms?.ExceptFor?.Count > 0 || ExceptTerms?.ExceptBefore?.Count > 0 || ExceptTerms?.ExceptAfter?.Count > 0;
    }

    public string Instructions { get; set; }
    public string Annotations { get; set; }
    public string DetailedExplanation { get; set; }
    
    public bool Hidden { get; set; }

    /// <summary>
    /// A missing ExceptTerms, or one whose conversion yields null, becomes ExceptTerms.Empty, so
    /// the domain object never receives null for it. DetailedExplanation is read from its encoded
    /// text form.
    /// </summary>
    public DataTypes.Styles.StyleOption ToDomain()
    {
        return DataTypes.Styles.StyleOption.New(DataTypes.Checks.CheckOptionTypeKey.New(Key), DataTypes.Checks.CheckPreferenceTypeKey.New(Value),
                ExceptTerms?.ToDomain()?? DataTypes.Styles.ExceptTerms.Empty, DataTypes.Styles.StyleInstructions.New(Instructions), DataTypes.Styles.StyleAnnotations.New(Annotations),
                Hidden, DataTypes.Styles.DetailedExplanation.NewFromEncoded(DetailedExplanation), DataTypes.Styles.StyleUniqueId.New(UniqueId));
    }

    public static StyleOptionDto FromDomain(DataTypes.Styles.StyleOption value)
    {
        return new()
        {
            Key = value.Key.Value,
            Value = value.Value.Value,
            ExceptTerms = ExceptTermsDto.FromDomain(value.ExceptTerms),
            Instructions = value.Instructions.Value,
            Annotations = value.Annotations.Value,
            DetailedExplanation = value.DetailedExplanation.Value,
            Hidden = value.Hidden,
            UniqueId = value.UniqueId.Value,
            
        };
    }
}
