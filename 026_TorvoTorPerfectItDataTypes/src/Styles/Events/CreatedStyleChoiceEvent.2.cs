/*
 * Holds one immutable record of a style choice being created: the event id, the style and check it
 * belongs to, an optional group, the choice itself and a timestamp. Equality, ordering, hashing,
 * ToString and With all work over those six fields in the same fixed order. Serialization writes
 * and reads the fields under matching string keys. The Lens properties build their setters on
 * With, so every update returns a new instance and leaves the original unchanged.
 */
using LanguageExt;
using LanguageExt.TypeClasses;
using System;
using System.Linq;
using System.Text;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;
using TorvoTor;
using TorvoTor.PerfectIt;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Raised when a new style choice is created
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleChoiceEvent : _StyleEventBase, IEquatable<CreatedStyleChoiceEvent>, IComparable<CreatedStyleChoiceEvent>, IComparable
    {
        
        /// <summary>
        /// All six fields are readonly and set only by the constructors, so an instance never
        /// changes after it is built; equality, comparison and hashing rely on that.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly Option<StyleChoiceGroup> Group;
        public readonly StyleChoice Choice;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Copies the arguments straight into the fields with no checks, so null reference
        /// arguments are stored as given.
        /// </summary>
        [Pure]
        public CreatedStyleChoiceEvent(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice,
            DateTime TimeStamp
            ) : base()
        {
            
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
            this.TimeStamp = TimeStamp;
        }
        
        /// <summary>
        /// Rebuilds an instance from the six keys that GetObjectData writes; a key renamed in only
        /// one of the two methods makes GetValue fail for that field when reading back.
        /// </summary>
        private CreatedStyleChoiceEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base()
        {
            EventId = (Guid)info.GetValue("EventId", typeof(Guid));
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
            Group = (Option<StyleChoiceGroup>)info.GetValue("Group", typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice)info.GetValue("Choice", typeof(StyleChoice));
            TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
        }

        /// <summary>
        /// CompareTo(StyleEvent) uses this value to order this event against other StyleEvent
        /// kinds; Match calls the CreatedStyleChoiceEvent handler, which is the fifth delegate.
        /// </summary>
        [Pure]
        public override int Tag => 5;

        /// <summary>
        /// You can use this to write much more supple code.  Allows you to operate on the particular
        /// subtype without knowing what it is.
        /// </summary>
        [Pure]
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleChoiceEvent(this);

        /// <summary>
        /// Constructor usable from F#
        /// </summary>
        [Pure]
        public static CreatedStyleChoiceEvent New(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice,
            DateTime TimeStamp
            ) =>
            new CreatedStyleChoiceEvent(
                EventId,
                StyleId,
                CheckId,
                Group,
                Choice,
                TimeStamp
                );

        /// <summary>
        /// Outputs the fields in constructor order, so positional syntax such as var (id, style,
        /// check, group, choice, time) = e matches the New arguments.
        /// </summary>
        [Pure]
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out DateTime TimeStamp)
        {
            
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
            TimeStamp = this.TimeStamp;
        }
        
        /// <summary>
        /// Writes each field under its own name as key; the private constructor above reads the
        /// same keys back.
        /// </summary>
        [Pure]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("CheckId", CheckId);
            info.AddValue("Group", Group);
            info.AddValue("Choice", Choice);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
        /// gives false through the ?? fallback.
        /// </summary>
        [Pure]
        public static bool operator ==(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        [Pure]
        public static bool operator !=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            !(x == y);

        /// <summary>
        /// Null is never greater than anything; a non-null x against a null y is greater, because
        /// CompareTo(null) returns 1.
        /// </summary>
        [Pure]
        public static bool operator >(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

        /// <summary>
        /// Null is less than any non-null value, and a null right side never makes x smaller, since
        /// CompareTo(null) returns 1.
        /// </summary>
        [Pure]
        public static bool operator <(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));

        /// <summary>
        /// Identical references, including two nulls, count as &gt;=; a null x is &gt;= only a null
        /// y.
        /// </summary>
        [Pure]
        public static bool operator >=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Mirrors &gt;=: a null x is &lt;= anything, and a non-null x is &lt;= y unless CompareTo
        /// reports it greater.
        /// </summary>
        [Pure]
        public static bool operator <=(CreatedStyleChoiceEvent x, CreatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares the fields one by one in declaration order and stops at the first mismatch, so
        /// two events with the same ids and choice but timestamps one tick apart are not equal.
        /// </summary>
        [Pure]
        public bool Equals(CreatedStyleChoiceEvent other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) return false;
            if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Any object that is not a CreatedStyleChoiceEvent, including null, is unequal.
        /// </summary>
        [Pure]
        public override bool Equals(object obj) =>
            obj is CreatedStyleChoiceEvent objCreatedStyleChoiceEvent && Equals(objCreatedStyleChoiceEvent);

        /// <summary>
        /// Lets a StyleEvent-typed comparison reach the field-by-field check only when the other
        /// event is this same kind.
        /// </summary>
        [Pure]
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleChoiceEvent objCreatedStyleChoiceEvent && Equals(objCreatedStyleChoiceEvent);

        /// <summary>
        /// Objects of any other type, and null, sort before this instance because the result is 1.
        /// </summary>
        [Pure]
        public override int CompareTo(object obj) =>
            obj is CreatedStyleChoiceEvent objCreatedStyleChoiceEvent ? CompareTo(objCreatedStyleChoiceEvent) : 1;

        /// <summary>
        /// Same-kind events compare field by field; a null sorts first; a different StyleEvent kind
        /// is ordered by Tag alone, so its fields are never looked at.
        /// </summary>
        [Pure]
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleChoiceEvent objCreatedStyleChoiceEvent ? CompareTo(objCreatedStyleChoiceEvent) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Orders lexicographically: EventId decides first, and later fields matter only on ties.
        /// If both EventIds are equal and both StyleIds are equal, the CheckId comparison gives the
        /// result unless it is zero. A null other returns 1.
        /// </summary>
        [Pure]
        public int CompareTo(CreatedStyleChoiceEvent other)
        {
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// Combines the field hashes in FNV style: start from the offset basis, then for each field
        /// xor in its hash and multiply by the prime. It uses the same fields as Equals, so equal
        /// events hash alike.
        /// </summary>
        [Pure]
        public override int GetHashCode()
        {
            // Overflow in the multiplications is expected and wraps instead of throwing.
            unchecked
            {
                // The cast of the unsigned constant to int keeps its bit pattern, which is
                // negative as an int, and needs the unchecked context.
                int hash = (int)2166136261;
                hash = ((default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619);
                hash = ((default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619);
                hash = ((default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619);
                hash = ((default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619);
                hash = ((default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619);
                hash = ((default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619);
                return hash;
            }
        }

        /// <summary>
        /// Starts with the type name and then adds each field as "Name: value", or "Name: null"
        /// when isnull is true, separated by commas.
        /// </summary>
        [Pure]
        public override string ToString()
        {
            var sb = new StringBuilder(nameof(CreatedStyleChoiceEvent));
            sb.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "CheckId: null" : $"CheckId: {CheckId}");
            sb.Append(", ");
            sb.Append(isnull(Group) ? "Group: null" : $"Group: {Group}");
            sb.Append(", ");
            sb.Append(isnull(Choice) ? "Choice: null" : $"Choice: {Choice}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument means keep the current value, so With(TimeStamp: t) changes only the
        /// timestamp. For this reason With cannot set a reference field to null. Group is a
        /// nullable Option, so passing None clears the group: None is a real value, not null.
        /// </summary>
        [Pure]
        public CreatedStyleChoiceEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            CheckId CheckId = null,
            Option<StyleChoiceGroup>? Group = null,
            StyleChoice Choice = null,
            DateTime? TimeStamp = null
            ) =>
            new CreatedStyleChoiceEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                Group ?? this.Group,
                Choice ?? this.Choice,
                TimeStamp ?? this.TimeStamp
                );

        /// <summary>
        /// Built once per type when first used; each setter goes through With and returns a new
        /// instance instead of changing the one given.
        /// </summary>
        private static class LensFields
        {

            /// <summary>
            /// The setter is curried: a is the new value and b the event to copy, so
            /// eventId.Set(id, e) yields e.With(EventId: id).
            /// </summary>
            public static readonly Lens<CreatedStyleChoiceEvent, Guid> EventIdLens
                = Lens<CreatedStyleChoiceEvent, Guid>.New(
                    a => a.EventId,
                    a => b => b.With(EventId: a));

            public static readonly Lens<CreatedStyleChoiceEvent, StyleId> StyleIdLens
                = Lens<CreatedStyleChoiceEvent, StyleId>.New(
                    a => a.StyleId,
                    a => b => b.With(StyleId: a));

            public static readonly Lens<CreatedStyleChoiceEvent, CheckId> CheckIdLens
                = Lens<CreatedStyleChoiceEvent, CheckId>.New(
                    a => a.CheckId,
                    a => b => b.With(CheckId: a));

            /// <summary>
            /// Setting None through this lens clears the group, because With treats only a null
            /// Nullable as keep.
            /// </summary>
            public static readonly Lens<CreatedStyleChoiceEvent, Option<StyleChoiceGroup>> GroupLens
                = Lens<CreatedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(
                    a => a.Group,
                    a => b => b.With(Group: a));

            public static readonly Lens<CreatedStyleChoiceEvent, StyleChoice> ChoiceLens
                = Lens<CreatedStyleChoiceEvent, StyleChoice>.New(
                    a => a.Choice,
                    a => b => b.With(Choice: a));

            public static readonly Lens<CreatedStyleChoiceEvent, DateTime> TimeStampLens
                = Lens<CreatedStyleChoiceEvent, DateTime>.New(
                    a => a.TimeStamp,
                    a => b => b.With(TimeStamp: a));
        }

        /// <summary>
        /// The public lens properties return the cached instances from LensFields instead of
        /// building new ones on each call.
        /// </summary>
        public static Lens<CreatedStyleChoiceEvent, Guid> eventId
            => LensFields.EventIdLens;

        public static Lens<CreatedStyleChoiceEvent, StyleId> styleId
            => LensFields.StyleIdLens;

        public static Lens<CreatedStyleChoiceEvent, CheckId> checkId
            => LensFields.CheckIdLens;

        public static Lens<CreatedStyleChoiceEvent, Option<StyleChoiceGroup>> group
            => LensFields.GroupLens;

        public static Lens<CreatedStyleChoiceEvent, StyleChoice> choice
            => LensFields.ChoiceLens;

        /// <summary>
        /// Like the other lens properties, this one composes with LanguageExt lens helpers to
        /// update a timestamp inside a larger immutable structure.
        /// </summary>
        public static Lens<CreatedStyleChoiceEvent, DateTime> timeStamp
            => LensFields.TimeStampLens;
    }
}
