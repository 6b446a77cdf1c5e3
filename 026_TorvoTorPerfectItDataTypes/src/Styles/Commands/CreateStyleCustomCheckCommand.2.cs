using System;
using System.Text;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

using StyleId_PerfectIt = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
  /// <summary>
  /// This class is the implementation for a CreateStyleCustomCheckCommand.
  /// </summary>
  [Serializable]
  public sealed class CreateStyleCustomCheckCommand :
    _StyleCommandBase, // inherit from the style command base
    IEquatable<CreateStyleCustomCheckCommand>, // support equality checks
    IComparable<CreateStyleCustomCheckCommand>, // support sorting
    IComparable // support sorting
  {
    /// <summary>
    /// Contains the style ID to create the custom check in.
    /// </summary>
    public readonly StyleId_PerfectIt StyleId;
    /// <summary>
    /// Contains the custom check to create.
    /// </summary>
    public readonly StyleCustomCheck CustomCheck;

    /// <summary>
    /// Create an instance of the CreateStyleCustomCheckCommand.
    /// </summary>
    /// <param name="StyleId">Contains the style ID to create the custom check in.</param>
    /// <param name="CustomCheck">Contains the custom check to create.</param>
    public CreateStyleCustomCheckCommand(StyleId_PerfectIt StyleId, StyleCustomCheck CustomCheck)
    {
      // Fields are stored as given with no null checks. With treats a null argument as "keep the
      // current value", so a null field can only come from this constructor, New or
      // deserialization, never from With or the lenses.
      this.StyleId = StyleId;
      this.CustomCheck = CustomCheck;
    }
    #region ISerializable implementation
    /// <summary>
    /// Create an instance of the CreateStyleCustomCheckCommand using data from a serialization
    /// stream.
    /// </summary>
    /// <remarks>
    /// This constructor is called during deserialization of the object.
    /// </remarks>
    /// <param name="info">The serialized data to deserialize.</param>
    /// <param name="context">The streaming context where this serialization occurred.</param>
    CreateStyleCustomCheckCommand(SerializationInfo info, StreamingContext context) :
      this(
        (StyleId_PerfectIt)info.GetValue("StyleId", typeof(StyleId_PerfectIt)),
        (StyleCustomCheck)info.GetValue("CustomCheck", typeof(StyleCustomCheck)))
    {
    }
    #endregion

    #region Base implementation
    /// <summary>
    /// Gets a tag which identifies the type of the command.
    /// </summary>
    public override int Tag => 17;

    /// <summary>
    /// Only the CreateStyleCustomCheckCommand handler is ever invoked; the other delegates are
    /// ignored. The parameter order must stay identical to the base declaration, or callers'
    /// positional lambdas land on the wrong cases.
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
        CreateStyleCustomCheckCommand(this);
    #endregion

    #region Factory
    /// <summary>
    /// Same as calling the constructor; no validation is added here.
    /// </summary>
    public static CreateStyleCustomCheckCommand New(StyleId_PerfectIt StyleId, StyleCustomCheck CustomCheck) => 
      new CreateStyleCustomCheckCommand(StyleId, CustomCheck);

    /// <summary>
    /// Outputs follow constructor order, so `var (s, c) = cmd; New(s, c)` rebuilds an equal
    /// command.
    /// </summary>
    public void Deconstruct(out StyleId_PerfectIt StyleId, out StyleCustomCheck CustomCheck)
    {
      StyleId = this.StyleId;
      CustomCheck = this.CustomCheck;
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
      // These keys must match the ones read by the deserialization constructor. Renaming either
      // one breaks reading data written before the change.
      info.AddValue("StyleId", StyleId);
      info.AddValue("CustomCheck", CustomCheck);
    }
    #endregion

    #region Operators
    /// <summary>
    /// Test if x equals y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x equals y.</returns>
    public static bool operator ==(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
      !ReferenceEquals(x, y) // check for reference equality first
        ? x?.Equals(y) ?? false
        : true;

    /// <summary>
    /// Test if x Not equals y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x does not equal y.</returns>
    public static bool operator !=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
      !(x == y);

    /// <summary>
    /// Test if x greater than y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is greater than y.</returns>
    public static bool operator >(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
      !ReferenceEquals(x, y) && // check for reference equality first
        x != null && // check for null on the left
          x.CompareTo(y) > 0;

    /// <summary>
    /// Test if x less than y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is sorts before y.</returns>
    public static bool operator <(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
      !ReferenceEquals(x, y) && // check for reference equality first
        (x == null && y != null || // null is before anything
          x.CompareTo(y) < 0);

    /// <summary>
    /// Test if x is greater than or equal to y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is greater than or equal to y.</returns>
    public static bool operator >=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
      ReferenceEquals(x, y) || // check for reference equality first
        x != null && // check for null on the left
          !(x.CompareTo(y) < 0);

    /// <summary>
    /// Test if x is less than or equal to y.
    /// </summary>
    /// <param name="x">Left hand side of the operator.</param>
    /// <param name="y">Right hand side of the operator.</param>
    /// <returns>True if x is less than or equal to y.</returns>
    public static bool operator <=(CreateStyleCustomCheckCommand x, CreateStyleCustomCheckCommand y) =>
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
    public bool Equals(CreateStyleCustomCheckCommand other)
    {
      // A null argument is never equal. The == operator settles null == null through
      // ReferenceEquals before it gets here.
      if (isnull(other))
      {
        return false;
      }

      // Equals, CompareTo and GetHashCode must all use the same fields. Otherwise CompareTo could
      // return 0 for unequal objects, or equal objects could hash differently.
      if (!default(EqDefault<StyleId_PerfectIt>).Equals(this.StyleId, other.StyleId))
      {
        return false;
      }
      if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck))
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
      obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand && Equals(objCreateStyleCustomCheckCommand);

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
      obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand && Equals(objCreateStyleCustomCheckCommand);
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
      obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand
        ? CompareTo(objCreateStyleCustomCheckCommand)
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
      obj is CreateStyleCustomCheckCommand objCreateStyleCustomCheckCommand
        ? CompareTo(objCreateStyleCustomCheckCommand)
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
    public int CompareTo(CreateStyleCustomCheckCommand other)
    {
      // Only same-type comparisons reach this method. Other command kinds are ordered by Tag, so
      // with Tag 17 this type sorts after CreateStyleCustomOptionCommand (Tag 11).
      if (isnull(other))
      {
        // A non-null command sorts after null, which matches the operators' rule that null is
        // before anything.
        return 1;
      }

      int result = 0;

      // StyleId is the primary sort key and CustomCheck breaks ties. Swapping these two steps
      // changes the sort order of every list of these commands.
      result = default(OrdDefault<StyleId_PerfectIt>).Compare(this.StyleId, other.StyleId);
      if (result != 0)
      {
        return result;
      }
      result = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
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
      // swapping the two lines changes every hash even though equality is unchanged.
      hash = (default(HashableDefault<StyleId_PerfectIt>).GetHashCode(this.StyleId) ^ hash) * 16777619;
      hash = (default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ hash) * 16777619;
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
      // The "Create(" prefix is shared with CreateStyleCustomOptionCommand, so the text alone
      // doesn't tell the two apart. Example: "Create(<StyleId null/>, CustomCheck: x)" when
      // StyleId is null.
      var builder = new StringBuilder("Create(");
      builder.Append(isnull(this.StyleId) ? "<StyleId null/>" : $"StyleId: {this.StyleId}");
      builder.Append(", ");
      builder.Append(isnull(CustomCheck) ? "<CustomCheck null/>" : $"CustomCheck: {CustomCheck}");
      builder.Append(')');
      return builder.ToString();
    }
    #endregion

    #region Optics
    /// <summary>
    /// Create a new option by overriding existing values or using existing values by not providing parameters.
    /// </summary>
    /// <param name="StyleId">Value to replace or null to retain the existing value..</param>
    /// <param name="CustomCheck">Value to replace or null to retain the existing value..</param>
    /// <returns>Updated option applying all of the valid changes.</returns>
    public CreateStyleCustomCheckCommand With(StyleId_PerfectIt StyleId = null, StyleCustomCheck CustomCheck = null) =>
      new CreateStyleCustomCheckCommand(
        StyleId ?? this.StyleId,
        CustomCheck ?? this.CustomCheck
      );

    /// <summary>
    /// Optical path to StyleId.
    /// </summary>
    public static Lens<CreateStyleCustomCheckCommand, StyleId_PerfectIt> styleId => Lens<CreateStyleCustomCheckCommand, StyleId_PerfectIt>.New(
      Get: (a) => a.StyleId,
      Set: (a) => (b) => b.With(StyleId: a)
    );

    /// <summary>
    /// Optical path to CustomCheck.
    /// </summary>
    public static Lens<CreateStyleCustomCheckCommand, StyleCustomCheck> customCheck => Lens<CreateStyleCustomCheckCommand, StyleCustomCheck>.New(
      Get: (a) => a.CustomCheck,
      Set: (a) => (b) => b.With(CustomCheck: a)
    );
    #endregion
  }
}
