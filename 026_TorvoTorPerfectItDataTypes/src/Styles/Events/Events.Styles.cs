/*
 * Defines one immutable case of a style event union: the event that records a global setting being
 * created for a style, carrying an event id, the style id, the setting and a timestamp. Instances
 * are built with the constructor or New, copied with changes through With or the lenses, and
 * branched on with Match, which always calls the delegate for this case. Equality, ordering and
 * hashing all walk the four fields in the same order. Binary serialization goes through
 * GetObjectData and the private constructor, which must agree on key names.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Sealed so that no other type can claim this case's Tag or change how Match picks its branch.
    /// </summary>
    [Serializable]
    public sealed class CreatedStyleGlobalSettingEvent : _StyleEventBase, IEquatable<CreatedStyleGlobalSettingEvent>, IComparable<CreatedStyleGlobalSettingEvent>, IComparable
    {
        /// <summary>
        /// Each field is readonly and only set in a constructor, so an instance never changes after
        /// it is built.
        /// </summary>
        public readonly Guid                EventId;
        public readonly StyleId             StyleId;
        public readonly StyleGlobalSetting  GlobalSetting;
        public readonly DateTime            TimeStamp;
        
        public CreatedStyleGlobalSettingEvent(Guid              EventId
                                            , StyleId           StyleId
                                            , StyleGlobalSetting  GlobalSetting
                                            , DateTime          TimeStamp)
        {
            this.EventId    = EventId   ;
            this.StyleId    = StyleId   ;
            this.GlobalSetting = GlobalSetting;
            this.TimeStamp  = TimeStamp ;
        }

        /// <summary>
        /// Reads the fields back by the same keys GetObjectData writes, so renaming a key on one
        /// side alone breaks round-tripping.
        /// </summary>
        private CreatedStyleGlobalSettingEvent(SerializationInfo info, StreamingContext context)
        {
		    this.EventId    = (Guid)info.GetValue("EventId", typeof(Guid));
		    this.StyleId    = (StyleId)info.GetValue("StyleId", typeof(StyleId));
		    // The key is "StyleGlobalSetting" and not the field name, matching the key written in
		    // GetObjectData.
		    this.GlobalSetting = (StyleGlobalSetting)info.GetValue("StyleGlobalSetting", typeof(StyleGlobalSetting));
		    this.TimeStamp  = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
        }

        /// <summary>
        /// The Tag orders this case against other style event cases in CompareTo(StyleEvent), so
        /// changing it reorders mixed lists of events.
        /// </summary>
        public override int Tag => 20;

        /// <summary>
        /// Pattern match over the StyleCase type and call the relivant delegate depending on what type it is
        /// </summary>
        /// <returns>The result of your approariate delegate</returns>
        public override RETURN Match<RETURN>( Func<CreatedStyleEvent, RETURN> CreatedStyleEvent
                                            , Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent
                                            , Func<DeletedStyleEvent, RETURN> DeletedStyleEvent
                                            , Func<PublishedStyleEvent, RETURN> PublishedStyleEvent
                                            , Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent
                                            , Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent
                                            , Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent
                                            , Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent
                                            , Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent
                                            , Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent
                                            , Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent
                                            , Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent
                                            , Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent
                                            , Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent
                                            , Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent
                                            , Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent
                                            , Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent
                                            , Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent
                                            , Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent
                                            , Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent
                                            , Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent
                                            , Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent
                                            ) => CreatedStyleGlobalSettingEvent(this);

        /// <summary>
        /// Constructor function for the case
        /// </summary>
        public static CreatedStyleGlobalSettingEvent New(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting, DateTime TimeStamp) =>
            new CreatedStyleGlobalSettingEvent(EventId, StyleId, GlobalSetting, TimeStamp);


        /// <summary>
        /// Gives the fields in constructor order, so var (id, style, setting, time) = e lines up
        /// with New's parameters.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleGlobalSetting GlobalSetting, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
            TimeStamp = this.TimeStamp;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("StyleGlobalSetting", GlobalSetting);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// Null against null is true through the reference check, and null against an instance is
        /// false because x?.Equals gives null and falls back to false.
        /// </summary>
        public static bool operator ==(CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => (object)x == (object)y || (x?.Equals(y) ?? false);
        public static bool operator !=(CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => !(x == y);
        /// <summary>
        /// A null x is never greater, while a non-null x against a null y is greater because
        /// CompareTo returns 1 for null.
        /// </summary>
        public static bool operator > (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => (object)x != (object)y && (object)x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts below any instance: with x null and y non-null the result is true, and
        /// CompareTo is only reached when x is non-null.
        /// </summary>
        public static bool operator < (CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => (object)x != (object)y && ((object)x == null && (object)y != null || x.CompareTo(y) < 0);
        /// <summary>
        /// Equal references count as greater-or-equal without comparing fields, and a null x only
        /// passes that way, when y is null too.
        /// </summary>
        public static bool operator >=(CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => (object)x == (object)y || ((object)x != null && !(x.CompareTo(y) < 0));
        public static bool operator <=(CreatedStyleGlobalSettingEvent x, CreatedStyleGlobalSettingEvent y) => (object)x == (object)y || ((object)x == null && (object)y != null || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Compares the fields in declaration order and stops at the first mismatch, so two events
        /// are equal only when all four fields match.
        /// </summary>
        public bool Equals(CreatedStyleGlobalSettingEvent other)
        {
            if(isnull(other)) return false;
            if(!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if(!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if(!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting)) return false;
            if(!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }
        
        /// <summary>
        /// Any object of another type, including another style event case, is never equal to this
        /// one.
        /// </summary>
        public override bool Equals(object obj) => obj is CreatedStyleGlobalSettingEvent c && Equals(c);
        public override bool Equals(StyleEvent obj) => obj is CreatedStyleGlobalSettingEvent c && Equals(c);

        /// <summary>
        /// A non-null object of another type, or null, always compares as 1, so this instance sorts
        /// after it.
        /// </summary>
        public override int CompareTo(object obj) => obj is CreatedStyleGlobalSettingEvent c ? CompareTo(c) : 1;

        /// <summary>
        /// Within the union, events of different cases are ordered by Tag only: against a case with
        /// Tag 5 this returns 1, against one with Tag 21 it returns -1.
        /// </summary>
        public override int CompareTo(StyleEvent obj) => obj is CreatedStyleGlobalSettingEvent c ? CompareTo(c) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Orders by EventId first, then StyleId, GlobalSetting and TimeStamp, so two events with
        /// different ids never get as far as their timestamps.
        /// </summary>
        public int CompareTo(CreatedStyleGlobalSettingEvent other)
        {
            if(isnull(other)) return 1;
            int cmp = 0;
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
        /// Starts from a fixed seed and, for each field in the same order as Equals, XORs in the
        /// field hash and multiplies by a fixed constant, so events that are equal by Equals always
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -2128831035;
            hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
            hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
            hash = (hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * 16777619;
            hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
            return hash;
        }

        /// <summary>
        /// Builds text such as "(EventId: ..., StyleId: ..., GlobalSetting: ..., TimeStamp: ...)",
        /// putting "value empty" for any field that isnull reports as null.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append(isnull(EventId) ? "value empty" : $"EventId: {EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "value empty" : $"StyleId: {StyleId}");
            sb.Append(", ");
            sb.Append(isnull(GlobalSetting) ? "value empty" : $"GlobalSetting: {GlobalSetting}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "value empty" : $"TimeStamp: {TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Any argument left as null keeps the current value, so With() with no arguments gives an
        /// equal copy, and With cannot set StyleId or GlobalSetting to null.
        /// </summary>
        public CreatedStyleGlobalSettingEvent With( Guid? EventId = default(Guid?)
                                                  , StyleId StyleId = null
                                                  , StyleGlobalSetting GlobalSetting = null
                                                  , DateTime? TimeStamp = default(DateTime?)
                                                  ) =>
            new CreatedStyleGlobalSettingEvent( EventId ?? this.EventId
                                              , StyleId ?? this.StyleId
                                              , GlobalSetting ?? this.GlobalSetting
                                              , TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Each public lens property hands back a single shared instance from the nested Lenses
        /// class.
        /// </summary>
        public static Lens<CreatedStyleGlobalSettingEvent, Guid> eventId => Lenses.EventId;

        public static Lens<CreatedStyleGlobalSettingEvent, StyleId> styleId => Lenses.StyleId;

        public static Lens<CreatedStyleGlobalSettingEvent, StyleGlobalSetting> globalSetting => Lenses.GlobalSetting;

        public static Lens<CreatedStyleGlobalSettingEvent, DateTime> timeStamp => Lenses.TimeStamp;

        /// <summary>
        /// Each lens reads one field directly and writes through With, so setting a value through a
        /// lens returns a new event and leaves the original unchanged.
        /// </summary>
        private static class Lenses
        {
            public static readonly Lens<CreatedStyleGlobalSettingEvent, Guid> EventId =
                Lens<CreatedStyleGlobalSettingEvent, Guid>.New(a => a.EventId, b => a => a.With(EventId: b));

            public static readonly Lens<CreatedStyleGlobalSettingEvent, StyleId> StyleId =
                Lens<CreatedStyleGlobalSettingEvent, StyleId>.New(a => a.StyleId, b => a => a.With(StyleId: b));

            public static readonly Lens<CreatedStyleGlobalSettingEvent, StyleGlobalSetting> GlobalSetting =
                Lens<CreatedStyleGlobalSettingEvent, StyleGlobalSetting>.New(a => a.GlobalSetting, b => a => a.With(GlobalSetting: b));

            public static readonly Lens<CreatedStyleGlobalSettingEvent, DateTime> TimeStamp =
                Lens<CreatedStyleGlobalSettingEvent, DateTime>.New(a => a.TimeStamp, b => a => a.With(TimeStamp: b));
        }
    }
}
