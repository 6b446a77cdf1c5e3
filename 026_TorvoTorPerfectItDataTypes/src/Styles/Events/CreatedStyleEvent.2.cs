/*
 * An immutable record for a created style event, carrying an event id, a style id, a style
 * definition and a timestamp. Instances are built through the constructor or New, and changed
 * copies come from With, which the lenses also use. Equality, ordering and hashing all walk the
 * four fields in the same order. Serialization writes and reads them under fixed string keys, and
 * the base-type overrides use Tag to order this event against other style event kinds.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Common;
using LanguageExt;
using LanguageExt.ClassInstances;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Binary serialization relies on GetObjectData and the private constructor below using the
    /// same four key names; renaming a key on one side only breaks reading back stored events.
    /// </summary>
    [System.Serializable]
    public sealed class CreatedStyleEvent : _StyleEventBase, IEquatable<CreatedStyleEvent>, IComparable<CreatedStyleEvent>, IComparable
    {
        public readonly Guid /* System.Guid */ EventId;
        public readonly StyleId /* DataTypes.Styles.StyleId */ StyleId;
        public readonly StyleDefinition /* DataTypes.Styles.StyleDefinition */ Style;
        public readonly DateTime /* System.DateTime */ TimeStamp;

        public CreatedStyleEvent(Guid /* System.Guid */ EventId, StyleId /* DataTypes.Styles.StyleId */ StyleId, StyleDefinition /* DataTypes.Styles.StyleDefinition */ Style, DateTime /* System.DateTime */ TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.Style = Style;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Serialization constructor: each field is read with the type it was stored as and then
        /// cast. A missing key makes the SerializationInfo lookup throw instead of leaving the
        /// field at its default.
        /// </summary>
        private CreatedStyleEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            this.EventId = (Guid) info.GetValue("EventId", typeof(System.Guid));
            this.StyleId = (StyleId) info.GetValue("StyleId", typeof(StyleId));
            this.Style = (StyleDefinition) info.GetValue("Style", typeof(StyleDefinition));
            this.TimeStamp = (DateTime) info.GetValue("TimeStamp", typeof(System.DateTime));
        }

        /// <summary>
        /// The discriminator for this event kind. CompareTo(StyleEvent) compares tags to order
        /// events of different kinds.
        /// </summary>
        public override Int32 Tag => 1;

        /// <summary>
        /// Only the CreatedStyleEvent handler is invoked, with this instance; all other handlers
        /// are accepted so the signature matches the base type, and they are ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleEvent(this);

        /// <summary>
        /// Static factory equal to the constructor, used by With so every copy goes through one
        /// construction path.
        /// </summary>
        public static CreatedStyleEvent New(Guid /* System.Guid */ EventId, StyleId /* DataTypes.Styles.StyleId */ StyleId, StyleDefinition /* DataTypes.Styles.StyleDefinition */ Style, DateTime /* System.DateTime */ TimeStamp) =>
            new CreatedStyleEvent(EventId, StyleId, Style, TimeStamp);

        public void Deconstruct(out Guid /* System.Guid */ EventId, out StyleId /* DataTypes.Styles.StyleId */ StyleId, out StyleDefinition /* DataTypes.Styles.StyleDefinition */ Style, out DateTime /* System.DateTime */ TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            Style = this.Style;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Keys and order must match the serialization constructor above.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("EventId", this.EventId);
            info.AddValue("StyleId", this.StyleId);
            info.AddValue("Style", this.Style);
            info.AddValue("TimeStamp", this.TimeStamp);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
        /// falls to false through the null-conditional.
        /// </summary>
        public static bool operator ==(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) ||
            (x?.Equals(y) ?? false);

        public static bool operator !=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !(x == y);

        /// <summary>
        /// Null is never greater than anything. A non-null x against a null y is greater, because
        /// CompareTo returns 1 for a null argument.
        /// </summary>
        public static bool operator >(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !ReferenceEquals(x, y) && !isnull(x) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any non-null value, so isnull(x) with a non-null y is true; identical
        /// references are never less.
        /// </summary>
        public static bool operator <(CreatedStyleEvent x, CreatedStyleEvent y) =>
            !ReferenceEquals(x, y) && (isnull(x) ? !isnull(y) : x.CompareTo(y) < 0);

        public static bool operator >=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) || (!isnull(x) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Same null rule as the &lt; operator, plus identity: the same reference, or two nulls,
        /// counts as less-or-equal.
        /// </summary>
        public static bool operator <=(CreatedStyleEvent x, CreatedStyleEvent y) =>
            ReferenceEquals(x, y) || (isnull(x) ? !isnull(y) : x.CompareTo(y) <= 0);

        /// <summary>
        /// Field-by-field equality using the LanguageExt default equality instances, so StyleId and
        /// StyleDefinition equality comes from their own Equals.
        /// </summary>
        public bool Equals(CreatedStyleEvent other) =>
            isnull(other)
                ? false
            : default(EqDefault<Guid>).Equals(EventId, other.EventId) &&
              default(EqDefault<StyleId>).Equals(StyleId, other.StyleId) &&
              default(EqDefault<StyleDefinition>).Equals(Style, other.Style) &&
              default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp);

        public override bool Equals(object obj) =>
            obj is CreatedStyleEvent other && Equals(other);

        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleEvent other && Equals(other);

        /// <summary>
        /// Any object that is not a CreatedStyleEvent, null included, makes this instance compare
        /// as greater.
        /// </summary>
        public override Int32 CompareTo(object obj) =>
            obj is CreatedStyleEvent other ? CompareTo(other) : 1;

        /// <summary>
        /// For another event kind the tags decide: against an event whose Tag is, for example, 3,
        /// this returns 1.CompareTo(3) = -1, so created events sort first.
        /// </summary>
        public override Int32 CompareTo(StyleEvent obj) =>
            obj is CreatedStyleEvent other ? CompareTo(other) : isnull(obj) ? 1 : this.Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order over EventId, StyleId, Style, then TimeStamp, where the first
        /// nonzero comparison wins. Ordering is therefore by Guid first and is not chronological
        /// unless the earlier fields are equal.
        /// </summary>
        public Int32 CompareTo(CreatedStyleEvent other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var x = 0;

            x = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (x != 0)
            {
                return x;
            }

            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (x != 0)
            {
                return x;
            }

            x = default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
            if (x != 0)
            {
                return x;
            }

            x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (x != 0)
            {
                return x;
            }

            return 0;
        }

        public override Int32 GetHashCode()
        {
            // FNV-style hash: -2128831035 is the 32-bit FNV offset basis read as a signed int, and
            // 16777619 is the FNV prime.
            var hash = -2128831035;

            // Each field is XORed in and then multiplied, with overflow wrapping in the default
            // unchecked context. Hashing the same four fields as Equals keeps equal events at
            // equal hashes.
            hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
            hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
            hash = (hash ^ default(HashableDefault<StyleDefinition>).GetHashCode(Style)) * 16777619;
            hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;

            return hash;
        }

        public override String ToString()
        {
            // The capacity of 38 is only an initial buffer size; the builder grows as needed.
            // Output looks like CreatedStyle(eventId, styleId, style, timeStamp), with "(null)"
            // for any null field.
            var builder = new System.Text.StringBuilder("CreatedStyle(", 38);
            builder.Append(isnull(EventId) ? "(null)" : $"{EventId}");
            builder.Append(", ");
            builder.Append(isnull(StyleId) ? "(null)" : $"{StyleId}");
            builder.Append(", ");
            builder.Append(isnull(Style) ? "(null)" : $"{Style}");
            builder.Append(", ");
            builder.Append(isnull(TimeStamp) ? "(null)" : $"{TimeStamp}");
            builder.Append(')');
            return builder.ToString();
        }

        /// <summary>
        /// An omitted or null argument keeps the current value, so With can never set StyleId or
        /// Style to null. Passing nothing returns a new instance equal to this one.
        /// </summary>
        public CreatedStyleEvent With(Guid? /* System.Guid */ EventId = default(Guid?), StyleId /* DataTypes.Styles.StyleId */ StyleId = null, StyleDefinition /* DataTypes.Styles.StyleDefinition */ Style = null, DateTime? /* System.DateTime */ TimeStamp = default(DateTime?)) =>
            New(
                EventId.GetValueOrDefault(this.EventId),
                isnull(StyleId) ? this.StyleId : StyleId,
                isnull(Style) ? this.Style : Style,
                TimeStamp.GetValueOrDefault(this.TimeStamp));

        /// <summary>
        /// These static properties expose cached lenses from the nested class, so the same lens
        /// instance is returned on every access.
        /// </summary>
        public static Lens<CreatedStyleEvent, Guid /* System.Guid */> eventId => Lenses.EventIdLens;
        public static Lens<CreatedStyleEvent, StyleId /* DataTypes.Styles.StyleId */> styleId => Lenses.StyleIdLens;
        public static Lens<CreatedStyleEvent, StyleDefinition /* DataTypes.Styles.StyleDefinition */> style => Lenses.StyleLens;
        public static Lens<CreatedStyleEvent, DateTime /* System.DateTime */> timeStamp => Lenses.TimeStampLens;

        /// <summary>
        /// Holds a single lens per field. Each getter reads the field, and each setter is curried
        /// (value first, then the event) and returns a new event through With.
        /// </summary>
        private static class Lenses
        {
            /// <summary>
            /// Setting through this lens with an existing Guid keeps the other three fields
            /// unchanged, because With keeps every argument it is not given.
            /// </summary>
            public static readonly Lens<CreatedStyleEvent, Guid /* System.Guid */> EventIdLens = Lens<CreatedStyleEvent, Guid>.New(
                (CreatedStyleEvent a) => a.EventId,
                (Guid value) => (CreatedStyleEvent a) => a.With(EventId: value));

            public static readonly Lens<CreatedStyleEvent, StyleId /* DataTypes.Styles.StyleId */> StyleIdLens = Lens<CreatedStyleEvent, StyleId>.New(
                (CreatedStyleEvent a) => a.StyleId,
                (StyleId value) => (CreatedStyleEvent a) => a.With(StyleId: value));

            public static readonly Lens<CreatedStyleEvent, StyleDefinition /* DataTypes.Styles.StyleDefinition */> StyleLens = Lens<CreatedStyleEvent, StyleDefinition>.New(
                (CreatedStyleEvent a) => a.Style,
                (StyleDefinition value) => (CreatedStyleEvent a) => a.With(Style: value));

            public static readonly Lens<CreatedStyleEvent, DateTime /* System.DateTime */> TimeStampLens = Lens<CreatedStyleEvent, DateTime>.New(
                (CreatedStyleEvent a) => a.TimeStamp,
                (DateTime value) => (CreatedStyleEvent a) => a.With(TimeStamp: value));
        }
    }
}
