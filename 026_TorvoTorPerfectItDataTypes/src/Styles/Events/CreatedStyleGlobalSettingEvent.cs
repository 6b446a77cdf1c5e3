/*
 * Defines one immutable case of the style event union: a record of event id, style id, global
 * setting and timestamp, tagged 20 so that it sorts among its sibling cases. Match calls only the
 * function supplied for this case and passes it the instance itself. Equality, ordering and
 * hashing all walk the four fields in the same order (EventId, StyleId, GlobalSetting, TimeStamp).
 * GetObjectData and the private constructor write and read the same four named values. With and
 * the static lenses build changed copies rather than mutating the instance.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using global::LanguageExt;
    using global::LanguageExt.ClassInstances;
    using static global::LanguageExt.Prelude;
    using TorvoTor;
    
    /// <summary>
    /// StyleEvent type
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleGlobalSettingEvent : _StyleEventBase, IEquatable<CreatedStyleGlobalSettingEvent>, IComparable<CreatedStyleGlobalSettingEvent>, IComparable
    {
        /// <summary>
        /// EventId field
        /// </summary>
        public readonly Guid EventId;
    
        /// <summary>
        /// StyleId field
        /// </summary>
        public readonly StyleId StyleId;
    
        /// <summary>
        /// GlobalSetting field
        /// </summary>
        public readonly StyleGlobalSetting GlobalSetting;
    
        /// <summary>
        /// TimeStamp field
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Stores the arguments exactly as given, with no checks. New forwards its arguments here
        /// unchanged, so both routes produce identical instances.
        /// </summary>
        public CreatedStyleGlobalSettingEvent(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting, DateTime TimeStamp)
        {
            // The fields are readonly, so these constructor assignments are the only way values
            // get in. With and the lenses never alter an existing event; they call this
            // constructor again with a mix of old and new values.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
            this.TimeStamp = TimeStamp;
        }
    
    	/// <summary>
        /// Deserialisation constructor
        /// </summary>
        private CreatedStyleGlobalSettingEvent(SerializationInfo info, StreamingContext context)
        {
            // Each key comes from nameof, so it matches the key GetObjectData writes. Renaming a
            // field changes its stored key, and data written under the old name would then no
            // longer be found.
            EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            GlobalSetting = (StyleGlobalSetting)info.GetValue(nameof(GlobalSetting), typeof(StyleGlobalSetting));
            // GetValue throws when a name is absent, so all four values must have been written for
            // deserialisation to succeed.
            TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// Unique reference for this case
        /// </summary>
        public override int Tag => 20;
        
        /// <summary>
        /// Pattern matching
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
            Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
                CreatedStyleGlobalSettingEvent(this);
    
        /// <summary>
        /// Return new instance
        /// </summary>
        /// <returns>New CreatedStyleGlobalSettingEvent instance</returns>
        public static CreatedStyleGlobalSettingEvent New(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting, DateTime TimeStamp) =>
            new CreatedStyleGlobalSettingEvent(EventId, StyleId, GlobalSetting, TimeStamp);
            
        /// <summary>
        /// Apply deconstructor function
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleGlobalSetting GlobalSetting, out DateTime TimeStamp)
        {
            // Lets callers write var (id, styleId, setting, time) = evt. The out parameters follow
            // the constructor's order, so the deconstructed values can be passed straight back to
            // New.
            EventId = this.EventId;
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
            TimeStamp = this.TimeStamp;
        }
    
        /// <summary>
        /// Serialise the instance to a SerializationInfo object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the four values under their field names, which are the keys the private
            // constructor reads. Lookup is by name, so the order of these AddValue calls does not
            // matter.
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(GlobalSetting), GlobalSetting);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }
    
        /// <summary>
        /// Equality operator
        /// </summary>
        public static bool operator == (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
    
        /// <summary>
        /// Inequality operator
        /// </summary>
        public static bool operator != (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            !(x == y);
    
        /// <summary>
        /// Greater than operator
        /// </summary>
        public static bool operator > (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
    
        /// <summary>
        /// Less than operator
        /// </summary>
        public static bool operator < (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
    
        /// <summary>
        /// Greater than or equal to
        /// </summary>
        public static bool operator >= (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);
    
        /// <summary>
        /// Less than or equal to
        /// </summary>
        public static bool operator <= (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || ((x is null && !(y is null)) || x.CompareTo(y) <= 0);
    
        /// <summary>
        /// Equality check
        /// </summary>
        public bool Equals(CreatedStyleGlobalSettingEvent other)
        {
            // A null argument is never equal. This instance itself cannot be null, because this is
            // an instance method.
            if(isnull(other)) return false;
            // Fields are checked in declaration order. The first mismatch returns false
            // immediately, and later fields are not examined.
            if(!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if(!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting)) return false;
            // DateTime equality compares ticks only, so two timestamps with the same ticks but a
            // different Kind count as equal here.
            if(!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }
    
        /// <summary>
        /// Equality check
        /// </summary>
        public override bool Equals(object obj) =>
            obj is CreatedStyleGlobalSettingEvent objCreatedStyleGlobalSettingEvent && Equals(objCreatedStyleGlobalSettingEvent);
    
        /// <summary>
        /// Equality check
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleGlobalSettingEvent objCreatedStyleGlobalSettingEvent && Equals(objCreatedStyleGlobalSettingEvent);
    
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is CreatedStyleGlobalSettingEvent objCreatedStyleGlobalSettingEvent
                ? CompareTo(objCreatedStyleGlobalSettingEvent)
                : 1;
    
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is CreatedStyleGlobalSettingEvent objCreatedStyleGlobalSettingEvent
                ? CompareTo(objCreatedStyleGlobalSettingEvent)
                : obj is null 
                    ? 1 
                    : Tag.CompareTo(obj.Tag);
    
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(CreatedStyleGlobalSettingEvent other)
        {
            // A null argument ranks below this instance, so the result is 1.
            if(isnull(other)) return 1;
            var cmp = 0;
            // Ordering is lexicographic over the same field order as Equals. EventId decides
            // first, and only events sharing an EventId fall through to StyleId, then
            // GlobalSetting, then TimeStamp. For example, if EventId, StyleId and GlobalSetting
            // all compare as zero and the timestamps are one second apart, the earlier event
            // returns a negative value.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
            if (cmp != 0) return cmp;
            // TimeStamp is only the last tie-breaker. Sorting a list of these events therefore
            // does not put them in time order unless all the earlier fields match.
            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
            // Reached only when every field compared as zero.
            return 0;
        }
    
        /// <summary>
        /// Get hash code
        /// </summary>
        /// <returns>Hash code for instance</returns>
        public override int GetHashCode()
        {
            // An FNV-style hash: start from the offset basis, then for each field XOR in that
            // field's hash and multiply by the prime.
            var hashCode = FNV32.OffsetBasis;
            // unchecked lets the multiplication wrap around on overflow instead of throwing in a
            // checked build. The wrapped value is the intended result.
            hashCode = unchecked((hashCode ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * FNV32.Prime);
            hashCode = unchecked((hashCode ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * FNV32.Prime);
            hashCode = unchecked((hashCode ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * FNV32.Prime);
            // Field order affects the result, so swapping two of these lines changes the hash
            // values. They still agree with Equals, because the same four fields feed both.
            hashCode = unchecked((hashCode ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * FNV32.Prime);
            return hashCode;
        }
    
        /// <summary>
        /// Convert to string representation
        /// </summary>
        /// <returns>String representation of instance</returns>
        public override string ToString()
        {
            // Builds a tuple-like string: fields in declaration order, separated by ", " and
            // wrapped in parentheses. A field that isnull treats as null prints as the word null
            // instead of throwing.
            var sb = new StringBuilder("(");
            sb.Append(isnull(EventId) ? "null" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
            sb.Append(", ");
            // String interpolation formats TimeStamp with the current culture, so the text can
            // differ between machines for the same instance.
            sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            sb.Append(')');
            // Because every field appears in the text, two instances that print the same string
            // are not guaranteed to be Equal. For example, timestamps that differ only below the
            // formatted precision print the same.
            return sb.ToString();
        }
        
        /// <summary>
        /// Return new instance of CreatedStyleGlobalSettingEvent
        /// </summary>
        public CreatedStyleGlobalSettingEvent With(Guid? EventId = default, StyleId StyleId = default, StyleGlobalSetting GlobalSetting = default, DateTime? TimeStamp = default) =>
            new CreatedStyleGlobalSettingEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, GlobalSetting ?? this.GlobalSetting, TimeStamp ?? this.TimeStamp);
        
        /// <summary>
        /// Lens field
        /// </summary>
        public static Lens<CreatedStyleGlobalSettingEvent, Guid> eventId { get; } =
            Lens<CreatedStyleGlobalSettingEvent, Guid>.New(
                a => a.EventId,
                value => a => a.With(EventId: value)
            );
        
        /// <summary>
        /// Lens field
        /// </summary>
        public static Lens<CreatedStyleGlobalSettingEvent, StyleId> styleId { get; } =
            Lens<CreatedStyleGlobalSettingEvent, StyleId>.New(
                a => a.StyleId,
                value => a => a.With(StyleId: value)
            );
        
        /// <summary>
        /// Lens field
        /// </summary>
        public static Lens<CreatedStyleGlobalSettingEvent, StyleGlobalSetting> globalSetting { get; } =
            Lens<CreatedStyleGlobalSettingEvent, StyleGlobalSetting>.New(
                a => a.GlobalSetting,
                value => a => a.With(GlobalSetting: value)
            );
        
        /// <summary>
        /// Lens field
        /// </summary>
        public static Lens<CreatedStyleGlobalSettingEvent, DateTime> timeStamp { get; } =
            Lens<CreatedStyleGlobalSettingEvent, DateTime>.New(
                a => a.TimeStamp,
                value => a => a.With(TimeStamp: value)
            );
    }
}
