using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
  /// <summary>
  /// Serializable form of a custom check, identified both by its own UniqueId and by the CheckId of
  /// the check it configures.
  /// </summary>
  public class StyleCustomCheckDto {
    public StyleCustomCheckDto() {
    }

    /// <summary>
    /// Unique Id for this choice, to track the state of the custom check
    /// across invocations.
    /// </summary>
    public Guid UniqueId { get; set; }

    /// <summary>
    /// The Id for the check as defined in the command line tool.
    /// </summary>
    public Guid CheckId { get; set; }

    /// <summary>
    /// The name of the check, for display.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Description of the check for display.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Optional, the parent check for this check.
    /// </summary>
    public CheckIdDto ParentCheck { get; set; }

    /// <summary>
    /// Any annotations (or notes) the user has entered about this style.
    /// </summary>
    public string Annotations { get; set; }

    /// <summary>
    /// True if this check should be hidden from the user.
    /// </summary>
    public bool Hidden { get; set; }

    /// <summary>
    /// A null ParentCheck maps to Option None, so a check with no parent survives a round trip.
    /// CheckId is passed as a raw Guid without a wrapper.
    /// </summary>
    public StyleCustomCheck ToDomain() {
      return StyleCustomCheck.New(
        CheckId,
        CheckName.New(Name),
        CustomCheckDescription.New(Description),
        ParentCheck == null ? Option<DataTypes.Checks.CheckId>.None : ParentCheck.ToDomain(),
        StyleAnnotations.New(Annotations),
        Hidden,
        StyleUniqueId.New(UniqueId)
      );
    }

    /// <summary>
    /// MatchUnsafe is used because the None branch returns null, which the safe Match does not
    /// allow; None is therefore stored as a null ParentCheck.
    /// </summary>
    public static StyleCustomCheckDto FromDomain(StyleCustomCheck value) {
      return new StyleCustomCheckDto() {
        CheckId = value.CheckId,
        Name = value.Name.Value,
        Description = value.Description.Value,
        ParentCheck = value.ParentCheck.MatchUnsafe(CheckIdDto.FromDomain, () => null),
        Hidden = value.Hidden,
        Annotations = value.Annotations.Value,
        UniqueId = value.UniqueId.Value
      };
    }
  }
}
