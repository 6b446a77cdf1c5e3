/*
 * Defines an immutable event record that holds an event id, a style id, a check id, a fine-tuning
 * value and a timestamp, as one case of the style event family dispatched through Match. New
 * builds instances, With copies them with some fields replaced, and the static lenses read fields
 * and replace them through With. Equality, ordering and hashing all walk the five fields in the
 * same order, and ordering against other style event cases falls back to comparing Tag. Binary
 * serialization writes each field under a fixed key, which the serialization constructor reads
 * back.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    #region Using Directives

    using System;
    using System.Diagnostics.Contracts;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;
    using Resources = TorvoTor.PerfectIt.DataTypes.Resources.Function.Events;

    #endregion

    /// <summary>
    /// Marked serializable so a formatter can use GetObjectData and the serialization constructor,
    /// which requires every field type to be serializable as well.
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleFineTuningEvent
        : _StyleEventBase, IEquatable<DeletedStyleFineTuningEvent>, IComparable<DeletedStyleFineTuningEvent>, IComparable
    {
        /// <summary>
        /// Fields are public and readonly, so an instance never changes after construction. With
        /// treats a null or missing argument as "keep the current value", so neither With nor the
        /// lenses can set StyleId, CheckId or FineTuning to null.
        /// </summary>
        public readonly System.Guid EventId;
        public readonly StyleId StyleId;
        public readonly Checks.CheckId CheckId;
        public readonly StyleFineTuning FineTuning;
        public readonly System.DateTime TimeStamp;

        /// <summary>
        /// Fixed number for this case; CompareTo(StyleEvent) uses it to order this event against
        /// events of other cases, so changing it reorders mixed collections.
        /// </summary>
        public override int Tag => 16;

        /// <summary>
        /// Instance constructor.
        /// Don't call this directly; Use the static <see cref="New"/> function instead.
        /// </summary>
        public DeletedStyleFineTuningEvent(
            System.Guid EventId, StyleId StyleId, Checks.CheckId CheckId, StyleFineTuning FineTuning,
            System.DateTime TimeStamp
        )
        {
            // Arguments are stored as given without any checks, so null references are kept as
            // they are.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// With no access modifier this constructor is private and is reached only through
        /// serialization. Each key it reads must match the key that GetObjectData writes for the
        /// same field.
        /// </summary>
        DeletedStyleFineTuningEvent(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
        )
        {
            // GetValue throws when a key is absent, so data written under a key that is later
            // renamed could no longer be read for that field.
            EventId = (System.Guid)info.GetValue("i518944", typeof(System.Guid));
            StyleId = (StyleId)info.GetValue("i518946", typeof(StyleId));
            CheckId = (Checks.CheckId)info.GetValue("i518928", typeof(Checks.CheckId));
            FineTuning = (StyleFineTuning)info.GetValue("i518593", typeof(StyleFineTuning));
            TimeStamp = (System.DateTime)info.GetValue("i518939", typeof(System.DateTime));
        }

        #region M:DeletedStyleFineTuningEvent._StyleEventBase

        /// <summary>
        /// Of the 22 handlers only DeletedStyleFineTuningEvent is invoked, with this instance, and
        /// the rest are ignored; callers still have to supply every case.
        /// </summary>
        [Pure]
        public override RETURN Match<RETURN>(
            Func<CreatedStyleEvent            , RETURN> CreatedStyleEvent           ,
            Func<UpdatedStyleEvent            , RETURN> UpdatedStyleEvent           ,
            Func<DeletedStyleEvent            , RETURN> DeletedStyleEvent           ,
            Func<PublishedStyleEvent          , RETURN> PublishedStyleEvent         ,
            Func<CreatedStyleChoiceEvent      , RETURN> CreatedStyleChoiceEvent     ,
            Func<UpdatedStyleChoiceEvent      , RETURN> UpdatedStyleChoiceEvent     ,
            Func<DeletedStyleChoiceEvent      , RETURN> DeletedStyleChoiceEvent     ,
            Func<CreatedStyleOptionEvent      , RETURN> CreatedStyleOptionEvent     ,
            Func<UpdatedStyleOptionEvent      , RETURN> UpdatedStyleOptionEvent     ,
            Func<DeletedStyleOptionEvent      , RETURN> DeletedStyleOptionEvent     ,
            Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent,
            Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent,
            Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent,
            Func<CreatedStyleFineTuningEvent  , RETURN> CreatedStyleFineTuningEvent ,
            Func<UpdatedStyleFineTuningEvent  , RETURN> UpdatedStyleFineTuningEvent ,
            Func<DeletedStyleFineTuningEvent  , RETURN> DeletedStyleFineTuningEvent ,
            Func<CreatedStyleCustomCheckEvent , RETURN> CreatedStyleCustomCheckEvent,
            Func<UpdatedStyleCustomCheckEvent , RETURN> UpdatedStyleCustomCheckEvent,
            Func<DeletedStyleCustomCheckEvent , RETURN> DeletedStyleCustomCheckEvent,
            Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent,
            Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent,
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent
        ) => DeletedStyleFineTuningEvent(this);

        #endregion

        /// <summary>
        /// Initialises and returns an immutable value of type <see cref="DeletedStyleFineTuningEvent"/>.
        /// </summary>
        [Pure]
        public static DeletedStyleFineTuningEvent
        New(
            System.Guid EventId, StyleId StyleId, Checks.CheckId CheckId,
            StyleFineTuning FineTuning, System.DateTime TimeStamp
        ) => new DeletedStyleFineTuningEvent(EventId, StyleId, CheckId, FineTuning, TimeStamp);

        /// <summary>a.k.a. Pattern Matching</summary>
        [Pure]
        public void Deconstruct(
            out System.Guid EventId, out StyleId StyleId, out Checks.CheckId CheckId,
            out StyleFineTuning FineTuning, out System.DateTime TimeStamp
        )
        {
            // Outputs follow the constructor's parameter order, so a positional pattern such as
            // var (id, style, check, tuning, time) = e lines up with New.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes each field under its key; the serialization constructor must read the same keys
        /// with the same types.
        /// </summary>
        public void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
        )
        {
            info.AddValue("i518944"     , EventId);
            info.AddValue("i518946"     , StyleId);
            info.AddValue("i518928"     , CheckId);
            info.AddValue("i518593"     , FineTuning);
            info.AddValue("i518939"     , TimeStamp);
        }

        #region Equals, CompareTo, Equality operators

        /// <summary>
        /// Two nulls are equal because ReferenceEquals holds. A null left side with a non-null
        /// right side gives false through the ?? fallback, and otherwise field-wise Equals decides.
        /// </summary>
        public static bool operator ==(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) =>
            !ReferenceEquals(x, y) ? x?.Equals(y) ?? false : true;
        public static bool operator !=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) => !(x == y);
        /// <summary>
        /// Ordering operators treat null as smaller than any instance, matching CompareTo returning
        /// 1 for a null argument: null &gt; e is false, null &lt; e is true and e &gt; null is
        /// true.
        /// </summary>
        public static bool operator > (DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        public static bool operator < (DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || (!(x is null) && x.CompareTo(y) < 0));
        /// <summary>
        /// These return true when both sides are the same reference, including both null. For null
        /// &gt;= e the result is false, and for null &lt;= e it is true.
        /// </summary>
        public static bool operator >=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) =>
            ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        public static bool operator <=(DeletedStyleFineTuningEvent x, DeletedStyleFineTuningEvent y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || (!(x is null) && !(x.CompareTo(y) > 0)));

        /// <summary>
        /// Compares fields in declaration order with LanguageExt's default equality for each type
        /// and stops at the first difference.
        /// </summary>
        public bool Equals(DeletedStyleFineTuningEvent other)
        {
            // A null argument is never equal to an instance.
            if(isnull(other)) return false;
            if(!default(EqDefault<System.Guid>).Equals(EventId, other.EventId)) return false;
            if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if(!default(EqDefault<Checks.CheckId>).Equals(CheckId, other.CheckId)) return false;
            if(!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
            if(!default(EqDefault<System.DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Any object that is not this exact event type, including null and other style event
        /// cases, compares unequal.
        /// </summary>
        [Pure]
        public override bool Equals(object obj) =>
            obj is DeletedStyleFineTuningEvent y ? Equals(y) : false;
        [Pure]
        public override bool Equals(StyleEvent obj) =>
            obj is DeletedStyleFineTuningEvent y ? Equals(y) : false;

        /// <summary>
        /// Returns 1 for null and for any object not of this type, so such values sort before this
        /// instance.
        /// </summary>
        [Pure]
        public override int CompareTo(object obj) =>
            obj is DeletedStyleFineTuningEvent y ? CompareTo(y) : 1;

        /// <summary>
        /// Against another style event case the Tags decide: a case whose Tag is smaller than 16
        /// gives a positive result, so this event sorts after it. Null gives 1.
        /// </summary>
        [Pure]
        public override int CompareTo(StyleEvent obj) =>
            obj is DeletedStyleFineTuningEvent y ? CompareTo(y) :
            obj is null                          ? 1            : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic order over the fields in declaration order: EventId decides first, and
        /// TimeStamp matters only when the other four are equal.
        /// </summary>
        public int CompareTo(DeletedStyleFineTuningEvent other)
        {
            // Null sorts before any instance.
            if(isnull(other)) return 1;
            int x   = 0;
            x = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
            if(x != 0) return x;
            x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(x != 0) return x;
            x = default(OrdDefault<Checks.CheckId>).Compare(CheckId, other.CheckId);
            if(x != 0) return x;
            x = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning);
            if(x != 0) return x;
            x = default(OrdDefault<System.DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(x != 0) return x;
            return 0;
        }

        /// <summary>
        /// Mixes the field hashes in the same order as Equals using FNV-1a style steps: each field
        /// hash is XORed into the running value, which is then multiplied by the prime. Events that
        /// are equal field by field therefore give equal hashes.
        /// </summary>
        [Pure]
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing when
            // overflow checking is enabled.
            unchecked
            {
                const int p = 16777619;
                // The cast reinterprets the unsigned FNV offset basis as a negative int; unchecked
                // is what allows this constant conversion to compile.
                int hash = (int)2166136261;
                hash = (default(HashableDefault<System.Guid>).GetHashCode(EventId) ^ hash) * p;
                hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * p;
                hash = (default(HashableDefault<Checks.CheckId>).GetHashCode(CheckId) ^ hash) * p;
                hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * p;
                hash = (default(HashableDefault<System.DateTime>).GetHashCode(TimeStamp) ^ hash) * p;
                return hash;
            }
        }

        #endregion

        #region Overrides and display

        /// <summary>
        /// Writes the type name, then each field in declaration order formatted through a resource
        /// string, with a resource separator between fields and ')' at the end. Where isnull
        /// reports a field as null, an alternative resource string takes the place of the formatted
        /// value.
        /// </summary>
        [Pure]
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder("DeletedStyleFineTuningEvent(");
            builder.Append(isnull(EventId) ? Resources.i_519124 : string.Format(Resources.i_519121, EventId));
            builder.Append(Resources.i_519202);
            builder.Append(isnull(StyleId) ? Resources.i_518898 : string.Format(Resources.i_518895, StyleId));
            builder.Append(Resources.i_519202);
            builder.Append(isnull(CheckId) ? Resources.i_518872 : string.Format(Resources.i_518869, CheckId));
            builder.Append(Resources.i_519202);
            builder.Append(isnull(FineTuning) ? Resources.i_519131 : string.Format(Resources.i_519128, FineTuning));
            builder.Append(Resources.i_519202);
            builder.Append(isnull(TimeStamp) ? Resources.i_519188 : string.Format(Resources.i_519185, TimeStamp));
            builder.Append(')');
            return builder.ToString();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Create a copy of the <see cref="DeletedStyleFineTuningEvent"/> with some values
        /// replaced with new ones
        /// </summary>
        /// <returns>
        /// A copy of the <see cref="DeletedStyleFineTuningEvent"/> with some values
        /// replaced with new ones
        /// </returns>
        [Pure]
        public DeletedStyleFineTuningEvent With(
            System.Guid? EventId = default, StyleId StyleId = default, Checks.CheckId CheckId = default,
            StyleFineTuning FineTuning = default, System.DateTime? TimeStamp = default
        ) => new DeletedStyleFineTuningEvent(
            EventId.GetValueOrDefault(this.EventId), StyleId ?? this.StyleId, CheckId ?? this.CheckId,
            FineTuning ?? this.FineTuning, TimeStamp.GetValueOrDefault(this.TimeStamp)
        );

        #endregion

        #region Optics

        /// <summary>
        /// A lens focused on the <see cref="EventId"/> field of the <see cref="DeletedStyleFineTuningEvent"/> data type.
        /// </summary>
        public static Lens<DeletedStyleFineTuningEvent, System.Guid> eventId { get; } =
            Lens<DeletedStyleFineTuningEvent, System.Guid>.New(_ => _.EventId, EventId => _ => _.With(EventId: EventId));

        /// <summary>
        /// A lens focused on the <see cref="StyleId"/> field of the <see cref="DeletedStyleFineTuningEvent"/> data type.
        /// </summary>
        public static Lens<DeletedStyleFineTuningEvent, StyleId> styleId { get; } =
            Lens<DeletedStyleFineTuningEvent, StyleId>.New(_ => _.StyleId, StyleId => _ => _.With(StyleId: StyleId));

        /// <summary>
        /// A lens focused on the <see cref="CheckId"/> field of the <see cref="DeletedStyleFineTuningEvent"/> data type.
        /// </summary>
        public static Lens<DeletedStyleFineTuningEvent, Checks.CheckId> checkId { get; } =
            Lens<DeletedStyleFineTuningEvent, Checks.CheckId>.New(_ => _.CheckId, CheckId => _ => _.With(CheckId: CheckId));

        /// <summary>
        /// A lens focused on the <see cref="FineTuning"/> field of the <see cref="DeletedStyleFineTuningEvent"/> data type.
        /// </summary>
        public static Lens<DeletedStyleFineTuningEvent, StyleFineTuning> fineTuning { get; } =
            Lens<DeletedStyleFineTuningEvent, StyleFineTuning>.New(_ => _.FineTuning, FineTuning => _ => _.With(FineTuning: FineTuning));

        /// <summary>
        /// A lens focused on the <see cref="TimeStamp"/> field of the <see cref="DeletedStyleFineTuningEvent"/> data type.
        /// </summary>
        public static Lens<DeletedStyleFineTuningEvent, System.DateTime> timeStamp { get; } =
            Lens<DeletedStyleFineTuningEvent, System.DateTime>.New(_ => _.TimeStamp, TimeStamp => _ => _.With(TimeStamp: TimeStamp));

        #endregion
    }
}
