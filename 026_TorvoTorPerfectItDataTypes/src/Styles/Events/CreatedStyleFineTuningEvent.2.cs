/*
 * An immutable value-style event that records the event id, style id, check id, fine-tuning value
 * and timestamp, and is the tag-14 case of a closed family of style events reached through the
 * Match dispatcher. Equality, ordering and hashing all walk the five fields in the same declared
 * order using the LanguageExt default type-class instances. With builds altered copies, and the
 * static lenses wrap With so that setting a field never mutates an instance. The private
 * deserialization constructor and GetObjectData must agree on the same five keys for a serialized
 * event to round-trip.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Created Style Fine Tuning Event
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleFineTuningEvent : _StyleEventBase, IEquatable<CreatedStyleFineTuningEvent>, IComparable<CreatedStyleFineTuningEvent>, IComparable
    {
        /// <summary>
        /// The fields are readonly and are assigned only in the two constructors, so every change
        /// goes through With or a lens and produces a new instance.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleFineTuning FineTuning;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Arguments are stored as given, with no null or range checks, so null reference fields
        /// are possible and are handled later by ToString and the equality helpers.
        /// </summary>
        public CreatedStyleFineTuningEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// The serializer reaches this private constructor through reflection; each key comes from
        /// nameof, so renaming a field changes its key and stops older serialized data from
        /// loading.
        /// </summary>
        private CreatedStyleFineTuningEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            FineTuning = (StyleFineTuning)info.GetValue(nameof(FineTuning), typeof(StyleFineTuning));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Tag
        /// </summary>
        public override int Tag => 14;

        /// <summary>
        /// Only the CreatedStyleFineTuningEvent handler is invoked, with this instance; the other
        /// handlers exist so callers must supply one for every event case.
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
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleFineTuningEvent(this);

        /// <summary>
        /// Create a new CreatedStyleFineTuningEvent object
        /// </summary>
        public static CreatedStyleFineTuningEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleFineTuning FineTuning, DateTime TimeStamp) =>
            new CreatedStyleFineTuningEvent(EventId, StyleId, CheckId, FineTuning, TimeStamp);

        /// <summary>
        /// Deconstructor (allows for pattern matching)
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleFineTuning FineTuning, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes the same nameof keys that the deserialization constructor reads; the first four
        /// values are boxed, and TimeStamp uses the DateTime overload of AddValue.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), (object)EventId);
            info.AddValue(nameof(StyleId), (object)StyleId);
            info.AddValue(nameof(CheckId), (object)CheckId);
            info.AddValue(nameof(FineTuning), (object)FineTuning);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Both null gives true through ReferenceEquals; a null x with a non-null y makes x?.Equals
        /// produce null, which ?? turns into false.
        /// </summary>
        public static bool operator ==(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !(x == y);

        /// <summary>
        /// False when both are the same reference or x is null; a non-null x against a null y is
        /// true because CompareTo returns 1 for null.
        /// </summary>
        public static bool operator >(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x sorts before any non-null y; a non-null x against a null y gets 1 from
        /// CompareTo, so the result is false.
        /// </summary>
        public static bool operator <(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Both null counts as equal and gives true; a null x against a non-null y gives false.
        /// </summary>
        public static bool operator >=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// A null x always gives true here, since two nulls match the reference check and a lone
        /// null x sorts first.
        /// </summary>
        public static bool operator <=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Compares fields in declaration order and returns false at the first mismatch; a null
        /// other is never equal.
        /// </summary>
        public bool Equals(CreatedStyleFineTuningEvent other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is CreatedStyleFineTuningEvent other && Equals(other);

        /// <summary>
        /// A different event case is never equal, even if it carries the same field values.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleFineTuningEvent other && Equals(other);

        /// <summary>
        /// Anything that is not this event type, null included, makes this instance sort after it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is CreatedStyleFineTuningEvent other ? CompareTo(other) : 1;

        public override int CompareTo(StyleEvent obj)
        {
            if (obj is CreatedStyleFineTuningEvent other) return CompareTo(other);
            // Different event kinds are ordered by Tag alone; against an event whose Tag is 3,
            // 14.CompareTo(3) is positive, so this event sorts after it.
            return obj is null ? 1 : Tag.CompareTo(obj.Tag);
        }

        /// <summary>
        /// Lexicographic order: EventId decides first, and TimeStamp only matters when the other
        /// four fields are all equal.
        /// </summary>
        public int CompareTo(CreatedStyleFineTuningEvent other)
        {
            if (isnull(other)) return 1;
            int result = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (result != 0) return result;
            result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (result != 0) return result;
            result = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (result != 0) return result;
            result = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
            if (result != 0) return result;
            result = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (result != 0) return result;
            return 0;
        }

        /// <summary>
        /// Each field's hash is XORed into the running value and then multiplied by the prime, in
        /// field order, so moving values between fields changes the result. The products overflow
        /// int and rely on C#'s default unchecked wraparound.
        /// </summary>
        public override int GetHashCode()
        {
            const int fnvPrime = 16777619;
            int hash = -2128831035;
            hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * fnvPrime;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * fnvPrime;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * fnvPrime;
            hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * fnvPrime;
            hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * fnvPrime;
            return hash;
        }

        /// <summary>
        /// Produces text such as CreatedStyleFineTuningEvent(EventId: ..., StyleId: ..., CheckId:
        /// ..., FineTuning: ..., TimeStamp: ...), writing [null] for any null field; EventId and
        /// TimeStamp are value types and so always print their value.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(nameof(CreatedStyleFineTuningEvent) + "(");
            sb.Append(isnull(EventId) ? nameof(EventId) + ": [null]" : string.Format(nameof(EventId) + ": {0}", EventId));
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? nameof(StyleId) + ": [null]" : string.Format(nameof(StyleId) + ": {0}", StyleId));
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? nameof(CheckId) + ": [null]" : string.Format(nameof(CheckId) + ": {0}", CheckId));
            sb.Append(", ");
            sb.Append(isnull(FineTuning) ? nameof(FineTuning) + ": [null]" : string.Format(nameof(FineTuning) + ": {0}", FineTuning));
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? nameof(TimeStamp) + ": [null]" : string.Format(nameof(TimeStamp) + ": {0}", TimeStamp));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument means keep the current value, and the nullable Guid and DateTime
        /// parameters give the value-type fields the same behaviour. As a result, a reference field
        /// cannot be set to null through With.
        /// </summary>
        public CreatedStyleFineTuningEvent With(Guid? EventId = null, StyleId StyleId = null, CheckId CheckId = null, StyleFineTuning FineTuning = null, DateTime? TimeStamp = null) =>
            new CreatedStyleFineTuningEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                FineTuning ?? this.FineTuning,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Each public lens property returns the same cached instance from the nested Lenses class
        /// rather than building a new lens on every access.
        /// </summary>
        public static Lens<CreatedStyleFineTuningEvent, Guid> eventId => Lenses.EventId;

        public static Lens<CreatedStyleFineTuningEvent, StyleId> styleId => Lenses.StyleId;

        public static Lens<CreatedStyleFineTuningEvent, CheckId> checkId => Lenses.CheckId;

        public static Lens<CreatedStyleFineTuningEvent, StyleFineTuning> fineTuning => Lenses.FineTuning;

        public static Lens<CreatedStyleFineTuningEvent, DateTime> timeStamp => Lenses.TimeStamp;

        /// <summary>
        /// Each lens reads one field and, on set, returns a copy built by With, leaving the source
        /// event unchanged. Setting a reference-typed lens to null keeps the old value, because
        /// With treats null as no change.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<CreatedStyleFineTuningEvent, Guid> EventId =
                Lens<CreatedStyleFineTuningEvent, Guid>.New(
                    e => e.EventId,
                    value => e => e.With(EventId: value));

            public static readonly Lens<CreatedStyleFineTuningEvent, StyleId> StyleId =
                Lens<CreatedStyleFineTuningEvent, StyleId>.New(
                    e => e.StyleId,
                    value => e => e.With(StyleId: value));

            public static readonly Lens<CreatedStyleFineTuningEvent, CheckId> CheckId =
                Lens<CreatedStyleFineTuningEvent, CheckId>.New(
                    e => e.CheckId,
                    value => e => e.With(CheckId: value));

            public static readonly Lens<CreatedStyleFineTuningEvent, StyleFineTuning> FineTuning =
                Lens<CreatedStyleFineTuningEvent, StyleFineTuning>.New(
                    e => e.FineTuning,
                    value => e => e.With(FineTuning: value));

            public static readonly Lens<CreatedStyleFineTuningEvent, DateTime> TimeStamp =
                Lens<CreatedStyleFineTuningEvent, DateTime>.New(
                    e => e.TimeStamp,
                    value => e => e.With(TimeStamp: value));
        }
    }
}
