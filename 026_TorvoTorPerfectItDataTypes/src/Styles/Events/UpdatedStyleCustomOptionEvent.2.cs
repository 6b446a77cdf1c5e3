/*
 * An immutable record of one event, the update of a custom option on a style, holding five values:
 * event id, style id, check id, the custom option and a timestamp. Equality, ordering and hashing
 * all walk those five fields in the same declared order. Match hands the instance to the handler
 * for this event kind and ignores every other handler. GetObjectData writes each field under its
 * own name and the private serialization constructor reads the same names back, so the two must
 * change together. With and the static lenses never mutate; they build a new instance through the
 * public constructor.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// <see cref="StyleEvent"/> that represents updating a custom option on a style.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleCustomOptionEvent : _StyleEventBase, IEquatable<UpdatedStyleCustomOptionEvent>, IComparable<UpdatedStyleCustomOptionEvent>, IComparable
    {
        /// <summary>
        /// Id of the event.
        /// </summary>
        public readonly Guid EventId;

        /// <summary>
        /// The id of the style.
        /// </summary>
        public readonly StyleId StyleId;

        /// <summary>
        /// The id of the check.
        /// </summary>
        public readonly CheckId CheckId;

        /// <summary>
        /// The generic custom option.
        /// </summary>
        public readonly StyleCustomOption CustomOption;

        /// <summary>
        /// When the event happened.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructor.
        /// </summary>
        public UpdatedStyleCustomOptionEvent(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption,
            DateTime TimeStamp
        )
        {
            // Values are stored exactly as passed, with no null or range checks, so a null
            // StyleId, CheckId or CustomOption is accepted here and only shows up later in
            // equality, ordering or ToString.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        private UpdatedStyleCustomOptionEvent(SerializationInfo info, StreamingContext context) : this(
            (Guid)info.GetValue(nameof(EventId), typeof(Guid)),
            (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId)),
            (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId)),
            (StyleCustomOption)info.GetValue(nameof(CustomOption), typeof(StyleCustomOption)),
            (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime))
        )
        {
        }

        /// <summary>
        /// Implements the <see cref="IEvent.Tag"/> to return the <see cref="UpdatedStyleCustomOptionEvent"/>.
        /// </summary>
        public override int Tag => 12;

        /// <summary>
        /// Implements the <see cref="IEvent.Match{RETURN}(Func{CreatedStyleEvent, RETURN}, Func{UpdatedStyleEvent, RETURN}, Func{DeletedStyleEvent, RETURN}, Func{PublishedStyleEvent, RETURN}, Func{CreatedStyleChoiceEvent, RETURN}, Func{UpdatedStyleChoiceEvent, RETURN}, Func{DeletedStyleChoiceEvent, RETURN}, Func{CreatedStyleOptionEvent, RETURN}, Func{UpdatedStyleOptionEvent, RETURN}, Func{DeletedStyleOptionEvent, RETURN}, Func{CreatedStyleCustomOptionEvent, RETURN}, Func{UpdatedStyleCustomOptionEvent, RETURN}, Func{DeletedStyleCustomOptionEvent, RETURN}, Func{CreatedStyleFineTuningEvent, RETURN}, Func{UpdatedStyleFineTuningEvent, RETURN}, Func{DeletedStyleFineTuningEvent, RETURN}, Func{CreatedStyleCustomCheckEvent, RETURN}, Func{UpdatedStyleCustomCheckEvent, RETURN}, Func{DeletedStyleCustomCheckEvent, RETURN}, Func{CreatedStyleGlobalSettingEvent, RETURN}, Func{UpdatedStyleGlobalSettingEvent, RETURN}, Func{DeletedStyleGlobalSettingEvent, RETURN})"/>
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
        ) => UpdatedStyleCustomOptionEvent(this);

        /// <summary>
        /// Factory.
        /// </summary>
        public static UpdatedStyleCustomOptionEvent New(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption,
            DateTime TimeStamp
        ) => new UpdatedStyleCustomOptionEvent(
            EventId,
            StyleId,
            CheckId,
            CustomOption,
            TimeStamp
        );

        /// <summary>
        /// Deconstruct into constituent parts.
        /// </summary>
        public void Deconstruct(
            out Guid EventId,
            out StyleId StyleId,
            out CheckId CheckId,
            out StyleCustomOption CustomOption,
            out DateTime TimeStamp
        )
        {
            // Outputs follow the constructor's parameter order, so positional deconstruction such
            // as var (id, style, check, option, time) = e gives back the same five values a call
            // to New would take.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Implement ISerializable.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key comes from nameof of the field, which matches the keys the private
            // serialization constructor reads; renaming a field changes the key on both sides at
            // once, but data already serialized under the old name would no longer be found.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(CustomOption), CustomOption);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Equality.
        /// </summary>
        #pragma warning disable CS0659
        public static bool operator ==(
        #pragma warning restore CS0659
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) => isAllowNull(x)
            ? isAllowNull(y)
            : (
                x.Equals(y)
            );

        /// <summary>
        /// InEquality.
        /// </summary>
        public static bool operator !=(
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) =>
            !(x == y);

        /// <summary>
        /// More than.
        /// </summary>
        public static bool operator >(
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) => isAllowNull(x)
            ? false
            : isAllowNull(y)
            ? true
            : x.CompareTo(y) > 0;

        /// <summary>
        /// Less than.
        /// </summary>
        public static bool operator <(
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) => isAllowNull(x)
            ? !isAllowNull(y)
            : isAllowNull(y)
            ? false
            : x.CompareTo(y) < 0;

        /// <summary>
        /// More than or equal.
        /// </summary>
        public static bool operator >=(
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) => isAllowNull(x)
            ? isAllowNull(y)
            : isAllowNull(y)
            ? true
            : x.CompareTo(y) >= 0;

        /// <summary>
        /// Less than or equal.
        /// </summary>
        public static bool operator <=(
            UpdatedStyleCustomOptionEvent x,
            UpdatedStyleCustomOptionEvent y
        ) => isAllowNull(x)
            ? true
            : isAllowNull(y)
            ? false
            : x.CompareTo(y) <= 0;

        /// <summary>
        /// Equality
        /// </summary>
        public bool Equals(UpdatedStyleCustomOptionEvent other)
        {
            // A null argument is never equal to an existing instance; the == operator handles the
            // case where both sides are null before this method is reached.
            if (isnull(other))
            {
                return false;
            }

            // Fields are checked one at a time in declaration order, and the first mismatch
            // returns false without looking at the rest.
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId))
            {
                return false;
            }

            // StyleId is compared through EqDefault, so whatever equality StyleId itself defines
            // decides this step.
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
            {
                return false;
            }

            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId))
            {
                return false;
            }

            // CustomOption is compared through EqDefault like the id fields, so whatever equality
            // StyleCustomOption defines decides this step.
            if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption))
            {
                return false;
            }

            // TimeStamp is compared through EqDefault<DateTime>, so two values must match exactly,
            // down to the tick, to count as equal.
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp))
            {
                return false;
            }

            // Reached only when all five fields matched.
            return true;
        }

        /// <summary>
        /// Equality
        /// </summary>
        public override bool Equals(object obj) =>
            obj is UpdatedStyleCustomOptionEvent y
            && Equals(y);

        /// <summary>
        /// Equality
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleCustomOptionEvent y
            && Equals(y);

        /// <summary>
        /// Comparable
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdatedStyleCustomOptionEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Comparable
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleCustomOptionEvent y
                ? CompareTo(y)
                : obj == null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparable
        /// </summary>
        public int CompareTo(UpdatedStyleCustomOptionEvent other)
        {
            // Any instance sorts after null: a null argument gives 1, which matches the > and <
            // operators, where a null left side is never greater.
            if (isnull(other))
            {
                return 1;
            }

            // The comparison is lexicographic over the fields in declaration order. For two events
            // with equal EventId and different StyleId, the EventId step gives 0 and the StyleId
            // result is returned unchanged.
            var rtn = 0;

            // EventId is compared first, so two events with different ids are ordered by id alone,
            // whatever their timestamps are.
            rtn = default(OrdDefault<Guid>).Compare(
                EventId,
                other.EventId
            );

            // A nonzero result settles the order, and the later fields are not examined.
            if (rtn != 0)
            {
                return rtn;
            }

            // StyleId is reached only when the EventIds are equal.
            rtn = default(OrdDefault<StyleId>).Compare(
                StyleId,
                other.StyleId
            );

            if (rtn != 0)
            {
                return rtn;
            }

            // CheckId is reached only when EventId and StyleId are both equal.
            rtn = default(OrdDefault<CheckId>).Compare(
                CheckId,
                other.CheckId
            );

            if (rtn != 0)
            {
                return rtn;
            }

            // CustomOption is compared through OrdDefault, so its ordering depends on the
            // comparison StyleCustomOption provides.
            rtn = default(OrdDefault<StyleCustomOption>).Compare(
                CustomOption,
                other.CustomOption
            );

            if (rtn != 0)
            {
                return rtn;
            }

            // TimeStamp decides the order only when the first four fields are all equal.
            rtn = default(OrdDefault<DateTime>).Compare(
                TimeStamp,
                other.TimeStamp
            );

            if (rtn != 0)
            {
                return rtn;
            }

            // Zero means every field compared equal, which is consistent with Equals returning
            // true for the same pair.
            return 0;
        }

        /// <summary>
        /// GetHashCode() override
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets the repeated multiplications wrap around on overflow
            // instead of throwing, even when the project is built with overflow checking turned
            // on.
            unchecked
            {
                // The FNV-1a 32-bit offset basis (2166136261) written as a signed int; each step
                // below XORs one field's hash into the running value and multiplies by the FNV
                // prime 16777619.
                var hash = -2128831035;

                // Because the XOR and multiply are applied one field after another, the field
                // order matters: swapping two fields' values generally changes the result.
                hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;

                // Each field is hashed through HashableDefault, so the hash comes from that type's
                // own GetHashCode.
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;

                hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;

                // CustomOption is folded in through HashableDefault like the other fields, so its
                // hash comes from StyleCustomOption's own GetHashCode.
                hash = (default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption) ^ hash) * 16777619;

                // TimeStamp is folded in last.
                hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;

                // Equals and GetHashCode both use all five fields, so instances that are equal
                // under Equals produce the same hash.
                return hash;
            }
        }

        /// <summary>
        /// Show the type and it's field or property values as a string
        /// </summary>
        public override string ToString()
        {
            // The text has the form UpdatedStyleCustomOptionEvent(EventId: …, StyleId: …, CheckId:
            // …, CustomOption: …, TimeStamp: …), with fields in declaration order.
            var rtn = new System.Text.StringBuilder("UpdatedStyleCustomOptionEvent(");

            // When isnull reports a field as null, its value is shown as the literal "null";
            // otherwise the field's own string form goes into the interpolation.
            rtn.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
            rtn.Append(", ");
            rtn.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
            rtn.Append(", ");
            rtn.Append(isnull(CheckId) ? "CheckId: null" : $"CheckId: {CheckId}");
            rtn.Append(", ");
            // CustomOption goes through the same null check, so a missing option prints as
            // "CustomOption: null".
            rtn.Append(isnull(CustomOption) ? "CustomOption: null" : $"CustomOption: {CustomOption}");
            rtn.Append(", ");
            rtn.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");

            // Closes the parenthesis opened by the type name that the builder started with.
            rtn.Append(')');

            // Builds the final string once, after all five fields have been appended.
            return rtn.ToString();
        }

        /// <summary>
        /// A copy with some changes
        /// </summary>
        public UpdatedStyleCustomOptionEvent With(
            Guid? EventId = default(Guid?),
            StyleId StyleId = null,
            CheckId CheckId = null,
            StyleCustomOption CustomOption = null,
            DateTime? TimeStamp = default(DateTime?)
        ) => new UpdatedStyleCustomOptionEvent(
            EventId ?? this.EventId,
            StyleId ?? this.StyleId,
            CheckId ?? this.CheckId,
            CustomOption ?? this.CustomOption,
            TimeStamp ?? this.TimeStamp
        );

        /// <summary>
        /// Optics
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, Guid> eventId => Lens<UpdatedStyleCustomOptionEvent, Guid>.New(
            a => a.EventId,
            a => g => g.With(EventId: a)
        );

        /// <summary>
        /// Optics
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, StyleId> styleId => Lens<UpdatedStyleCustomOptionEvent, StyleId>.New(
            a => a.StyleId,
            a => g => g.With(StyleId: a)
        );

        /// <summary>
        /// Optics
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, CheckId> checkId => Lens<UpdatedStyleCustomOptionEvent, CheckId>.New(
            a => a.CheckId,
            a => g => g.With(CheckId: a)
        );

        /// <summary>
        /// Optics
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, StyleCustomOption> customOption => Lens<UpdatedStyleCustomOptionEvent, StyleCustomOption>.New(
            a => a.CustomOption,
            a => g => g.With(CustomOption: a)
        );

        /// <summary>
        /// Optics
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, DateTime> timeStamp => Lens<UpdatedStyleCustomOptionEvent, DateTime>.New(
            a => a.TimeStamp,
            a => g => g.With(TimeStamp: a)
        );
    }
}
