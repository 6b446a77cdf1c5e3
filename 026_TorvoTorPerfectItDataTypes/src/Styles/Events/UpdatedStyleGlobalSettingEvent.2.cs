/*
 * Defines an immutable record of one update to a style's global setting, carrying an event id, a
 * style id, the new setting and a timestamp, as one case of the StyleEvent family. Match picks
 * this case's handler out of the full set of style-event handlers, and Tag orders it against the
 * other event kinds. Equality, ordering and hashing all work field by field over the same four
 * fields in the same order. Changes are made by copying: With and the four lenses each return a
 * new instance. Binary serialisation writes and reads the fields under fixed string keys.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using LanguageExt;
using LanguageExt.ClassInstances;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events {
    /// <summary>
    /// Event that's recorded when a style global setting has been updated.
    /// </summary>
    [Serializable()]
    public sealed class UpdatedStyleGlobalSettingEvent : _StyleEventBase, IEquatable<UpdatedStyleGlobalSettingEvent>, IComparable<UpdatedStyleGlobalSettingEvent>, IComparable {

        /// <summary>
        /// The event Id.
        /// </summary>
        public readonly Guid EventId;

        /// <summary>
        /// The Id of the style.
        /// </summary>
        public readonly StyleId StyleId;
        
        /// <summary>
        /// The style setting that was updated.
        /// </summary>
        public readonly StyleGlobalSetting GlobalSetting;
        
        /// <summary>
        /// Timestamp for when the event was recorded.
        /// </summary>
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Constructor.
        /// </summary>
        public UpdatedStyleGlobalSettingEvent(
            Guid EventId,
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting,
            DateTime TimeStamp) {
            
            // Parameters share the field names, so the this. prefix is what sends each value to
            // its field; the fields are readonly, so these are the only writes outside
            // deserialisation.
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
            this.TimeStamp = TimeStamp;
        }
        
        /// <summary>
        /// CompareTo(StyleEvent) uses this value to order this event against events of a different
        /// kind.
        /// </summary>
        public override int Tag => 21;

        /// <summary>
        /// Of the 22 handlers, only the one for this type is called, with this instance; the rest
        /// are ignored.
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
            UpdatedStyleGlobalSettingEvent(this);

        /// <summary>
        /// Construction function for UpdatedStyleGlobalSettingEvent
        /// </summary>
        public static UpdatedStyleGlobalSettingEvent New(
            Guid EventId,
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting,
            DateTime TimeStamp) =>
            new UpdatedStyleGlobalSettingEvent(
                EventId,
                StyleId,
                GlobalSetting,
                TimeStamp);

        /// <summary>
        /// Deconstruct into field values
        /// </summary>
        public void Deconstruct(
            out Guid EventId,
            out StyleId StyleId,
            out StyleGlobalSetting GlobalSetting,
            out DateTime TimeStamp) {
                
            // The out values follow constructor order, so "var (id, style, setting, time) = e;"
            // matches New's argument order.
            EventId = this.EventId;
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
            TimeStamp = this.TimeStamp;
        }
        
        #region Serialisation
        
        /// <summary>
        /// Deserialisation constructor
        /// </summary>
        UpdatedStyleGlobalSettingEvent(SerializationInfo info, StreamingContext context) {
            // Each key must match the one written in GetObjectData; a renamed key makes GetValue
            // fail here.
            EventId = (System.Guid)info.GetValue("EventId", typeof(System.Guid));
            StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            GlobalSetting = (StyleGlobalSetting)info.GetValue("GlobalSetting", typeof(StyleGlobalSetting));
            TimeStamp = (System.DateTime)info.GetValue("TimeStamp", typeof(System.DateTime));
        }

        /// <summary>
        /// Serialisation function.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // These keys are the contract with the deserialisation constructor above and must stay
            // in step with it.
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("GlobalSetting", GlobalSetting);
            info.AddValue("TimeStamp", TimeStamp);
        }
        #endregion
        
        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
        /// gives false through the ?? fallback.
        /// </summary>
        public static bool operator ==(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater; a non-null left side beats a null right side, because
        /// CompareTo returns 1 for null.
        /// </summary>
        public static bool operator >(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Mirrors &gt; so that null sorts below every instance: null &lt; e is true and e &lt;
        /// null is false.
        /// </summary>
        public static bool operator <(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Same instance or both null gives true before CompareTo is reached.
        /// </summary>
        public static bool operator >=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// A null left side is always less than or equal, keeping the null-first order of the other
        /// operators.
        /// </summary>
        public static bool operator <=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Compares all four fields with the library's default equality; two events with different
        /// EventIds are unequal even if everything else matches.
        /// </summary>
        public bool Equals(UpdatedStyleGlobalSettingEvent other) =>
            !isnull(other) &&
            default(EqDefault<Guid>).Equals(EventId, other.EventId) &&
            default(EqDefault<StyleId>).Equals(StyleId, other.StyleId) &&
            default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting) &&
            default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp);

        public override bool Equals(object obj) =>
            obj is UpdatedStyleGlobalSettingEvent t && Equals(t);

        /// <summary>
        /// An event of any other StyleEvent kind is never equal to this one, whatever its fields
        /// hold.
        /// </summary>
        public override bool Equals(StyleEvent obj) =>
            obj is UpdatedStyleGlobalSettingEvent t && Equals(t);
        
        /// <summary>
        /// Null and objects of any other type all give 1, so this instance sorts after them.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is UpdatedStyleGlobalSettingEvent t
                ? CompareTo(t)
                : 1;
        
        /// <summary>
        /// Another event kind is ordered by Tag: against one with Tag 5, 21.CompareTo(5) is
        /// positive, so this event sorts after it.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is UpdatedStyleGlobalSettingEvent t
                ? CompareTo(t)
                : ReferenceEquals(obj, null)
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Orders by field in declaration order and returns at the first difference.
        /// </summary>
        public int CompareTo(UpdatedStyleGlobalSettingEvent other)
        {
            // A null other gives 1, matching the operators' null-first order.
            if (isnull(other)) return 1;
            var cmp = 0;
            
            // EventId decides first, so a sorted list of these events follows their ids, not their
            // timestamps; TimeStamp only breaks ties.
            cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if(cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(cmp != 0) return cmp;

            cmp = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
            if(cmp != 0) return cmp;

            cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(cmp != 0) return cmp;

            return 0;
        }

        /// <summary>
        /// Hashes the same four fields that Equals compares, so equal events get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            // Lets the multiplications wrap on overflow instead of throwing in a checked build,
            // and lets the constant below fit into an int.
            unchecked {
                // The starting value is above int.MaxValue, so the cast wraps it to a negative
                // int; this compiles only inside the unchecked block.
                var hash = (int)2166136261;
                // Each step XORs in one field's hash and then multiplies, so the result depends on
                // field order as well as on the values.
                hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;

                return hash;
            }
        }
        
        /// <summary>
        /// Gives a tuple-like text in constructor order, for example "(id, style, setting, time)";
        /// any field that isnull reports prints as "null".
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder("(");
            str.Append(isnull(EventId) ? "null" : $"{EventId}");
            str.Append(", ");
            str.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            str.Append(", ");
            str.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
            str.Append(", ");
            str.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            str.Append(')');
            return str.ToString();
        }
        
        /// <summary>
        /// A null argument keeps the current value, so a call that leaves out an argument copies
        /// that field. For the same reason, With cannot set StyleId or GlobalSetting to null. Guid
        /// and DateTime are taken as nullable so that leaving them out can be told apart from
        /// passing a value.
        /// </summary>
        public UpdatedStyleGlobalSettingEvent With(
            Guid? EventId = null,
            StyleId StyleId = null,
            StyleGlobalSetting GlobalSetting = null,
            DateTime? TimeStamp = null) =>
            new UpdatedStyleGlobalSettingEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                GlobalSetting ?? this.GlobalSetting,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Lens for the EventId field
        /// </summary>
        public static Lens<UpdatedStyleGlobalSettingEvent, Guid> eventId => Lenses.EventIdLens;

        /// <summary>
        /// Lens for the StyleId field
        /// </summary>
        public static Lens<UpdatedStyleGlobalSettingEvent, StyleId> styleId => Lenses.StyleIdLens;

        /// <summary>
        /// Lens for the GlobalSetting field
        /// </summary>
        public static Lens<UpdatedStyleGlobalSettingEvent, StyleGlobalSetting> globalSetting => Lenses.GlobalSettingLens;

        /// <summary>
        /// Lens for the TimeStamp field
        /// </summary>
        public static Lens<UpdatedStyleGlobalSettingEvent, DateTime> timeStamp => Lenses.TimeStampLens;

        /// <summary>
        /// Built once as static readonly fields and returned by the public lens properties above.
        /// </summary>
        static class Lenses {
            /// <summary>
            /// The setter builds a new event through With and leaves the original unchanged.
            /// </summary>
            public static readonly Lens<UpdatedStyleGlobalSettingEvent, Guid> EventIdLens =
                Lens<UpdatedStyleGlobalSettingEvent, Guid>.New(
                    x => x.EventId,
                    value => x => x.With(EventId: value));

            /// <summary>
            /// Passing null through this lens keeps the old StyleId, because With treats null as
            /// "unchanged".
            /// </summary>
            public static readonly Lens<UpdatedStyleGlobalSettingEvent, StyleId> StyleIdLens =
                Lens<UpdatedStyleGlobalSettingEvent, StyleId>.New(
                    x => x.StyleId,
                    value => x => x.With(StyleId: value));

            /// <summary>
            /// As with StyleId, setting null here leaves GlobalSetting as it was.
            /// </summary>
            public static readonly Lens<UpdatedStyleGlobalSettingEvent, StyleGlobalSetting> GlobalSettingLens =
                Lens<UpdatedStyleGlobalSettingEvent, StyleGlobalSetting>.New(
                    x => x.GlobalSetting,
                    value => x => x.With(GlobalSetting: value));

            /// <summary>
            /// TimeStamp is a value type, so every value set through this lens is applied.
            /// </summary>
            public static readonly Lens<UpdatedStyleGlobalSettingEvent, DateTime> TimeStampLens =
                Lens<UpdatedStyleGlobalSettingEvent, DateTime>.New(
                    x => x.TimeStamp,
                    value => x => x.With(TimeStamp: value));
        }
    }
}
