using System;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// A <see cref="DeletedStyleOptionEvent"/> represents the deletion of a single style option.
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleOptionEvent : _StyleEventBase, IEquatable<DeletedStyleOptionEvent>, IComparable<DeletedStyleOptionEvent>, IComparable
    {
        /// <summary>
        /// Unique ID of the event.
        /// </summary>
        public readonly Guid EventId;

        /// <summary>
        /// Identifies the style whose option was deleted.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// Identifies the check that the option was deleted for.
        /// </summary>
        public readonly CheckId CheckId;

        /// <summary>
        /// The value and setting of the option that was deleted.
        /// </summary>
        public readonly StyleOption Option;

        /// <summary>
        /// The time at which this event occurred.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructs a new <see cref="DeletedStyleOptionEvent"/> event.
        /// </summary>
        /// <param name="EventId">Unique ID of the event.</param>
        /// <param name="StyleId">The style being modified.</param>
        /// <param name="CheckId">The check whose option was being deleted.</param>
        /// <param name="Option">The option (and setting) being deleted.</param>
        /// <param name="TimeStamp">Date and time the event occurred.</param>
        public DeletedStyleOptionEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleOption Option, DateTime TimeStamp)
        {
            // Values are stored exactly as passed; nothing here rejects null for StyleId, CheckId
            // or Option, which is why ToString tests each field for null.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Option = Option;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        DeletedStyleOptionEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Each key is the field name taken through nameof, and must match the key written in
            // GetObjectData. Renaming a field changes its key, so data written under the old name
            // no longer reads back. nameof(this.StyleId) yields just "StyleId", the same key
            // GetObjectData writes.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            this.StyleId = (StyleId)info.GetValue(nameof(this.StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            Option = (StyleOption)info.GetValue(nameof(Option), typeof(StyleOption));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Unique identifier for the underlying event class 
        /// </summary>
        public override int Tag => 10;

        /// <summary>
        /// Pattern matching for the <see cref="StyleEvent"/> family of events
        /// </summary>
        /// <returns>The mapped value</returns>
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
            DeletedStyleOptionEvent(this);

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public static DeletedStyleOptionEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleOption Option, DateTime TimeStamp) =>
            new DeletedStyleOptionEvent(EventId, StyleId, CheckId, Option, TimeStamp);

        /// <summary>
        /// Pull all properties out as a tuple
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleOption Option, out DateTime TimeStamp)
        {
            // Outputs follow the constructor's parameter order, so a deconstructed tuple can be
            // passed straight back to New.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Option = this.Option;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Serialization GetObjectData
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Keys and types here must stay in step with the serialization constructor, which
            // reads the same five names back.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Option), Option);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Structural equality operator.
        /// </summary>
        public static bool operator ==(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            !ReferenceEquals(x, y)
                ? !ReferenceEquals(x, null) && x.Equals(y)
                : true;

        /// <summary>
        /// Structural inequality operator.
        /// </summary>
        public static bool operator !=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// Structural comparison operator.
        /// </summary>
        public static bool operator >(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Structural comparison operator.
        /// </summary>
        public static bool operator <(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// Structural comparison operator.
        /// </summary>
        public static bool operator >=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Structural comparison operator.
        /// </summary>
        public static bool operator <=(DeletedStyleOptionEvent x, DeletedStyleOptionEvent y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Structural equality
        /// </summary>
        public bool Equals(DeletedStyleOptionEvent other)
        {
            // A null argument gives false rather than throwing. All five fields must match,
            // TimeStamp included, so two events sharing an EventId but differing in time are
            // different values. DateTime equality compares ticks only, so equal ticks with a
            // different Kind still count as equal.
            if (isnull(other)) return false;
            if (!default(EqDefault<System.Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(this.StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Structural equality
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeletedStyleOptionEvent x && Equals(x);

        /// <summary>
        /// Structural equality
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is DeletedStyleOptionEvent x && Equals(x);

        /// <summary>
        /// Structural comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeletedStyleOptionEvent x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Structural comparison
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is DeletedStyleOptionEvent x
                ? CompareTo(x)
                : ReferenceEquals(obj, null)
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Structural comparison
        /// </summary>
        public int CompareTo(DeletedStyleOptionEvent other)
        {
            // Any instance sorts after null. Events of other kinds never reach this overload;
            // CompareTo(StyleEvent) orders them by Tag, which is 10 for this class. Within this
            // type the order goes field by field in declaration order. EventId decides first and
            // TimeStamp only breaks ties, so sorting these events does not put them in time order.
            if (isnull(other)) return 1;
            int tempVal;
            // Each later field is compared only when every earlier one ties. For example, two
            // events with the same EventId are ordered by StyleId, then CheckId, then Option,
            // before TimeStamp is consulted.
            tempVal = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
            if (tempVal != 0) return tempVal;
            tempVal = default(OrdDefault<StyleId>).Compare(this.StyleId, other.StyleId);
            if (tempVal != 0) return tempVal;
            tempVal = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (tempVal != 0) return tempVal;
            tempVal = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (tempVal != 0) return tempVal;
            tempVal = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (tempVal != 0) return tempVal;
            return 0;
        }

        /// <summary>
        /// Constructs a hash-code from the structure values.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplication wrap on overflow instead of throwing when
            // the build enables overflow checking.
            unchecked
            {
                // Starts from the FNV offset basis. Each step XORs one field's hash into the
                // running value, then multiplies by the FNV prime. The fields are the same five
                // that Equals compares, so equal instances always hash alike. Reordering the steps
                // changes every hash value.
                var hash = FNV32.OffsetBasis;
                hash = (default(HashableDefault<System.Guid>).GetHashCode(EventId) ^ hash) * FNV32.Prime;
                hash = (default(HashableDefault<StyleId>).GetHashCode(this.StyleId) ^ hash) * FNV32.Prime;
                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * FNV32.Prime;
                hash = (default(HashableDefault<StyleOption>).GetHashCode(Option) ^ hash) * FNV32.Prime;
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * FNV32.Prime;
                return hash;
            }
        }

        /// <summary>
        /// Display for debug/logging purpose.
        /// </summary>
        public override string ToString()
        {
            // Produces "(EventId, StyleId, CheckId, Option, TimeStamp)" in field order, separated
            // by ", ". Guid and DateTime are value types, so their null tests are always false;
            // only the three reference fields can show "<null>".
            var sb = new StringBuilder("(");
            sb.Append(isnull(EventId) ? "<null>" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "<null>" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "<null>" : $"{CheckId}");
            sb.Append(", ");
            sb.Append(isnull(Option) ? "<null>" : $"{Option}");
            sb.Append(", ");
            // The interpolation formats the time with the current culture, so this text can differ
            // between machines. It suits display and logging, not parsing.
            sb.Append(isnull(TimeStamp) ? "<null>" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Returns an updated instance.  The parameters are all optional.
        /// If left out or set to `null` then the existing property is used, otherwise
        /// the new version of the property is used in the output.
        /// </summary>
        public DeletedStyleOptionEvent With(Guid? EventId = null, StyleId StyleId = null, CheckId CheckId = null, StyleOption Option = null, DateTime? TimeStamp = null) =>
            new DeletedStyleOptionEvent(
                EventId == null ? this.EventId : (Guid)EventId,
                StyleId == null ? this.StyleId : StyleId,
                CheckId == null ? this.CheckId : CheckId,
                Option == null ? this.Option : Option,
                TimeStamp == null ? this.TimeStamp : (DateTime)TimeStamp);

        /// <summary>
        /// Lens for reaching part of the DeletedStyleOptionEvent
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleOptionEvent, System.Guid> eventId =>
            LanguageExt.Lens<DeletedStyleOptionEvent, System.Guid>.New(
                (DeletedStyleOptionEvent a) => a.EventId,
                a => (DeletedStyleOptionEvent b) => b.With(EventId: a));

        /// <summary>
        /// Lens for reaching part of the DeletedStyleOptionEvent
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleOptionEvent, StyleId> styleId =>
            LanguageExt.Lens<DeletedStyleOptionEvent, StyleId>.New(
                (DeletedStyleOptionEvent a) => a.StyleId,
                a => (DeletedStyleOptionEvent b) => b.With(StyleId: a));

        /// <summary>
        /// Lens for reaching part of the DeletedStyleOptionEvent
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleOptionEvent, CheckId> checkId =>
            LanguageExt.Lens<DeletedStyleOptionEvent, CheckId>.New(
                (DeletedStyleOptionEvent a) => a.CheckId,
                a => (DeletedStyleOptionEvent b) => b.With(CheckId: a));

        /// <summary>
        /// Lens for reaching part of the DeletedStyleOptionEvent
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleOptionEvent, StyleOption> option =>
            LanguageExt.Lens<DeletedStyleOptionEvent, StyleOption>.New(
                (DeletedStyleOptionEvent a) => a.Option,
                a => (DeletedStyleOptionEvent b) => b.With(Option: a));

        /// <summary>
        /// Lens for reaching part of the DeletedStyleOptionEvent
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleOptionEvent, System.DateTime> timeStamp =>
            LanguageExt.Lens<DeletedStyleOptionEvent, System.DateTime>.New(
                (DeletedStyleOptionEvent a) => a.TimeStamp,
                a => (DeletedStyleOptionEvent b) => b.With(TimeStamp: a));
    }
}
