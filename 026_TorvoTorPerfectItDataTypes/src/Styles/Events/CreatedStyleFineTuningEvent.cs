/*
 * An immutable event record holding an event id, a style id, a check id, a fine-tuning value and a
 * timestamp, and acting as one case of the StyleEvent family marked by Tag 14. Match hands the
 * instance to the handler for its own type. Equals, CompareTo and GetHashCode all walk the same
 * five fields in declaration order, so equal values also compare as 0 and hash alike. Binary
 * serialization writes and reads the fields under fixed string keys. With and the static lenses
 * never mutate an instance; they build modified copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Marked serializable so the serialization constructor and GetObjectData below can round-trip
    /// the five fields by name.
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleFineTuningEvent : _StyleEventBase,
                                            IEquatable<CreatedStyleFineTuningEvent>,
                                            IComparable<CreatedStyleFineTuningEvent>,
                                            IComparable
    {
        /// <summary>
        /// The order of these five fields is the order used for equality, ordering and hashing, so
        /// reordering them changes how events sort.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleFineTuning FineTuning;
        /// <summary>
        /// TimeStamp is the last comparison key, so it only decides the order between events whose
        /// other four fields are all equal.
        /// </summary>
        public readonly DateTime TimeStamp;

        public CreatedStyleFineTuningEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Rebuilds an instance from serialized data through the public constructor, reading the
        /// same keys GetObjectData writes; renaming a key on only one side breaks deserialization.
        /// </summary>
        CreatedStyleFineTuningEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
            this(EventId: (Guid)info.GetValue("EventId", typeof(Guid)),
                 StyleId: (StyleId)info.GetValue("StyleId", typeof(StyleId)),
                 CheckId: (CheckId)info.GetValue("CheckId", typeof(CheckId)),
                 FineTuning: (StyleFineTuning)info.GetValue("FineTuning", typeof(StyleFineTuning)),
                 TimeStamp: (DateTime)info.GetValue("TimeStamp", typeof(DateTime)))
        {
        }

        /// <summary>
        /// CompareTo(StyleEvent) uses this number to order events of different cases, so changing
        /// it changes where this case sorts among other style events.
        /// </summary>
        public override int Tag => 14;

        /// <summary>
        /// Every handler is ignored except the one for this type, which receives this instance; the
        /// handler's result is returned unchanged.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleFineTuningEvent(this);

        /// <summary>
        /// Constructor method using named parameter that represents each mutable field of the immutable data type
        /// </summary>
        public static CreatedStyleFineTuningEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp) =>
            new CreatedStyleFineTuningEvent(EventId, StyleId, CheckId, FineTuning, TimeStamp);

        /// <summary>
        /// Pattern-matching and deconstruction
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning, out DateTime TimeStamp)
        {
            // Copies each field into an out parameter so callers can write var (id, style, check,
            // tuning, time) = evt.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
            TimeStamp = this.TimeStamp;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // These key strings must match those read by the serialization constructor.
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("CheckId", CheckId);
            info.AddValue("FineTuning", FineTuning);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// Simple equality testing operator
        /// </summary>
        public static bool operator ==(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            object.ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Simple non-equality testing operator
        /// </summary>
        public static bool operator !=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !(x == y);

        /// <summary>
        /// Simple greater than testing operator
        /// </summary>
        public static bool operator >(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !object.ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Simple less than testing operator
        /// </summary>
        public static bool operator <(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !object.ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Simple greater than or equal testing operator
        /// </summary>
        public static bool operator >=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            object.ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// Simple less than or equal testing operator
        /// </summary>
        public static bool operator <=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            object.ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Comparable 
        /// 
        /// Also embodies all IEquatable, IComparer, IEqualityComparer logic
        /// </summary>
        public bool Equals(CreatedStyleFineTuningEvent other)
        {
            // A null argument is never equal; isnull comes from the LanguageExt Prelude imported
            // statically.
            if (isnull(other))
            {
                return false;
            }

            // Each field is checked with LanguageExt's default equality for its type, in
            // declaration order, and the first mismatch returns false without checking the rest.
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId))
            {
                return false;
            }

            if (!default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId))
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

            // TimeStamp is compared last, so two events equal in every other field still differ if
            // their times differ.
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp))
            {
                return false;
            }

            // Reached only when all five fields are equal, which matches CompareTo returning 0
            // below.
            return true;
        }

        /// <summary>
        /// Comparable 
        /// </summary>
        public override bool Equals(object obj) =>
            obj is CreatedStyleFineTuningEvent o && Equals(o);

        /// <summary>
        /// Comparable 
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleFineTuningEvent t && Equals(t);

        /// <summary>
        /// Comparable 
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is CreatedStyleFineTuningEvent t
                ? CompareTo(t)
                : 1;

        /// <summary>
        /// Comparable 
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleFineTuningEvent t
                ? CompareTo(t)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparable 
        /// </summary>
        public int CompareTo(CreatedStyleFineTuningEvent other)
        {
            // Any instance sorts after null, so a null argument returns 1.
            if (isnull(other))
            {
                return 1;
            }

            // Ordering is lexicographic: each field is compared only when all earlier fields tie.
            int comp = 0;

            // EventId is the primary key, so the sort follows Guid order and not the time the
            // events occurred; an event with a later TimeStamp can still sort first.
            comp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);

            if (comp != 0) return comp;

            comp = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);

            if (comp != 0) return comp;

            comp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);

            if (comp != 0) return comp;

            // FineTuning is ordered by the default ordering for its type, which this class depends
            // on but does not define.
            comp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);

            if (comp != 0) return comp;

            // TimeStamp breaks the final tie; for example two events identical except for times of
            // 10:00 and 11:00 give a negative result for the earlier one.
            comp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);

            if (comp != 0) return comp;

            // Zero here means all five fields compared equal, in step with Equals.
            return 0;
        }

        /// <summary>
        /// Shim for GetHashCode 
        /// </summary>
        public override int GetHashCode()
        {
            // Starts from a fixed seed; the unchecked cast is needed because the constant is
            // larger than int.MaxValue and would not compile as a checked int.
            int hash = unchecked((int)2166136261);
            // Each step XORs one field's hash into the running value, then multiplies by a fixed
            // constant so field order affects the result.
            hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * 16777619;
            // Hashes the same five fields Equals compares, keeping equal instances at equal hash
            // codes for dictionaries and sets.
            hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
            // The multiplications are allowed to wrap around, so the result can be any int,
            // including negative values.
            return hash;
        }

        /// <summary>
        /// Display the data type as a string
        /// </summary>
        public override string ToString()
        {
            // Produces text of the form CreatedStyleFineTuningEvent(EventId: ..., StyleId: ...,
            // CheckId: ..., FineTuning: ..., TimeStamp: ...), with fields in declaration order.
            var sb = new StringBuilder("CreatedStyleFineTuningEvent(");
            sb.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            sb.Append(", ");
            // A null reference field prints as "StyleId: null" instead of throwing during
            // interpolation.
            sb.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "CheckId: null" : $"CheckId: {CheckId}");
            sb.Append(", ");
            sb.Append(isnull(FineTuning) ? "FineTuning: null" : $"FineTuning: {FineTuning}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            // The closing parenthesis matches the opening one written into the builder's initial
            // text.
            sb.Append(')');
            // Each call builds a new string; nothing is cached on the instance.
            return sb.ToString();
        }

        /// <summary>
        /// Data type with modification
        /// </summary>
        public CreatedStyleFineTuningEvent With(Guid? EventId = null, StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null, DateTime? TimeStamp = null) =>
            new CreatedStyleFineTuningEvent(EventId ?? this.EventId, 
                                            StyleId ?? this.StyleId, 
                                            CheckId ?? this.CheckId, 
                                            FineTuning ?? this.FineTuning, 
                                            TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Lens over EventId: Get reads the field, and Set returns a new event through With,
        /// leaving the source instance unchanged.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, Guid> eventId { get; } =
            Lens<CreatedStyleFineTuningEvent, Guid>.New(
                Get: (CreatedStyleFineTuningEvent a) => a.EventId,
                Set: EventId => (CreatedStyleFineTuningEvent a) => a.With(EventId: EventId)
            );
        /// <summary>
        /// Because With treats a null argument as "keep the current value", setting StyleId to null
        /// through this lens returns a copy that still has the old StyleId.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, StyleId> styleId { get; } =
            Lens<CreatedStyleFineTuningEvent, StyleId>.New(
                Get: (CreatedStyleFineTuningEvent a) => a.StyleId,
                Set: StyleId => (CreatedStyleFineTuningEvent a) => a.With(StyleId: StyleId)
            );
        /// <summary>
        /// Like the other lenses, Set goes through With, so a null CheckId leaves the existing one
        /// in place.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, CheckId> checkId { get; } =
            Lens<CreatedStyleFineTuningEvent, CheckId>.New(
                Get: (CreatedStyleFineTuningEvent a) => a.CheckId,
                Set: CheckId => (CreatedStyleFineTuningEvent a) => a.With(CheckId: CheckId)
            );
        /// <summary>
        /// Lens over FineTuning; setting null keeps the current value for the same reason as the
        /// lenses above.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, StyleFineTuning> fineTuning { get; } =
            Lens<CreatedStyleFineTuningEvent, StyleFineTuning>.New(
                Get: (CreatedStyleFineTuningEvent a) => a.FineTuning,
                Set: FineTuning => (CreatedStyleFineTuningEvent a) => a.With(FineTuning: FineTuning)
            );
        /// <summary>
        /// Lens over TimeStamp; since With takes a nullable DateTime, any concrete DateTime passed
        /// here always replaces the stored one.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, DateTime> timeStamp { get; } =
            Lens<CreatedStyleFineTuningEvent, DateTime>.New(
                Get: (CreatedStyleFineTuningEvent a) => a.TimeStamp,
                Set: TimeStamp => (CreatedStyleFineTuningEvent a) => a.With(TimeStamp: TimeStamp)
            );
    }
}
