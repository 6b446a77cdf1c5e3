/*
 * An immutable event holding an event id, a StyleId, a StyleGlobalSetting and a timestamp, with
 * value equality, ordering, hashing, custom serialization and copy-with-change support. Match
 * dispatches to the last of its 22 handlers. Equals, CompareTo and GetHashCode all walk the four
 * fields in the same declared order using LanguageExt's default Eq, Ord and Hashable instances.
 * Against other StyleEvent cases, ordering falls back to Tag. Changed copies come from With, which
 * the static lenses also use as their setters.
 */
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using System;
    using System.Text;
    using static LanguageExt.Prelude;

    /// <summary>
    /// GetObjectData writes the same four keys that the private constructor reads back, so renaming
    /// a key on only one side breaks round trips.
    /// </summary>
    [Serializable()]
    public sealed class DeletedStyleGlobalSettingEvent : _StyleEventBase,
        IEquatable<DeletedStyleGlobalSettingEvent>, IComparable<DeletedStyleGlobalSettingEvent>, IComparable
    {
        /// <summary>
        /// All fields are readonly and set only in the constructors, so an instance never changes
        /// after construction; With and the lenses return new instances instead.
        /// </summary>
        public readonly System.Guid EventId;

        public readonly StyleId StyleId;

        public readonly StyleGlobalSetting GlobalSetting;

        public readonly System.DateTime TimeStamp;

        public DeletedStyleGlobalSettingEvent(
            System.Guid EventId,
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting,
            System.DateTime TimeStamp
        )
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.GlobalSetting = GlobalSetting;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// The formatter calls this during deserialization; each value is read by key with its
        /// expected type and cast, and SerializationInfo.GetValue throws if a key is absent.
        /// </summary>
        private DeletedStyleGlobalSettingEvent(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            EventId = (System.Guid)info.GetValue("EventId", typeof(System.Guid));
            this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
            GlobalSetting = (StyleGlobalSetting)info.GetValue("GlobalSetting",
                typeof(StyleGlobalSetting));
            TimeStamp = (System.DateTime)info.GetValue("TimeStamp",
                typeof(System.DateTime));
        }

        /// <summary>
        /// Tag orders this case against other StyleEvent cases. For example, compared with an event
        /// whose Tag is 21, CompareTo(StyleEvent) returns 22.CompareTo(21), which is 1.
        /// </summary>
        public override int Tag => 22;

        /// <summary>
        /// Only the final handler is invoked, with this instance as its argument; the other 21
        /// delegates are never called here.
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
            DeletedStyleGlobalSettingEvent(this);

        /// <summary>
        /// Static factory equal to calling the constructor, handy where a method group is wanted.
        /// </summary>
        public static DeletedStyleGlobalSettingEvent New(
            System.Guid EventId,
            StyleId StyleId,
            StyleGlobalSetting GlobalSetting,
            System.DateTime TimeStamp
        ) =>
            new DeletedStyleGlobalSettingEvent(EventId, StyleId, GlobalSetting, TimeStamp);

        /// <summary>
        /// Allows positional deconstruction such as var (id, style, setting, time) = evt, in field
        /// order.
        /// </summary>
        public void Deconstruct(
            out System.Guid EventId,
            out StyleId StyleId,
            out StyleGlobalSetting GlobalSetting,
            out System.DateTime TimeStamp
        )
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            GlobalSetting = this.GlobalSetting;
            TimeStamp = this.TimeStamp;
        }

        public void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context
        )
        {
            info.AddValue("EventId", EventId);
            info.AddValue("StyleId", StyleId);
            info.AddValue("GlobalSetting", GlobalSetting);
            info.AddValue("TimeStamp", TimeStamp);
        }

        /// <summary>
        /// True for the same reference, including both null; a null x with a non-null y yields null
        /// from x?.Equals, which is not true, so the result is false.
        /// </summary>
        public static bool operator ==(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || x?.Equals(y) == true;

        public static bool operator !=(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater; a non-null x compared with null y gets 1 from CompareTo, so x
        /// &gt; null is true.
        /// </summary>
        public static bool operator >(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any non-null value, so null &lt; y is true for non-null y; otherwise
        /// CompareTo decides.
        /// </summary>
        public static bool operator <(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Same reference (including both null) counts as equal; a null x against a non-null y
        /// gives false.
        /// </summary>
        public static bool operator >=(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Mirrors &gt;=: same reference or null x against non-null y is true; otherwise CompareTo
        /// decides.
        /// </summary>
        public static bool operator <=(DeletedStyleGlobalSettingEvent x, DeletedStyleGlobalSettingEvent y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Fields are checked in declared order and the first mismatch returns false; a null other
        /// is never equal.
        /// </summary>
        public bool Equals(DeletedStyleGlobalSettingEvent other)
        {
            if (isnull(other))
                return false;
            if (!default(EqDefault<System.Guid>).Equals(EventId, other.EventId))
                return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId))
                return false;
            if (!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting))
                return false;
            if (!default(EqDefault<System.DateTime>).Equals(TimeStamp, other.TimeStamp))
                return false;
            return true;
        }

        /// <summary>
        /// An object of any other type, including a different StyleEvent case, is never equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DeletedStyleGlobalSettingEvent && Equals((DeletedStyleGlobalSettingEvent)obj);

        public override bool Equals(StyleEvent obj) =>
            obj is DeletedStyleGlobalSettingEvent &&
            Equals((DeletedStyleGlobalSettingEvent)obj);

        /// <summary>
        /// Anything that is not this type, null included, compares as greater-than (1) here, while
        /// the StyleEvent overload below orders other cases by Tag.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is DeletedStyleGlobalSettingEvent
                ? CompareTo((DeletedStyleGlobalSettingEvent)obj)
                : 1;

        /// <summary>
        /// Three outcomes: same type compares field by field, null gives 1, and any other
        /// StyleEvent case compares Tag values.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj is DeletedStyleGlobalSettingEvent
                ? CompareTo((DeletedStyleGlobalSettingEvent)obj)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Lexicographic comparison, with EventId first, so events with different ids never reach
        /// the later fields; TimeStamp decides only when the first three are equal. A null other
        /// sorts before this.
        /// </summary>
        public int CompareTo(DeletedStyleGlobalSettingEvent other)
        {
            if (isnull(other))
                return 1;

            var c = 0;
            c = default(OrdDefault<System.Guid>).Compare(EventId, other.EventId);
            if (c != 0) return c;
            c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (c != 0) return c;
            c = default(OrdDefault<StyleGlobalSetting>).Compare(GlobalSetting, other.GlobalSetting);
            if (c != 0) return c;
            c = default(OrdDefault<System.DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (c != 0) return c;
            return 0;
        }

        /// <summary>
        /// FNV-1a style mixing: -2128831035 is the 32-bit FNV offset basis as a signed int, and
        /// each field's hash is XORed in and then multiplied by the FNV prime 16777619. Field order
        /// matters, and it uses the same fields as Equals, so equal events hash equally.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -2128831035;
            hash = ((default(HashableDefault<System.Guid>).GetHashCode(EventId) ^ hash) * 16777619);
            hash = ((default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619);
            hash = ((default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting) ^ hash) * 16777619);
            hash = ((default(HashableDefault<System.DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619);
            return hash;
        }

        /// <summary>
        /// Produces text like "(EventId: &lt;guid&gt;, &lt;style&gt;, &lt;setting&gt;,
        /// &lt;time&gt;)"; only the first value carries a label.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(
                "(EventId: ");
            sb.Append(isnull(EventId) ? "null" : $"{EventId}");
            sb.Append(", ");
            sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
            sb.Append(", ");
            sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument means keep the current value, which is why Guid and DateTime are taken
        /// as nullable. For example, evt.With(TimeStamp: t) copies the other three fields. Because
        /// null means keep, StyleId or GlobalSetting cannot be set to null this way.
        /// </summary>
        public DeletedStyleGlobalSettingEvent With(
            System.Guid? EventId = null,
            StyleId StyleId = null,
            StyleGlobalSetting GlobalSetting = null,
            System.DateTime? TimeStamp = null
        ) =>
            new DeletedStyleGlobalSettingEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                GlobalSetting ?? this.GlobalSetting,
                TimeStamp ?? this.TimeStamp
            );

        /// <summary>
        /// Each static lens exposes one field for composable get and set; all four return instances
        /// stored once in LensFields.
        /// </summary>
        public static LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.Guid> eventId =>
            LensFields.EventIdLens;

        public static LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleId> styleId =>
            LensFields.StyleIdLens;

        public static LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleGlobalSetting> globalSetting =>
            LensFields.GlobalSettingLens;

        public static LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.DateTime> timeStamp =>
            LensFields.TimeStampLens;

        /// <summary>
        /// Holds the lens instances as static readonly fields. Each setter is curried: it takes the
        /// new value, then the event, and returns a copy built by With, leaving the original
        /// unchanged.
        /// </summary>
        static class LensFields
        {
            public static readonly LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.Guid> EventIdLens =
                LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.Guid>.New(
                    Get: a => a.EventId,
                    Set: a =>
                        g => g.With(EventId: a));

            public static readonly LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleId> StyleIdLens =
                LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleId>.New(
                    Get: a => a.StyleId,
                    Set: a => 
                        g => g.With(StyleId: a));

            public static readonly LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleGlobalSetting> GlobalSettingLens =
                LanguageExt.Lens<DeletedStyleGlobalSettingEvent, StyleGlobalSetting>.New(
                    Get: a => a.GlobalSetting,
                    Set: a => 
                        g => g.With(GlobalSetting: a));

            public static readonly LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.DateTime> TimeStampLens =
                LanguageExt.Lens<DeletedStyleGlobalSettingEvent, System.DateTime>.New(
                    Get: a => a.TimeStamp,
                    Set: a => 
                        g => g.With(TimeStamp: a));
        }
    }
}
