/*
 * An immutable event record holding an event id, a style id, a custom check and a timestamp,
 * acting as one case of the StyleEvent family that Match dispatches on. Instances are built
 * through the constructor or New, written out by GetObjectData and rebuilt by the private
 * SerializationInfo constructor, and the two must agree on key names. Equality, ordering and
 * hashing all walk the four fields in the same order: EventId, StyleId, CustomCheck, TimeStamp.
 * With makes altered copies, and the static lenses read or replace one field through With.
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
    /// Sealed, so the as-casts in the Equals and CompareTo overloads match only this exact type.
    /// </summary>
    [Serializable()]
    public sealed class CreatedStyleCustomCheckEvent : _StyleEventBase, IEquatable<CreatedStyleCustomCheckEvent>, IComparable<CreatedStyleCustomCheckEvent>, IComparable
    {
        /// <summary>
        /// The fields are readonly and set once in a constructor, so equality, ordering and the
        /// hash code of an instance stay the same for its whole life.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly StyleCustomCheck CustomCheck;
        public readonly DateTime TimeStamp;

        public CreatedStyleCustomCheckEvent(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Reads the values back under the same nameof keys that GetObjectData writes. Renaming a
        /// field changes its key, and GetValue throws when a key is absent from earlier stored
        /// data.
        /// </summary>
        private CreatedStyleCustomCheckEvent(SerializationInfo info, StreamingContext cntx)
        {
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CustomCheck = (StyleCustomCheck)info.GetValue(nameof(CustomCheck), typeof(StyleCustomCheck));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Used by CompareTo(StyleEvent) to order events of different cases. For example, against
        /// an event whose Tag is 18, 17.CompareTo(18) is negative, so this event sorts first.
        /// </summary>
        public override int Tag => 17;
        /// <summary>
        /// Takes one handler per case, calls only the handler for this type and passes it this
        /// instance. The remaining handlers are never called or examined.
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
                CreatedStyleCustomCheckEvent(this);


        public static CreatedStyleCustomCheckEvent New(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp) =>
            new CreatedStyleCustomCheckEvent(EventId, StyleId, CustomCheck, TimeStamp);
        /// <summary>
        /// Lets callers write var (id, style, check, time) = e, in the same order as the
        /// constructor.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleCustomCheck CustomCheck, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
            TimeStamp = this.TimeStamp;
        }
        /// <summary>
        /// The key names here must match those the private constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CustomCheck), CustomCheck);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }
        /// <summary>
        /// The object cast makes the first test a reference comparison, so two nulls are equal
        /// without recursing into this operator. After that, a null x gives false, and otherwise
        /// the result comes from the field-by-field Equals.
        /// </summary>
        public static bool operator ==(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) =>
            x == (object)y ? true : ((x?.Equals(y)) ?? false);
        public static bool operator !=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) => !(x == y);
        /// <summary>
        /// False for the same reference or a null x. A non-null x is greater than a null y because
        /// CompareTo(null) returns 1.
        /// </summary>
        public static bool operator >(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) => !(x == (object)y) && ((object)x != null) && x.CompareTo(y) > 0;
        /// <summary>
        /// A null x is less than any non-null y. Two nulls already returned false at the reference
        /// test, so x is non-null when CompareTo runs.
        /// </summary>
        public static bool operator <(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) => !(x == (object)y) && ((((object)x == null) && ((object)y != null)) || x.CompareTo(y) < 0);
        /// <summary>
        /// The x != null test goes through the overloaded operators, which handle null. A non-null
        /// x against a null y gives true, and a null x against a non-null y gives false.
        /// </summary>
        public static bool operator >=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) => x == (object)y ? true : ((x != null) && !(x.CompareTo(y) < 0));
        /// <summary>
        /// A null x is at most any y. A non-null x against a null y gives false, since CompareTo
        /// returns 1.
        /// </summary>
        public static bool operator <=(CreatedStyleCustomCheckEvent x, CreatedStyleCustomCheckEvent y) => x == (object)y ? true : (((x == null) && (y != null)) || !(x.CompareTo(y) > 0));
        /// <summary>
        /// Compares the fields in declaration order with default equality and stops at the first
        /// one that differs. A null other gives false.
        /// </summary>
        public bool Equals(CreatedStyleCustomCheckEvent other)
        {
            if (isnull(other))
                return false;
           
var eq_EventId = default(EqDefault<Guid>);
            if (!eq_EventId.Equals(EventId, other.EventId))
                return false;

            var eq_StyleId = default(EqDefault<StyleId>);
            if (!eq_StyleId.Equals(StyleId, other.StyleId))
                return false;

            var eq_CustomCheck = default(EqDefault<StyleCustomCheck>);
            if (!eq_CustomCheck.Equals(CustomCheck, other.CustomCheck))
                return false;

            var eq_TimeStamp = default(EqDefault<DateTime>);
            if (!eq_TimeStamp.Equals(TimeStamp, other.TimeStamp))
                return false;

            return true;
        }
        /// <summary>
        /// A null obj or an object of any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var ch1_CreatedStyleCustomCheckEvent = obj as CreatedStyleCustomCheckEvent;
            return ch1_CreatedStyleCustomCheckEvent is null? false: Equals(ch1_CreatedStyleCustomCheckEvent);
        }
        /// <summary>
        /// Another StyleEvent case is never equal to this one, even if its fields hold the same
        /// values.
        /// </summary>
        public override bool Equals(StyleEvent obj)
        {
            var ch1_CreatedStyleCustomCheckEvent = obj as CreatedStyleCustomCheckEvent;
            return ch1_CreatedStyleCustomCheckEvent is null? false: Equals(ch1_CreatedStyleCustomCheckEvent);
        }
        /// <summary>
        /// Unlike the StyleEvent overload, this returns 1 for any other type, including other event
        /// cases, without comparing Tags.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var comp1_CreatedStyleCustomCheckEvent = obj as CreatedStyleCustomCheckEvent;
            return comp1_CreatedStyleCustomCheckEvent is null? 1: CompareTo(comp1_CreatedStyleCustomCheckEvent);
        }
        /// <summary>
        /// For a different non-null case, the Tags decide the order. A null obj gives 1.
        /// </summary>
        public override int CompareTo(StyleEvent obj)
        {
            var comp1_CreatedStyleCustomCheckEvent = obj as CreatedStyleCustomCheckEvent;
            return comp1_CreatedStyleCustomCheckEvent is null? (!(obj is null)? Tag.CompareTo(obj.Tag): 1): CompareTo(comp1_CreatedStyleCustomCheckEvent);
        }
        /// <summary>
        /// Lexicographic ordering. EventId decides first, and TimeStamp matters only when the other
        /// three fields are equal. For example, two events that share an EventId and StyleId are
        /// ordered by their CustomCheck values. A null other gives 1.
        /// </summary>
        public int CompareTo(CreatedStyleCustomCheckEvent other)
        {
            if (isnull(other))
                return 1;
           
int cmp = 0;
            var comp_EventId = default(OrdDefault<Guid>);
            cmp = comp_EventId.Compare(EventId, other.EventId);
            if (cmp != 0)
                return cmp;

            var comp_StyleId = default(OrdDefault<StyleId>);
            cmp = comp_StyleId.Compare(StyleId, other.StyleId);
            if (cmp != 0)
                return cmp;

            var comp_CustomCheck = default(OrdDefault<StyleCustomCheck>);
            cmp = comp_CustomCheck.Compare(CustomCheck, other.CustomCheck);
            if (cmp != 0)
                return cmp;

            var comp_TimeStamp = default(OrdDefault<DateTime>);
            cmp = comp_TimeStamp.Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0)
                return cmp;

            return 0;
        }
        public override int GetHashCode()
        {
            // FNV-1a style mixing: it starts from the offset basis 2166136261, then each field
            // hash is XORed in and multiplied by 16777619. Unchecked lets the product wrap instead
            // of throwing. Events that are equal under Equals hash the same, because both use the
            // same fields with default semantics.
            int hash = unchecked((int)2166136261);
            var hashc_EventId = default(HashableDefault<Guid>);
            hash = unchecked((hash ^ hashc_EventId.GetHashCode(EventId)) * 16777619);
            var hashc_StyleId = default(HashableDefault<StyleId>);
            hash = unchecked((hash ^ hashc_StyleId.GetHashCode(StyleId)) * 16777619);
            var hashc_CustomCheck = default(HashableDefault<StyleCustomCheck>);
            hash = unchecked((hash ^ hashc_CustomCheck.GetHashCode(CustomCheck)) * 16777619);
            var hashc_TimeStamp = default(HashableDefault<DateTime>);
            hash = unchecked((hash ^ hashc_TimeStamp.GetHashCode(TimeStamp)) * 16777619);
            return hash;
        }
        /// <summary>
        /// Produces text like "(EventId=Some(...), StyleId=Some(...), CustomCheck=Some(...),
        /// TimeStamp=Some(...))". A field for which isnull is true prints as None.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
           sb.Append(isnull(EventId)? $"EventId=None": $"EventId=Some({EventId})");
            sb.Append(", ");
            sb.Append(isnull(StyleId)? $"StyleId=None": $"StyleId=Some({StyleId})");
            sb.Append(", ");
            sb.Append(isnull(CustomCheck)? $"CustomCheck=None": $"CustomCheck=Some({CustomCheck})");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp)? $"TimeStamp=None": $"TimeStamp=Some({TimeStamp})");
            sb.Append(')');
            return sb.ToString();

        }

        /// <summary>
        /// An omitted or null argument keeps the current value. As a result, With cannot set
        /// StyleId or CustomCheck to null. Guid and DateTime are taken as nullable so that leaving
        /// them out differs from passing their default. For example, e.With(TimeStamp: t) copies
        /// EventId, StyleId and CustomCheck from e.
        /// </summary>
        public CreatedStyleCustomCheckEvent With(Guid? EventId = default(Guid?), StyleId StyleId = default(StyleId), StyleCustomCheck CustomCheck = default(StyleCustomCheck), DateTime? TimeStamp = default(DateTime?)) =>
            new CreatedStyleCustomCheckEvent(EventId.HasValue ? EventId.GetValueOrDefault() : this.EventId, StyleId is null ? this.StyleId : StyleId, CustomCheck is null ? this.CustomCheck : CustomCheck, TimeStamp.HasValue ? TimeStamp.GetValueOrDefault() : this.TimeStamp);
        /// <summary>
        /// Each lens pairs a getter for one field with a setter that returns a new event through
        /// With, leaving the source unchanged. Setting a null StyleId or CustomCheck through a lens
        /// therefore keeps the old value.
        /// </summary>
        static class Lenses
        {
            public static readonly Lens<CreatedStyleCustomCheckEvent, Guid> _eventId =
                Lens<CreatedStyleCustomCheckEvent, Guid>.New(
                    a => a.EventId,
                    a => g => g.With(EventId: a)
                );
            public static readonly Lens<CreatedStyleCustomCheckEvent, StyleId> _styleId =
                Lens<CreatedStyleCustomCheckEvent, StyleId>.New(
                    a => a.StyleId,
                    a => g => g.With(StyleId: a)
                );
            public static readonly Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck> _customCheck =
                Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck>.New(
                    a => a.CustomCheck,
                    a => g => g.With(CustomCheck: a)
                );
            public static readonly Lens<CreatedStyleCustomCheckEvent, DateTime> _timeStamp =
                Lens<CreatedStyleCustomCheckEvent, DateTime>.New(
                    a => a.TimeStamp,
                    a => g => g.With(TimeStamp: a)
                );
        }
        /// <summary>
        /// Public accessors for the lenses held in the nested Lenses class.
        /// </summary>
        public static Lens<CreatedStyleCustomCheckEvent, Guid> eventId => Lenses._eventId;
        public static Lens<CreatedStyleCustomCheckEvent, StyleId> styleId => Lenses._styleId;
        public static Lens<CreatedStyleCustomCheckEvent, StyleCustomCheck> customCheck => Lenses._customCheck;
        public static Lens<CreatedStyleCustomCheckEvent, DateTime> timeStamp => Lenses._timeStamp;
    }
}
