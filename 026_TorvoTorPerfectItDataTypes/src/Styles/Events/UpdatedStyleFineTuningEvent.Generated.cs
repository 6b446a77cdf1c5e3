/*
 * Records an update to one check's fine-tuning within a style as a value. Five public readonly
 * fields hold the event id, style id, check id, the new fine-tuning and a timestamp. Instances are
 * built by the constructor or New and unpacked by Deconstruct. With and the static lenses copy an
 * instance with changes, and because lens Set goes through With, passing null keeps a field
 * unchanged. As a StyleEvent it reports Tag 15, and comparing it against a different StyleEvent
 * subtype falls back to comparing tags. Equality, ordering and hashing walk the same five fields
 * in one order, the operators rank null below every instance, and serialisation stores each field
 * under its member name.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Collections.Generic;
using System.Text;
using static LanguageExt.Prelude;
using static LanguageExt.List;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// The attribute lets runtime serialisers accept the type. The entries themselves are spelled
    /// out by GetObjectData and by the constructor that takes SerializationInfo.
    /// </summary>
    [Serializable]
    public sealed class UpdatedStyleFineTuningEvent : _StyleEventBase, IEquatable<UpdatedStyleFineTuningEvent>, IComparable<UpdatedStyleFineTuningEvent>, IComparable
    {
        /// <summary>
        /// Readonly fields are assigned only in the two constructors, so With and the lenses create
        /// new events instead of changing one. The StyleId, CheckId and FineTuning objects a copy
        /// refers to are the same references as in the source, not duplicates.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId;
        /// <summary>
        /// Only the updated fine-tuning is stored, and no earlier value travels with the event.
        /// </summary>
        public readonly StyleFineTuning FineTuning;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdatedStyleFineTuningEvent(
            Guid EventId,
            StyleId StyleId,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId,
            StyleFineTuning FineTuning,
            DateTime TimeStamp
            )
        {
            // No argument is validated. Null references for StyleId, CheckId or FineTuning are
            // stored as they are and later print as Name=null in ToString.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        private UpdatedStyleFineTuningEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Reads the five entries by the nameof keys that GetObjectData writes, so both lists
            // must stay in step. An absent key, as after renaming a field, makes GetValue throw
            // instead of leaving a default.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (TorvoTor.PerfectIt.DataTypes.Checks.CheckId)info.GetValue(nameof(CheckId), typeof(TorvoTor.PerfectIt.DataTypes.Checks.CheckId));
            FineTuning = (StyleFineTuning)info.GetValue(nameof(FineTuning), typeof(StyleFineTuning));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Tag
        /// </summary>
        public override int Tag => 15;

        /// <summary>
        /// Match on StyleEvent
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
            )
        {
            // The parameter named UpdatedStyleFineTuningEvent hides the type name here, so this
            // line invokes that delegate with the instance. The other twenty-one handlers are
            // never called, and the result is whatever that handler returns.
            return UpdatedStyleFineTuningEvent(this);
        }

        /// <summary>
        /// Takes the same arguments in the same order as the public constructor, exposed as a
        /// method so it can be used as a Func.
        /// </summary>
        public static UpdatedStyleFineTuningEvent New(
            Guid EventId,
            StyleId StyleId,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId,
            StyleFineTuning FineTuning,
            DateTime TimeStamp
            ) =>
            new UpdatedStyleFineTuningEvent(
                EventId,
                StyleId,
                CheckId,
                FineTuning,
                TimeStamp
                );

        /// <summary>
        /// Deconstruct
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId, out StyleFineTuning FineTuning, out DateTime TimeStamp)
        {
            // Outputs mirror the constructor order, so an event can be unpacked by positional
            // deconstruction and fed straight back to New to get an equal event.
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            FineTuning = this.FineTuning;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// GetObjectData for serialisation
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Every nameof key written here is read back by the private constructor. A field added
            // to the class but not written here would be lost across serialisation.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(FineTuning), FineTuning);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            x is null
                ? y is null
                : x.Equals(y);

        /// <summary>
        /// Not-equal operator
        /// </summary>
        public static bool operator !=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator >(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator <(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            x is null
                ? !(y is null)
                : x.CompareTo(y) < 0;

        /// <summary>
        /// Greater than or equal operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator >=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            x is null
                ? y is null
                : x.CompareTo(y) >= 0;

        /// <summary>
        /// Less than or equal operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator <=(UpdatedStyleFineTuningEvent x, UpdatedStyleFineTuningEvent y) =>
            x is null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Equality comparison
        /// </summary>
        public bool Equals(UpdatedStyleFineTuningEvent other)
        {
            // A null argument compares unequal. Otherwise each field is checked in declaration
            // order, and the first difference ends the test. Equals(object) and Equals(StyleEvent)
            // forward only objects of this exact sealed type, so an UpdatedStyleFineTuningEvent
            // never equals a CreatedStyleFineTuningEvent, even with identical fields.
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
            // TimeStamp counts toward equality, so the same update recorded at another time is a
            // distinct, unequal event.
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public override bool Equals(object obj) =>
            obj is UpdatedStyleFineTuningEvent y && Equals(y);

        /// <summary>
        /// Equality comparison
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleFineTuningEvent y && Equals(y);

        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdatedStyleFineTuningEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleFineTuningEvent y
                ? CompareTo(y)
                : Tag.CompareTo(obj?.Tag ?? 0);

        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(UpdatedStyleFineTuningEvent other)
        {
            // Any instance ranks above null, consistent with the operators' null-smallest rule.
            // For a non-null u, both u > null and null < u are true, and null >= null holds
            // because both sides are null.
            if (isnull(other)) return 1;
            int cmp; 
            // Fields break ties in declaration order. If e1 and e2 share EventId, StyleId, CheckId
            // and FineTuning, the one with the earlier TimeStamp gives a negative result, while
            // any difference in EventId overrides everything after it.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>).Compare(CheckId, other.CheckId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp); if(cmp != 0) return cmp;
            // Zero means all five fields tie. Against other subtypes, CompareTo(StyleEvent) never
            // reaches this method and compares tags instead: against a subtype reporting Tag 14 it
            // returns a positive value. Against null it compares 15 with 0, so it is also
            // positive.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Mixes hashes in FNV-1a fashion. The running value starts at -2128831035, and for
            // each field that field's hash is XORed in and the result multiplied by 16777619,
            // wrapping on overflow when unchecked.
            int hash = -2128831035;
            // Each line depends on the hash built so far, so reordering the lines changes every
            // hash value. The set of fields must match Equals so that equal events hash alike.
            hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
            hash = (default(HashableDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
            hash = (default(HashableDefault<StyleFineTuning>).GetHashCode(FineTuning) ^ hash) * 16777619;
            hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
            return hash;
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Starts with the type name. Each field is then appended as Name=value with
            // comma-space separators, followed by a closing parenthesis after TimeStamp.
            var sb = new StringBuilder("UpdatedStyleFineTuningEvent");

            sb.Append(isnull(EventId) ? "EventId=null" : $"EventId={EventId}");
            sb.Append(", ");
            // Reference fields are tested with is null and shown as Name=null rather than as an
            // empty value.
            sb.Append(StyleId is null ? "StyleId=null" : $"StyleId={StyleId}");
            sb.Append(", ");
            sb.Append(CheckId is null ? "CheckId=null" : $"CheckId={CheckId}");
            sb.Append(", ");
            sb.Append(FineTuning is null ? "FineTuning=null" : $"FineTuning={FineTuning}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "TimeStamp=null" : $"TimeStamp={TimeStamp}");
            sb.Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// New with
        /// </summary>
        public UpdatedStyleFineTuningEvent With(
            Guid? EventId = default,
            StyleId StyleId = default,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId = default,
            StyleFineTuning FineTuning = default,
            DateTime? TimeStamp = default
            ) =>
            new UpdatedStyleFineTuningEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId, 
                CheckId ?? this.CheckId, 
                FineTuning ?? this.FineTuning, 
                TimeStamp ?? this.TimeStamp
                );

        /// <summary>
        /// Lens for EventId
        /// </summary>
        public  static Lens<UpdatedStyleFineTuningEvent, Guid> eventId =>
            Lens<UpdatedStyleFineTuningEvent, Guid>.New(
                Get: a => a.EventId,
                Set: a => b => b.With(EventId: a)
                );

        /// <summary>
        /// Lens for StyleId
        /// </summary>
        public  static Lens<UpdatedStyleFineTuningEvent, StyleId> styleId =>
            Lens<UpdatedStyleFineTuningEvent, StyleId>.New(
                Get: a => a.StyleId,
                Set: a => b => b.With(StyleId: a)
                );

        /// <summary>
        /// Lens for CheckId
        /// </summary>
        public  static Lens<UpdatedStyleFineTuningEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> checkId =>
            Lens<UpdatedStyleFineTuningEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId>.New(
                Get: a => a.CheckId,
                Set: a => b => b.With(CheckId: a)
                );

        /// <summary>
        /// Lens for FineTuning
        /// </summary>
        public  static Lens<UpdatedStyleFineTuningEvent, StyleFineTuning> fineTuning =>
            Lens<UpdatedStyleFineTuningEvent, StyleFineTuning>.New(
                Get: a => a.FineTuning,
                Set: a => b => b.With(FineTuning: a)
                );

        /// <summary>
        /// Lens for TimeStamp
        /// </summary>
        public  static Lens<UpdatedStyleFineTuningEvent, DateTime> timeStamp =>
            Lens<UpdatedStyleFineTuningEvent, DateTime>.New(
                Get: a => a.TimeStamp,
                Set: a => b => b.With(TimeStamp: a)
                );
    }
}
