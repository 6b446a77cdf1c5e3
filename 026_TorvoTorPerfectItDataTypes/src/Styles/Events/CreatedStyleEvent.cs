/*
 * Defines an immutable event recording that a style was created, carrying an event id, a style id,
 * a style definition and a timestamp. It is one case of a set of style events: Tag and Match let
 * callers dispatch on the case, and comparisons against other cases fall back to ordering by Tag.
 * Equality, ordering and hashing all walk the four fields in the same order, and serialization
 * writes and reads them by field name. Changes go through With, which the static lenses reuse, so
 * every update yields a new instance.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using static LanguageExt.Prelude;

    /// <summary>
    /// Sealed, so the type tests in Equals and CompareTo match exactly this shape and never a
    /// subclass with extra fields.
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleEvent :
        _StyleEventBase,
        IEquatable<CreatedStyleEvent>,
        IComparable<CreatedStyleEvent>,
        IComparable
    {
        /// <summary>
        /// Fields are readonly and assigned only in the constructors, so an instance never changes
        /// after construction.
        /// </summary>
        public readonly Guid           EventId;
        public readonly StyleId        StyleId;
        public readonly StyleDefinition Style;
        public readonly DateTime       TimeStamp;

        public CreatedStyleEvent(
            Guid            EventId,
            StyleId         StyleId,
            StyleDefinition Style,
            DateTime        TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.Style = Style;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Serialization constructor: reads each field under the same nameof key that GetObjectData
        /// writes. Renaming a field changes its key, so data written under the old name would no
        /// longer be found.
        /// </summary>
        private CreatedStyleEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            Style = (StyleDefinition)info.GetValue(nameof(Style), typeof(StyleDefinition));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Discriminator for this event case. CompareTo(StyleEvent) uses it to order events of
        /// different cases, so changing it reorders mixed collections.
        /// </summary>
        public override int Tag =>
            1;

        /// <summary>
        /// Invokes only the CreatedStyleEvent handler with this instance. The other handlers exist
        /// so every case shares one signature, and they are ignored here.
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
            CreatedStyleEvent(this);

        public static CreatedStyleEvent New(
            Guid            EventId,
            StyleId         StyleId,
            StyleDefinition Style,
            DateTime        TimeStamp) =>
            new CreatedStyleEvent(EventId, StyleId, Style, TimeStamp);

        public void Deconstruct(
            out Guid            EventId,
            out StyleId         StyleId,
            out StyleDefinition Style,
            out DateTime        TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            Style = this.Style;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes the four fields under their nameof keys, mirroring the private constructor; the
        /// two must stay in step.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(Style), Style);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// The reference check makes two nulls equal. Otherwise a null left side yields false
        /// through the null-conditional.
        /// </summary>
        public static bool operator ==(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !(x == y);

        /// <summary>
        /// The ordering operators treat null as smaller than any instance and equal to null. For an
        /// instance e, null &lt; e is true, e &gt; null is true because CompareTo returns 1 for
        /// null, and null &gt; null is false.
        /// </summary>
        public static bool operator >(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !ReferenceEquals(x, y) && (!(x is null) && x.CompareTo(y) > 0);

        public static bool operator <(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

        public static bool operator <=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares fields in declaration order with the library's default equality and stops at
        /// the first mismatch. A null other is never equal.
        /// </summary>
        public bool Equals(CreatedStyleEvent other)
        {
            if (isnull(other)) return false;

            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<StyleDefinition>).Equals(Style, other.Style)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;

            return true;
        }

        public override bool Equals(object obj) =>
            obj is CreatedStyleEvent ts && Equals(ts);

        /// <summary>
        /// Equal only to another CreatedStyleEvent; any other event case returns false even when
        /// its data matches.
        /// </summary>
        public sealed override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleEvent ts && Equals(ts);

        /// <summary>
        /// Anything that is not a CreatedStyleEvent, including null, sorts this instance after it.
        /// </summary>
        public sealed override int CompareTo(object obj) =>
            obj is CreatedStyleEvent ts
                ? CompareTo(ts)
                : 1;

        /// <summary>
        /// An event of the same case compares field by field, and null sorts first. An event of
        /// another case compares by Tag: for example, this Tag 1 against a case with Tag 3 gives a
        /// negative result whatever the fields hold.
        /// </summary>
        public sealed override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleEvent ts
                ? CompareTo(ts)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic ordering: EventId decides unless equal, then StyleId, then Style, then
        /// TimeStamp. Two events with the same EventId but different StyleId are ordered by StyleId
        /// alone.
        /// </summary>
        public int CompareTo(CreatedStyleEvent other)
        {
            if (isnull(other)) return 1;

            var cmp = 0;

            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
            if (cmp != 0) return cmp;

            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// FNV-style mix over the same four fields Equals uses, so equal events hash alike. The
        /// unchecked block lets the multiply wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = (int)2166136261;
                hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleDefinition>).GetHashCode(Style) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Renders a parenthesized, comma-separated tuple of the fields in declaration order,
        /// writing null for a null reference field.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append(isnull(EventId) ? "null" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(Style) ? "null" : $"{Style}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each omitted or null argument keeps the current value, so With cannot clear StyleId or
        /// Style to null. Value-type fields take nullable parameters for the same purpose. Always
        /// returns a new instance.
        /// </summary>
        public CreatedStyleEvent With(
            Guid?           EventId = null,
            StyleId         StyleId = null,
            StyleDefinition Style = null,
            DateTime?       TimeStamp = null) =>
            new CreatedStyleEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                Style ?? this.Style,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Static lenses expose each field for reading and for immutable setting; the setter goes
        /// through With.
        /// </summary>
        public static Lens<CreatedStyleEvent, Guid> eventId =>
            Lenses.EventIdLens;

        public static Lens<CreatedStyleEvent, StyleId> styleId =>
            Lenses.StyleIdLens;

        public static Lens<CreatedStyleEvent, StyleDefinition> style =>
            Lenses.StyleLens;

        public static Lens<CreatedStyleEvent, DateTime> timeStamp =>
            Lenses.TimeStampLens;

        /// <summary>
        /// Holds the lens instances so each is built once, on first use of the nested class.
        /// Because the setters call With, setting StyleId or Style to null through a lens leaves
        /// the old value in place.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<CreatedStyleEvent, Guid> EventIdLens =
                Lens<CreatedStyleEvent, Guid>.New(
                    x => x.EventId,
                    value => x => x.With(EventId: value));

            public static readonly Lens<CreatedStyleEvent, StyleId> StyleIdLens =
                Lens<CreatedStyleEvent, StyleId>.New(
                    x => x.StyleId,
                    value => x => x.With(StyleId: value));

            public static readonly Lens<CreatedStyleEvent, StyleDefinition> StyleLens =
                Lens<CreatedStyleEvent, StyleDefinition>.New(
                    x => x.Style,
                    value => x => x.With(Style: value));

            public static readonly Lens<CreatedStyleEvent, DateTime> TimeStampLens =
                Lens<CreatedStyleEvent, DateTime>.New(
                    x => x.TimeStamp,
                    value => x => x.With(TimeStamp: value));
        }
    }
}
