/*
 * Holds one immutable record of a style choice being updated: event id, style id, check id, an
 * optional group, the choice and a timestamp. It is one case of the style event family, and Match
 * always routes it to the handler for this case. Equality, ordering and hashing all walk the six
 * fields in declaration order, so the three stay consistent with each other. The SerializationInfo
 * constructor and GetObjectData read and write the same six names. With and the lenses build
 * changed copies instead of mutating the instance.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{

    /// <summary>
    /// Every field is readonly and no method assigns to one after construction, so instances can be
    /// shared or used as dictionary keys without their hash changing.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleChoiceEvent : 
        _StyleEventBase, 
        IEquatable<UpdatedStyleChoiceEvent>,
        IComparable<UpdatedStyleChoiceEvent>,
        IComparable
    {
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        /// <summary>
        /// Group is an Option, so a choice with no group is stored as None rather than null.
        /// </summary>
        public readonly  Option<StyleChoiceGroup> Group;
        public readonly StyleChoice Choice;
        public readonly DateTime TimeStamp;
        /// <summary>
        /// Arguments are stored as given with no validation, so null reference-type values such as
        /// StyleId or Choice are accepted here.
        /// </summary>
        public UpdatedStyleChoiceEvent(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice,
            DateTime TimeStamp) 
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Deserialization constructor: it reads each value under its nameof key, so the keys must
        /// match those written by GetObjectData. A missing key makes GetValue throw and the object
        /// is not built.
        /// </summary>
        UpdatedStyleChoiceEvent(SerializationInfo a, StreamingContext b) 
        {
            EventId = (Guid) a.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId) a.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId) a.GetValue(nameof(CheckId), typeof(CheckId));
            Group = (Option<StyleChoiceGroup>) a.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>));
            Choice = (StyleChoice) a.GetValue(nameof(Choice), typeof(StyleChoice));
            TimeStamp = (DateTime) a.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// The kind number 6 is used by CompareTo(StyleEvent) to order this event against other
        /// event kinds.
        /// </summary>
        public override int Tag {get {return 6;}}

        /// <summary>
        /// Only the UpdatedStyleChoiceEvent handler is invoked, receiving this instance. Every
        /// other handler is ignored, so callers still must supply all twenty-two.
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
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
            =>
            UpdatedStyleChoiceEvent(this);

        /// <summary>
        /// Static factory that forwards the same arguments unchanged to the constructor.
        /// </summary>
        public static UpdatedStyleChoiceEvent New(
            Guid EventId, 
            StyleId StyleId, 
            CheckId CheckId,
            Option<StyleChoiceGroup> Group,
            StyleChoice Choice,
            DateTime TimeStamp) =>
            new UpdatedStyleChoiceEvent(
                EventId, 
                StyleId, 
                CheckId,
                Group,
                Choice,
                TimeStamp);

        /// <summary>
        /// Supports positional deconstruction, e.g. var (id, style, check, group, choice, time) =
        /// ev, in field declaration order.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes the six values under the same names the deserialization constructor reads back.
        /// Renaming a field changes its key and breaks reading data written before the rename.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// True when both operands are the same reference, including both null. A null left operand
        /// with a non-null right operand gives false through the ?? fallback.
        /// </summary>
        public static bool operator ==(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            !(x == y);

        /// <summary>
        /// A null operand is never greater. A non-null x against a null y gives true, because
        /// CompareTo(null) returns 1.
        /// </summary>
        public static bool operator >(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before every non-null value. For example, null &lt; ev is true and ev &lt;
        /// null is false.
        /// </summary>
        public static bool operator <(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Same null rules as &gt;: a null x is only &gt;= when y is also null.
        /// </summary>
        public static bool operator >=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// A null x is &lt;= anything. A non-null x against a null y gives false, since CompareTo
        /// returns 1.
        /// </summary>
        public static bool operator <=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Fields are compared in declaration order and the method returns false at the first
        /// mismatch. A null other is never equal.
        /// </summary>
        public bool Equals(UpdatedStyleChoiceEvent other)
        {
            if (isnull(other)) return false;

            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) return false;
            if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;

            return true;
        }

        /// <summary>
        /// Objects of any other type, including null, are never equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is UpdatedStyleChoiceEvent x && Equals(x);

        /// <summary>
        /// Lets the base StyleEvent equality defer to this field-wise comparison when both sides
        /// are this kind.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleChoiceEvent x && Equals(x);

        /// <summary>
        /// Any object that is not this type, including null, gives 1, so this instance sorts after
        /// it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdatedStyleChoiceEvent x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Against another event kind, the order comes from Tag alone. For example, an event whose
        /// Tag is 4 gives 6.CompareTo(4) = 1, so this event sorts after it. A null event also gives
        /// 1.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleChoiceEvent x
                ? CompareTo(x)
                : ReferenceEquals(obj, null)
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic ordering: EventId decides first, so two events with different ids never
        /// compare equal. Later fields only break ties, with TimeStamp last.
        /// </summary>
        public int CompareTo(UpdatedStyleChoiceEvent other)
        {
            // Null sorts before any instance, which matches the operators above.
            if (isnull(other)) return 1;

            int x = 0;

            x = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (x != 0) return x;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (x != 0) return x;
            x = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (x != 0) return x;
            x = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if (x != 0) return x;
            x = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if (x != 0) return x;
            x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (x != 0) return x;

            return 0;
        }

        public override int GetHashCode()
        {
            // Uses the FNV-1a scheme. -2128831035 is the 32-bit offset basis 2166136261 read as a
            // signed int, and 16777619 is the FNV prime. The unchecked block lets the
            // multiplications wrap instead of throwing on overflow.
            int hash = -2128831035;
            unchecked
            {
                // Each field's hash is XORed into the running value and then multiplied, so
                // swapping two field values generally changes the result.
                hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
                hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            // The result has the form "(EventId: …, StyleId: …, CheckId: …, Group: …, Choice: …,
            // TimeStamp: …)", with "null" printed in place of any field that isnull reports as
            // null.
            StringBuilder s = new StringBuilder("(");
            s.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            s.Append(", ");
            s.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
            s.Append(", ");
            s.Append(isnull(CheckId) ? "CheckId: null" : $"CheckId: {CheckId}");
            s.Append(", ");
            s.Append(isnull(Group) ? "Group: null" : $"Group: {Group}");
            s.Append(", ");
            s.Append(isnull(Choice) ? "Choice: null" : $"Choice: {Choice}");
            s.Append(", ");
            s.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            s.Append(")");
            return s.ToString();
        }

        /// <summary>
        /// A null argument means "keep the current value", so With cannot set a reference field to
        /// null. Guid?, DateTime? and Option? wrap the value-type fields so they too can be left
        /// out. For example, ev.With(Choice: c) copies every field except Choice.
        /// </summary>
        public UpdatedStyleChoiceEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            CheckId CheckId = null,
            Option<StyleChoiceGroup>? Group = null,
            StyleChoice Choice = null,
            DateTime? TimeStamp = null) =>
            new UpdatedStyleChoiceEvent(
                EventId.HasValue ? EventId.GetValueOrDefault() : this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                Group.HasValue ? Group.GetValueOrDefault() : this.Group,
                Choice ?? this.Choice,
                TimeStamp.HasValue ? TimeStamp.GetValueOrDefault() : this.TimeStamp);

        /// <summary>
        /// Each lens reads one field and writes by calling With with only that argument set,
        /// leaving the other five as they are.
        /// </summary>
        static class Lenses
        {
            internal static readonly Lens<UpdatedStyleChoiceEvent, Guid> EventIdLens = Lens<UpdatedStyleChoiceEvent, Guid>.New(
                a => a.EventId,
                value => a => a.With(value, null, null, null, null, null));
            internal static readonly Lens<UpdatedStyleChoiceEvent, StyleId> StyleIdLens = Lens<UpdatedStyleChoiceEvent, StyleId>.New(
                a => a.StyleId,
                value => a => a.With(null, value, null, null, null, null));
            internal static readonly Lens<UpdatedStyleChoiceEvent, CheckId> CheckIdLens = Lens<UpdatedStyleChoiceEvent, CheckId>.New(
                a => a.CheckId,
                value => a => a.With(null, null, value, null, null, null));
            internal static readonly Lens<UpdatedStyleChoiceEvent, Option<StyleChoiceGroup>> GroupLens = Lens<UpdatedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(
                a => a.Group,
                value => a => a.With(null, null, null, value, null, null));
            internal static readonly Lens<UpdatedStyleChoiceEvent, StyleChoice> ChoiceLens = Lens<UpdatedStyleChoiceEvent, StyleChoice>.New(
                a => a.Choice,
                value => a => a.With(null, null, null, null, value, null));
            internal static readonly Lens<UpdatedStyleChoiceEvent, DateTime> TimeStampLens = Lens<UpdatedStyleChoiceEvent, DateTime>.New(
                a => a.TimeStamp,
                value => a => a.With(null, null, null, null, null, value));
        }

        /// <summary>
        /// Public entry points to the lenses, named after each field in lower camel case.
        /// </summary>
        public static Lens<UpdatedStyleChoiceEvent, Guid> eventId => Lenses.EventIdLens;
        public static Lens<UpdatedStyleChoiceEvent, StyleId> styleId => Lenses.StyleIdLens;
        public static Lens<UpdatedStyleChoiceEvent, CheckId> checkId => Lenses.CheckIdLens;
        public static Lens<UpdatedStyleChoiceEvent, Option<StyleChoiceGroup>> group => Lenses.GroupLens;
        public static Lens<UpdatedStyleChoiceEvent, StyleChoice> choice => Lenses.ChoiceLens;
        public static Lens<UpdatedStyleChoiceEvent, DateTime> timeStamp => Lenses.TimeStampLens;

    }


}
