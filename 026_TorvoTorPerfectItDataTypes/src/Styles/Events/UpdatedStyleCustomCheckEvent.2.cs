/*
 * Holds one immutable record of a style custom check being updated: the event id, the style id,
 * the new custom check and when it happened, as one case among the style event subtypes,
 * identified by tag 18. Values are built through the constructor or New, read back through
 * Deconstruct, and copied with changes through With, which the four lenses use as their setter.
 * Equality, ordering, hashing and text all walk the four fields in the same order (EventId,
 * StyleId, CustomCheck, TimeStamp), so a change to the field list must be repeated in each of them
 * and in both serialization paths. When compared with another style event subtype, ordering falls
 * back to comparing tags.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// An event of the <strong>UpdatedStyleCustomCheck</strong> type.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleCustomCheckEvent : _StyleEventBase, IEquatable<UpdatedStyleCustomCheckEvent>, IComparable<UpdatedStyleCustomCheckEvent>, IComparable
    {
        /// <summary>
        /// The unique id of the event.
        /// </summary>
        public readonly Guid EventId;

        /// <summary>
        /// The unique id of the style.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The updated custom check.
        /// </summary>
        public readonly StyleCustomCheck CustomCheck;

        /// <summary>
        /// The timestamp at which the event occurred.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructor.
        /// </summary>
        public UpdatedStyleCustomCheckEvent(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp) : base()
        {
            // Stores the arguments unchanged with no validation, so a null StyleId or CustomCheck
            // is kept as null and later shown as (null) by ToString.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Deserialization for non-net-framework platforms.
        /// </summary>
        private UpdatedStyleCustomCheckEvent(SerializationInfo info, StreamingContext context) : base()
        {
            // Each value is read under the key given by nameof of its field, which must match the
            // keys written in GetObjectData; renaming a field changes its key, so data saved under
            // the old name lacks the key asked for here and the read fails.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CustomCheck = (StyleCustomCheck)info.GetValue(nameof(CustomCheck), typeof(StyleCustomCheck));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Integer tag for passing to match.
        /// </summary>
        public override int Tag { get => 18; }

        /// <summary>
        /// Match between different types of <strong>StyleEvent</strong>.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
             => UpdatedStyleCustomCheckEvent(this);

        /// <summary>
        /// Constructor.
        /// </summary>
        public static UpdatedStyleCustomCheckEvent New(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp)
            => new UpdatedStyleCustomCheckEvent(EventId, StyleId, CustomCheck, TimeStamp);

        /// <summary>
        /// Deconstruct.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleCustomCheck CustomCheck, out DateTime TimeStamp)
        {
            // Hands out the four fields in constructor order, so a positional deconstruction such
            // as var (id, style, check, time) = e lines up with the parameters of New.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Serialization for non-net-framework platforms.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the four fields under the same nameof keys that the private deserializing
            // constructor reads; the two lists must stay in step.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CustomCheck), CustomCheck);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        /// <summary>
        /// Not-equal operator.
        /// </summary>
        public static bool operator !=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal operator.
        /// </summary>
        public static bool operator >=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

        /// <summary>
        /// Less than or equal operator.
        /// </summary>
        public static bool operator <=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);


        /// <summary>
        /// Equality.
        /// </summary>
        public bool Equals(UpdatedStyleCustomCheckEvent other)
        {
            // A null other is never equal. The fields are then compared in declaration order and
            // the first mismatch returns false, so two events that differ only in TimeStamp run
            // all four comparisons first.
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            // Reached only when all four fields match under their default equality.
            return true;
        }

        /// <summary>
        /// Equality.
        /// </summary>
        public override bool Equals(object obj) => obj is UpdatedStyleCustomCheckEvent other && Equals(other);

        /// <summary>
        /// Equality.
        /// </summary>
        public override bool Equals(StyleEvent obj) => obj is UpdatedStyleCustomCheckEvent other && Equals(other);

        /// <summary>
        /// CompareTo.
        /// </summary>
        public override int CompareTo(object obj) => obj is UpdatedStyleCustomCheckEvent other ? CompareTo(other) : 1;

        /// <summary>
        /// CompareTo.
        /// </summary>
        public override int CompareTo(StyleEvent obj) => obj is UpdatedStyleCustomCheckEvent other ? CompareTo(other) : obj != null ? Tag.CompareTo(obj.Tag) : 1;

        /// <summary>
        /// CompareTo.
        /// </summary>
        public int CompareTo(UpdatedStyleCustomCheckEvent other)
        {
            // A null other gives 1, so any instance sorts after null.
            if (isnull(other)) return 1;
            var csc = 0;
            // The order is lexicographic: EventId decides first, so an event with the smaller Guid
            // sorts earlier even if its TimeStamp is later, and TimeStamp only breaks ties when
            // the first three fields are equal.
            csc = new OrdDefault<Guid>().Compare(EventId, other.EventId);
            if (csc != 0) return csc;
            csc = new OrdDefault<StyleId>().Compare(StyleId, other.StyleId);
            if (csc != 0) return csc;
            csc = new OrdDefault<StyleCustomCheck>().Compare(CustomCheck, other.CustomCheck);
            if (csc != 0) return csc;
            csc = new OrdDefault<DateTime>().Compare(TimeStamp, other.TimeStamp);
            if (csc != 0) return csc;
            // Zero means that no field ordered the two events apart.
            return 0;
        }

        /// <summary>
        /// Standard hash-code function.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around on overflow instead of throwing. The
            // hash relies on this, because the products quickly leave the int range.
            unchecked
            {
                // The start value and the multiplier 16777619 follow the 32-bit FNV-1a scheme:
                // each field's hash is XORed in and the result is multiplied, so field order
                // matters and swapping the values of two fields changes the hash.
                int hash = -2128831035;
                hash = (hash ^ new HashableDefault<Guid>().GetHashCode(EventId)) * 16777619;
                hash = (hash ^ new HashableDefault<StyleId>().GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ new HashableDefault<StyleCustomCheck>().GetHashCode(CustomCheck)) * 16777619;
                hash = (hash ^ new HashableDefault<DateTime>().GetHashCode(TimeStamp)) * 16777619;
                // Equal events give equal hashes because both use the same four fields, but two
                // different events can still share a hash.
                return hash;
            }
        }

        /// <summary>
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            // Builds text such as UpdatedStyleCustomCheckEvent(id, style, check, time), formatting
            // each field with its own ToString through interpolation and showing a null field as
            // (null).
            var csc = new StringBuilder("UpdatedStyleCustomCheckEvent(");
            csc.Append(isnull(EventId) ? "(null)" : $"{EventId}");
            csc.Append(", ");
            csc.Append(isnull(StyleId) ? "(null)" : $"{StyleId}");
            csc.Append(", ");
            csc.Append(isnull(CustomCheck) ? "(null)" : $"{CustomCheck}");
            csc.Append(", ");
            // Interpolation formats TimeStamp with the current culture's default DateTime format,
            // so the same event can print differently on machines with different culture settings.
            csc.Append(isnull(TimeStamp) ? "(null)" : $"{TimeStamp}");
            csc.Append(")");
            return csc.ToString();
        }

        /// <summary>
        /// With.
        /// </summary>
        public UpdatedStyleCustomCheckEvent With(Guid? EventId = null, StyleId StyleId = null, StyleCustomCheck CustomCheck = null, DateTime? TimeStamp = null) =>
            new UpdatedStyleCustomCheckEvent(
                EventId == null ? this.EventId : EventId.Value,
                StyleId == null ? this.StyleId : StyleId,
                CustomCheck == null ? this.CustomCheck : CustomCheck,
                TimeStamp == null ? this.TimeStamp : TimeStamp.Value);
            /// <summary>
            /// A lens for EventId.
            /// </summary>
            public static Lens<UpdatedStyleCustomCheckEvent, Guid> eventId => Lens<UpdatedStyleCustomCheckEvent, Guid>.New(
                Get: a => a.EventId,
                Set: b => a => a.With(EventId: b));

            /// <summary>
            /// A lens for StyleId.
            /// </summary>
            public static Lens<UpdatedStyleCustomCheckEvent, StyleId> styleId => Lens<UpdatedStyleCustomCheckEvent, StyleId>.New(
                Get: a => a.StyleId,
                Set: b => a => a.With(StyleId: b));

            /// <summary>
            /// A lens for CustomCheck.
            /// </summary>
            public static Lens<UpdatedStyleCustomCheckEvent, StyleCustomCheck> customCheck => Lens<UpdatedStyleCustomCheckEvent, StyleCustomCheck>.New(
                Get: a => a.CustomCheck,
                Set: b => a => a.With(CustomCheck: b));

            /// <summary>
            /// A lens for TimeStamp.
            /// </summary>
            public static Lens<UpdatedStyleCustomCheckEvent, DateTime> timeStamp => Lens<UpdatedStyleCustomCheckEvent, DateTime>.New(
                Get: a => a.TimeStamp,
                Set: b => a => a.With(TimeStamp: b));
    }
}
