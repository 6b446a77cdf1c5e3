using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
  /// <summary>
  /// Serializable form of a single style choice: search terms, their replacements, case rules and
  /// exceptions.
  /// </summary>
  public class StyleChoiceDto {
    public StyleChoiceDto() {
    }

    /// <summary>
    /// Unique Id for this choice.
    /// </summary>
    public Guid UniqueId { get; set; }

    /// <summary>
    /// List of words or phrases to find
    /// </summary>
    public List<string> SearchTerms { get; set; }

    /// <summary>
    /// List of words or phrases to replace the items in SearchTerms
    /// that were found in the input text.
    /// </summary>
    public List<string> ReplaceTerms { get; set; }

    /// <summary>
    /// True of the search terms are case sensitive, otherwise
    /// false.
    /// </summary>
    public bool CaseSensitiveFind { get; set; }

    /// <summary>
    /// True if the replacement should be case sensitive,
    /// otherwise false.
    /// </summary>
    public bool CaseSensitiveReplace { get; set; }

    /// <summary>
    /// Contains Exception terms.
    /// </summary>
    public ExceptTermsDto ExceptTerms { get; set; }

    /// <summary>
    /// True if these instructions are ignored, or inactive, otherwise
    /// false.
    /// </summary>
    public bool Ignore { get; set; }

    /// <summary>
    /// A set of instructions describing the choice that was made.
    /// </summary>
    public string Instructions { get; set; }

    /// <summary>
    /// Annotations from the user about this option.
    /// </summary>
    public string Annotations { get; set; }

    /// <summary>
    /// Detailed explanation of the style preference, to be displayed to the user if
    /// they have turned on the option to show more details.
    /// </summary>
    public string DetailedExplanation { get; set; }

    /// <summary>
    /// True if this style should be hidden from the user, otherwise false.
    /// </summary>
    public bool Hidden { get; set; }

    /// <summary>
    /// Newtonsoft.Json calls this by naming convention before writing ExceptTerms. The property is
    /// omitted when it is null or when all three lists are null or empty, so a choice with no
    /// exceptions serializes without the key.
    /// </summary>
    public bool ShouldSerializeExceptTerms() {
      if (this.ExceptTerms != null && (this.ExceptTerms.ExceptFor?.Count > 0
        || this.ExceptTerms.ExceptBefore?.Count > 0 || this.ExceptTerms.ExceptAfter?.Count > 0)) {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Null term lists become empty lists before mapping, and a missing ExceptTerms becomes the
    /// domain Empty value, so a DTO read from JSON that omitted those keys still converts.
    /// </summary>
    public StyleChoice ToDomain() {
      return StyleChoice.New(
        (SearchTerms ?? new List<string>()).Map(SearchTerm.New).Freeze(),
        (ReplaceTerms ?? new List<string>()).Map(ReplaceTerm.New).Freeze(),
        StyleInstructions.New(Instructions),
        CaseSensitiveFind,
        CaseSensitiveReplace,
        ExceptTerms?.ToDomain() ?? DataTypes.Styles.ExceptTerms.Empty,
        Ignore,
        StyleAnnotations.New(Annotations),
        Hidden,
        DataTypes.Styles.DetailedExplanation.NewFromEncoded(DetailedExplanation),
        StyleUniqueId.New(UniqueId)
      );
    }

    /// <summary>
    /// ExceptTerms is always assigned here, even when empty; whether it is written out is decided
    /// by ShouldSerializeExceptTerms.
    /// </summary>
    public static StyleChoiceDto FromDomain(StyleChoice value) {
      return new StyleChoiceDto {
        SearchTerms = value.SearchTerms.Select(o => o.Value).ToList(),
        ReplaceTerms = value.ReplaceTerms.Select(o => o.Value).ToList(),
        CaseSensitiveFind = value.CaseSensitiveFind,
        CaseSensitiveReplace = value.CaseSensitiveReplace,
        ExceptTerms = ExceptTermsDto.FromDomain(value.ExceptTerms),
        Ignore = value.Ignore,
        Instructions = value.Instructions.Value,
        Annotations = value.Annotations.Value,
        DetailedExplanation = value.DetailedExplanation.Value,
        Hidden = value.Hidden,
        UniqueId = value.UniqueId.Value
      };
    }
  }
}
