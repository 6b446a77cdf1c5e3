/*
 * Defines an immutable style event recording that a custom option was removed from a check within
 * a style, as one case in a family of style event types. Instances are built through the
 * constructor or New, taken apart with Deconstruct, and copied with changes through With and the
 * static lenses. Equality, ordering and hashing all walk the same five fields in the same order,
 * so two instances that compare as 0 are also Equal and hash alike. Match and Tag let callers
 * treat it as one case of the wider event family, and the SerializationInfo constructor and
 * GetObjectData read and write the fields under matching keys.
 */
using System;
using LanguageExt;
using LanguageExt.ClassInstances;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Marked serializable so formatters can round-trip it through the private SerializationInfo
    /// constructor and GetObjectData.
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleCustomOptionEvent : _StyleEventBase,
        IEquatable<DeletedStyleCustomOptionEvent>,
        IComparable<DeletedStyleCustomOptionEvent>,
        IComparable
    {

        /// <summary>
        /// All fields are readonly and set once in a constructor, so an instance never changes
        /// after creation; With returns a new instance instead.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleCustomOption CustomOption;
        public readonly DateTime TimeStamp;

        public DeletedStyleCustomOptionEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp)
        {

            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
            this.TimeStamp = TimeStamp;

        }

        /// <summary>
        /// Runs on deserialization; each key and type must match what GetObjectData writes, or
        /// GetValue fails for that field.
        /// </summary>
        private DeletedStyleCustomOptionEvent(SerializationInfo info, StreamingContext ctxt)
        {

            EventId = (Guid)info.GetValue("EventId", typeof(Guid));
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
            CustomOption = (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption));
            TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));

        }

        /// <summary>
        /// Used by CompareTo(StyleEvent) to order this event against events of other kinds: when
        /// the types differ, only the Tag values are compared.
        /// </summary>
        public override int Tag => 13;

        /// <summary>
        /// Of all the handlers passed in, only the one for this event type is invoked, with this
        /// instance; the others are ignored.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) => DeletedStyleCustomOptionEvent(this);

        public static DeletedStyleCustomOptionEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp) => new DeletedStyleCustomOptionEvent(EventId, StyleId, CheckId, CustomOption, TimeStamp);

        /// <summary>
        /// Hands out the five fields in constructor order, enabling positional deconstruction such
        /// as var (id, style, check, option, time) = evt.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption, out DateTime TimeStamp)
        {

            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
            TimeStamp = this.TimeStamp;

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("CheckId", CheckId);
            info.AddValue("CustomOption", CustomOption);
            info.AddValue("TimeStamp", TimeStamp);

        }

        /// <summary>
        /// Both null gives true through ReferenceEquals; null against non-null gives false because
        /// x is null or Equals rejects a null other.
        /// </summary>
        public static bool operator ==(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => ReferenceEquals(x, y) || (x is object && x.Equals(y));

        public static bool operator !=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => !(x == y);

        /// <summary>
        /// A null left side is never greater; a non-null left side against null is greater because
        /// CompareTo returns 1 for a null argument.
        /// </summary>
        public static bool operator >(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before any non-null value: x null with y set gives true, while x set with y
        /// null gives CompareTo of 1 and so false.
        /// </summary>
        public static bool operator <(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => !ReferenceEquals(x, y) && (x is null && y is object || x.CompareTo(y) < 0);

        public static bool operator >=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => ReferenceEquals(x, y) || (x is object && x.CompareTo(y) >= 0);

        /// <summary>
        /// Relies on ReferenceEquals to catch both-null before x.CompareTo runs; x null with y set
        /// is handled by the middle clause.
        /// </summary>
        public static bool operator <=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) => ReferenceEquals(x, y) || x is null && y is object || x.CompareTo(y) <= 0;

        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch; every field must
        /// match, including TimeStamp, for two events to be equal.
        /// </summary>
        public bool Equals(DeletedStyleCustomOptionEvent other)
        {

            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;

            return true;

        }

        /// <summary>
        /// Returns false for null or any other type, so it never throws on mismatched input.
        /// </summary>
        public override bool Equals(object obj) => obj is DeletedStyleCustomOptionEvent y && Equals(y);

        public override bool Equals(StyleEvent obj) => obj is DeletedStyleCustomOptionEvent y && Equals(y);

        /// <summary>
        /// Anything that is not this event type, including null, returns 1, placing this instance
        /// after it.
        /// </summary>
        public override int CompareTo(object obj)
        {

            var rhsValue = obj as DeletedStyleCustomOptionEvent;
            if (rhsValue is null) return 1;
            return CompareTo(rhsValue);

        }

        /// <summary>
        /// Only null or a different event kind reach the first branch: null yields 1, otherwise the
        /// result is the sign of comparing the two Tag values, so an event with a larger Tag makes
        /// this return a negative number.
        /// </summary>
        public override int CompareTo(StyleEvent obj)
        {

            var rhsValue = obj as DeletedStyleCustomOptionEvent;
            if (rhsValue is null)
                return obj is null ? 1 : Tag.CompareTo(obj.Tag);
            else
                return CompareTo(rhsValue);

        }

        /// <summary>
        /// Orders lexicographically by EventId, then StyleId, CheckId, CustomOption and TimeStamp;
        /// two events that match in the first four fields are ordered by TimeStamp alone, the
        /// earlier one being smaller.
        /// </summary>
        public int CompareTo(DeletedStyleCustomOptionEvent other)
        {

            var cmp = 0;
            if (isnull(other)) return 1;
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleCustomOption>).Compare(CustomOption, other.CustomOption);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;

            return 0;

        }

        /// <summary>
        /// Each field's hash is XORed into the running value and then multiplied, so the same
        /// values in a different field order produce a different hash; unchecked lets the
        /// multiplication wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {

            unchecked
            {
                var hash = (int)2166136261;
                hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
                hash = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
                return hash;
            }

        }

        /// <summary>
        /// Produces text like DeletedStyleCustomOptionEvent(EventId: ..., StyleId: ..., ...),
        /// writing "null" for any field that holds no value.
        /// </summary>
        public override string ToString()
        {

            var sb = new StringBuilder("DeletedStyleCustomOptionEvent(");
            sb.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "CheckId: null" : $"CheckId: {CheckId}");
            sb.Append(", ");
            sb.Append(isnull(CustomOption) ? "CustomOption: null" : $"CustomOption: {CustomOption}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each argument left at its default keeps the current value: the nullable EventId and
        /// TimeStamp fall back through ??, and the reference fields are replaced only when the
        /// argument is not null, so With cannot set a field to null.
        /// </summary>
        public DeletedStyleCustomOptionEvent With(Guid? EventId = default(Guid?), StyleId StyleId = default(StyleId), CheckId CheckId = default(CheckId), StyleCustomOption CustomOption = default(StyleCustomOption), DateTime? TimeStamp = default(DateTime?)) => new DeletedStyleCustomOptionEvent(EventId ?? this.EventId, StyleId is null ? this.StyleId : StyleId, CheckId is null ? this.CheckId : CheckId, CustomOption is null ? this.CustomOption : CustomOption, TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Each lens reads one field and writes it through With, returning a new event and leaving
        /// the source instance untouched.
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, Guid> eventId => Lens<DeletedStyleCustomOptionEvent, Guid>.New(Get: a => a.EventId, Set: a => b => b.With(EventId: a));

        public static Lens<DeletedStyleCustomOptionEvent, StyleId> styleId => Lens<DeletedStyleCustomOptionEvent, StyleId>.New(Get: a => a.StyleId, Set: a => b => b.With(StyleId: a));

        public static Lens<DeletedStyleCustomOptionEvent, CheckId> checkId => Lens<DeletedStyleCustomOptionEvent, CheckId>.New(Get: a => a.CheckId, Set: a => b => b.With(CheckId: a));

        /// <summary>
        /// Because the setter goes through With, setting CustomOption to null with this lens keeps
        /// the existing option.
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, StyleCustomOption> customOption => Lens<DeletedStyleCustomOptionEvent, StyleCustomOption>.New(Get: a => a.CustomOption, Set: a => b => b.With(CustomOption: a));

        public static Lens<DeletedStyleCustomOptionEvent, DateTime> timeStamp => Lens<DeletedStyleCustomOptionEvent, DateTime>.New(Get: a => a.TimeStamp, Set: a => b => b.With(TimeStamp: a));

    }
}
