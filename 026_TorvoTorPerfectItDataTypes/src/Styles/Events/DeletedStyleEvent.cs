/*
 * Immutable record for a deleted style, carrying an event id, the style's id and a timestamp, and
 * acting as one case of the style event family that Match dispatches over. Binary serialization
 * reads and writes the three fields under their own names. Equality, ordering and hashing all walk
 * the same three fields in declaration order, so the three stay consistent with each other. The
 * LanguageExt lenses rebuild instances through With rather than mutating them.
 */
using System;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// A style deleted event.
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleEvent : _StyleEventBase, IEquatable<DeletedStyleEvent>, IComparable<DeletedStyleEvent>, IComparable
    {
        /// <summary>
        /// The identifier of the event.
        /// </summary>
        public readonly Guid EventId;

        /// <summary>
        /// The style that has been deleted.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The time the style was deleted.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletedStyleEvent"/> class.
        /// </summary>
        /// <param name="EventId">The identifier of the event.</param>
        /// <param name="StyleId">The style that has been deleted.</param>
        /// <param name="TimeStamp">The time the style was deleted.</param>
        public DeletedStyleEvent(Guid EventId,
            StyleId StyleId,
            DateTime TimeStamp)
        {
            // Values are stored as given with no checks, so a null StyleId is accepted here.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletedStyleEvent"/> class.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The serialization context.</param>
        private DeletedStyleEvent
            (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // These keys come from nameof and must match those written in GetObjectData; renaming
            // a field changes its key and stops older serialized data from loading.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <inheritdoc />
        public override int Tag => 3;

        /// <inheritdoc />
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent,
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
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            DeletedStyleEvent(this);

        /// Construct a new instance
        public static DeletedStyleEvent New(Guid EventId, StyleId StyleId, DateTime TimeStamp) => new DeletedStyleEvent(EventId, StyleId, TimeStamp);

        /// <summary>
        /// Lets callers write var (id, style, time) = evt; the output order matches the constructor
        /// order.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            TimeStamp = this.TimeStamp;
        }

        /// <inheritdoc />
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Each key written here is read back by the private serialization constructor, which
            // rebuilds the instance.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// The same reference, including two nulls, is equal at once; a null x with a non-null y
        /// yields null from x?.Equals, which becomes false.
        /// </summary>
        public static bool operator ==(DeletedStyleEvent x, DeletedStyleEvent y) =>
            x == (object)y || (x?.Equals(y) ?? false);

        public static bool operator !=(DeletedStyleEvent x, DeletedStyleEvent y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. A non-null x against a null y is greater, because CompareTo
        /// returns 1 for a null argument.
        /// </summary>
        public static bool operator >(DeletedStyleEvent x, DeletedStyleEvent y) =>
            x != (object)y && (object)x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below every non-null value, so (null &lt; e) is true and (null &lt; null) is
        /// false.
        /// </summary>
        public static bool operator <(DeletedStyleEvent x, DeletedStyleEvent y) =>
            x != (object)y && (((object)x == null && (object)y != null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Written as "not less than" so that two structurally equal but distinct instances, where
        /// CompareTo gives 0, count as &gt;=.
        /// </summary>
        public static bool operator >=(DeletedStyleEvent x, DeletedStyleEvent y) =>
            x == (object)y || ((object)x != null && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Mirrors &gt;= with the null-first rule, so null &lt;= e and null &lt;= null are both
        /// true.
        /// </summary>
        public static bool operator <=(DeletedStyleEvent x, DeletedStyleEvent y) =>
            x == (object)y || (((object)x == null && (object)y != null) || !(x.CompareTo(y) > 0));

        /// <inheritdoc />
        public bool Equals(DeletedStyleEvent other)
        {
            if (isnull(other))
            {
                return false;
            }

            // Fields are checked in declaration order, and the first mismatch returns false
            // without checking the rest.
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            
            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is DeletedStyleEvent instance && Equals(instance);
        }

        /// <inheritdoc />
        public override bool Equals(StyleEvent obj)
        {
            // Any other StyleEvent case, or null, fails the type test and is never equal.
            return obj is DeletedStyleEvent instance && Equals(instance);
        }

        /// <inheritdoc />
        public override int CompareTo(object obj)
        {
            // Any other type, and null, sorts before this instance, because 1 is returned.
            return  obj is DeletedStyleEvent instance ? CompareTo(instance) : 1;
        }

        /// <inheritdoc />
        public override int CompareTo(StyleEvent obj)
        {
            // Different event cases order by Tag. Against an event whose Tag is 1, this returns
            // 3.CompareTo(1) = 1, so this deleted event sorts after it.
            return obj is DeletedStyleEvent instance ? CompareTo(instance) : ((object)obj == null ? 1 : Tag.CompareTo(obj.Tag));
        }

        /// <inheritdoc />
        public int CompareTo(DeletedStyleEvent other)
        {
            if (isnull(other))
            {
                return 1;
            }

            int x = 0;

            // The comparison is lexicographic with EventId first. Two events with different ids
            // order by Guid comparison, even if their timestamps disagree; TimeStamp only breaks
            // ties when both ids match.
            x = default(OrdDefault<Guid>).Compare(EventId, other.EventId); if (x != 0) return x;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId); if (x != 0) return x;
            x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp); if (x != 0) return x;

            return 0;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style mixing: start from the offset basis 2166136261, then for each field
                // XOR in its hash and multiply by the prime 16777619. Unchecked arithmetic lets
                // the multiplication wrap instead of throwing.
                int hash = (int)2166136261;

                // The field order here matches Equals, so equal instances always produce the same
                // hash.
                hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;

                return hash;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder("(");
            // Produces text like "(eventId, styleId, timestamp)", writing "null" for any field
            // that isnull reports as null.
            builder.Append(isnull(EventId) ? "null" : $"{EventId}"); builder.Append(", ");
            builder.Append(isnull(StyleId) ? "null" : $"{StyleId}"); builder.Append(", ");
            builder.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            builder.Append(')');
            return builder.ToString();
        }
        /// <summary>
        /// An omitted argument keeps the current value, so With can never set StyleId to null, and
        /// passing null for a field means "unchanged", not "clear".
        /// </summary>
        public DeletedStyleEvent With(Guid? EventId = default, StyleId StyleId = default, DateTime? TimeStamp = default) =>
            new DeletedStyleEvent(EventId ?? this.EventId, StyleId ?? (this.StyleId), TimeStamp ?? this.TimeStamp);

        /// Lens for EventId
        public static Lens<DeletedStyleEvent, Guid> eventId { get; } =
            Lens<DeletedStyleEvent, Guid>.New(a => a.EventId, a => b => b.With(a));

        /// Lens for StyleId
        public static Lens<DeletedStyleEvent, StyleId> styleId { get; } =
            Lens<DeletedStyleEvent, StyleId>.New(a => a.StyleId, a => b => b.With(null, a));

        /// Lens for TimeStamp
        public static Lens<DeletedStyleEvent, DateTime> timeStamp { get; } =
            Lens<DeletedStyleEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(default, null, a));
    }
}
