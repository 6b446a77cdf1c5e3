using System;
using System.Text;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

using StyleId_PerfectIt = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;
using CheckId_PerfectIt = TorvoTor.PerfectIt.DataTypes.Checks.CheckId;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
  /// <summary>
  /// This class is the implementation for a CreateStyleCustomOptionCommand.
  /// </summary>
  [Serializable]
  public sealed class CreateStyleCustomOptionCommand :
    _StyleCommandBase, // inherit from the style command base
    IEquatable<CreateStyleCustomOptionCommand>, // support equality checks
    IComparable<CreateStyleCustomOptionCommand>, // support sorting
    IComparable // support sorting
  {
    /// <summary>
    /// Contains the style ID to create the custom option in.
    /// </summary>
    public readonly StyleId_PerfectIt StyleId;
    /// <summary>
    /// Contains the ID of the check to update custom options for.
    /// </summary>
    public readonly CheckId_PerfectIt CheckId;
    /// <summary>
    /// Contains the custom option value.
    /// </summary>
    public readonly StyleCustomOption CustomOption;

    /// <summary>
    /// Create an instance of the CreateStyleCustomOptionCommand.
    /// </summary>
    /// <param name="StyleId">Contains the style ID to create the custom option in.</param>
    /// <param name="CheckId">Contains the ID of the check to update custom options for.</param>
    /// <param name="CustomOption">Contains the custom option value.</param>
    public CreateStyleCustomOptionCommand(StyleId_PerfectIt StyleId, CheckId_PerfectIt CheckId, StyleCustomOption CustomOption)
    {
      // Fields are stored as given with no null checks. With treats a null argument as "keep the
      // current value", so a null field can only come from this constructor, New or
      // deserialization, never from With or the lenses.
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.CustomOption = CustomOption;
    }
    #region ISerializable implementation
    /// <summary>
    /// Create an instance of the CreateStyleCustomOptionCommand using data from a serialization
    /// stream.
    /// </summary>
    /// <remarks>
    /// This constructor is called during deserialization of the object.
    /// </remarks>
    /// <param name="info">The serialized data to deserialize.</param>
    /// <param name="context">The streaming context where this serialization occurred.</param>
    CreateStyleCustomOptionCommand(SerializationInfo info, StreamingContext context) :
      this(
        (StyleId_PerfectIt)info.GetValue("StyleId", typeof(StyleId_PerfectIt)),
        (CheckId_PerfectIt)info.GetValue("CheckId", typeof(CheckId_PerfectIt)),
        (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption)))
    {
    }
    #endregion

    #region Base implementation
    /// <summary>
    /// Gets a tag which identifies the type of the command.
    /// </summary>
    public override int Tag => 11;

    /// <summary>
    /// Only the CreateStyleCustomOptionCommand handler is ever invoked; every other delegate is
    /// ignored. The parameter order must stay identical to the base declaration so that positional
    /// lambdas reach the right case.
    /// </summary>
    public override RETURN Match<RETURN>(
      Func<CreateStyleCommand, RETURN> CreateStyleCommand,
      Func<UpdateStyleCommand, RETURN> UpdateStyleCommand,
      Func<DeleteStyleCommand, RETURN> DeleteStyleCommand,
      Func<PublishStyleCommand, RETURN> PublishStyleCommand,
      Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand,
      Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand,
      Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand,
      Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand,
      Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand,
      Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand,
      Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand,
      Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand,
      Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand,
      Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand,
      Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand,
      Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand,
      Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand,
      Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand,
      Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand,
      Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand,
      Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand,
      Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) => 
        CreateStyleCustomOptionCommand(this);
    #endregion

    #region Factory
    /// <summary>
    /// Same as calling the constructor; no validation is added here.
    /// </summary>
    public static CreateStyleCustomOptionCommand New(StyleId_PerfectIt StyleId, CheckId_PerfectIt CheckId, StyleCustomOption CustomOption) => 
      new CreateStyleCustomOptionCommand(StyleId, CheckId, CustomOption);

    /// <summary>
    /// Outputs follow constructor order, so `var (s, c, o) = cmd; New(s, c, o)` rebuilds an equal
    /// command.
    /// </summary>
    public void Deconstruct(out StyleId_PerfectIt StyleId, out CheckId_PerfectIt CheckId, out StyleCustomOption CustomOption)
    {
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      CustomOption = this.CustomOption;
    }
    #endregion

    #region ISerializable implementation
    /// <summary>
    /// Populate a serialization stream with the serializable members of this object.
    /// </summary>
    /// <param name="info">The data to populate.</param>
    /// <param name="context">The streaming context.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Keys must match the ones read by the deserialization constructor ("StyleId", "CheckId",
      // "CustomOption"). Renaming any of them breaks reading data written before the change.
      info.AddValue("StyleId", StyleId);
      info.AddValue("CheckId", CheckId);
      info.AddValue("CustomOption", CustomOption);
    }
    #endregion

    #region Operators
    /// <summary>
    /// Test if x equals y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x equals y.</returns>
    public static bool operator ==(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      !ReferenceEquals(x, y) // check for reference equality first
        ? x?.Equals(y) ?? false
        : true;

    /// <summary>
    /// Test if x Not equals y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x does not equal y.</returns>
    public static bool operator !=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      !(x == y);

    /// <summary>
    /// Test if x greater than y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is greater than y.</returns>
    public static bool operator >(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      !ReferenceEquals(x, y) && // check for reference equality first
        x != null && // check for null on the left
          x.CompareTo(y) > 0;

    /// <summary>
    /// Test if x less than y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is sorts before y.</returns>
    public static bool operator <(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      !ReferenceEquals(x, y) && // check for reference equality first
        (x == null && y != null || // null is before anything
          x.CompareTo(y) < 0);

    /// <summary>
    /// Test if x is greater than or equal to y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is greater than or equal to y.</returns>
    public static bool operator >=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      ReferenceEquals(x, y) || // check for reference equality first
        x != null && // check for null on the left
          !(x.CompareTo(y) < 0);

    /// <summary>
    /// Test if x is less than or equal to y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is less than or equal to y.</returns>
    public static bool operator <=(CreateStyleCustomOptionCommand x, CreateStyleCustomOptionCommand y) =>
      ReferenceEquals(x, y) || // check for reference equality first
        (x == null && y != null || // null is before anything
          !(x.CompareTo(y) > 0));
    #endregion

    #region Equatable, Sortable support
    /// <summary>
    /// Test if this object is the same as another (the same type and same values).
    /// </summary>
    /// <remarks>
    /// This method ensures that `this` and `other` are both the same type, and values
    /// before comparing all of the persistent properties of the object.
    /// </remarks>
    /// <param name="other">Other object to test for equality.</param>
    /// <returns>True if `obj` is the same type and has the same persistent values as `this`.</returns>
    public bool Equals(CreateStyleCustomOptionCommand other)
    {
      // A null argument is never equal. The == operator settles null == null through
      // ReferenceEquals before calling this.
      if (isnull(other))
      {
        return false;
      }

      // Equals, CompareTo and GetHashCode must all cover the same three fields. Otherwise
      // CompareTo could return 0 for unequal commands, or equal commands could hash differently.
      if (!default(EqDefault<StyleId_PerfectIt>).Equals(this.StyleId, other.StyleId))
      {
        return false;
      }
      if (!default(EqDefault<CheckId_PerfectIt>).Equals(CheckId, other.CheckId))
      {
        return false;
      }
      if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption))
      {
        return false;
      }
      
      return true;
    }
    /// <summary>
    /// Test if this object is the same as another (the same type and same values).
    /// </summary>
    /// <remarks>
    /// This method ensures that `this` and `other` are both the same type, and values
    /// before comparing all of the persistent properties of the object.
    /// </remarks>
    /// <param name="obj">Other object to test for equality.</param>
    /// <returns>True if `obj` is the same type and has the same persistent values as `this`.</returns>
    public override bool Equals(object obj) =>
      obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand && Equals(objCreateStyleCustomOptionCommand);

    /// <summary>
    /// Test if this object is the same as another (the same type and same values).
    /// </summary>
    /// <remarks>
    /// This method ensures that `this` and `other` are both the same type, and values
    /// before comparing all of the persistent properties of the object.
    /// </remarks>
    /// <param name="obj">Other object to test for equality.</param>
    /// <returns>True if `obj` is the same type and has the same persistent values as `this`.</returns>
    public override bool Equals(StyleCommand obj) =>
      obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand && Equals(objCreateStyleCustomOptionCommand);
    /// <summary>
    /// Compare this object with another.
    /// </summary>
    /// <param name="obj">Other object to use in comparison.</param>
    /// <returns>
    /// -1 if this object should sort before the `obj` object.
    /// 0 if this object is the same as the `obj` object.
    /// 1 if this object should sort after the `obj` object.
    /// </returns>
    public override int CompareTo(object obj) =>
      obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand
        ? CompareTo(objCreateStyleCustomOptionCommand)
        : 1;

    /// <summary>
    /// Compare this object with another.
    /// </summary>
    /// <param name="obj">Other object to use in comparison.</param>
    /// <returns>
    /// -1 if this object should sort before the `obj` object.
    /// 0 if this object is the same as the `obj` object.
    /// 1 if this object should sort after the `obj` object.
    /// </returns>
    public override int CompareTo(StyleCommand obj) =>
      obj is CreateStyleCustomOptionCommand objCreateStyleCustomOptionCommand
        ? CompareTo(objCreateStyleCustomOptionCommand)
        : obj != null
          ? Tag.CompareTo(obj.Tag)
          : 1;

    /// <summary>
    /// Compare `this` with `other`.
    /// </summary>
    /// <param name="other">Second operand of the comparison</param>
    /// <returns>
    /// -1 if this object sorts before the `other` object.
    /// 0 if this object sorts the same as the `other` object.
    /// 1 if this object sorts after the `other` object.
    /// </returns>
    public int CompareTo(CreateStyleCustomOptionCommand other)
    {
      // Only same-type comparisons reach this method. Other command kinds are ordered by Tag, so
      // with Tag 11 this type sorts before CreateStyleCustomCheckCommand (Tag 17).
      if (isnull(other))
      {
        // A non-null command sorts after null, which matches the operators' rule that null is
        // before anything.
        return 1;
      }

      int result = 0;

      // Sorting is by StyleId, then CheckId, then CustomOption. Commands for one style stay
      // grouped, and within a style they group by check.
      result = default(OrdDefault<StyleId_PerfectIt>).Compare(this.StyleId, other.StyleId);
      if (result != 0)
      {
        return result;
      }
      result = default(OrdDefault<CheckId_PerfectIt>).Compare(CheckId, other.CheckId);
      if (result != 0)
      {
        return result;
      }
      // CustomOption is compared last, so two options for the same style and check are ordered
      // only by their own ordering.
      result = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);
      if (result != 0)
      {
        return result;
      }
      
      return 0;
    }

    /// <summary>
    /// Get a hash value for the object.  Values that are considered equal in `Equals` must return
    /// the same hash.
    /// </summary>
    /// <remarks>
    /// This method iterates its persistent properties and exclusive-or's hash values together with
    /// a mix of prime numbers combine properties such that different values with have unique hash
    /// code.  
    /// </remarks>
    /// <returns>The hash value.</returns>
    public override int GetHashCode()
    {
      // This is the FNV-1a offset basis. As an int it reads as -2128831035 (2166136261 -
      // 4294967296).
      int hash = unchecked((int)2166136261);
      // Each field hash is XORed in and then multiplied by the FNV prime. Field order matters, so
      // reordering these lines changes every hash while equality stays the same.
      hash = (default(HashableDefault<StyleId_PerfectIt>).GetHashCode(this.StyleId) ^ hash) * 16777619;
      hash = (default(HashableDefault<CheckId_PerfectIt>).GetHashCode(CheckId) ^ hash) * 16777619;
      hash = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * 16777619;
      return hash;
    }
    #endregion

    #region To string
    /// <summary>
    /// String representation.
    /// </summary>
    /// <returns>String representation of the object.</returns>
    public override string ToString()
    {
      // The "Create(" prefix is shared with CreateStyleCustomCheckCommand, so the text alone
      // doesn't tell the two apart. Example: "Create(StyleId: a, <CheckId null/>, CustomOption:
      // b)" when CheckId is null.
      var builder = new StringBuilder("Create(");
      builder.Append(isnull(this.StyleId) ? "<StyleId null/>" : $"StyleId: {this.StyleId}");
      builder.Append(", ");
      builder.Append(isnull(CheckId) ? "<CheckId null/>" : $"CheckId: {CheckId}");
      builder.Append(", ");
      builder.Append(isnull(CustomOption) ? "<CustomOption null/>" : $"CustomOption: {CustomOption}");
      builder.Append(')');
      return builder.ToString();
    }
    #endregion

    #region Optics
    /// <summary>
    /// Create a new option by overriding existing values or using existing values by not providing parameters.
    /// </summary>
    /// <param name="StyleId">Value to replace or null to retain the existing value..</param>
    /// <param name="CheckId">Value to replace or null to retain the existing value..</param>
    /// <param name="CustomOption">Value to replace or null to retain the existing value..</param>
    /// <returns>Updated option applying all of the valid changes.</returns>
    public CreateStyleCustomOptionCommand With(StyleId_PerfectIt StyleId = null, CheckId_PerfectIt CheckId = null, StyleCustomOption CustomOption = null) =>
      new CreateStyleCustomOptionCommand(
        StyleId ?? this.StyleId,
        CheckId ?? this.CheckId,
        CustomOption ?? this.CustomOption
      );

    /// <summary>
    /// Optical path to StyleId.
    /// </summary>
    public static Lens<CreateStyleCustomOptionCommand, StyleId_PerfectIt> styleId => Lens<CreateStyleCustomOptionCommand, StyleId_PerfectIt>.New(
      Get: (a) => a.StyleId,
      Set: (a) => (b) => b.With(StyleId: a)
    );

    /// <summary>
    /// Optical path to CheckId.
    /// </summary>
    public static Lens<CreateStyleCustomOptionCommand, CheckId_PerfectIt> checkId => Lens<CreateStyleCustomOptionCommand, CheckId_PerfectIt>.New(
      Get: (a) => a.CheckId,
      Set: (a) => (b) => b.With(CheckId: a)
    );

    /// <summary>
    /// Optical path to CustomOption.
    /// </summary>
    public static Lens<CreateStyleCustomOptionCommand, StyleCustomOption> customOption => Lens<CreateStyleCustomOptionCommand, StyleCustomOption>.New(
      Get: (a) => a.CustomOption,
      Set: (a) => (b) => b.With(CustomOption: a)
    );
    #endregion
  }
}
