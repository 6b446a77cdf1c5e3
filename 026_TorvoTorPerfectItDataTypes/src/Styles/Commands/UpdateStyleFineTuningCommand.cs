/*
 * Holds a request to update one check's fine-tuning settings in a style, as an immutable value of
 * three fields (StyleId, CheckId, StyleFineTuning), and is the StyleCommand case with tag 15.
 * Match calls only the handler for this case, so callers can branch over every command kind
 * without type tests. Equality, ordering and hashing all read the three fields in the same order.
 * Compared with a different kind of StyleCommand, CompareTo orders by tag, so this command (15)
 * sorts before an UpdateStyleGlobalSettingCommand (21). Changed copies come from With, which the
 * lenses also use, and serialization writes and reads the same three keys.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
  using System;
  using System.Text;
  using LanguageExt;
  using LanguageExt.ClassInstances;
  using TorvoTor.PerfectIt.DataTypes.Checks;
  using static LanguageExt.Prelude;
  using static LanguageExt.Lens;

  /// <summary>Update Style Fine Tuning</summary>
  [Serializable]
  public sealed class UpdateStyleFineTuningCommand : _StyleCommandBase, IEquatable<UpdateStyleFineTuningCommand>, IComparable<UpdateStyleFineTuningCommand>, IComparable {

    /// <summary>StyleId field</summary>
    public readonly StyleId StyleId;

    /// <summary>CheckId field</summary>
    public readonly CheckId CheckId;

    /// <summary>FineTuning field</summary>
    public readonly StyleFineTuning FineTuning;

    /// <summary>Constructor</summary>
    public UpdateStyleFineTuningCommand(
      StyleId StyleId,
      CheckId CheckId,
      StyleFineTuning FineTuning
      ) {

      // Values are stored exactly as passed, with no null checks, so any field may be null;
      // ToString and With handle null fields explicitly.
      this.StyleId = StyleId;
      this.CheckId = CheckId;
      this.FineTuning = FineTuning;
    }

    /// <summary>Deserialisation constructor</summary>
    private UpdateStyleFineTuningCommand(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      // Each key must match the name written in GetObjectData, because GetValue throws when a key
      // is missing and data serialized earlier could not be read back.
      StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
      CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
      FineTuning = (StyleFineTuning)info.GetValue("FineTuning", typeof(StyleFineTuning));
    }

    /// <summary>Type tag ID (note: != hash code)</summary>
    public override int Tag =>
      15;

    /// <summary>Alternative to a pattern-match, but guaranteeing total enumaration</summary>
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
      UpdateStyleFineTuningCommand(this);

    /// <summary>Construct</summary>
    public static UpdateStyleFineTuningCommand New(
      StyleId StyleId,
      CheckId CheckId,
      StyleFineTuning FineTuning
      ) =>
      new UpdateStyleFineTuningCommand(
        StyleId,
        CheckId,
        FineTuning
        );

    /// <summary>Deconstruct</summary>
    /// <remarks>Allows auto-unpacking: e.g. `(var styleId, var checkId, var fineTuning) = updateStyleFineTuningCommand;`</remarks>
    public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning) {
      // Fields are handed out in constructor order, which is the order tuple-style deconstruction
      // binds them to variables.
      StyleId = this.StyleId;
      CheckId = this.CheckId;
      FineTuning = this.FineTuning;
    }

    /// <summary>Serialisation</summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      // These three keys are the ones the private deserialization constructor reads back, so the
      // names on both sides must stay identical.
      info.AddValue("StyleId", StyleId);
      info.AddValue("CheckId", CheckId);
      info.AddValue("FineTuning", FineTuning);
    }

    /// <summary>Value equality operator</summary>
    public static bool operator ==(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) {            
      // The same reference, including both sides being null, counts as equal without calling
      // Equals.
      if(object.ReferenceEquals(x, y)) return true;
      // If x is null and y is not, x?.Equals yields null and ?? turns it into false; if only y is
      // null, Equals returns false through its isnull check.
      return x?.Equals(y) ?? false;
    }

    /// <summary>Value inequality operator</summary>
    public static bool operator !=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
      !(x == y);

    /// <summary>Greater than operator</summary>
    public static bool operator >(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
      (!object.ReferenceEquals(x, y)) && (!object.ReferenceEquals(x, null)) && x.CompareTo(y) > 0;

    /// <summary>Less than operator</summary>
    public static bool operator <(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
      (!object.ReferenceEquals(x, y)) && ((object.ReferenceEquals(x, null) && (!object.ReferenceEquals(y, null))) || (x.CompareTo(y) < 0));

    /// <summary>Greater than or eqals operator</summary>
    public static bool operator >=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
      (object.ReferenceEquals(x, y)) || ((!object.ReferenceEquals(x, null)) && (!(x.CompareTo(y) < 0)));

    /// <summary>Less than or eqals operator</summary>
    public static bool operator <=(UpdateStyleFineTuningCommand x, UpdateStyleFineTuningCommand y) =>
      (object.ReferenceEquals(x, y)) || ((object.ReferenceEquals(x, null) && (!object.ReferenceEquals(y, null))) || (!(x.CompareTo(y) > 0)));

    /// <summary>Value equality check</summary>
    public bool Equals(UpdateStyleFineTuningCommand other) {
      // A null argument is never equal, so a.Equals(null) is false, while null == null is true
      // through the operator.
      if(isnull(other)) return false;
      // Fields are checked in declaration order and the first mismatch returns false; CompareTo
      // and GetHashCode read the same fields in the same order.
      if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
      if(!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
      if(!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
      return true;
    }

    /// <summary>Override object.Equals</summary>
    public override bool Equals(object obj) =>
      obj is UpdateStyleFineTuningCommand value && Equals(value);

    /// <summary>Override object.Equals</summary>
    public override bool Equals(StyleCommand obj) =>
      obj is UpdateStyleFineTuningCommand value && Equals(value);

    /// <summary>Override CompareTo</summary>
    public override int CompareTo(object obj) =>
      obj is UpdateStyleFineTuningCommand value
        ? CompareTo(value)
        : 1;

    /// <summary>Override CompareTo</summary>
    public override int CompareTo(StyleCommand obj) =>
      obj is UpdateStyleFineTuningCommand value
        ? CompareTo(value)
        : obj == null
          ? 1
          : Tag.CompareTo(obj.Tag);

    /// <summary>Return an int to indicate whether this ordered higher or lower than another</summary>
    public int CompareTo(UpdateStyleFineTuningCommand other) {
      // Null sorts below every instance, so comparing a command against null gives 1.
      if(isnull(other)) return 1;
      int cmp = 0;
      // Ordering is lexicographic: StyleId decides first, CheckId only breaks ties on StyleId, and
      // FineTuning only breaks ties on both, so two commands for different styles order by StyleId
      // alone whatever their checks.
      cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if(cmp != 0) return cmp;
      cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
      if(cmp != 0) return cmp;
      cmp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
      if(cmp != 0) return cmp;
      return 0;
    }

    /// <summary>Hash code</summary>
    public override int GetHashCode() {
      // unchecked lets the multiplications wrap on overflow instead of throwing when arithmetic
      // checking is on.
      unchecked {
        // The seed is the 32-bit FNV-1a offset basis written as a signed int, and 16777619 is the
        // FNV prime; each field's hash is XORed in and then multiplied, so swapping two field
        // values changes the result.
        int hash = -2128831035;
        hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
        hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * 16777619;
        return hash;
      }
    }

    /// <summary>To string override</summary>
    public override string ToString() {
      // Null fields print as Empty, so a command whose CheckId is null shows Empty in the middle
      // slot between the two commas.
      var sb = new StringBuilder("UpdateStyleFineTuningCommand(");
      sb.Append(isnull(StyleId) ? "Empty" : String.Format("{0}", StyleId));
      sb.Append(", ");
      sb.Append(isnull(CheckId) ? "Empty" : String.Format("{0}", CheckId));
      sb.Append(", ");
      sb.Append(isnull(FineTuning) ? "Empty" : String.Format("{0}", FineTuning));
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>With</summary>
    /// <remarks>Clones with a given set of optional changes</remarks>
    public UpdateStyleFineTuningCommand With(
      StyleId StyleId = default(StyleId),
      CheckId CheckId = default(CheckId),
      StyleFineTuning FineTuning = default(StyleFineTuning)
      ) =>
      new UpdateStyleFineTuningCommand(
        StyleId ?? this.StyleId,
        CheckId ?? this.CheckId,
        FineTuning ?? this.FineTuning
        );    

    /// <summary>Lens into structure property: StyleId</summary>
    public static Lens<UpdateStyleFineTuningCommand, StyleId> styleId =>
      LensCache.styleId;

    /// <summary>Lens into structure property: CheckId</summary>
    public static Lens<UpdateStyleFineTuningCommand, CheckId> checkId =>
      LensCache.checkId;

    /// <summary>Lens into structure property: FineTuning</summary>
    public static Lens<UpdateStyleFineTuningCommand, StyleFineTuning> fineTuning =>
      LensCache.fineTuning;

    /// <summary>Lazily created lenses</summary>
    private static class LensCache {
      /// <summary>
      /// The setter builds a new command through With and leaves the source unchanged; because With
      /// treats null as "keep", setting null through this lens leaves the old StyleId in place.
      /// </summary>
      public static readonly Lens<UpdateStyleFineTuningCommand, StyleId> styleId =
        Lens<UpdateStyleFineTuningCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

      /// <summary>
      /// Works like the StyleId lens, replacing only CheckId in the copy.
      /// </summary>
      public static readonly Lens<UpdateStyleFineTuningCommand, CheckId> checkId =
        Lens<UpdateStyleFineTuningCommand, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));

      /// <summary>
      /// Works like the StyleId lens, replacing only FineTuning in the copy.
      /// </summary>
      public static readonly Lens<UpdateStyleFineTuningCommand, StyleFineTuning> fineTuning =
        Lens<UpdateStyleFineTuningCommand, StyleFineTuning>.New(a => a.FineTuning, a => b => b.With(FineTuning: a));
    }
  }
}
