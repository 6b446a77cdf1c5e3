/*
 * An immutable value object holding the style id, check id, optional group and choice for updating
 * a style choice. It is one case of the StyleCommand union, and Match dispatches it with tag 6. A
 * private constructor and GetObjectData serialize it, both using the field names as keys.
 * Equality, ordering and hashing use the four fields in declaration order. With and the lenses
 * return modified copies and never mutate the instance.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Commands
{
    /// <summary>
    /// New value for added StyleChoice.
    /// </summary>
    [Serializable]
    public sealed class UpdateStyleChoiceCommand : _StyleCommandBase, IEquatable<UpdateStyleChoiceCommand>, IComparable<UpdateStyleChoiceCommand>, IComparable
    {
        /// <summary>
        /// Readonly fields, so an instance's contents are fixed once built; every change goes
        /// through the constructor, New or With.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly Option<StyleChoiceGroup> Group;
        public readonly StyleChoice Choice;

        public UpdateStyleChoiceCommand(
            StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice)
        {
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
        }

        #region Serialization support
        /// <summary>
        /// Deserialization constructor; the keys it reads must match the nameof keys written in
        /// GetObjectData, or stored data will no longer load.
        /// </summary>
        UpdateStyleChoiceCommand(SerializationInfo info, StreamingContext context)
        {
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Group = (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice));
        }
        /// <summary>
        /// Orders this command against other command kinds in CompareTo(StyleCommand).
        /// </summary>
        public override int Tag => 6;
        /// <summary>
        /// Only the UpdateStyleChoiceCommand handler is invoked, with this instance; every other
        /// handler is ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreateStyleCommand, RETURN> CreateStyleCommand, Func<UpdateStyleCommand, RETURN> UpdateStyleCommand, Func<DeleteStyleCommand, RETURN> DeleteStyleCommand, Func<PublishStyleCommand, RETURN> PublishStyleCommand, Func<CreateStyleChoiceCommand, RETURN> CreateStyleChoiceCommand, Func<UpdateStyleChoiceCommand, RETURN> UpdateStyleChoiceCommand, Func<DeleteStyleChoiceCommand, RETURN> DeleteStyleChoiceCommand, Func<CreateStyleOptionCommand, RETURN> CreateStyleOptionCommand, Func<UpdateStyleOptionCommand, RETURN> UpdateStyleOptionCommand, Func<DeleteStyleOptionCommand, RETURN> DeleteStyleOptionCommand, Func<CreateStyleCustomOptionCommand, RETURN> CreateStyleCustomOptionCommand, Func<UpdateStyleCustomOptionCommand, RETURN> UpdateStyleCustomOptionCommand, Func<DeleteStyleCustomOptionCommand, RETURN> DeleteStyleCustomOptionCommand, Func<CreateStyleFineTuningCommand, RETURN> CreateStyleFineTuningCommand, Func<UpdateStyleFineTuningCommand, RETURN> UpdateStyleFineTuningCommand, Func<DeleteStyleFineTuningCommand, RETURN> DeleteStyleFineTuningCommand, Func<CreateStyleCustomCheckCommand, RETURN> CreateStyleCustomCheckCommand, Func<UpdateStyleCustomCheckCommand, RETURN> UpdateStyleCustomCheckCommand, Func<DeleteStyleCustomCheckCommand, RETURN> DeleteStyleCustomCheckCommand, Func<CreateStyleGlobalSettingCommand, RETURN> CreateStyleGlobalSettingCommand, Func<UpdateStyleGlobalSettingCommand, RETURN> UpdateStyleGlobalSettingCommand, Func<DeleteStyleGlobalSettingCommand, RETURN> DeleteStyleGlobalSettingCommand) =>
            UpdateStyleChoiceCommand(this);
        /// <summary>
        /// Static factory that does the same as the constructor, handy where a function value is
        /// needed.
        /// </summary>
        public static UpdateStyleChoiceCommand New(StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice) =>
            new UpdateStyleChoiceCommand(StyleId, CheckId, Group, Choice);

        /// <summary>
        /// Deconstruction.
        /// </summary>
        public void Deconstruct(out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice)
        {
            // Supports positional deconstruction, for example var (style, check, group, choice) =
            // command.
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
        }

        /// <summary>
        /// Serialization function.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes each field under its own name, matching the reads in the serialization
            // constructor.
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
        }
        #endregion

        #region Value equality support
        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side against a non-null right
        /// gives false.
        /// </summary>
        public static bool operator ==(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => !(x == y);
        /// <summary>
        /// A null left side is never greater; a non-null left side against null is greater, because
        /// CompareTo returns 1 for null.
        /// </summary>
        public static bool operator >(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts before any non-null value; the null check precedes x.CompareTo, so a null x
        /// is not dereferenced on that path.
        /// </summary>
        public static bool operator <(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
        public static bool operator >=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        /// <summary>
        /// Holds when both sides are the same reference, when only x is null, or when x does not
        /// compare greater.
        /// </summary>
        public static bool operator <=(UpdateStyleChoiceCommand x, UpdateStyleChoiceCommand y) => ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));
        /// <summary>
        /// Each field is compared with LanguageExt default equality; two None groups count as
        /// equal.
        /// </summary>
        public bool Equals(UpdateStyleChoiceCommand other) =>
            !isnull(other)
            && default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)
            && default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)
            && default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)
            && default(EqDefault<StyleChoice>).Equals(Choice, other.Choice);
        public override bool Equals(object obj) => (obj is UpdateStyleChoiceCommand x) && Equals(x);
        public override bool Equals(StyleCommand obj) => (obj is UpdateStyleChoiceCommand x) && Equals(x);
        /// <summary>
        /// Any object that is not this type, null included, makes this instance sort after it.
        /// </summary>
        public override int CompareTo(object obj) => obj is UpdateStyleChoiceCommand x ? CompareTo(x) : 1;
        /// <summary>
        /// Commands of another kind are ordered by Tag: against one with Tag 2, 6.CompareTo(2) is
        /// positive, so this sorts after it.
        /// </summary>
        public override int CompareTo(StyleCommand obj) => obj is UpdateStyleChoiceCommand x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);
        public int CompareTo(UpdateStyleChoiceCommand other)
        {
            // A non-null instance always sorts after null.
            if(isnull(other)) return 1;
            // Lexicographic comparison: StyleId decides first, and CheckId, Group and Choice are
            // consulted only while all earlier fields tie.
            var cmpStyleId = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(cmpStyleId != 0) return cmpStyleId;
            var cmpCheckId = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if(cmpCheckId != 0) return cmpCheckId;
            var cmpGroup = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if(cmpGroup != 0) return cmpGroup;
            var cmpChoice = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if(cmpChoice != 0) return cmpChoice;
            return 0;
        }
        /// <summary>
        /// FNV-style mixing: start from the offset basis, then for each field in order XOR in its
        /// hash and multiply by the prime; unchecked lets the multiplication wrap. Equal fields
        /// give equal hashes, which keeps this consistent with Equals.
        /// </summary>
        public override int GetHashCode() =>
            unchecked((int)(
                ((((((((2166136261 ^
                default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619) ^
                default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619) ^
                default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group)) * 16777619) ^
                default(HashableDefault<StyleChoice>).GetHashCode(Choice)) * 16777619)));
        /// <summary>
        /// Produces text such as UpdateStyleChoiceCommand(a,b,c,d), writing "null" for any null
        /// field.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("UpdateStyleChoiceCommand(");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(",");
            sb.Append(isnull(CheckId) ? "null" : $"{CheckId}");
            sb.Append(",");
            sb.Append(isnull(Group) ? "null" : $"{Group}");
            sb.Append(",");
            sb.Append(isnull(Choice) ? "null" : $"{Choice}");
            sb.Append(")");
            return sb.ToString();
        }
        #endregion

        #region inst. With*
        /// <summary>
        /// Any argument left at null or default keeps the current value, so With cannot set a field
        /// to null. Passing an explicit None for Group does replace the group.
        /// </summary>
        public UpdateStyleChoiceCommand With(
            StyleId StyleId = null,
            CheckId CheckId = null,
            Option<StyleChoiceGroup>? Group = default,
            StyleChoice Choice = null) =>
            new UpdateStyleChoiceCommand(StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice);
        #endregion

        #region lens support
        /// <summary>
        /// Each lens reads a field directly and sets it by building a copy through With; a null
        /// passed to the setter therefore leaves the old value in place.
        /// </summary>
        public static Lens<UpdateStyleChoiceCommand, StyleId> styleId => Lens<UpdateStyleChoiceCommand, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));
        public static Lens<UpdateStyleChoiceCommand, CheckId> checkId => Lens<UpdateStyleChoiceCommand, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));
        public static Lens<UpdateStyleChoiceCommand, Option<StyleChoiceGroup>> group => Lens<UpdateStyleChoiceCommand, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(Group: a));
        public static Lens<UpdateStyleChoiceCommand, StyleChoice> choice => Lens<UpdateStyleChoiceCommand, StyleChoice>.New(a => a.Choice, a => b => b.With(Choice: a));
        #endregion
    }
}
