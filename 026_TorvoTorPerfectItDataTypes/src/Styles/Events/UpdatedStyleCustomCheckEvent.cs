using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using System.Text;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Documents the event of updating a custom check on your corporate style.
    /// </summary>
    [Serializable()]
    public sealed class UpdatedStyleCustomCheckEvent : _StyleEventBase, IEquatable<UpdatedStyleCustomCheckEvent>, IComparable<UpdatedStyleCustomCheckEvent>, IComparable
    {
        /// <summary>
        /// A unique identifier of the event itself.
        /// </summary>
        public readonly Guid EventId;
        /// <summary>
        /// The unique identifier of your corporate style.
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// Information about the custom check which you updated.
        /// </summary>
        public readonly StyleCustomCheck CustomCheck;
        /// <summary>
        /// The time of the event.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructor for case : UpdatedStyleCustomCheckEvent of StyleEvent
        /// </summary>
        public UpdatedStyleCustomCheckEvent(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp)
        {
            // Values are stored as given, without validation. The deserialising constructor also
            // goes through here, so anything added here applies to loaded events too.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Rebuilds the event from the four named entries written by GetObjectData. The check is
        /// read under the key "UpdatedCustomCheck", not the field name, so the two key strings must
        /// stay identical or existing serialised events will no longer load.
        /// </summary>
        private UpdatedStyleCustomCheckEvent(SerializationInfo info, StreamingContext context) :
            this((Guid)info.GetValue("EventId", typeof(Guid)),
                 (StyleId)info.GetValue("StyleId", typeof(StyleId)),
                 (StyleCustomCheck)info.GetValue("UpdatedCustomCheck", typeof(StyleCustomCheck)),
                 (DateTime)info.GetValue("TimeStamp", typeof(DateTime))
                )
        { }

        /// <summary>
        /// Tag of case : UpdatedStyleCustomCheckEvent of StyleEvent
        /// </summary>
        override public Int32 Tag => 18;

        /// <summary>
        /// Match one of the union cases
        /// </summary>
        override public RETURN Match<RETURN>(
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
                UpdatedStyleCustomCheckEvent(this);


        /// <summary>
        /// Construct a new immutable UpdatedStyleCustomCheckEvent
        /// </summary>
        /// <param name="EventId">A unique identifier of the event itself.</param><param name="StyleId">The unique identifier of your corporate style.</param><param name="CustomCheck">Information about the custom check which you updated.</param><param name="TimeStamp">The time of the event.</param>
        public static UpdatedStyleCustomCheckEvent New(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp) =>
            new UpdatedStyleCustomCheckEvent(EventId, StyleId, CustomCheck, TimeStamp);

        /// <summary>
        /// Deconstruct the UpdatedStyleCustomCheckEvent
        /// </summary>
        /// <param name="EventId">A unique identifier of the event itself.</param><param name="StyleId">The unique identifier of your corporate style.</param><param name="CustomCheck">Information about the custom check which you updated.</param><param name="TimeStamp">The time of the event.</param>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleCustomCheck CustomCheck, out DateTime TimeStamp)
        {
            // The out parameters follow the constructor's parameter order, so positional
            // deconstruction lines up with New and the constructor.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Get serialisation info
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Entries are read back by name, so the order of these calls does not matter, but each
            // key must match the constructor exactly.
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            // This key differs from the field name on purpose to match the deserialising
            // constructor. Renaming it on one side only breaks round-tripping.
            info.AddValue("UpdatedCustomCheck", CustomCheck);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <remarks>
        /// This is trying a bit too hard to avoid an NRE in certain situations - however, Lanugage-Ext has a habit of creating deserialized null objects and so now every single comparison operator in the project has to account for a possibly null value
        ///</remarks>
        public static bool operator ==(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        /// <summary>
        /// Not-equals test
        /// </summary>
        public static bool operator !=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !(x == y);

        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator >(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator <(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to test
        /// </summary>
        public static bool operator >=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || x != null && !(x.CompareTo(y) < 0);

        /// <summary>
        /// Less than or equal to test
        /// </summary>
        public static bool operator <=(UpdatedStyleCustomCheckEvent x, UpdatedStyleCustomCheckEvent y) =>
            ReferenceEquals(x, y) || (x == null && y != null || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Returns true if _this_ AlgebraicData is equal to another AlgebraicData
        /// </summary>
        /// <param name="other">AlgebraicData to compare against</param>
        public bool Equals(UpdatedStyleCustomCheckEvent other)
        {
            // A null argument is never equal to an instance. The == operator handles the null-null
            // case before reaching this.
            if (isnull(other)) return false;
            // EventId takes part in equality, so two events with identical content but different
            // ids are unequal.
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Equals override
        /// </summary>
        override public bool Equals(object obj) =>
            obj is UpdatedStyleCustomCheckEvent x && Equals(x);

        /// <summary>
        /// Equals override
        /// </summary>
        override public bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleCustomCheckEvent x && Equals(x);

        /// <summary>
        /// CompareTo override
        /// </summary>
        override public int CompareTo(object obj) =>
            obj is UpdatedStyleCustomCheckEvent x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// CompareTo override
        /// </summary>
        override public int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleCustomCheckEvent x
                ? CompareTo(x)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// CompareTo worker function
        /// </summary>
        public int CompareTo(UpdatedStyleCustomCheckEvent other)
        {
            // Any instance ranks after null, so a null sorts first.
            if (isnull(other)) return 1;
            var cmp = 0;
            // Fields are compared in declaration order, so events sort by EventId first. TimeStamp
            // only breaks ties between equal ids, which means sorting with this method does not
            // give chronological order.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            return cmp;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplication overflows on almost every step. Unchecked makes it wrap instead of
            // throwing when the project is built with overflow checking.
            unchecked
            {
                // This is an FNV-1a style hash: start from the offset basis, then for each field
                // XOR in its hash and multiply by the FNV prime.
                int hash = -2128831035;
                // The hash covers exactly the four fields that Equals compares, so equal events
                // always hash alike. Add or remove a field here and in Equals together.
                hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Convert to string representation
        /// </summary>
        public override string ToString()
        {
            // Output takes the form "UpdatedStyleCustomCheckEvent(<EventId>, <StyleId>,
            // <CustomCheck>, <TimeStamp>)". A null reference field prints as "null".
            var sb = new StringBuilder("UpdatedStyleCustomCheckEvent(");
            sb.Append(isnull(EventId) ? "null" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CustomCheck) ? "null" : $"{CustomCheck}");
            sb.Append(", ");
            // String interpolation formats the DateTime with the current culture, so this text
            // varies by machine and should not be parsed back.
            sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Construct a new immutable UpdatedStyleCustomCheckEvent copying and modifying existing values where necessary
        /// </summary>
        /// <param name="EventId">A unique identifier of the event itself.</param><param name="StyleId">The unique identifier of your corporate style.</param><param name="CustomCheck">Information about the custom check which you updated.</param><param name="TimeStamp">The time of the event.</param>
        public UpdatedStyleCustomCheckEvent With(Guid? EventId = null, StyleId StyleId = null, StyleCustomCheck CustomCheck = null, DateTime? TimeStamp = null) =>
            new UpdatedStyleCustomCheckEvent(
                EventId == null ? this.EventId : EventId.Value,
                StyleId == null ? this.StyleId : StyleId,
                CustomCheck == null ? this.CustomCheck : CustomCheck,
                TimeStamp == null ? this.TimeStamp : TimeStamp.Value);

        /// <summary>
        /// EventId lens
        /// </summary>
        public static Lens<UpdatedStyleCustomCheckEvent, Guid> eventId =>
            Lens<UpdatedStyleCustomCheckEvent, Guid>.New(a => a.EventId, a => b => b.With(EventId: a));

        /// <summary>
        /// StyleId lens
        /// </summary>
        public static Lens<UpdatedStyleCustomCheckEvent, StyleId> styleId =>
            Lens<UpdatedStyleCustomCheckEvent, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));

        /// <summary>
        /// CustomCheck lens
        /// </summary>
        public static Lens<UpdatedStyleCustomCheckEvent, StyleCustomCheck> customCheck =>
            Lens<UpdatedStyleCustomCheckEvent, StyleCustomCheck>.New(a => a.CustomCheck, a => b => b.With(CustomCheck: a));

        /// <summary>
        /// TimeStamp lens
        /// </summary>
        public static Lens<UpdatedStyleCustomCheckEvent, DateTime> timeStamp =>
            Lens<UpdatedStyleCustomCheckEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(TimeStamp: a));

    }
}
