/*
 * Holds a request to change one global setting of a style, as an immutable pair of StyleId and
 * StyleGlobalSetting, and is the StyleCommand case with tag 21. Match calls only the handler for
 * this case, so code that handles commands must supply a handler for every kind. Equality,
 * ordering and hashing read StyleId and then GlobalSetting, and against another kind of
 * StyleCommand the tags decide, so this command sorts after the fine-tuning update with tag 15.
 * With and the two lenses create changed copies, and serialization uses the keys StyleId and
 * GlobalSetting in both directions.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands {
  using System;
  using System.Text;
  using LanguageExt;
  using LanguageExt.ClassInstances;
  using static LanguageExt.Prelude;
  using static LanguageExt.Lens;

  /// <summary>Update Style Global Setting</summary>
  [Serializable]
  public sealed class UpdateStyleGlobalSettingCommand : _StyleCommandBase, IEquatable<UpdateStyleGlobalSettingCommand>, IComparable<UpdateStyleGlobalSettingCommand>, IComparable {

    /// <summary>StyleId field</summary>
    public readonly StyleId StyleId;

    /// <summary>GlobalSetting field</summary>
    public readonly StyleGlobalSetting GlobalSetting;

    /// <summary>Constructor</summary>
    public UpdateStyleGlobalSettingCommand(
      StyleId StyleId,
      StyleGlobalSetting GlobalSetting
      ) {

      // Arguments are kept as given, with no null checks; a null field prints as Empty and cannot
      // be replaced with null again through With.
      this.StyleId = StyleId;
      this.GlobalSetting = GlobalSetting;
    }

    /// <summary>Deserialisation constructor</summary>
    private UpdateStyleGlobalSettingCommand(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      // Key names must match those written by GetObjectData, since a missing key makes GetValue
      // throw during deserialization.
      StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
      GlobalSetting = (StyleGlobalSetting)info.GetValue("GlobalSetting", typeof(StyleGlobalSetting));
    }

    /// <summary>Type tag ID (note: != hash code)</summary>
    public override int Tag =>
      21;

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
      UpdateStyleGlobalSettingCommand(this);

    /// <summary>Construct</summary>
    public static UpdateStyleGlobalSettingCommand New(
      StyleId StyleId,
      StyleGlobalSetting GlobalSetting
      ) =>
      new UpdateStyleGlobalSettingCommand(
        StyleId,
        GlobalSetting
        );

    /// <summary>Deconstruct</summary>
    /// <remarks>Allows auto-unpacking: e.g. `(var styleId, var globalSetting) = updateStyleGlobalSettingCommand;`</remarks>
    public void Deconstruct(out StyleId StyleId, out StyleGlobalSetting GlobalSetting) {
      // Fields are handed out in constructor order, which fixes the order of variables in a
      // deconstructing assignment.
      StyleId = this.StyleId;
      GlobalSetting = this.GlobalSetting;
    }

    /// <summary>Serialisation</summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      // These keys are exactly the ones the deserialization constructor asks for; renaming either
      // side breaks reading earlier data.
      info.AddValue("StyleId", StyleId);
      info.AddValue("GlobalSetting", GlobalSetting);
    }

    /// <summary>Value equality operator</summary>
    public static bool operator ==(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) {            
      // Identical references, both null included, are equal at once.
      if(object.ReferenceEquals(x, y)) return true;
      // With x null and y non-null the conditional call yields null, which ?? maps to false; with
      // only y null, Equals rejects it.
      return x?.Equals(y) ?? false;
    }

    /// <summary>Value inequality operator</summary>
    public static bool operator !=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
      !(x == y);

    /// <summary>Greater than operator</summary>
    public static bool operator >(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
      (!object.ReferenceEquals(x, y)) && (!object.ReferenceEquals(x, null)) && x.CompareTo(y) > 0;

    /// <summary>Less than operator</summary>
    public static bool operator <(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
      (!object.ReferenceEquals(x, y)) && ((object.ReferenceEquals(x, null) && (!object.ReferenceEquals(y, null))) || (x.CompareTo(y) < 0));

    /// <summary>Greater than or eqals operator</summary>
    public static bool operator >=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
      (object.ReferenceEquals(x, y)) || ((!object.ReferenceEquals(x, null)) && (!(x.CompareTo(y) < 0)));

    /// <summary>Less than or eqals operator</summary>
    public static bool operator <=(UpdateStyleGlobalSettingCommand x, UpdateStyleGlobalSettingCommand y) =>
      (object.ReferenceEquals(x, y)) || ((object.ReferenceEquals(x, null) && (!object.ReferenceEquals(y, null))) || (!(x.CompareTo(y) > 0)));

    /// <summary>Value equals</summary>
    public bool Equals(UpdateStyleGlobalSettingCommand other) {
      // null is never equal to an instance, even though the == operator treats two nulls as equal.
      if(isnull(other)) return false;
      // StyleId is checked before GlobalSetting, the same order CompareTo and GetHashCode use.
      if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
      if(!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting)) return false;
      return true;
    }

    /// <summary>Override object.Equals</summary>
    public override bool Equals(object obj) =>
      obj is UpdateStyleGlobalSettingCommand value && Equals(value);

    /// <summary>Override object.Equals</summary>
    public override bool Equals(StyleCommand obj) =>
      obj is UpdateStyleGlobalSettingCommand value && Equals(value);

    /// <summary>Override CompareTo</summary>
    public override int CompareTo(object obj) =>
      obj is UpdateStyleGlobalSettingCommand value
        ? CompareTo(value)
        : 1;

    /// <summary>Override CompareTo</summary>
    public override int CompareTo(StyleCommand obj) =>
      obj is UpdateStyleGlobalSettingCommand value
        ? CompareTo(value)
        : obj == null
          ? 1
          : Tag.CompareTo(obj.Tag);

    /// <summary>Return an int to indicate whether this ordered higher or lower than another</summary>
    public int CompareTo(UpdateStyleGlobalSettingCommand other) {
      // A non-null command ranks above null, giving 1.
      if(isnull(other)) return 1;
      int cmp = 0;
      // StyleId decides the order, and GlobalSetting is compared only when the style ids tie, so
      // two commands for the same style order by their settings.
      cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
      if(cmp != 0) return cmp;
      cmp = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
      if(cmp != 0) return cmp;
      return 0;
    }

    /// <summary>Hash code</summary>
    public override int GetHashCode() {
      // unchecked lets the multiplications wrap silently on overflow.
      unchecked {
        // FNV-1a style: start from the offset basis, XOR in each field hash, then multiply by the
        // FNV prime, so the result depends on field order.
        int hash = -2128831035;
        hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
        hash = (default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting) ^ hash) * 16777619;
        return hash;
      }
    }

    /// <summary>To string override</summary>
    public override string ToString() {
      // Produces text shaped like UpdateStyleGlobalSettingCommand(style, setting), with Empty
      // standing for any null field.
      var sb = new StringBuilder("UpdateStyleGlobalSettingCommand(");
      sb.Append(isnull(StyleId) ? "Empty" : String.Format("{0}", StyleId));
      sb.Append(", ");
      sb.Append(isnull(GlobalSetting) ? "Empty" : String.Format("{0}", GlobalSetting));
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>With</summary>
    /// <remarks>Clones with a given set of optional changes</remarks>
    public UpdateStyleGlobalSettingCommand With(
      StyleId StyleId = default(StyleId),
      StyleGlobalSetting GlobalSetting = default(StyleGlobalSetting)
      ) =>
      new UpdateStyleGlobalSettingCommand(
        StyleId ?? this.StyleId,
        GlobalSetting ?? this.GlobalSetting
        );    

    /// <summary>Lens into structure property: StyleId</summary>
    public static Lens<UpdateStyleGlobalSettingCommand, StyleId> styleId =>
      LensCache.styleId;

    /// <summary>Lens into structure property: GlobalSetting</summary>
    public static Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =>
      LensCache.globalSetting;

    /// <summary>Lazily created lenses</summary>
    private static class LensCache {
      /// <summary>
      /// The setter goes through With, so it returns a new command and leaves the source alone; a
      /// null value keeps the existing StyleId.
      /// </summary>
      public static readonly Lens<UpdateStyleGlobalSettingCommand, StyleId> styleId =
        Lens<UpdateStyleGlobalSettingCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

      /// <summary>
      /// Same pattern for GlobalSetting: a non-null value replaces it in the copy and a null value
      /// keeps the current one.
      /// </summary>
      public static readonly Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting> globalSetting =
        Lens<UpdateStyleGlobalSettingCommand, StyleGlobalSetting>.New(a => a.GlobalSetting, a => b => b.With(GlobalSetting: a));
    }
  }
}
