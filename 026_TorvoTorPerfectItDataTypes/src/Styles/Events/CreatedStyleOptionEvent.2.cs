/*
 * An immutable event records that a style option was created, holding an event id, a style id, a
 * check id, the option and a timestamp. It is one of the event kinds that Match tells apart, and
 * Tag orders it against the other kinds. Equality, ordering and hashing all walk the five fields
 * in the same order, so two instances are equal only when all five agree. Binary serialisation
 * writes and reads the same five keys through GetObjectData and the private constructor. New
 * values come from With, which the lens setters also use.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Every field is readonly and no method mutates state, so a changed event is always a new
    /// instance.
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleOptionEvent :
        _StyleEventBase,
        IEquatable<CreatedStyleOptionEvent>,
        IComparable<CreatedStyleOptionEvent>,
        IComparable
    {
        /// <summary>
        /// EventId comes first in comparison order, so sorting these events orders them by event id
        /// and only falls back to TimeStamp when the earlier four fields tie.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleOption Option;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Stores the arguments exactly as given, with no null or range checks; New forwards here
        /// unchanged.
        /// </summary>
        public CreatedStyleOptionEvent(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleOption Option,
            DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Constructor used by serialisation
        /// </summary>
        CreatedStyleOptionEvent(SerializationInfo info, StreamingContext context)
        {
            // Each field is read back by the key GetObjectData wrote, which is the field's nameof,
            // so renaming a field changes the key and stored data under the old name no longer
            // loads.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// CompareTo(StyleEvent) orders different event kinds by this value; against an event whose
        /// Tag is 9 it returns 8.CompareTo(9), which is -1.
        /// </summary>
        public override int Tag => 8;

        /// <summary>
        /// Only the handler for this type is called, with this instance; every other handler is
        /// ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleOptionEvent(this);

        public static CreatedStyleOptionEvent New(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleOption Option,
            DateTime TimeStamp) =>
            new CreatedStyleOptionEvent(EventId, StyleId, CheckId, Option, TimeStamp);

        /// <summary>
        /// Enables positional deconstruction, e.g. var (id, style, check, option, time) = e.
        /// </summary>
        [Pure]
        public void Deconstruct(
            out Guid EventId,
            out StyleId StyleId,
            out CheckId CheckId,
            out StyleOption Option,
            out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Serialisation implementation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the keys that the serialisation constructor reads; both sides must list the
            // same names.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Option), Option);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }
        
        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right
        /// gives x?.Equals(y) as null, and null == true is false.
        /// </summary>
        [Pure]
        public static bool operator ==(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        [Pure]
        public static bool operator !=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater; a non-null x against a null y yields CompareTo's 1, so the
        /// result is true.
        /// </summary>
        [Pure]
        public static bool operator >(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any non-null value, matching CompareTo returning 1 when the argument is
        /// null.
        /// </summary>
        [Pure]
        public static bool operator <(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        [Pure]
        public static bool operator >=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        /// <summary>
        /// Same null rules as &lt;, with ReferenceEquals covering both-null and same-instance
        /// cases.
        /// </summary>
        [Pure]
        public static bool operator <=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Fields are compared in declaration order through each type's default equality, returning
        /// false at the first mismatch.
        /// </summary>
        [Pure]
        public bool Equals(CreatedStyleOptionEvent other)
        {
            if (isnull(other)) return false;
            if (!(default(EqDefault<Guid>).Equals(this.EventId, other.EventId))) return false;
            if (!(default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId))) return false;
            if (!(default(EqDefault<CheckId>).Equals(this.CheckId, other.CheckId))) return false;
            if (!(default(EqDefault<StyleOption>).Equals(this.Option, other.Option))) return false;
            if (!(default(EqDefault<DateTime>).Equals(this.TimeStamp, other.TimeStamp))) return false;
            return true;
        }

        [Pure]
        public override bool Equals(object obj) =>
            obj is CreatedStyleOptionEvent y && Equals(y);

        /// <summary>
        /// Any other event kind is unequal, even when its fields hold the same values.
        /// </summary>
        [Pure]
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleOptionEvent y && Equals(y);

        /// <summary>
        /// Anything that is not this type, null included, compares as greater than it.
        /// </summary>
        [Pure]
        public override int CompareTo(object obj) =>
            obj is CreatedStyleOptionEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Unlike the object overload, other kinds are ordered by Tag, and only null yields 1
        /// outright.
        /// </summary>
        [Pure]
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleOptionEvent y
                ? CompareTo(y)
                : obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order: two events with equal EventId and StyleId but different CheckId are
        /// ordered by CheckId alone, and Option and TimeStamp are never consulted.
        /// </summary>
        [Pure]
        public int CompareTo(CreatedStyleOptionEvent other)
        {
            if (isnull(other)) return 1;
            int __result = default;
            if ((__result = default(OrdDefault<Guid>).Compare(this.EventId, other.EventId)) != 0) return __result;
            if ((__result = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId)) != 0) return __result;
            if ((__result = default(OrdDefault<CheckId>).Compare(this.CheckId, other.CheckId)) != 0) return __result;
            if ((__result = default(OrdDefault<StyleOption>).Compare(this.Option, other.Option)) != 0) return __result;
            if ((__result = default(OrdDefault<DateTime>).Compare(this.TimeStamp, other.TimeStamp)) != 0) return __result;
            return 0;
        }

        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-1a style mixing: start from the 32-bit offset basis, then for each field xor
                // its hash in and multiply by the FNV prime; unchecked lets the multiplication
                // wrap instead of throwing. Fields equal under Equals give the same hash, keeping
                // dictionaries consistent.
                int hash = -2128831035;
                hash = (default(HashableDefault<Guid>).GetHashCode(this.EventId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<CheckId>).GetHashCode(this.CheckId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleOption>).GetHashCode(this.Option) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(this.TimeStamp) ^ hash) * 16777619;
                return hash;
            }
        }

        [Pure]
        public override string ToString()
        {
            // Produces text such as CreatedStyleOptionEvent(eventId, styleId, checkId, option,
            // timeStamp), with each field shown through its own string form.
            var sb = new StringBuilder("CreatedStyleOptionEvent(");
            sb.Append((isnull(EventId) ? "#null" : $"{EventId}"));
            sb.Append(", ");
            sb.Append((isnull(StyleId) ? "#null" : $"{StyleId}"));
            sb.Append(", ");
            sb.Append((isnull(CheckId) ? "#null" : $"{CheckId}"));
            sb.Append(", ");
            sb.Append((isnull(Option) ? "#null" : $"{Option}"));
            sb.Append(", ");
            sb.Append((isnull(TimeStamp) ? "#null" : $"{TimeStamp}"));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each argument left at its default keeps the current value through ??, so With cannot set
        /// a field to null; Guid and DateTime are made nullable so they can be omitted too. For
        /// example e.With(Option: o) returns a new event differing from e only in Option.
        /// </summary>
        [Pure]
        public CreatedStyleOptionEvent With(
            Guid? EventId = default,
            StyleId StyleId = default,
            CheckId CheckId = default,
            StyleOption Option = default,
            DateTime? TimeStamp = default) =>
            new CreatedStyleOptionEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                Option ?? this.Option,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Each lens property returns the single cached instance held in LensFields rather than
        /// building a new lens per call.
        /// </summary>
        public static Lens<CreatedStyleOptionEvent, Guid> eventId => LensFields.eventId;

        public static Lens<CreatedStyleOptionEvent, StyleId> styleId => LensFields.styleId;

        public static Lens<CreatedStyleOptionEvent, CheckId> checkId => LensFields.checkId;

        public static Lens<CreatedStyleOptionEvent, StyleOption> option => LensFields.option;

        public static Lens<CreatedStyleOptionEvent, DateTime> timeStamp => LensFields.timeStamp;

        /// <summary>
        /// Set is curried: it takes the new value a, then the target b, and returns a copy from
        /// With, so a null passed through a lens leaves the field unchanged.
        /// </summary>
        static class LensFields
        {
            public static readonly Lens<CreatedStyleOptionEvent, Guid> eventId =
                Lens<CreatedStyleOptionEvent, Guid>.New(
                    Get: a => a.EventId,
                    Set: a => b => b.With(EventId: a));

            public static readonly Lens<CreatedStyleOptionEvent, StyleId> styleId =
                Lens<CreatedStyleOptionEvent, StyleId>.New(
                    Get: a => a.StyleId,
                    Set: a => b => b.With(StyleId: a));

            public static readonly Lens<CreatedStyleOptionEvent, CheckId> checkId =
                Lens<CreatedStyleOptionEvent, CheckId>.New(
                    Get: a => a.CheckId,
                    Set: a => b => b.With(CheckId: a));

            public static readonly Lens<CreatedStyleOptionEvent, StyleOption> option =
                Lens<CreatedStyleOptionEvent, StyleOption>.New(
                    Get: a => a.Option,
                    Set: a => b => b.With(Option: a));

            /// <summary>
            /// Updating the timestamp through this lens keeps the event id, so the copy still
            /// compares by event id first.
            /// </summary>
            public static readonly Lens<CreatedStyleOptionEvent, DateTime> timeStamp =
                Lens<CreatedStyleOptionEvent, DateTime>.New(
                    Get: a => a.TimeStamp,
                    Set: a => b => b.With(TimeStamp: a));
        }
    }
}
