/*
 * Holds an immutable, serializable record of a custom check being created for a style: an event
 * id, the style's id, the check and a timestamp. It joins the StyleEvent family through Tag and
 * Match, and Match calls only the handler for this kind. Equality, ordering and hashing all walk
 * the four fields in the same order: EventId, StyleId, CustomCheck, TimeStamp. A change to that
 * order in one of them should be mirrored in the others. Changes go through With, which builds a
 * new instance, and the static lenses are built on top of With.
 */
using System;
using System.Linq;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Data structure representing a CreatedStyleCustomCheckEvent event
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleCustomCheckEvent
        :
            _StyleEventBase,
            IEquatable<CreatedStyleCustomCheckEvent>,
            IComparable<CreatedStyleCustomCheckEvent>,
            IComparable
    {
        /// <summary>
        /// Fields are readonly and set only by the constructors, so With returns a copy rather than
        /// changing them.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly StyleCustomCheck CustomCheck;
        public readonly DateTime TimeStamp;
        public CreatedStyleCustomCheckEvent(
            Guid EventId,
            StyleId StyleId,
            StyleCustomCheck CustomCheck,
            DateTime TimeStamp
            )
        {
            // Values are stored as given, with no null checks on StyleId or CustomCheck.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
            this.TimeStamp = TimeStamp;
        }

        // Serialisation constructor
        CreatedStyleCustomCheckEvent(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
            )
        {
            // Reads back the four entries written by GetObjectData. The key strings here and there
            // must match exactly, or deserialization fails on the missing name.
            this.EventId = (Guid)info.GetValue("EventId", typeof(Guid));
            this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            this.CustomCheck = (StyleCustomCheck)info.GetValue("CustomCheck", typeof(StyleCustomCheck));
            this.TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));

        }

        //
        // Tag
        //
        public override int Tag => 17;

        //
        // Actions
        //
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
            CreatedStyleCustomCheckEvent(this);

        //
        // Constructors
        //
        public static CreatedStyleCustomCheckEvent New(
            Guid EventId,
            StyleId StyleId,
            StyleCustomCheck CustomCheck,
            DateTime TimeStamp
            ) =>
           new CreatedStyleCustomCheckEvent(EventId, StyleId, CustomCheck, TimeStamp);

        ///<summary>
        /// Deconstruct the data type (used for pattern matching)
        ///</summary>
        public void Deconstruct(
            out Guid EventId,
            out StyleId StyleId,
            out StyleCustomCheck CustomCheck,
            out DateTime TimeStamp
            )
        {
            // Lets callers write var (id, style, check, time) = evt, with the outputs in the
            // constructor's parameter order.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
            TimeStamp = this.TimeStamp;
        }


        /// <summary>
        /// Serialization 
        /// </summary>
        public void GetObjectData(
             System.Runtime.Serialization.SerializationInfo info,
             System.Runtime.Serialization.StreamingContext context
            )
        {
            // Keys are the field names. The order of the AddValue calls does not matter, only that
            // the names match the serialization constructor.
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("CustomCheck", CustomCheck);
            info.AddValue("TimeStamp", TimeStamp);
        }

        //
        // Operators
        //
        public static bool operator ==(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y)
            ? true
            : x?.Equals(y) ?? false;

        /// <summary>
        /// Defined through == so the two operators stay consistent, including the both-null case
        /// where == is true.
        /// </summary>
        public static bool operator !=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater. A null right side with a non-null left is greater,
        /// because CompareTo returns 1 for null.
        /// </summary>
        public static bool operator >(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below everything, so a null x with a non-null y gives true. Two nulls are the
        /// same reference and give false. When x is non-null, CompareTo decides, and a null y
        /// yields 1, so the result is false.
        /// </summary>
        public static bool operator <(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) &&
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// The same reference, including two nulls, gives true. A null x against a non-null y gives
        /// false.
        /// </summary>
        public static bool operator >=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// True when x is null and y is not, or when CompareTo is at most zero. CompareTo is
        /// reached only with a non-null x, because the null cases are settled first.
        /// </summary>
        public static bool operator <=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) ||
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        //
        // IEquatable
        //
        public bool Equals(CreatedStyleCustomCheckEvent other)
        {
            // A null argument is never equal to an instance; the == operator handles the both-null
            // case on its own.
            if(isnull(other)) return false;

            // Fields are compared in declaration order and the first mismatch returns false.
            // StyleId and CustomCheck rely on their own types' default equality.
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId)) return false;
            if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }
        /// <summary>
        /// Only an object of this exact type can be equal, so another StyleEvent kind carrying the
        /// same values is not.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is CreatedStyleCustomCheckEvent y &&
            Equals(y);

        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleCustomCheckEvent y &&
            Equals(y);
        //
        // IComparable
        //
        public override int CompareTo(object obj) =>
            obj is CreatedStyleCustomCheckEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// When the other event is a different kind, ordering falls back to the Tag numbers, so all
        /// events of one kind sort together. This kind's Tag is 17, and a null obj is compared
        /// against 1, so the result comes out positive.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleCustomCheckEvent y
                ? CompareTo(y)
                : Tag.CompareTo(obj?.Tag ?? 1);

        public int CompareTo(CreatedStyleCustomCheckEvent other)
        {
            // Null sorts below any instance, matching the operators.
            if(isnull(other)) 
                return 1;
            var cmp = 0;
            // Compares lexicographically: EventId first, then StyleId, CustomCheck and TimeStamp,
            // each consulted only when all earlier fields tie. Two events with different EventIds
            // are therefore ordered by id alone, whatever their timestamps.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
            if(cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(cmp != 0) return cmp;
            return 0;
        }

        //
        // GetHashCode
        //
        public override int GetHashCode()
        {
            // Hashes with FNV-style constants. Starting from the offset basis, each field's hash
            // is XORed into the state and the result is multiplied by the prime. Equal instances
            // hash alike because the same four fields feed Equals. Field order matters, so
            // swapping the hashes of two fields generally changes the result.
            const int fnvOffsetBasis = -2128831035;
            const int fnvPrime = 16777619;
            int state = fnvOffsetBasis;
            // Unchecked arithmetic lets the multiply wrap around instead of throwing on overflow.
            unchecked
            {
                state = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ state) * fnvPrime;
                state = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ state) * fnvPrime;
                state = (default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ state) * fnvPrime;
                state = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ state) * fnvPrime;
            }
            return state;
        }

        //
        // ToString
        //
        public override string ToString()
        {
            // Produces text of the form CreatedStyleCustomCheckEvent(EventId: …, StyleId: …,
            // CustomCheck: …, TimeStamp: …). A field is written as null wherever isnull reports it
            // so.
            var sb = new StringBuilder("CreatedStyleCustomCheckEvent(");
            sb.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            sb.Append(", ");
            sb.Append(isnull(this.StyleId) ? "StyleId: null" : $"StyleId: {this.StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CustomCheck) ? "CustomCheck: null" : $"CustomCheck: {CustomCheck}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        //
        // Mutation
        //
        public CreatedStyleCustomCheckEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            StyleCustomCheck CustomCheck = null,
            DateTime? TimeStamp = null
            )
        {
            // Each null argument means "keep the current value", so With() with no arguments
            // returns an equal but separate instance. For the same reason, StyleId and CustomCheck
            // cannot be set to null through With. The lens setters call With, so they behave the
            // same way.
            return new CreatedStyleCustomCheckEvent(
            EventId == null ? this.EventId : EventId.Value,
            StyleId == null ? this.StyleId : StyleId,
            CustomCheck == null ? this.CustomCheck : CustomCheck,
            TimeStamp == null ? this.TimeStamp : TimeStamp.Value
            );
        }

        //
        // Lenses
        //
        static class od
        {
            //
            // eventId
            //
            public static readonly Lens<CreatedStyleCustomCheckEvent, Guid> eventId =
                Lens<CreatedStyleCustomCheckEvent, Guid>.New(
                    a => a.EventId,
                    EventId => a => a.With(EventId: EventId)
                    );

            //
            // styleId
            //
            public static readonly Lens<CreatedStyleCustomCheckEvent, StyleId> styleId =
                Lens<CreatedStyleCustomCheckEvent, StyleId>.New(
                    a => a.StyleId,
                    StyleId => a => a.With(StyleId: StyleId)
                    );

            //
            // customCheck
            //
            public static readonly Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck> customCheck =
                Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck>.New(
                    a => a.CustomCheck,
                    CustomCheck => a => a.With(CustomCheck: CustomCheck)
                    );

            //
            // timeStamp
            //
            public static readonly Lens<CreatedStyleCustomCheckEvent, DateTime> timeStamp =
                Lens<CreatedStyleCustomCheckEvent, DateTime>.New(
                    a => a.TimeStamp,
                    TimeStamp => a => a.With(TimeStamp: TimeStamp)
                    );
        }

        /// <summary>
        /// EventId lens
        /// </summary>
        public static Lens<CreatedStyleCustomCheckEvent, Guid> eventId { get => od.eventId; }

        /// <summary>
        /// StyleId lens
        /// </summary>
        public static Lens<CreatedStyleCustomCheckEvent, StyleId> styleId { get => od.styleId; }

        /// <summary>
        /// CustomCheck lens
        /// </summary>
        public static Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck> customCheck { get => od.customCheck; }

        /// <summary>
        /// TimeStamp lens
        /// </summary>
        public static Lens<CreatedStyleCustomCheckEvent, DateTime> timeStamp { get => od.timeStamp; }

    }

}
