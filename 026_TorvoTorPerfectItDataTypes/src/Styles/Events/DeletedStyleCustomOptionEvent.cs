/*
 * An immutable event records that a custom option was removed from a style for a given check, and
 * is one case of the style event family that `Match` and `Tag` let callers tell apart. Its five
 * values are set once, by the public constructor, by `New` or by the serialization constructor,
 * and are never changed afterwards. `With` and the static lenses build modified copies instead.
 * Equality, ordering and hashing all walk the same five fields in declaration order, so they agree
 * with each other, and ordering against other event kinds falls back to comparing `Tag`.
 */
using System;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    [Serializable]
    public sealed class DeletedStyleCustomOptionEvent : _StyleEventBase, IEquatable<DeletedStyleCustomOptionEvent>, IComparable<DeletedStyleCustomOptionEvent>, IComparable
    {
        /// <summary>
        /// Identifies this event occurrence; it is the first key in ordering, so two events
        /// differing here order by this alone.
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
        /// Rebuilds an event from serialized data, reading each value under the same `nameof` key
        /// that `GetObjectData` writes; renaming a field changes the key and breaks reading data
        /// written before the rename.
        /// </summary>
        DeletedStyleCustomOptionEvent(
            SerializationInfo info,
            StreamingContext context
            )
        {
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId));
            CustomOption = (StyleCustomOption)info.GetValue(nameof(CustomOption), typeof(StyleCustomOption));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Fixed discriminator for this event kind, used by `CompareTo(StyleEvent)` to order events
        /// of different kinds against each other.
        /// </summary>
        public override int Tag =>
            13;

        /// <summary>
        /// Always invokes only the `DeletedStyleCustomOptionEvent` handler with this instance and
        /// returns its result; every other handler is ignored.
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
            DeletedStyleCustomOptionEvent(this);

        /// <summary>
        /// Factory that does exactly what the public constructor does, with the same argument
        /// order.
        /// </summary>
        public static DeletedStyleCustomOptionEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp) =>
            new DeletedStyleCustomOptionEvent(EventId, StyleId, CheckId, CustomOption, TimeStamp);

        /// <summary>
        /// Outputs the fields in constructor order, so positional deconstruction matches `New` and
        /// the constructor.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes each field under its `nameof` key; these keys must stay in step with the
        /// serialization constructor.
        /// </summary>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context
            )
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(CustomOption), CustomOption);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Two nulls are equal through `ReferenceEquals`; a null left side with a non-null right
        /// side yields false, and otherwise the field-wise `Equals` decides.
        /// </summary>
        public static bool operator ==(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;

        public static bool operator !=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater, and identical references are never greater than each
        /// other.
        /// </summary>
        public static bool operator >(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left side is less than any non-null right side, matching `CompareTo` returning 1
        /// when a non-null event is compared with null.
        /// </summary>
        public static bool operator <(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            !ReferenceEquals(x, y) && (x is null || x.CompareTo(y) < 0);

        /// <summary>
        /// True for identical references (including two nulls), false for a null left side against
        /// a non-null right side, otherwise true unless `CompareTo` is negative.
        /// </summary>
        public static bool operator >=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// True for identical references or when only the left side is null; otherwise true unless
        /// `CompareTo` is positive.
        /// </summary>
        public static bool operator <=(DeletedStyleCustomOptionEvent x, DeletedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Compares fields in declaration order with the library's default equality for each type
        /// and returns false at the first mismatch, so all five must match.
        /// </summary>
        public bool Equals(DeletedStyleCustomOptionEvent other)
        {
            if (isnull(other)) return false;

            var rhs_EventId = default(EqDefault<Guid>);
            if (!rhs_EventId.Equals(EventId, other.EventId)) return false;

            var rhs_StyleId = default(EqDefault<StyleId>);
            if (!rhs_StyleId.Equals(StyleId, other.StyleId)) return false;

            var rhs_CheckId = default(EqDefault<CheckId>);
            if (!rhs_CheckId.Equals(CheckId, other.CheckId)) return false;

            var rhs_CustomOption = default(EqDefault<StyleCustomOption>);
            if (!rhs_CustomOption.Equals(CustomOption, other.CustomOption)) return false;

            var rhs_TimeStamp = default(EqDefault<DateTime>);
            if (!rhs_TimeStamp.Equals(TimeStamp, other.TimeStamp)) return false;

            return true;
        }

        /// <summary>
        /// Any object that is not this event type, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeletedStyleCustomOptionEvent y
                ? Equals(y)
                : false;

        /// <summary>
        /// Events of other kinds are never equal to this one, even when their data looks alike.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is DeletedStyleCustomOptionEvent y
                ? Equals(y)
                : false;

        /// <summary>
        /// Non-matching objects, including null, yield 1, so this event sorts after them.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeletedStyleCustomOptionEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// For another event kind the order comes from the tags: with `Tag` 13, an event whose tag
        /// is lower yields a positive result and this event sorts after it.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is DeletedStyleCustomOptionEvent y
                ? CompareTo(y)
                : obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order over the fields: the first non-zero comparison decides. For example,
        /// two events with equal EventId and StyleId but different CheckId order by CheckId, and
        /// CustomOption and TimeStamp are never consulted.
        /// </summary>
        public int CompareTo(DeletedStyleCustomOptionEvent other)
        {
            // A non-null event sorts after null.
            if (isnull(other)) return 1;

            var rT_EventId = default(OrdDefault<Guid>);
            var cmp_EventId = rT_EventId.Compare(EventId, other.EventId);
            if (cmp_EventId != 0) return cmp_EventId;

            var rT_StyleId = default(OrdDefault<StyleId>);
            var cmp_StyleId = rT_StyleId.Compare(StyleId, other.StyleId);
            if (cmp_StyleId != 0) return cmp_StyleId;

            var rT_CheckId = default(OrdDefault<CheckId>);
            var cmp_CheckId = rT_CheckId.Compare(CheckId, other.CheckId);
            if (cmp_CheckId != 0) return cmp_CheckId;

            var rT_CustomOption = default(OrdDefault<StyleCustomOption>);
            var cmp_CustomOption = rT_CustomOption.Compare(CustomOption, other.CustomOption);
            if (cmp_CustomOption != 0) return cmp_CustomOption;

            var rT_TimeStamp = default(OrdDefault<DateTime>);
            var cmp_TimeStamp = rT_TimeStamp.Compare(TimeStamp, other.TimeStamp);
            if (cmp_TimeStamp != 0) return cmp_TimeStamp;
            return 0;
        }

        /// <summary>
        /// Mixes each field's default hash into a running value: XOR, then multiply by 16777619, in
        /// declaration order. Reordering the steps changes every hash, and equal events always hash
        /// alike because the same fields feed both.
        /// </summary>
        public override int GetHashCode()
        {
            // Starting seed; the multiplications rely on integer overflow wrapping rather than
            // throwing.
            var hash = -2128831035;

            var rhs_EventId = default(HashableDefault<Guid>);
            hash = (rhs_EventId.GetHashCode(EventId) ^ hash) * 16777619;

            var rhs_StyleId = default(HashableDefault<StyleId>);
            hash = (rhs_StyleId.GetHashCode(StyleId) ^ hash) * 16777619;

            var rhs_CheckId = default(HashableDefault<CheckId>);
            hash = (rhs_CheckId.GetHashCode(CheckId) ^ hash) * 16777619;

            var rhs_CustomOption = default(HashableDefault<StyleCustomOption>);
            hash = (rhs_CustomOption.GetHashCode(CustomOption) ^ hash) * 16777619;

            var rhs_TimeStamp = default(HashableDefault<DateTime>);
            hash = (rhs_TimeStamp.GetHashCode(TimeStamp) ^ hash) * 16777619;

            return hash;
        }

        /// <summary>
        /// Produces text such as `DeletedStyleCustomOptionEvent(Some(a), Some(b), Some(c), Some(d),
        /// Some(e))`, writing "Null" in place of any field that `isnull` reports as null.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("DeletedStyleCustomOptionEvent(");
            sb.Append(isnull(EventId) ? "Null" : $"Some({EventId})");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "Null" : $"Some({StyleId})");
            sb.Append(", ");
            sb.Append(isnull(CheckId) ? "Null" : $"Some({CheckId})");
            sb.Append(", ");
            sb.Append(isnull(CustomOption) ? "Null" : $"Some({CustomOption})");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "Null" : $"Some({TimeStamp})");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Constructs a new object with a select set of property changed
        /// No property is updated if its associated argument is null.
        /// </summary>
        public DeletedStyleCustomOptionEvent With(
            Guid? EventId = default,
            StyleId StyleId = null,
            CheckId CheckId = null,
            StyleCustomOption CustomOption = null,
            DateTime? TimeStamp = default
            ) =>
            new DeletedStyleCustomOptionEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                CustomOption ?? this.CustomOption,
                TimeStamp ?? this.TimeStamp
                );

        //
        // Property lenses
        //

        public static Lens<DeletedStyleCustomOptionEvent, Guid> eventId { get; } =
            Lens<DeletedStyleCustomOptionEvent, Guid>.New(
                Get: a => a.EventId,
                Set: EventId => a => a.With(EventId: EventId)
                );

        /// <summary>
        /// Getting reads StyleId; setting returns a function that copies the event through `With`,
        /// so setting null keeps the existing StyleId instead of clearing it.
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, StyleId> styleId { get; } =
            Lens<DeletedStyleCustomOptionEvent, StyleId>.New(
                Get: a => a.StyleId,
                Set: StyleId => a => a.With(StyleId: StyleId)
                );

        /// <summary>
        /// Lens over CheckId; as with all these lenses, a null value passed to the setter leaves
        /// the field unchanged because `With` treats null as "no change".
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, CheckId> checkId { get; } =
            Lens<DeletedStyleCustomOptionEvent, CheckId>.New(
                Get: a => a.CheckId,
                Set: CheckId => a => a.With(CheckId: CheckId)
                );

        /// <summary>
        /// Lens over CustomOption, with the same null-keeps-current behaviour as the other lenses.
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, StyleCustomOption> customOption { get; } =
            Lens<DeletedStyleCustomOptionEvent, StyleCustomOption>.New(
                Get: a => a.CustomOption,
                Set: CustomOption => a => a.With(CustomOption: CustomOption)
                );

        /// <summary>
        /// Lens over TimeStamp; the setter passes the value into the nullable `With` parameter, so
        /// it is always applied.
        /// </summary>
        public static Lens<DeletedStyleCustomOptionEvent, DateTime> timeStamp { get; } =
            Lens<DeletedStyleCustomOptionEvent, DateTime>.New(
                Get: a => a.TimeStamp,
                Set: TimeStamp => a => a.With(TimeStamp: TimeStamp)
                );
    }
}
