namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using TorvoTor.PerfectIt.DataTypes.Checks;
  using TorvoTor.PerfectIt.DataTypes.Styles;

  /// <summary>
  /// We have a value here that's not part of the generic custom option, 'Key' / 'Value' requires a checkpreferencetype so we have to check this 
  /// can cast to such a check to use it.  If it can't that's a validation error so should be checked before trying to save it.
  /// </summary>
  public class StyleCustomOptionDto
  {
    public StyleCustomOptionDto()
    {
    }

    public StyleUniqueIdDto? UniqueId { get; set; }

    public string? Key { get; set; }

    /// <summary>
    /// Holds the integer form of a CheckPreferenceTypeKey; FromDomain writes it back from the same
    /// key.
    /// </summary>
    public int Value { get; set; }

    // Mapped to instructions
    public string? Comment { get; set; }

    // Mapped to annotations
    public string? Notes { get; set; }

    public bool Hidden { get; set; }

    /// <summary>
    /// Key, Comment, Notes and UniqueId are passed on with the null-forgiving operator, so a
    /// payload missing any of them reaches the domain constructors as null; UniqueId missing throws
    /// here.
    /// </summary>
    public StyleCustomOption ToDomain()
    {
      // Except terms and the detailed explanation are not carried by this DTO, so they always come
      // back empty after a round trip.
      return StyleCustomOption.New(
        StyleCustomOptionKey.New(Key!),
        CheckPreferenceTypeKey.New(Value),
        ExceptTerms.Empty,
        StyleInstructions.New(Comment!),
        StyleAnnotations.New(Notes!),
        Hidden,
        DetailedExplanation.Empty,
        UniqueId!.ToDomain());
    }

    public static StyleCustomOptionDto FromDomain(StyleCustomOption value)
    {
      return new StyleCustomOptionDto()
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
}
