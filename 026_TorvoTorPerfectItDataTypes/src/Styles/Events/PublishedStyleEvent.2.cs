/*
 * Immutable record of a style being published, carrying an event id, the style id, an edition
 * number and a timestamp. It is one case of the StyleEvent union: Match routes it to the
 * PublishedStyleEvent handler, and Tag places it among the other cases when events of different
 * cases are ordered. Equals, CompareTo and GetHashCode all work field by field in one order:
 * EventId, StyleId, Edition, TimeStamp. No instance is ever changed; With and the four lenses each
 * build a new one. Binary serialization writes and reads the same four fields by name.
 */
#pragma warning disable 660, 661

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Fields are readonly and set once in a constructor. The serialization constructor and
    /// GetObjectData must use the same four key names, because info.GetValue throws when asked for
    /// a name that was never written.
    /// </summary>
    [Serializable]
    public sealed class PublishedStyleEvent : _StyleEventBase, IEquatable<PublishedStyleEvent>, IComparable<PublishedStyleEvent>, IComparable
    {
        public readonly System.Guid EventId;
        public readonly StyleId StyleId;
        public readonly decimal Edition;
        public readonly System.DateTime TimeStamp;
        /// <summary>
        /// Stores the values exactly as given, with no checks, so a null StyleId is accepted.
        /// </summary>
        public PublishedStyleEvent(System.Guid EventId, StyleId StyleId, decimal Edition, System.DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.Edition = Edition;
            this.TimeStamp = TimeStamp;
        }

        PublishedStyleEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (Guid)info.GetValue("EventId", typeof(Guid));
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            Edition = (decimal)info.GetValue("Edition", typeof(decimal));
            TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
        }

        /// <summary>
        /// Fixed case number that CompareTo(StyleEvent) uses to order this case against other
        /// StyleEvent cases; changing it reorders sorted collections that mix cases.
        /// </summary>
        public override int Tag => 4;

        /// <summary>
        /// Calls only the PublishedStyleEvent function, passing this instance, and ignores the
        /// other 21 handlers. The result is whatever that function returns.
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
            PublishedStyleEvent(this);

        public static PublishedStyleEvent New(System.Guid EventId, StyleId StyleId, decimal Edition, System.DateTime TimeStamp) =>
            new PublishedStyleEvent(EventId, StyleId, Edition, TimeStamp);

        /// <summary>
        /// Outputs the fields in constructor order, so var (id, style, edition, time) = e mirrors
        /// New(id, style, edition, time).
        /// </summary>
        public void Deconstruct(out System.Guid EventId, out StyleId StyleId, out decimal Edition, out System.DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            Edition = this.Edition;
            TimeStamp = this.TimeStamp;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("Edition", Edition);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// The same reference, including two nulls, is equal. A null left side with a non-null
        /// right side gives false. Otherwise the typed Equals decides.
        /// </summary>
        public static bool operator ==(PublishedStyleEvent x, PublishedStyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : x?.Equals(y) ?? false;

        public static bool operator !=(PublishedStyleEvent x, PublishedStyleEvent y) =>
            !(x == y);

        /// <summary>
        /// The ordering operators treat null as smaller than any instance. For a non-null x and a
        /// null y, CompareTo returns 1, so x &gt; y is true. For any non-null e, null &lt; e is
        /// true.
        /// </summary>
        public static bool operator >(PublishedStyleEvent x, PublishedStyleEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(PublishedStyleEvent x, PublishedStyleEvent y) =>
            ReferenceEquals(x, y)
                ? false
                : (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0;

        public static bool operator >=(PublishedStyleEvent x, PublishedStyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

        public static bool operator <=(PublishedStyleEvent x, PublishedStyleEvent y) =>
            ReferenceEquals(x, y)
                ? true
                : (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Compares the four fields in turn and stops at the first mismatch. A null other is never
        /// equal.
        /// </summary>
        public bool Equals(PublishedStyleEvent other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<decimal>).Equals(Edition, other.Edition)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is PublishedStyleEvent x && Equals(x);

        public override bool Equals(StyleEvent obj) =>
            obj is PublishedStyleEvent x && Equals(x);

        /// <summary>
        /// Any argument that is not a PublishedStyleEvent gives 1, and that includes null and other
        /// StyleEvent cases. The StyleEvent overload below, by contrast, compares Tags for other
        /// cases.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is PublishedStyleEvent x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// An event of the same case is compared field by field, and null gives 1. Another case is
        /// ordered by Tag alone: with this Tag of 4, a case with a lower Tag yields a positive
        /// result, so this event sorts after it whatever the field values.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is PublishedStyleEvent x
                ? CompareTo(x)
                : obj is null
                ? 1
                : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order: EventId decides first, then StyleId, Edition and TimeStamp. So two
        /// events with different EventIds are ordered by id, even when the later TimeStamp belongs
        /// to the smaller one. The result is 0 only when all four fields compare equal.
        /// </summary>
        public int CompareTo(PublishedStyleEvent other)
        {
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<decimal>).Compare(Edition, other.Edition);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// FNV-1a style mixing: start from the offset basis, then for each field XOR in its hash
        /// and multiply by the FNV prime, with unchecked letting the product wrap on overflow. It
        /// uses the same fields as Equals, so equal events hash alike, and changing the field order
        /// changes every hash.
        /// </summary>
        public override int GetHashCode() =>
            unchecked(((((
                (int)2166136261 ^
                default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619 ^
                default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619 ^
                default(HashableDefault<decimal>).GetHashCode(Edition)) * 16777619 ^
                default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619);

        /// <summary>
        /// Produces PublishedStyleEvent(eventId, styleId, edition, timeStamp). The interpolated
        /// Edition and TimeStamp use the current culture's formatting, so the same event can print
        /// differently on different machines.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("PublishedStyleEvent(");
            sb.Append(isnull(EventId) ? "null" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(Edition) ? "null" : $"{Edition}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each argument left null keeps the current value. So e.With(Edition: 2m) copies EventId,
        /// StyleId and TimeStamp and replaces only Edition. Because null means keep, With cannot
        /// clear StyleId.
        /// </summary>
        public PublishedStyleEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            decimal? Edition = null,
            DateTime? TimeStamp = null) =>
            new PublishedStyleEvent(
                EventId == null ? this.EventId : EventId.Value,
                StyleId ?? this.StyleId,
                Edition == null ? this.Edition : Edition.Value,
                TimeStamp == null ? this.TimeStamp : TimeStamp.Value);

        /// <summary>
        /// Each static lens property returns the one shared instance held in LensFields.
        /// </summary>
        public static Lens<PublishedStyleEvent, Guid> eventId =>
            LensFields.eventId;

        public static Lens<PublishedStyleEvent, StyleId> styleId =>
            LensFields.styleId;

        public static Lens<PublishedStyleEvent, decimal> edition =>
            LensFields.edition;

        public static Lens<PublishedStyleEvent, DateTime> timeStamp =>
            LensFields.timeStamp;

        /// <summary>
        /// Each lens reads a field directly and writes through With. Setting a value therefore
        /// yields a new event, and setting StyleId to null through the lens leaves StyleId
        /// unchanged.
        /// </summary>
        private static class LensFields
        {
            public static readonly Lens<PublishedStyleEvent, Guid> eventId =
                Lens<PublishedStyleEvent, Guid>.New(a => a.EventId, EventId => a => a.With(EventId: EventId));

            public static readonly Lens<PublishedStyleEvent, StyleId> styleId =
                Lens<PublishedStyleEvent, StyleId>.New(a => a.StyleId, StyleId => a => a.With(StyleId: StyleId));

            public static readonly Lens<PublishedStyleEvent, decimal> edition =
                Lens<PublishedStyleEvent, decimal>.New(a => a.Edition, Edition => a => a.With(Edition: Edition));

            public static readonly Lens<PublishedStyleEvent, DateTime> timeStamp =
                Lens<PublishedStyleEvent, DateTime>.New(a => a.TimeStamp, TimeStamp => a => a.With(TimeStamp: TimeStamp));
        }
    }
}
#pragma warning restore 660, 661
