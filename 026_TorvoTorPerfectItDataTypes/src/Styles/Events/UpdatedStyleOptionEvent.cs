/*
 * An immutable record of one style-option update: the identifiers of the event, the style and the
 * check, the option value and a time stamp. It joins a family of style events through its base
 * class: Tag places it among the other kinds, and Match picks the handler meant for this kind.
 * Equality, ordering and hashing all walk the five fields in the same order. Serialization writes
 * and reads the fields under their own names. With and the static lenses build changed copies and
 * never alter an instance.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Marked serializable so a formatter can persist it; the keys written by GetObjectData and
    /// read by the private constructor must stay identical.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleOptionEvent : 
        _StyleEventBase, 
        IEquatable<UpdatedStyleOptionEvent>, 
        IComparable<UpdatedStyleOptionEvent>, IComparable
    {
        /// <summary>
        /// EventId is the first ordering key, so two events whose EventId differs are ordered by it
        /// alone, whatever the other fields hold.
        /// </summary>
        public readonly System.Guid EventId;

        public readonly StyleId StyleId;

        public readonly CheckId CheckId;

        public readonly StyleOption Option;

        /// <summary>
        /// TimeStamp is the last ordering key; it decides order only when the other four fields all
        /// compare equal.
        /// </summary>
        public readonly System.DateTime TimeStamp;

        public UpdatedStyleOptionEvent(
            System.Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleOption Option,
            System.DateTime TimeStamp)
        {
            // Arguments are stored as given; nothing is validated here.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Deserialization counterpart of GetObjectData: each key is the nameof of a field, so
        /// renaming a field changes its key and data written under the old name would no longer be
        /// found.
        /// </summary>
        private UpdatedStyleOptionEvent(SerializationInfo info, StreamingContext context)
        {
            this.EventId = (System.Guid)info.GetValue(nameof(EventId), typeof(System.Guid));
            this.StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            this.CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            this.Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
            this.TimeStamp = (System.DateTime)info.GetValue(nameof(TimeStamp), typeof(System.DateTime));
        }

        /// <summary>
        /// CompareTo(StyleEvent) compares Tag values when two events are of different kinds, so
        /// this value fixes where this kind sorts; it equals this kind's position in the Match
        /// handler list.
        /// </summary>
        public override int Tag => 9;

        /// <summary>
        /// Every handler must be passed, but only the UpdatedStyleOptionEvent one is invoked, with
        /// this instance; the others are ignored.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<CreatedStyleEvent, RETURN> CreatedStyleEvent,
            Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent,
            Func<DeletedStyleEvent, RETURN> DeletedStyleEvent,
            Func<PublishedStyleEvent, RETURN> PublishedStyleEvent,
            Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent,
            Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent,
            Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent,
            Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent,
            Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent,
            Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent,
            Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent,
            Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent,
            Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent,
            Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent,
            Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent,
            Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent,
            Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent,
            Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent,
            Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent,
            Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent,
            Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent,
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent
            ) => 
            UpdatedStyleOptionEvent(this);

        /// <summary>
        /// Same result as calling the constructor, exposed as a static method.
        /// </summary>
        public static UpdatedStyleOptionEvent
            New(
                System.Guid EventId, 
                StyleId StyleId, 
                CheckId CheckId, 
                StyleOption Option, 
                System.DateTime TimeStamp
                ) => 
            new UpdatedStyleOptionEvent(EventId, StyleId, CheckId, Option, TimeStamp);

        /// <summary>
        /// Enables positional deconstruction such as var (id, style, check, option, time) = ev,
        /// with parts in field order.
        /// </summary>
        public void Deconstruct(
            out System.Guid EventId,
            out StyleId StyleId,
            out CheckId CheckId,
            out StyleOption Option,
            out System.DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes the five fields as named values; the keys must match those read back by the
        /// private constructor.
        /// </summary>
        public void GetObjectData(
            SerializationInfo info, 
            StreamingContext context
            )
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Option), Option);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// The same reference, including two nulls, is equal; otherwise x?.Equals(y) is null when x
        /// is null, and null == true is false, so null == non-null gives false.
        /// </summary>
        public static bool
            operator ==(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
                ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool
            operator !=(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. If y is null and x is not, CompareTo returns 1, so x &gt;
        /// null is true.
        /// </summary>
        public static bool
            operator >(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
            !ReferenceEquals(x,y) && !ReferenceEquals(x,null) && x.CompareTo(y) > 0;

        /// <summary>
        /// null &lt; non-null is true; two nulls hit the ReferenceEquals check first and give
        /// false.
        /// </summary>
        public static bool
            operator <(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// A null x on the left gives false unless y is also null, in which case the first check
        /// gives true.
        /// </summary>
        public static bool
            operator >=(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// null &lt;= anything is true; for non-null x it is true unless CompareTo is positive.
        /// </summary>
        public static bool
            operator <=(UpdatedStyleOptionEvent x, UpdatedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares field by field with LanguageExt default equality and stops at the first
        /// mismatch; a null other gives false.
        /// </summary>
        public bool 
            Equals(UpdatedStyleOptionEvent other) =>
                !isnull(other) &&
                default(EqDefault<System.Guid>).Equals(EventId, other.EventId) &&
                default(EqDefault<StyleId>).Equals(StyleId, other.StyleId) &&
                default(EqDefault<CheckId>).Equals(CheckId, other.CheckId) &&
                default(EqDefault<StyleOption>).Equals(Option, other.Option) &&
                default(EqDefault<System.DateTime>).Equals(TimeStamp, other.TimeStamp);

        /// <summary>
        /// An object of any other type is unequal, even if it carries the same values.
        /// </summary>
        public override bool Equals(object obj) =>
            !ReferenceEquals(obj, null) &&
            (ReferenceEquals(this, obj) ||
             obj is UpdatedStyleOptionEvent x && Equals(x));

        /// <summary>
        /// Events of another kind are never equal to this one, whatever their contents.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            !(obj is null) &&
            (ReferenceEquals(this, obj) ||
             obj is UpdatedStyleOptionEvent x && Equals(x));

        /// <summary>
        /// Anything not of this type, null included, sorts before this instance because 1 is
        /// returned.
        /// </summary>
        public override int
            CompareTo(object obj) =>
                !(obj is UpdatedStyleOptionEvent x)
                    ? 1
                    : this.CompareTo(x);

        /// <summary>
        /// For another kind the Tags decide: against an event with Tag 3 this returns
        /// 9.CompareTo(3), a positive number, so this event sorts after it; null gives 1.
        /// </summary>
        public override int
            CompareTo(StyleEvent obj) =>
                !(obj is UpdatedStyleOptionEvent x)
                    ? obj is null
                        ? 1
                        : this.Tag.CompareTo(obj.Tag)
                    : this.CompareTo(x);

        public int 
            CompareTo(UpdatedStyleOptionEvent other)
        {
            // A null other sorts first, which the comparison operators rely on.
            if(isnull(other)) return 1;
            var cmp = 0;
            // Lexicographic comparison: with equal EventIds but different StyleIds, the StyleId
            // result is returned and the later fields are never looked at.
            cmp = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<System.DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(cmp != 0) return cmp;
            return 0;
        }

        public override int 
            GetHashCode()
        {
            unchecked
            {
                // FNV-style mixing with the 32-bit offset basis and prime; unchecked lets the
                // multiplications wrap, and because the fields are folded in order, swapping
                // values between fields generally changes the hash.
                int hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<System.Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleOption>).GetHashCode(Option)) * 16777619;
                hash = (hash ^ default(HashableDefault<System.DateTime>).GetHashCode(TimeStamp)) * 16777619;
                // Equal events give equal hashes, since Equals and this use the same five fields
                // with matching default instances.
                return hash;
            }
        }

        /// <summary>
        /// Fields for which isnull holds print as nothing, leaving an empty slot such as
        /// "UpdatedStyleOption(id, , ...)", so the text always shows five comma-separated
        /// positions.
        /// </summary>
        public override string 
            ToString() =>
                new StringBuilder()
                .Append("UpdatedStyleOption(")
                .Append(isnull(EventId) ? "" : $"{EventId}")
                .Append(", ")
                .Append(isnull(StyleId) ? "" : $"{StyleId}")
                .Append(", ")
                .Append(isnull(CheckId) ? "" : $"{CheckId}")
                .Append(", ")
                .Append(isnull(Option) ? "" : $"{Option}")
                .Append(", ")
                .Append(isnull(TimeStamp) ? "" : $"{TimeStamp}")
                .Append(")")
                .ToString();

        /// <summary>
        /// An omitted or null argument keeps the current value, so ev.With(TimeStamp: t) copies
        /// everything else; a reference field can therefore never be set to null through this
        /// method, and the lenses below, whose Set calls With, inherit that limit.
        /// </summary>
        public UpdatedStyleOptionEvent
            With(
                System.Guid? EventId = default,
                StyleId StyleId = default,
                CheckId CheckId = default,
                StyleOption Option = default,
                System.DateTime? TimeStamp = default
                ) => new UpdatedStyleOptionEvent(
                    EventId.HasValue ? EventId.Value : this.EventId,
                    StyleId == null ? this.StyleId : StyleId,
                    CheckId == null ? this.CheckId : CheckId,
                    Option == null ? this.Option : Option,
                    TimeStamp.HasValue ? TimeStamp.Value : this.TimeStamp
                    );

        /// <summary>
        /// Lens for property EventId
        /// </summary>
        public static LanguageExt.Lens<UpdatedStyleOptionEvent, System.Guid>
            eventId { get; } =
                LanguageExt.Lens<UpdatedStyleOptionEvent, System.Guid>.New(
                    Get: a => a.EventId,
                    Set: EventId => a => a.With(EventId: EventId)
                );

        /// <summary>
        /// Lens for property StyleId
        /// </summary>
        public static LanguageExt.Lens<UpdatedStyleOptionEvent, StyleId>
            styleId { get; } =
                LanguageExt.Lens<UpdatedStyleOptionEvent, StyleId>.New(
                    Get: a => a.StyleId,
                    Set: StyleId => a => a.With(StyleId: StyleId)
                );

        /// <summary>
        /// Lens for property CheckId
        /// </summary>
        public static LanguageExt.Lens<UpdatedStyleOptionEvent, CheckId>
            checkId { get; } =
                LanguageExt.Lens<UpdatedStyleOptionEvent, CheckId>.New(
                    Get: a => a.CheckId,
                    Set: CheckId => a => a.With(CheckId: CheckId)
                );

        /// <summary>
        /// Lens for property Option
        /// </summary>
        public static LanguageExt.Lens<UpdatedStyleOptionEvent, StyleOption>
            option { get; } =
                LanguageExt.Lens<UpdatedStyleOptionEvent, StyleOption>.New(
                    Get: a => a.Option,
                    Set: Option => a => a.With(Option: Option)
                );

        /// <summary>
        /// Lens for property TimeStamp
        /// </summary>
        public static LanguageExt.Lens<UpdatedStyleOptionEvent, System.DateTime>
            timeStamp { get; } =
                LanguageExt.Lens<UpdatedStyleOptionEvent, System.DateTime>.New(
                    Get: a => a.TimeStamp,
                    Set: TimeStamp => a => a.With(TimeStamp: TimeStamp)
                );
    }
}
