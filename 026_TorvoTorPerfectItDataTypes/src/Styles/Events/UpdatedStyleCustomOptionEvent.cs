/*
 * Defines an immutable event that records a custom option being set for a check within a style,
 * stamped with an event id and a time. Instances come from the constructor or New, are copied with
 * changes through With or the lenses built on it, and are restored by the serialisation
 * constructor from the same fixed keys that GetObjectData writes. Equality, ordering, hashing and
 * ToString all walk the five fields in declaration order. Ordering against other StyleEvent kinds
 * falls back to Tag, and Match calls only the handler for this event kind.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using System;
    using System.Diagnostics.Contracts;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;
    using TorvoTor.PerfectIt.DataTypes.Checks;

    /// <summary>
    /// Sealed, with readonly fields only, so an instance never changes after construction. Tag is
    /// 12: CompareTo(StyleEvent) orders an event of another kind by comparing tags, so this event
    /// sorts after any kind with a smaller tag. CompareTo(object) instead returns 1 for any object
    /// that is not this type, and Equals(StyleEvent) is false for other kinds. Match ignores the
    /// other 21 handlers and passes this instance to the one for its own type.
    /// </summary>
    [Serializable]
    sealed public class UpdatedStyleCustomOptionEvent
        : _StyleEventBase
        , IEquatable<UpdatedStyleCustomOptionEvent>
        , IComparable<UpdatedStyleCustomOptionEvent>
        , IComparable
    { // class

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Fields and properties
        //
        public readonly Guid EventId;
        /// <summary>
        /// StyleId, CheckId and CustomOption are reference types, since With gives them null
        /// defaults, and nothing here rejects null for them.
        /// </summary>
        public readonly StyleId StyleId;
        public readonly CheckId CheckId;
        public readonly StyleCustomOption CustomOption;
        /// <summary>
        /// Takes part in equality, ordering and hashing like every other field, so two events that
        /// differ only in their time are distinct.
        /// </summary>
        public readonly DateTime TimeStamp;


        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Constructor
        //
        public UpdatedStyleCustomOptionEvent(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption,
            DateTime TimeStamp
            )
        {
            // Stores the arguments unchanged. Any field added here must also be handled in the
            // serialisation constructor, GetObjectData, Equals, CompareTo, GetHashCode, ToString,
            // With, Deconstruct, New and the lenses, or those members will silently ignore it.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
            this.TimeStamp = TimeStamp;
        }


        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Serialisation constructor
        //
        UpdatedStyleCustomOptionEvent(
            SerializationInfo info,
            StreamingContext context
            )
        {
            // Reads each field back under the same fixed key GetObjectData writes it with.
            // SerializationInfo.GetValue throws when a key is absent, so renaming a key on only
            // one side makes existing serialised data unreadable.
            EventId = (Guid)info.GetValue("eb5bc3063a7841488dd71f54418dff7a", typeof(Guid));
            StyleId = (StyleId)info.GetValue("FBF30EFE1885442F8DFF1214F546271E", typeof(StyleId));
            CheckId = (CheckId)info.GetValue("08F9E74BC5A04752BFE3A253E5F5DFF0", typeof(CheckId));
            CustomOption = (StyleCustomOption)info.GetValue("20B79FC27E834A63B1670A7EB8FBA2C0", typeof(StyleCustomOption));
            TimeStamp = (DateTime)info.GetValue("7659108c6ff041f983faf726bf28ad7b", typeof(DateTime));
        }


        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Tag
        //
        public override int Tag => 12;


        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Function-based Pattern Matching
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
                UpdatedStyleCustomOptionEvent(this);

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Construct
        // Construct function that can be used for returning the object if the constructor is
        // hidden.
        //
        /// <summary>
        /// Construct that can be called when the constructor is hidden
        /// </summary>
        public static UpdatedStyleCustomOptionEvent New(
            Guid EventId,
            StyleId StyleId,
            CheckId CheckId,
            StyleCustomOption CustomOption,
            DateTime TimeStamp
            ) =>
            new UpdatedStyleCustomOptionEvent(
                EventId,
                StyleId,
                CheckId,
                CustomOption,
                TimeStamp
            );

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Pattern matching
        //
        /// <summary>
        /// Deconstruct the record into it's fields
        /// </summary>
        public void Deconstruct(
            out Guid EventId,
            out StyleId StyleId,
            out CheckId CheckId,
            out StyleCustomOption CustomOption,
            out DateTime TimeStamp
        ) =>
            (EventId, StyleId, CheckId, CustomOption, TimeStamp) =
                (this.EventId, this.StyleId, this.CheckId, this.CustomOption, this.TimeStamp);

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Serialisation
        //
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key strings are the only link between this method and the serialisation
            // constructor, so both sides must change together and each key must stay unique.
            info.AddValue("eb5bc3063a7841488dd71f54418dff7a", EventId);
            info.AddValue("FBF30EFE1885442F8DFF1214F546271E", StyleId);
            info.AddValue("08F9E74BC5A04752BFE3A253E5F5DFF0", CheckId);
            info.AddValue("20B79FC27E834A63B1670A7EB8FBA2C0", CustomOption);
            info.AddValue("7659108c6ff041f983faf726bf28ad7b", TimeStamp);
        }

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Comparisons and equality methods
        //
        public static bool operator ==(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Defined through ==, which holds for the same reference, including two nulls, and
        /// otherwise defers to Equals. A null and a non-null operand are therefore always unequal.
        /// </summary>
        public static bool operator !=(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// Nulls order first. null &gt; y is false for any y, and x &gt; null is true for non-null
        /// x because CompareTo returns 1 for a null argument.
        /// </summary>
        public static bool operator >(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// null &lt; y is true for non-null y, matching the nulls-first order. x &lt; null is false
        /// because both clauses then fail.
        /// </summary>
        public static bool operator <(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            (x is object && y is object && x.CompareTo(y) < 0) || (x is null && y is object);

        /// <summary>
        /// The same reference, including two nulls, counts as &gt;=. A non-null x against null gets
        /// 1 from CompareTo, so x &gt;= null holds, while null &gt;= non-null is false.
        /// </summary>
        public static bool operator >=(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x is object && x.CompareTo(y) >= 0);

        /// <summary>
        /// Combines three cases: the identity case, an ordinary comparison of two non-null values,
        /// and null being below any non-null value.
        /// </summary>
        public static bool operator <=(UpdatedStyleCustomOptionEvent x, UpdatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x is object && y is object && x.CompareTo(y) <= 0) || (x is null && y is object);

        /// <summary>
        /// Equality test
        /// </summary>
        [Pure]
        public bool Equals(UpdatedStyleCustomOptionEvent other)
        {
            // A null argument is never equal. The fields are then checked in declaration order,
            // and the first mismatch returns false without looking at the rest.
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleCustomOption>).Equals(CustomOption, other.CustomOption)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Object equality test
        /// </summary>
        [Pure]
        public override bool Equals(object obj) =>
            obj is UpdatedStyleCustomOptionEvent y && Equals(y);

        /// <summary>
        /// Custom type equality test
        /// </summary>
        /// <remarks>
        /// This only exists to work around our inability to make base-class object overrides
        /// polymorphic.  It allows us to check for equality without boxing out custom type.
        /// The cost of boxing all instances our custom type would remove any value from using
        /// the custom type in the first place.
        /// </remarks>
        [Pure]
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleCustomOptionEvent y && Equals(y);

        /// <summary>
        /// Object comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdatedStyleCustomOptionEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Custom type comparison
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleCustomOptionEvent y
                ? CompareTo(y)
                : obj is null
                      ? 1
                      : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Comparison test
        /// </summary>
        public int CompareTo(UpdatedStyleCustomOptionEvent other)
        {
            // A null other sorts below this instance and yields 1, which is what the relational
            // operators rely on for their nulls-first order.
            if (isnull(other)) return 1;
            int cmp = 0;
            // Fields are compared lexicographically in declaration order, so EventId decides first
            // and later fields only break ties. For example, two events with equal EventId and
            // StyleId but different CheckId are ordered by CheckId alone, whatever their options
            // and timestamps.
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
        /// Returns hash code of value
        /// </summary>
        [Pure]
        public override int GetHashCode()
        {
            // unchecked lets the multiplications below wrap on overflow instead of throwing, even
            // if the build enables overflow checking.
            unchecked
            {
                // The seed and multiplier are the 32-bit FNV offset basis, written as a signed
                // int, and the FNV prime. Each field hash is XORed in and then multiplied, so the
                // result depends on field order as well as on the field values.
                int hash = -2128831035;
                hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleCustomOption>).GetHashCode(CustomOption)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// To string
        /// </summary>
        [Pure]
        public override string ToString()
        {
            // Builds text shaped like (EventId: Some …, StyleId: Some …, CheckId: Some …,
            // CustomOption: Some …, TimeStamp: Some …). It writes None for any field that isnull
            // reports as null, so the output always has five entries.
            var s = new StringBuilder("(");
            s.Append(isnull(EventId) ? "EventId: None" : $"EventId: Some {EventId}");
            s.Append(", ");
            s.Append(isnull(StyleId) ? "StyleId: None" : $"StyleId: Some {StyleId}");
            s.Append(", ");
            s.Append(isnull(CheckId) ? "CheckId: None" : $"CheckId: Some {CheckId}");
            s.Append(", ");
            s.Append(isnull(CustomOption) ? "CustomOption: None" : $"CustomOption: Some {CustomOption}");
            s.Append(", ");
            s.Append(isnull(TimeStamp) ? "TimeStamp: None" : $"TimeStamp: Some {TimeStamp}");
            s.Append(")");
            return s.ToString();
        }

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // `With` methods
        //
        [Pure]
        public UpdatedStyleCustomOptionEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            CheckId CheckId = null,
            StyleCustomOption CustomOption = null,
            DateTime? TimeStamp = null
        ) =>
            new UpdatedStyleCustomOptionEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                CheckId ?? this.CheckId,
                CustomOption ?? this.CustomOption,
                TimeStamp ?? this.TimeStamp
            );

        /////////////////////////////////////////////////////////////////////////////////////////
        //
        // Lenses
        //
        public static Lens<UpdatedStyleCustomOptionEvent, Guid> eventId => LensStatics.eventId;

        /// <summary>
        /// Like eventId above, returns the cached lens from LensStatics rather than building a new
        /// one on each access.
        /// </summary>
        public static Lens<UpdatedStyleCustomOptionEvent, StyleId> styleId => LensStatics.styleId;

        public static Lens<UpdatedStyleCustomOptionEvent, CheckId> checkId => LensStatics.checkId;

        public static Lens<UpdatedStyleCustomOptionEvent, StyleCustomOption> customOption => LensStatics.customOption;

        public static Lens<UpdatedStyleCustomOptionEvent, DateTime> timeStamp => LensStatics.timeStamp;

        /// <summary>
        /// Holds each lens as a static readonly field, created once when the nested class is first
        /// used and shared afterwards.
        /// </summary>
        static class LensStatics
        {
            /// <summary>
            /// Each lens reads its field directly and sets it through With, which returns a new
            /// event with only that field replaced and leaves the original untouched.
            /// </summary>
            public static readonly Lens<UpdatedStyleCustomOptionEvent, Guid> eventId =
                Lens<UpdatedStyleCustomOptionEvent, Guid>.New(
                    a => a.EventId,
                    v => a => a.With(EventId: v)
                );

            /// <summary>
            /// With treats a null StyleId as "keep the current value". Setting this lens, or the
            /// CheckId and CustomOption lenses below, to null therefore returns a copy that still
            /// holds the old value rather than a cleared one.
            /// </summary>
            public static readonly Lens<UpdatedStyleCustomOptionEvent, StyleId> styleId =
                Lens<UpdatedStyleCustomOptionEvent, StyleId>.New(
                    a => a.StyleId,
                    v => a => a.With(StyleId: v)
                );

            public static readonly Lens<UpdatedStyleCustomOptionEvent, CheckId> checkId =
                Lens<UpdatedStyleCustomOptionEvent, CheckId>.New(
                    a => a.CheckId,
                    v => a => a.With(CheckId: v)
                );

            public static readonly Lens<UpdatedStyleCustomOptionEvent, StyleCustomOption> customOption =
                Lens<UpdatedStyleCustomOptionEvent, StyleCustomOption>.New(
                    a => a.CustomOption,
                    v => a => a.With(CustomOption: v)
                );

            /// <summary>
            /// The value goes into With's nullable DateTime parameter, so any v, including
            /// default(DateTime), replaces the current timestamp. The same holds for the EventId
            /// lens.
            /// </summary>
            public static readonly Lens<UpdatedStyleCustomOptionEvent, DateTime> timeStamp =
                Lens<UpdatedStyleCustomOptionEvent, DateTime>.New(
                    a => a.TimeStamp,
                    v => a => a.With(TimeStamp: v)
                );
        }
    } // class
} // namespace
