/*
 * Carries an immutable pair of a StyleId and a StyleGlobalSetting and supplies value equality,
 * ordering, hashing, text rendering, serialization through SerializationInfo, and lenses over
 * those two fields. Comparison with another instance of this type goes through the typed
 * CompareTo, which orders by StyleId and then GlobalSetting, and equality goes through the typed
 * Equals over the same two fields. Against other StyleCommand cases its Tag of 22 decides the
 * order, placing it after cases with smaller tags. Match calls only the delegate given for this
 * case.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
  using System;
  using System.Runtime.Serialization;
  using System.Text;
  using RT.Comb;
  using Newtonsoft.Json;
  using LanguageExt.ClassInstances;
  using static LanguageExt.Prelude;
  using LanguageExt;
  /// <summary>
  /// All fields are readonly and nothing here reassigns them after construction, so updates are
  /// made by building a new instance with With.
  /// </summary>
  [Serializable]
  public sealed class DeleteStyleGlobalSettingCommand : _StyleCommandBase,
      IEquatable<DeleteStyleGlobalSettingCommand>,
      IComparable<DeleteStyleGlobalSettingCommand>,
      IComparable
  {
    /// <summary>
    /// Primary key in CompareTo and the first value mixed into the hash.
    /// </summary>
    public readonly StyleId StyleId;
    /// <summary>
    /// Secondary key; it decides the order only between commands with equal StyleId.
    /// </summary>
    public readonly StyleGlobalSetting GlobalSetting;

    #region Constructors or Cons
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="GlobalSetting"></param>
    public DeleteStyleGlobalSettingCommand(StyleId StyleId, StyleGlobalSetting GlobalSetting)
    {
      // No null checks: either argument may be null and is stored as is.
      this.StyleId = StyleId;
      this.GlobalSetting = GlobalSetting;
    }

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    DeleteStyleGlobalSettingCommand(SerializationInfo info, StreamingContext context)
    {
      // Reads back the two values GetObjectData stores, looked up by the same nameof keys; the
      // order of the lookups does not matter because SerializationInfo finds values by name.
      StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
      GlobalSetting = (StyleGlobalSetting)info.GetValue(nameof(GlobalSetting), typeof(StyleGlobalSetting));
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="GlobalSetting"></param>
    /// <returns></returns>
    public static DeleteStyleGlobalSettingCommand New(StyleId StyleId, StyleGlobalSetting GlobalSetting) =>
      new DeleteStyleGlobalSettingCommand(StyleId, GlobalSetting);
    #endregion

    #region Overrides

    /// <summary>
    /// Gets the tag
    /// </summary>
    public override int Tag => 22;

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
      DeleteStyleGlobalSettingCommand.Invoke(this);
    #endregion

    #region Operators


    /// <summary>
    /// Two null references compare equal; otherwise equality needs a non-null left operand whose
    /// Equals accepts the right one, so null == instance is false.
    /// </summary>
    public static bool operator ==(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      ReferenceEquals(x, y) || (x is null ? false : x.Equals(y));

    /// <summary>
    /// Defined as the exact negation of ==, which keeps the two operators consistent for nulls.
    /// </summary>
    public static bool operator !=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      !(x == y);

    /// <summary>
    /// True only for a non-null x ranking above y; because CompareTo treats null as smallest, any
    /// instance is greater than null.
    /// </summary>
    public static bool operator >(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

    /// <summary>
    /// Precedence groups this as (x is null &amp;&amp; y is not null) || x.CompareTo(y) &lt; 0, so
    /// CompareTo is reached only with a non-null x.
    /// </summary>
    public static bool operator <(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

    /// <summary>
    /// Example: instance &gt;= null is true because CompareTo(null) is 1, while null &gt;= instance
    /// is false because the non-null check fails.
    /// </summary>
    public static bool operator >=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

    /// <summary>
    /// Example: null &lt;= instance is true through the explicit null test, and instance &lt;= null
    /// is false because CompareTo(null) is 1.
    /// </summary>
    public static bool operator <=(DeleteStyleGlobalSettingCommand x, DeleteStyleGlobalSettingCommand y) =>
      ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));

    #endregion

    #region Equality, comparison, order
    /// <summary>
    /// Field-wise equality over StyleId, then GlobalSetting, using LanguageExt's default Eq
    /// instances and stopping at the first field that differs.
    /// </summary>
    public bool Equals(DeleteStyleGlobalSettingCommand other)
    {
      if (isnull(other))
      {
        return false;
      }
      if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
      {
        return false;
      }
      if (!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Accepts only this exact type, so null or a different command gives false.
    /// </summary>
    public override bool Equals(object obj) =>
      obj is DeleteStyleGlobalSettingCommand objDeleteStyleGlobalSettingCommand && Equals(objDeleteStyleGlobalSettingCommand);

    /// <summary>
    /// A StyleCommand of another case with the same StyleId is still unequal, because the type test
    /// decides first.
    /// </summary>
    public override bool Equals(StyleCommand obj) =>
      obj is DeleteStyleGlobalSettingCommand objDeleteStyleGlobalSettingCommand && Equals(objDeleteStyleGlobalSettingCommand);

    /// <summary>
    /// Null or a foreign type gives 1, so this instance ranks above it; Tag is not consulted on
    /// this path.
    /// </summary>
    public override int CompareTo(object obj) =>
      obj is DeleteStyleGlobalSettingCommand objDeleteStyleGlobalSettingCommand
      ? CompareTo(objDeleteStyleGlobalSettingCommand)
      : 1;

    /// <summary>
    /// For other cases only Tag matters: with Tag 22 this command ranks above a
    /// DeleteStyleFineTuningCommand (Tag 16), since 22.CompareTo(16) is positive, whatever either
    /// command holds.
    /// </summary>
    public override int CompareTo(StyleCommand obj) =>
      obj is DeleteStyleGlobalSettingCommand objDeleteStyleGlobalSettingCommand
      ? CompareTo(objDeleteStyleGlobalSettingCommand)
      : obj is null ? 1 : Tag.CompareTo(obj.Tag);

    /// <summary>
    /// Orders first by StyleId and falls back to GlobalSetting only on a tie; a null argument ranks
    /// below this instance.
    /// </summary>
    public int CompareTo(DeleteStyleGlobalSettingCommand other)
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

      c = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
      if (c != 0)
      {
        return c;
      }

      // Zero means both fields tie under their default ordering instances.
      return 0;
    }

    /// <summary>
    /// Combines the StyleId hash and then the GlobalSetting hash by XOR-and-multiply from a fixed
    /// seed, so the result depends on field order as well as on the values.
    /// </summary>
    public override int GetHashCode()
    {
      // Overflow in the multiplication is expected, and here it wraps silently.
      unchecked
      {
        int hash = -2128831035;

        hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
        hash = (hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * 16777619;

        return hash;
      }
    }

    /// <summary>
    /// Show
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Output looks like DeleteStyleGlobalSettingCommand(s, g), and a null field is printed as
      // the word null rather than throwing.
      var sb = new StringBuilder("DeleteStyleGlobalSettingCommand(");
      sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
      sb.Append(", ");
      sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
      sb.Append(")");
      return sb.ToString();
    }
    #endregion

    /// <summary>
    /// Returns a new record with any non-null values replacing existing values
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="GlobalSetting"></param>
    /// <returns></returns>
    public DeleteStyleGlobalSettingCommand With(
        StyleId StyleId = null,
        StyleGlobalSetting GlobalSetting = null
      ) =>
      new DeleteStyleGlobalSettingCommand(
        StyleId == null ? this.StyleId : StyleId,
        GlobalSetting == null ? this.GlobalSetting : GlobalSetting
      );

    /// <summary>
    /// Deconstuct into components
    /// </summary>
    /// <param name="StyleId"></param>
    /// <param name="GlobalSetting"></param>
    /// <returns></returns>
    public void Deconstruct(
      out StyleId StyleId,
      out StyleGlobalSetting GlobalSetting
    )
    {
      // Supports var (s, g) = command, yielding the fields in constructor order.
      StyleId = this.StyleId;
      GlobalSetting = this.GlobalSetting;
    }

    /// <summary>
    /// Overrides the behaviour of the `[Serialiable]` attribute
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Keys are the field names taken via nameof; the deserialization constructor reads the same
      // keys, so renaming a field breaks data written under the old name.
      info.AddValue(nameof(StyleId), StyleId);
      info.AddValue(nameof(GlobalSetting), GlobalSetting);
    }
    /// <summary>
    /// The lenses are built once as static readonly fields; each Set yields a function that copies
    /// the command through With instead of changing it.
    /// </summary>
    private static class Lens_DeleteStyleGlobalSettingCommand {
      /// <summary>
      /// Lens from 'DeleteStyleGlobalSettingCommand' to 'StyleId'
      /// </summary>
      public static readonly LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleId> styleIdLens =
        LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleId>.New(Get: (DeleteStyleGlobalSettingCommand a) => a.StyleId, Set: (StyleId a) => (DeleteStyleGlobalSettingCommand x) => x.With(StyleId: a));

      /// <summary>
      /// Lens from 'DeleteStyleGlobalSettingCommand' to 'GlobalSetting'
      /// </summary>
      public static readonly LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting> globalSettingLens =
        LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting>.New(Get: (DeleteStyleGlobalSettingCommand a) => a.GlobalSetting, Set: (StyleGlobalSetting a) => (DeleteStyleGlobalSettingCommand x) => x.With(GlobalSetting: a));
    }

    /// <summary>
    /// A lens Set with a null value leaves StyleId unchanged, since With treats null as "keep the
    /// current value".
    /// </summary>
    public static LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleId> styleId => Lens_DeleteStyleGlobalSettingCommand.styleIdLens;
    public static LanguageExt.Lens<DeleteStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting => Lens_DeleteStyleGlobalSettingCommand.globalSettingLens;

  }
}
