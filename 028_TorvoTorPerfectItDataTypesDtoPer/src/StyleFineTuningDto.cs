namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using TorvoTor.PerfectIt.DataTypes.Styles;

  public class StyleFineTuningDto
  {
    public StyleFineTuningDto()
    {
    }

    public StyleUniqueIdDto? UniqueId { get; set; }

    public string? Key { get; set; }

    public string? Value { get; set; }

    // Mapped to instructions
    public string? Comment { get; set; }

    // Mapped to annotations
    public string? Notes { get; set; }

    public bool Hidden { get; set; }

    public StyleFineTuning ToDomain()
    {
      // The null-forgiving operators assume every field was set, as FromDomain does.
      // DetailedExplanation is not stored in the DTO, so each conversion back resets it to Empty.
      return StyleFineTuning.New(
        StyleFineTuningKey.New(Key!),
        StyleFineTuningValue.New(Value!),
        StyleInstructions.New(Comment!),
        StyleAnnotations.New(Notes!),
        Hidden,
        DetailedExplanation.Empty,
        UniqueId!.ToDomain());
    }

    public static StyleFineTuningDto FromDomain(StyleFineTuning value)
    {
      return new StyleFineTuningDto()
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
