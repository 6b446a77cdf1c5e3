/*
 * Records an option being deleted from a check within a style, as one case of a style event type:
 * Match hands the instance to this case's handler, and Tag 10 orders it against other cases.
 * Equality, ordering and hashing all walk the five fields in one fixed order: EventId, StyleId,
 * CheckId, Option, TimeStamp. The same fields are written and read by name for serialization. With
 * builds a changed copy, and the static lenses use With to replace one field at a time.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Serialization runs through GetObjectData and the private constructor, which share the
    /// nameof-based keys; renaming a field changes its key, so data written under the old name can
    /// no longer be read back.
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleOptionEvent
        : _StyleEventBase,
          IEquatable<DeletedStyleOptionEvent>,
          IComparable<DeletedStyleOptionEvent>,
          IComparable
    {
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleOption Option;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Stores the arguments as given, with no null checks. StyleId, CheckId and Option are
        /// reference types and may be null; ToString prints such fields as "=null".
        /// </summary>
        public DeletedStyleOptionEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleOption Option, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Reads back each field under the key GetObjectData wrote. The cast assumes the stored
        /// value has the requested type.
        /// </summary>
        DeletedStyleOptionEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// CompareTo(StyleEvent) orders different cases by this tag. If two cases shared a tag,
        /// instances of different types would compare as 0 while Equals still returned false.
        /// </summary>
        public override int Tag =>
            10;

        /// <summary>
        /// Only the DeletedStyleOptionEvent handler is invoked, with this instance; the other
        /// handlers are ignored.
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
            DeletedStyleOptionEvent(this);

        /// <summary>
        /// Same as the constructor, but usable as a method group, for example when mapping tuples
        /// to events.
        /// </summary>
        public static DeletedStyleOptionEvent New(
           Guid EventId,
           StyleId StyleId,
           CheckId CheckId,
           StyleOption Option,
           DateTime TimeStamp) =>
            new DeletedStyleOptionEvent(
               EventId,
               StyleId,
               CheckId,
               Option,
               TimeStamp);

        /// <summary>
        /// Allows positional deconstruction, for example var (id, style, check, opt, ts) = e.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleOption Option, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Keys come from nameof and must match the ones read in the serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Option), Option);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// ReferenceEquals makes null == null true. If only x is null, x?.Equals yields null and ??
        /// turns it into false.
        /// </summary>
        public static bool operator ==(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : x?.Equals(y) ?? false;

        public static bool operator !=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// Null counts as the smallest value, so a null x is never greater. A non-null x against a
        /// null y reaches CompareTo, which returns 1, so the result is true.
        /// </summary>
        public static bool operator >(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : x is null
                    ? false
                    : x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than any non-null y, which matches &gt; treating null as smallest.
        /// </summary>
        public static bool operator <(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : x is null
                    ? !(y is null)
                    : x.CompareTo(y) < 0;

        /// <summary>
        /// Null &gt;= null is true through ReferenceEquals. A null x against a non-null y is false.
        /// </summary>
        public static bool operator >=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y) ||
            (!(x is null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Mirrors &gt;=: a null x is &lt;= everything, and a non-null x is &lt;= y unless
        /// CompareTo reports it greater.
        /// </summary>
        public static bool operator <=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y) ||
            (x is null && !(y is null)) ||
            (!(x is null) && !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first mismatch. All
        /// five fields must match, TimeStamp included, for two events to be equal.
        /// </summary>
        public bool Equals(DeletedStyleOptionEvent other)
        {
            if (isnull(other)) return false;

            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;

            return true;
        }

        public override bool Equals(object obj) =>
            obj is DeletedStyleOptionEvent y && Equals(y);

        /// <summary>
        /// Any other StyleEvent case is unequal, even when its fields look alike.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is DeletedStyleOptionEvent y && Equals(y);

        /// <summary>
        /// Objects of any other type, null included, compare as 1, so this instance sorts after
        /// them.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeletedStyleOptionEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Events of another case are ordered by tag alone. For example, against an event with Tag
        /// 3 this returns 10.CompareTo(3), which is 1.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is DeletedStyleOptionEvent y
                ? CompareTo(y)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic over the fields. EventId decides first, so two events with different Guids
        /// are ordered by Guid even if their TimeStamps say the opposite. A null other returns 1,
        /// matching the operators' null-is-smallest rule.
        /// </summary>
        public int CompareTo(DeletedStyleOptionEvent other)
        {
            if (isnull(other)) return 1;

            var cmp = 0;

            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;

            return 0;
        }

        public override int GetHashCode()
        {
            // FNV-1a style: start from the 32-bit offset basis, then for each field xor its hash
            // in and multiply by the FNV prime 16777619. Unchecked lets the product wrap around
            // instead of throwing. The fields are hashed in the order Equals checks them, so equal
            // events get equal hashes.
            int hash = -2128831035;

            unchecked
            {
                hash = (hash ^ (default(HashableDefault<Guid>).GetHashCode(EventId))) * 16777619;
                hash = (hash ^ (default(HashableDefault<StyleId>).GetHashCode(StyleId))) * 16777619;
                hash = (hash ^ (default(HashableDefault<CheckId>).GetHashCode(CheckId))) * 16777619;
                hash = (hash ^ (default(HashableDefault<StyleOption>).GetHashCode(Option))) * 16777619;
                hash = (hash ^ (default(HashableDefault<DateTime>).GetHashCode(TimeStamp))) * 16777619;
            }
            return hash;
        }

        /// <summary>
        /// Produces text like DeletedStyleOptionEvent(EventId=..., StyleId=null, CheckId=...,
        /// Option=..., TimeStamp=...). EventId and TimeStamp are structs, so they always print
        /// their value.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(nameof(DeletedStyleOptionEvent) + "(");

            sb.Append(isnull(EventId) ? "EventId=null" : $"EventId={EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "StyleId=null" : $"StyleId={StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "CheckId=null" : $"CheckId={CheckId}");
            sb.Append(", ");
            sb.Append(isnull(Option) ? "Option=null" : $"Option={Option}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp=null" : $"TimeStamp={TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null or omitted argument keeps the current value, so With cannot set a reference field
        /// to null. Calling With() with no arguments returns a new instance equal to this one.
        /// </summary>
        public DeletedStyleOptionEvent With(
        Guid? EventId = default(Guid?),
        StyleId StyleId = null,
        CheckId CheckId = null,
        StyleOption Option = null,
        DateTime? TimeStamp = default(DateTime?)) =>
        new DeletedStyleOptionEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CheckId ?? this.CheckId, Option ?? this.Option, TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// The getter reads the field, and the setter returns a new event through With; the event
        /// it is applied to stays unchanged.
        /// </summary>
        public static Lens<DeletedStyleOptionEvent, Guid> eventId { get; } =
            Lens<DeletedStyleOptionEvent, Guid>.New(a => a.EventId, a => b => b.With(EventId: a));

        public static Lens<DeletedStyleOptionEvent, StyleId> styleId { get; } =
            Lens<DeletedStyleOptionEvent, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

        public static Lens<DeletedStyleOptionEvent, CheckId> checkId { get; } =
            Lens<DeletedStyleOptionEvent, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));

        /// <summary>
        /// Setting null through this lens keeps the old Option, because With treats null as
        /// "unchanged". The styleId and checkId lenses behave the same way.
        /// </summary>
        public static Lens<DeletedStyleOptionEvent, StyleOption> option { get; } =
            Lens<DeletedStyleOptionEvent, StyleOption>.New(a => a.Option, a => b => b.With(Option: a));

        public static Lens<DeletedStyleOptionEvent, DateTime> timeStamp { get; } =
            Lens<DeletedStyleOptionEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(TimeStamp: a));
    }
}
