using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
  /// <summary>
  /// Serializable form of a keyed style option whose integer Value selects a preference for that
  /// key.
  /// </summary>
  public class StyleCustomOptionDto {
    public StyleCustomOptionDto() {
    }

    /// <summary>
    /// Unique Id for this choice.
    /// </summary>
    public Guid UniqueId { get; set; }

    /// <summary>
    /// Key identifier for this style option, key names are
    /// derived from the command line PerfectIt tool.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// The value of this style option, e.g. 0 or 1.
    /// </summary>
    public int Value { get; set; }

    /// <summary>
    /// Contains Exception terms.
    /// </summary>
    public ExceptTermsDto ExceptTerms { get; set; }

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
    /// Same rule as StyleChoiceDto: Newtonsoft.Json skips ExceptTerms unless at least one of
    /// ExceptFor, ExceptBefore or ExceptAfter has an entry.
    /// </summary>
    public bool ShouldSerializeExceptTerms() {
      if (this.ExceptTerms != null && (this.ExceptTerms.ExceptFor?.Count > 0
        || this.ExceptTerms.ExceptBefore?.Count > 0 || this.ExceptTerms.ExceptAfter?.Count > 0)) {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Value is wrapped as a CheckPreferenceTypeKey, so the integer has to be one the domain
    /// accepts for this Key. A missing ExceptTerms becomes the domain Empty value.
    /// </summary>
    public StyleCustomOption ToDomain() {
      return StyleCustomOption.New(
        StyleCustomOptionKey.New(Key),
        CheckPreferenceTypeKey.New(Value),
        ExceptTerms?.ToDomain() ?? DataTypes.Styles.ExceptTerms.Empty,
        StyleInstructions.New(Instructions),
        StyleAnnotations.New(Annotations),
        Hidden,
        DataTypes.Styles.DetailedExplanation.NewFromEncoded(DetailedExplanation),
        StyleUniqueId.New(UniqueId)
      );
    }

    /// <summary>
    /// Value is unwrapped twice: once from the option to its preference key and once to the raw
    /// int.
    /// </summary>
    public static StyleCustomOptionDto FromDomain(StyleCustomOption value) {
      return new StyleCustomOptionDto {
        Key = value.Key.Value,
        Value = value.Value.Value,
        ExceptTerms = ExceptTermsDto.FromDomain(value.ExceptTerms),
        Instructions = value.Instructions.Value,
        Annotations = value.Annotations.Value,
        DetailedExplanation = value.DetailedExplanation.Value,
        Hidden = value.Hidden,
        UniqueId = value.UniqueId.Value
      };
    }
  }
}
