/*
 * Holds an immutable command value made of a StyleId, a CheckId and a StyleFineTuning, and gives
 * it value semantics: instances with equal fields are equal, hash from the same fields and sort by
 * those fields in declaration order. The operators and the object and StyleCommand overloads all
 * pass through to the typed Equals and CompareTo. Match calls only the delegate for this case, and
 * Tag orders this case against other StyleCommand cases. Serialization writes and reads the three
 * fields under their member names, and the lenses read a field or build an updated copy through
 * With.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
  using TorvoTor.PerfectIt.DataTypes.Checks;
  using System;
  using System.Runtime.Serialization;
  using System.Text;
  using RT.Comb;
  using Newtonsoft.Json;
  using LanguageExt.ClassInstances;
  using static LanguageExt.Prelude;
  using LanguageExt;
  /// <summary>
  /// Instances are never changed after construction: all three fields are readonly, and With
  /// returns a new instance instead of modifying this one.
  /// </summary>
  [Serializable]
  public sealed class DeleteStyleFineTuningCommand : _StyleCommandBase,
      IEquatable<DeleteStyleFineTuningCommand>,
      IComparable<DeleteStyleFineTuningCommand>,
      IComparable
  {
    /// <summary>
    /// Compared first in CompareTo, so commands for different styles sort by style before the check
    /// or fine-tuning is looked at.
    /// </summary>
    public readonly StyleId StyleId;
    /// <summary>
    /// Second sort key; it decides the order only when the StyleId values compare equal.
    /// </summary>
    public readonly CheckId CheckId;
    /// <summary>
    /// Last sort key and last field hashed; like the other fields it may be null, since the
    /// constructor does no checks.
    /// </summary>
    public readonly StyleFineTuning FineTuning;

    #region Constructors or Cons
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="CheckId"></param>
    /// <param name="FineTuning"></param>
    public DeleteStyleFineTuningCommand(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning)
    {
      // Arguments are stored as given with no validation; a null argument is kept and later shows
      // as "null" in ToString.
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.FineTuning = FineTuning;
    }

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    DeleteStyleFineTuningCommand(SerializationInfo info, StreamingContext context)
    {
      // Keys come from nameof, so they match what GetObjectData writes; renaming a field changes
      // its key, and GetValue would then not find data stored under the old name.
      StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
      CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
      FineTuning = (StyleFineTuning)info.GetValue(nameof(FineTuning), typeof(StyleFineTuning));
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="CheckId"></param>
    /// <param name="FineTuning"></param>
    /// <returns></returns>
    public static DeleteStyleFineTuningCommand New(StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning) =>
      new DeleteStyleFineTuningCommand(StyleId, CheckId, FineTuning);
    #endregion

    #region Overrides

    /// <summary>
    /// Gets the tag
    /// </summary>
    public override int Tag => 16;

    /// <summary>
    /// Maps the `StyleCommand` union type to functions.  One function must be
    /// provided per case.
    /// </summary>
    /// <typeparam name="RETURN"></typeparam>
    /// <param name="CreateStyleCommand"></param>
    /// <param name="UpdateStyleCommand"></param>
    /// <param name="DeleteStyleCommand"></param>
    /// <param name="PublishStyleCommand"></param>
    /// <param name="CreateStyleChoiceCommand"></param>
    /// <param name="UpdateStyleChoiceCommand"></param>
    /// <param name="DeleteStyleChoiceCommand"></param>
    /// <param name="CreateStyleOptionCommand"></param>
    /// <param name="UpdateStyleOptionCommand"></param>
    /// <param name="DeleteStyleOptionCommand"></param>
    /// <param name="CreateStyleCustomOptionCommand"></param>
    /// <param name="UpdateStyleCustomOptionCommand"></param>
    /// <param name="DeleteStyleCustomOptionCommand"></param>
    /// <param name="CreateStyleFineTuningCommand"></param>
    /// <param name="UpdateStyleFineTuningCommand"></param>
    /// <param name="DeleteStyleFineTuningCommand"></param>
    /// <param name="CreateStyleCustomCheckCommand"></param>
    /// <param name="UpdateStyleCustomCheckCommand"></param>
    /// <param name="DeleteStyleCustomCheckCommand"></param>
    /// <param name="CreateStyleGlobalSettingCommand"></param>
    /// <param name="UpdateStyleGlobalSettingCommand"></param>
    /// <param name="DeleteStyleGlobalSettingCommand"></param>
    /// <returns></returns>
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
      Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand
      ) =>
      DeleteStyleFineTuningCommand.Invoke(this);
    #endregion

    #region Operators


    /// <summary>
    /// Two nulls are equal through ReferenceEquals, and a null left side with a non-null right side
    /// is unequal because Equals is never called on null.
    /// </summary>
    public static bool operator ==(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      ReferenceEquals(x, y) || (x is null ? false : x.Equals(y));

    public static bool operator !=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      !(x == y);

    /// <summary>
    /// Null sorts lowest: a non-null x is greater than a null y because CompareTo returns 1 for
    /// null, while a null x is never greater.
    /// </summary>
    public static bool operator >(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

    /// <summary>
    /// The &amp;&amp; binds tighter than ||, so a null x is less than any non-null y; otherwise the
    /// result follows the sign of x.CompareTo(y).
    /// </summary>
    public static bool operator <(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

    /// <summary>
    /// A null x is greater than or equal only to another null, and ReferenceEquals catches that
    /// case.
    /// </summary>
    public static bool operator >=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

    /// <summary>
    /// Mirrors &gt;=: a null x is less than or equal to everything, and a non-null x is so unless
    /// CompareTo reports it as greater.
    /// </summary>
    public static bool operator <=(DeleteStyleFineTuningCommand x, DeleteStyleFineTuningCommand y) =>
      ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));

    #endregion

    #region Equality, comparison, order
    /// <summary>
    /// Compares StyleId, CheckId and FineTuning in that order through LanguageExt's default
    /// equality instances and returns false at the first mismatch; a null other is never equal.
    /// </summary>
    public bool Equals(DeleteStyleFineTuningCommand other)
    {
      if (isnull(other))
      {
        return false;
      }
      if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
      {
        return false;
      }
      if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))
      {
        return false;
      }
      if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Any object that is not a DeleteStyleFineTuningCommand, including null, is unequal.
    /// </summary>
    public override bool Equals(object obj) =>
      obj is DeleteStyleFineTuningCommand objDeleteStyleFineTuningCommand && Equals(objDeleteStyleFineTuningCommand);

    /// <summary>
    /// Another StyleCommand case is never equal to this one, even if its fields look the same,
    /// because the type test fails first.
    /// </summary>
    public override bool Equals(StyleCommand obj) =>
      obj is DeleteStyleFineTuningCommand objDeleteStyleFineTuningCommand && Equals(objDeleteStyleFineTuningCommand);

    /// <summary>
    /// Unlike the StyleCommand overload, null and any object of another type rank below this
    /// instance (result 1) rather than being ordered by Tag.
    /// </summary>
    public override int CompareTo(object obj) =>
      obj is DeleteStyleFineTuningCommand objDeleteStyleFineTuningCommand
      ? CompareTo(objDeleteStyleFineTuningCommand)
      : 1;

    /// <summary>
    /// Different cases are ordered by Tag alone: this case has Tag 16, so against a
    /// DeleteStyleGlobalSettingCommand (Tag 22) it returns 16.CompareTo(22), which is negative, and
    /// it sorts first without either command's fields being looked at.
    /// </summary>
    public override int CompareTo(StyleCommand obj) =>
      obj is DeleteStyleFineTuningCommand objDeleteStyleFineTuningCommand
      ? CompareTo(objDeleteStyleFineTuningCommand)
      : obj is null ? 1 : Tag.CompareTo(obj.Tag);

    /// <summary>
    /// Lexicographic order on StyleId, then CheckId, then FineTuning, using LanguageExt's default
    /// ordering instances; a null other yields 1, matching the operators' rule that null sorts
    /// lowest.
    /// </summary>
    public int CompareTo(DeleteStyleFineTuningCommand other)
    {
      if (isnull(other))
      {
        return 1;
      }

      var c = 0;

      c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if (c != 0)
      {
        return c;
      }

      c = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
      if (c != 0)
      {
        return c;
      }

      // The value returned is whatever the ordering instance gives, so callers should rely only on
      // its sign.
      c = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
      if (c != 0)
      {
        return c;
      }

      // Reached only when all three fields compare equal.
      return 0;
    }

    /// <summary>
    /// Hashes the same three fields that Equals compares; the order matters, because XOR followed
    /// by multiply is not symmetric, so swapping two field hashes changes the result.
    /// </summary>
    public override int GetHashCode()
    {
      // unchecked lets the multiplication wrap around on overflow instead of throwing, even in a
      // build compiled with overflow checking.
      unchecked
      {
        // Each following step XORs one field's hash into this running value, then multiplies by
        // 16777619.
        int hash = -2128831035;

        hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
        hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
        hash = (hash ^ default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning)) * 16777619;

        return hash;
      }
    }

    /// <summary>
    /// Show
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Renders as DeleteStyleFineTuningCommand(s, c, f) using each field's own ToString; a null
      // field is written as the text null, so a command with only a StyleId reads
      // DeleteStyleFineTuningCommand(s, null, null).
      var sb = new StringBuilder("DeleteStyleFineTuningCommand(");
      sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
      sb.Append(", ");
      sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
      sb.Append(", ");
      sb.Append(isnull(FineTuning) ? "null" : $"{FineTuning}");
      sb.Append(")");
      return sb.ToString();
    }
    #endregion

    /// <summary>
    /// Returns a new record with any non-null values replacing existing values
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="CheckId"></param>
    /// <param name="FineTuning"></param>
    /// <returns></returns>
    public DeleteStyleFineTuningCommand With(
        StyleId StyleId = null,
        CheckId CheckId = null,
        StyleFineTuning FineTuning = null
      ) =>
      new DeleteStyleFineTuningCommand(
        StyleId == null ? this.StyleId : StyleId,
        CheckId ?? this.CheckId,
        FineTuning == null ? this.FineTuning : FineTuning
      );

    /// <summary>
    /// Deconstuct into components
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="CheckId"></param>
    /// <param name="FineTuning"></param>
    /// <returns></returns>
    public void Deconstruct(
      out StyleId StyleId,
      out CheckId CheckId,
      out StyleFineTuning FineTuning
    )
    {
      // Enables positional deconstruction such as var (s, c, f) = command, in the same field order
      // as the constructor.
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      FineTuning = this.FineTuning;
    }

    /// <summary>
    /// Overrides the behaviour of the `[Serialiable]` attribute
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Writes each field under its member name; these names must stay in step with the keys read
      // by the deserialization constructor.
      info.AddValue(nameof(StyleId), StyleId);
      info.AddValue(nameof(CheckId), CheckId);
      info.AddValue(nameof(FineTuning), FineTuning);
    }
    /// <summary>
    /// Holds one lens per field; each Get reads the field and each Set returns a function that
    /// builds a new command through With, leaving the original unchanged.
    /// </summary>
    private static class Lens_DeleteStyleFineTuningCommand {
      /// <summary>
      /// Lens from 'DeleteStyleFineTuningCommand' to 'StyleId'
      /// </summary>
      public static readonly LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleId> styleIdLens =
        LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleId>.New(Get: (DeleteStyleFineTuningCommand a) => a.StyleId, Set: (StyleId a) => (DeleteStyleFineTuningCommand x) => x.With(StyleId: a));

      /// <summary>
      /// Lens from 'DeleteStyleFineTuningCommand' to 'CheckId'
      /// </summary>
      public static readonly LanguageExt.Lens<DeleteStyleFineTuningCommand, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> checkIdLens =
        LanguageExt.Lens<DeleteStyleFineTuningCommand, TorvoTor.PerfectIt.DataTypes.Checks.CheckId>.New(Get: (DeleteStyleFineTuningCommand a) => a.CheckId, Set: (TorvoTor.PerfectIt.DataTypes.Checks.CheckId a) => (DeleteStyleFineTuningCommand x) => x.With(CheckId: a));

      /// <summary>
      /// Lens from 'DeleteStyleFineTuningCommand' to 'FineTuning'
      /// </summary>
      public static readonly LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleFineTuning> fineTuningLens =
        LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleFineTuning>.New(Get: (DeleteStyleFineTuningCommand a) => a.FineTuning, Set: (StyleFineTuning a) => (DeleteStyleFineTuningCommand x) => x.With(FineTuning: a));
    }

    /// <summary>
    /// Because Set goes through With, which keeps the current value whenever the new one is null,
    /// setting a field to null through a lens leaves that field as it was.
    /// </summary>
    public static LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleId> styleId => Lens_DeleteStyleFineTuningCommand.styleIdLens;
    public static LanguageExt.Lens<DeleteStyleFineTuningCommand, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> checkId => Lens_DeleteStyleFineTuningCommand.checkIdLens;
    public static LanguageExt.Lens<DeleteStyleFineTuningCommand, StyleFineTuning> fineTuning => Lens_DeleteStyleFineTuningCommand.fineTuningLens;

  }
}
