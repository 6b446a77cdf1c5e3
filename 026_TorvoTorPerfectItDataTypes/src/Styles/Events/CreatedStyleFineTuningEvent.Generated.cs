/*
 * Carries one fine-tuning entry being created for a check within a style, as five values: event
 * id, style id, check id, the fine-tuning and a timestamp. These are set by the constructor or the
 * New factory, unpacked by Deconstruct and copied with changes by With or the static lenses. Match
 * lets code holding the base StyleEvent type reach this subtype by calling only the handler
 * supplied for it. Equality, ordering and hashing all walk the same five fields in the same order,
 * and the comparison operators treat null as smaller than any instance. Binary serialisation
 * writes and reads each field under its member name. With builds a fresh instance in which a null
 * argument keeps the current value, so neither With nor a lens Set can clear a field to null.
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
    [Serializable]
    public sealed partial class CreatedStyleFineTuningEvent : _StyleEventBase, IEquatable<CreatedStyleFineTuningEvent>, IComparable<CreatedStyleFineTuningEvent>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CreatedStyleFineTuningEvent(
            Guid EventId,
            StyleId StyleId,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId,
            StyleFineTuning FineTuning,
            DateTime TimeStamp
            )
        {
            // Parameters share the member names, so this. is what points each assignment at the
            // instance. Nothing is checked, so null StyleId, CheckId or FineTuning references are
            // stored as passed.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.FineTuning = FineTuning;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        private CreatedStyleFineTuningEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Each key is the nameof string that GetObjectData writes, so the two methods must
            // list the same names. Renaming a member changes its key, and data saved under the old
            // name then makes GetValue throw for the missing entry.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            CheckId = (TorvoTor.PerfectIt.DataTypes.Checks.CheckId)info.GetValue(nameof(CheckId), typeof(TorvoTor.PerfectIt.DataTypes.Checks.CheckId));
            FineTuning = (StyleFineTuning)info.GetValue(nameof(FineTuning), typeof(StyleFineTuning));
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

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
            // Inside Match the parameter named CreatedStyleFineTuningEvent hides the type name, so
            // this calls that delegate with the instance rather than a constructor. The other
            // twenty-one handlers are never invoked by this subtype.
            return CreatedStyleFineTuningEvent(this);
        }

        /// <summary>
        /// Static factory with the same argument order as the constructor and no extra logic.
        /// Because it is a method, it can be passed as a delegate where a constructor cannot.
        /// </summary>
        public static CreatedStyleFineTuningEvent New(
            Guid EventId,
            StyleId StyleId,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId,
            StyleFineTuning FineTuning,
            DateTime TimeStamp
            ) =>
            new CreatedStyleFineTuningEvent(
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
            // Outputs follow constructor order. So var (eventId, styleId, checkId, fineTuning,
            // timeStamp) = evt unpacks an event, and New(eventId, styleId, checkId, fineTuning,
            // timeStamp) rebuilds an equal one.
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
            // Writes one entry per field under its nameof key, and these keys are exactly what the
            // private deserialisation constructor reads back. A new field therefore has to be
            // added in both places.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(FineTuning), FineTuning);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator ==(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            x is null
                ? y is null
                : x.Equals(y);

        /// <summary>
        /// Not-equal operator
        /// </summary>
        public static bool operator !=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator >(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Less than operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator <(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            x is null
                ? !(y is null)
                : x.CompareTo(y) < 0;

        /// <summary>
        /// Greater than or equal operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator >=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            x is null
                ? y is null
                : x.CompareTo(y) >= 0;

        /// <summary>
        /// Less than or equal operator (null is assumed to be the smallest value)
        /// </summary>
        public static bool operator <=(CreatedStyleFineTuningEvent x, CreatedStyleFineTuningEvent y) =>
            x is null || x.CompareTo(y) <= 0;

        /// <summary>
        /// Equality comparison
        /// </summary>
        public bool Equals(CreatedStyleFineTuningEvent other)
        {
            // A null argument is unequal rather than an error. After that, fields are compared in
            // declaration order, and the first mismatch returns false without checking the rest.
            // The == operator reaches here only when its left side is non-null, and both
            // Equals(object) and Equals(StyleEvent) forward only this exact type, so an event of
            // another subtype with matching data is never equal.
            if (isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleFineTuning>).Equals(FineTuning, other.FineTuning)) return false;
            // The timestamp is part of identity. Two events that differ only in TimeStamp are not
            // equal and, through the hash below, normally land in different buckets.
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public override bool Equals(object obj) =>
            obj is CreatedStyleFineTuningEvent y && Equals(y);

        /// <summary>
        /// Equality comparison
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleFineTuningEvent y && Equals(y);

        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is CreatedStyleFineTuningEvent y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleFineTuningEvent y
                ? CompareTo(y)
                : Tag.CompareTo(obj?.Tag ?? 0);

        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(CreatedStyleFineTuningEvent other)
        {
            // A non-null event sorts above null, which matches the operators: x > null is true for
            // any non-null x, and null <= y is true for any y.
            if (isnull(other)) return 1;
            int cmp; 
            // Ordering is lexicographic by field, and EventId decides first. Two events with
            // different Guids sort by Guid order even if their timestamps run the other way. Only
            // events sharing EventId, StyleId, CheckId and FineTuning are ordered by TimeStamp.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>).Compare(CheckId, other.CheckId); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleFineTuning>).Compare(FineTuning, other.FineTuning); if(cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp); if(cmp != 0) return cmp;
            // Zero is returned only when all five comparisons tie, which lines up with Equals as
            // long as each field type's default ordering and equality agree.
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Combines hashes in FNV-1a style. The value starts at -2128831035, then for each
            // field its hash is XORed in and the result multiplied by 16777619. In an unchecked
            // context the product simply wraps on overflow.
            int hash = -2128831035;
            // Each step feeds on the previous result, so swapping two lines changes every hash
            // value while Equals stays the same. The set of fields must stay in step with Equals
            // so that equal events hash alike.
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
            // The type name heads the text, and each field follows as Name=value with a comma and
            // space between fields.
            var sb = new StringBuilder("CreatedStyleFineTuningEvent");

            sb.Append(isnull(EventId) ? "EventId=null" : $"EventId={EventId}");
            sb.Append(", ");
            // Reference-typed fields are tested with is null and printed as Name=null, instead of
            // letting interpolation render an empty value.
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
        public CreatedStyleFineTuningEvent With(
            Guid? EventId = default,
            StyleId StyleId = default,
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId = default,
            StyleFineTuning FineTuning = default,
            DateTime? TimeStamp = default
            ) =>
            new CreatedStyleFineTuningEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId, 
                CheckId ?? this.CheckId, 
                FineTuning ?? this.FineTuning, 
                TimeStamp ?? this.TimeStamp
                );

        /// <summary>
        /// Lens for EventId
        /// </summary>
        public  static Lens<CreatedStyleFineTuningEvent, Guid> eventId =>
            Lens<CreatedStyleFineTuningEvent, Guid>.New(
                Get: a => a.EventId,
                Set: a => b => b.With(EventId: a)
                );

        /// <summary>
        /// Lens for StyleId
        /// </summary>
        public  static Lens<CreatedStyleFineTuningEvent, StyleId> styleId =>
            Lens<CreatedStyleFineTuningEvent, StyleId>.New(
                Get: a => a.StyleId,
                Set: a => b => b.With(StyleId: a)
                );

        /// <summary>
        /// Lens for CheckId
        /// </summary>
        public  static Lens<CreatedStyleFineTuningEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> checkId =>
            Lens<CreatedStyleFineTuningEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId>.New(
                Get: a => a.CheckId,
                Set: a => b => b.With(CheckId: a)
                );

        /// <summary>
        /// Lens for FineTuning
        /// </summary>
        public  static Lens<CreatedStyleFineTuningEvent, StyleFineTuning> fineTuning =>
            Lens<CreatedStyleFineTuningEvent, StyleFineTuning>.New(
                Get: a => a.FineTuning,
                Set: a => b => b.With(FineTuning: a)
                );

        /// <summary>
        /// Lens for TimeStamp
        /// </summary>
        public  static Lens<CreatedStyleFineTuningEvent, DateTime> timeStamp =>
            Lens<CreatedStyleFineTuningEvent, DateTime>.New(
                Get: a => a.TimeStamp,
                Set: a => b => b.With(TimeStamp: a)
                );
    }
}
