/*
 * Represents one immutable command that updates a style choice, addressed by a style id and a
 * check id, with an optional group and the new choice. It is one case in a family of style
 * commands. Tag and Match let callers branch on which case they hold, and ordering against a
 * different case falls back to comparing Tag values. Equality, ordering and hashing all walk the
 * four fields in the same order (StyleId, CheckId, Group, Choice), so a field added or removed
 * must be handled in each of them. Changed copies come from With, which the lenses are built on.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
  [Serializable]
  public sealed class UpdateStyleChoiceCommand : _StyleCommandBase, IEquatable<UpdateStyleChoiceCommand>, IComparable<UpdateStyleChoiceCommand>, IComparable
  {
    // Fields
    public readonly StyleId StyleId;
    public readonly CheckId CheckId;
    public readonly Option<StyleChoiceGroup> Group;
    /// <summary>
    /// Group is an Option, so a missing group is None rather than null.
    /// </summary>
    public readonly StyleChoice Choice;
    
    // Constructors

    public UpdateStyleChoiceCommand(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice) {
        // Values are stored as given, with no null checks.
        this.StyleId = StyleId;
        this.CheckId = CheckId;
        this.Group = Group;
        this.Choice = Choice;
    }
    
    /// <summary>
    /// Reads the four values back under the same nameof keys that GetObjectData writes. Renaming a
    /// field changes its key, so data stored before the rename could no longer be read.
    /// </summary>
    private UpdateStyleChoiceCommand(SerializationInfo info, StreamingContext context) {
        this.StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
        this.CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
        this.Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
        this.Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
    }

    // Overridden

    public override int Tag => 6;

    /// <summary>
    /// Of all the handlers, only the UpdateStyleChoiceCommand one is invoked, with this instance.
    /// The other handlers are never called.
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
        UpdateStyleChoiceCommand(this);

    // Functions

    public static UpdateStyleChoiceCommand New(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice) =>
        new UpdateStyleChoiceCommand(StyleId, CheckId, Group, Choice);

    /// <summary>
    /// Allows positional deconstruction, for example var (s, c, g, ch) = cmd, in field order.
    /// </summary>
    public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice) {
        StyleId = this.StyleId;
        CheckId = this.CheckId;
        Group = this.Group;
        Choice = this.Choice;
    }
    
    public void GetObjectData(SerializationInfo info, StreamingContext context) {
        info.AddValue(nameof(StyleId), this.StyleId);
        info.AddValue(nameof(CheckId), this.CheckId);
        info.AddValue(nameof(Group), this.Group);
        info.AddValue(nameof(Choice), this.Choice);
    }
    
    /// <summary>
    /// Two nulls are equal through ReferenceEquals. A null on the left alone gives false through
    /// the null-conditional fallback.
    /// </summary>
    public static bool operator ==(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

    public static bool operator !=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        !(x == y);

    /// <summary>
    /// A null x is never greater. If x is set and y is null, CompareTo returns 1, so x &gt; null is
    /// true.
    /// </summary>
    public static bool operator >(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        !ReferenceEquals(x, y) && !(x is null ) && x.CompareTo(y) > 0;

    /// <summary>
    /// Null sorts first: a null x with a non-null y is less. When both are null, ReferenceEquals
    /// makes the result false.
    /// </summary>
    public static bool operator <(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        !ReferenceEquals(x, y) && (x is null && !(y is null ) || x.CompareTo(y) < 0);

    public static bool operator >=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

    /// <summary>
    /// If x is null, the result is true whether or not y is null, so CompareTo is only reached with
    /// a non-null x.
    /// </summary>
    public static bool operator <=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) =>
        ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

    /// <summary>
    /// Compares the fields with the default equality instances, in the same order used by CompareTo
    /// and GetHashCode.
    /// </summary>
    public bool Equals(UpdateStyleChoiceCommand other) =>
        !isnull(other) &&
        default(EqDefault<StyleId>).Equals(StyleId, other.StyleId) &&
        default(EqDefault<CheckId>).Equals(CheckId, other.CheckId) &&
        default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group) &&
        default(EqDefault<StyleChoice>).Equals(Choice, other.Choice);

    public override bool Equals(object obj) =>
        obj is UpdateStyleChoiceCommand x && Equals(x);

    public override bool Equals(StyleCommand obj) =>
        obj is UpdateStyleChoiceCommand x && Equals(x);

    /// <summary>
    /// Any object that is not this type, including null, compares as smaller than this instance.
    /// </summary>
    public override int CompareTo(object obj) =>
        obj is UpdateStyleChoiceCommand x ? CompareTo(x) : 1;

    /// <summary>
    /// Across command cases, order follows Tag. For example, against a command whose Tag is 2, the
    /// result is 6.CompareTo(2), which is positive. For a null obj, Tag is compared with 1.
    /// </summary>
    public override int CompareTo(StyleCommand obj) =>
        obj is UpdateStyleChoiceCommand x ? CompareTo(x) : Tag.CompareTo(obj?.Tag ?? 1);

    /// <summary>
    /// This is a lexicographic comparison: the first field that differs decides the result, and
    /// later fields are only looked at on ties.
    /// </summary>
    public int CompareTo(UpdateStyleChoiceCommand other)
    {
        // Any instance sorts after null.
        if(isnull(other)) return 1;
        var comp = 0;
        comp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);             if(comp != 0) return comp;
        comp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);             if(comp != 0) return comp;
        comp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);             if(comp != 0) return comp;
        comp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);             if(comp != 0) return comp;
        return 0;
    }

    public override int GetHashCode()
    {
        // Uses the FNV-1a offset basis and prime. Each field's hash is XORed in and then
        // multiplied, so the field order affects the result.
        var hash = unchecked((int)2166136261);

        // The multiplications are expected to overflow and wrap, which unchecked allows even in
        // checked builds.
        unchecked
        {
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
        }
        return hash;
    }

    /// <summary>
    /// Lists the fields in declaration order, writing "null" for a field that is null.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("{ StyleId: ");
        sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
        sb.Append(", CheckId: ");
        sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
        sb.Append(", Group: ");
        sb.Append(isnull(Group) ? "null" : $"{Group}");
        sb.Append(", Choice: ");
        sb.Append(isnull(Choice) ? "null" : $"{Choice}");
        sb.Append(')');
        return sb.ToString();
    }

    /// <summary>
    /// A null argument means keep the current value, so With cannot set a field to null. Group is a
    /// nullable Option only so that null can mark it as not given.
    /// </summary>
    public UpdateStyleChoiceCommand With(StyleId StyleId = null, CheckId CheckId = null, Option<StyleChoiceGroup>? Group = null, StyleChoice Choice = null) =>
        new UpdateStyleChoiceCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice);

    // Lenses

    static class LensFields {
        /// <summary>
        /// Each lens reads one field and sets it by calling With. Because of the null rule in With,
        /// setting a lens to null leaves the field unchanged.
        /// </summary>
        public static readonly Lens<UpdateStyleChoiceCommand, StyleId> StyleIdLens  = 
            Lens<UpdateStyleChoiceCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));
        public static readonly Lens<UpdateStyleChoiceCommand, CheckId> CheckIdLens  = 
            Lens<UpdateStyleChoiceCommand, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));
        public static readonly Lens<UpdateStyleChoiceCommand, Option<StyleChoiceGroup>> GroupLens  = 
            Lens<UpdateStyleChoiceCommand, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(Group: a));
        public static readonly Lens<UpdateStyleChoiceCommand, StyleChoice> ChoiceLens  = 
            Lens<UpdateStyleChoiceCommand, StyleChoice>.New(a => a.Choice, a => b => b.With(Choice: a));
    }
    /// <summary>
    /// These are static accessors to the lenses. Their lowercase names keep them apart from the
    /// instance fields of the same name.
    /// </summary>
    public static Lens<UpdateStyleChoiceCommand, StyleId> styleId => 
        LensFields.StyleIdLens;
    public static Lens<UpdateStyleChoiceCommand, CheckId> checkId => 
        LensFields.CheckIdLens;
    public static Lens<UpdateStyleChoiceCommand, Option<StyleChoiceGroup>> group => 
        LensFields.GroupLens;
    public static Lens<UpdateStyleChoiceCommand, StyleChoice> choice => 
        LensFields.ChoiceLens;
  }
}
