/*
 * Records that one custom check was removed from a style, as one immutable case among the style
 * events. Instances come from the constructor or New, are copied with changes through With or the
 * static lenses, and are rebuilt from serialization data under the same four names that
 * GetObjectData writes. Equality, ordering and hashing all use the four fields in one order:
 * EventId, StyleId, CustomCheck, TimeStamp. When compared with a different event kind, ordering
 * falls back to the numeric Tag, so all events of this kind sort together.
 */
#pragma warning disable 1591
#pragma warning disable 1573

using System;
using System.Text;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// A style custom check was removed
    /// </summary>
    [Serializable]
    public sealed class DeletedStyleCustomCheckEvent : _StyleEventBase, IEquatable<DeletedStyleCustomCheckEvent>, IComparable<DeletedStyleCustomCheckEvent>, IComparable
    {
        /// <summary>
        /// Event unique identifier
        /// </summary>
        public readonly Guid EventId;
        /// <summary>
        /// Style the custom check belonged to
        /// </summary>
        public readonly StyleId StyleId;
        /// <summary>
        /// Custom check that was removed. All of the properties inside
        /// of the custom check will accurately reflect what was removed.
        /// </summary>
        public readonly StyleCustomCheck CustomCheck;
        /// <summary>
        /// Time that the event was recorded
        /// </summary>
        public readonly DateTime TimeStamp;
        public DeletedStyleCustomCheckEvent(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp) : base()
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CustomCheck = CustomCheck;
            this.TimeStamp = TimeStamp;
        }
        /// <summary>
        /// Serialization constructor: it reads each field by the key GetObjectData writes and
        /// passes them to the public constructor, so a key renamed in only one place breaks
        /// deserialization.
        /// </summary>
        private DeletedStyleCustomCheckEvent(SerializationInfo info, StreamingContext context) : this((Guid)info.GetValue(@"EventId", typeof(Guid)), (StyleId)info.GetValue(@"StyleId", typeof(StyleId)), (StyleCustomCheck)info.GetValue(@"CustomCheck", typeof(StyleCustomCheck)), (DateTime)info.GetValue(@"TimeStamp", typeof(DateTime))) {}
        /// <summary>
        /// Identifies this case among style events; CompareTo(StyleEvent) compares it with another
        /// kind's Tag, so changing it changes how this kind sorts against the others.
        /// </summary>
        public override  int Tag =>  19;
        /// <summary>
        /// Only the handler for this case is invoked, with this instance; every other handler is
        /// ignored.
        /// </summary>
        public override  RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) => DeletedStyleCustomCheckEvent(this);
        public static DeletedStyleCustomCheckEvent New(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp) => new DeletedStyleCustomCheckEvent(EventId, StyleId, CustomCheck, TimeStamp);
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleCustomCheck CustomCheck, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CustomCheck = this.CustomCheck;
            TimeStamp = this.TimeStamp;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(@"EventId", EventId);
            info.AddValue(@"StyleId", StyleId);
            info.AddValue(@"CustomCheck", CustomCheck);
            info.AddValue(@"TimeStamp", TimeStamp);
        }
        /// <summary>
        /// True when both sides are the same reference, including both null; a null left side with
        /// a non-null right gives false; otherwise field equality decides.
        /// </summary>
        public static  bool operator == (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? true : !ReferenceEquals(x, null) ? x.Equals(y) : false;
        public static  bool operator != (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => !(x == y);
        /// <summary>
        /// A null left side is never greater than anything.
        /// </summary>
        public static  bool operator > (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? false : !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left side is less than any non-null right side, so null sorts first; with both
        /// non-null the field comparison decides.
        /// </summary>
        public static  bool operator < (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? false : ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0;
        public static  bool operator >= (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? true : !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        /// <summary>
        /// Like &lt;, but the same reference, including both null, also counts as true.
        /// </summary>
        public static  bool operator <= (DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? true : ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        /// <summary>
        /// Compares all four fields with each type's default equality; all must match, and a null
        /// other gives false.
        /// </summary>
        public bool Equals(DeletedStyleCustomCheckEvent other) =>
            isnull(other)                       ? false :         (default(EqDefault<Guid>).Equals(EventId, other.EventId)
&& default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)
&& default(EqDefault<StyleCustomCheck>).Equals(CustomCheck, other.CustomCheck)
&& default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp));
        public override bool Equals(object obj) => obj is DeletedStyleCustomCheckEvent y ? Equals(y) : false;
        public override bool Equals(StyleEvent obj) => obj is DeletedStyleCustomCheckEvent y ? Equals(y) : false;
        /// <summary>
        /// Any object not of this type, null included, compares as smaller than this one, with no
        /// Tag fallback.
        /// </summary>
        public override int CompareTo(object obj) => obj is DeletedStyleCustomCheckEvent y ? CompareTo(y) : 1;
        /// <summary>
        /// Against another event kind the Tags decide: for a kind whose Tag is 20, 19.CompareTo(20)
        /// gives -1, so this event sorts first.
        /// </summary>
        public override int CompareTo(StyleEvent obj) => obj is DeletedStyleCustomCheckEvent y ? CompareTo(y) : (isnull(obj) ? 1 : Tag.CompareTo(obj.Tag));
        public int CompareTo(DeletedStyleCustomCheckEvent other)
        {
            // An instance always sorts after null.
            if(isnull(other)) return 1;

            int c = 0;
            // Lexicographic order: the first field that differs decides, so two events with
            // different EventIds order by id alone, whatever their times.
            c = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if(c != 0) return c;
            c = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if(c != 0) return c;
            c = default(OrdDefault<StyleCustomCheck>).Compare(CustomCheck, other.CustomCheck);
            if(c != 0) return c;
            c = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if(c != 0) return c;

            return 0;
        }

        
        public override int GetHashCode()
        {
            // FNV-1a style hashing: the 32-bit offset basis is XORed with each field's hash in
            // turn and multiplied by the FNV prime, with unchecked letting the product wrap. It
            // uses the same fields as Equals, so equal events hash alike.
            int hash = unchecked((int)2166136261);
            hash = unchecked((default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619);
            hash = unchecked((default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619);
            hash = unchecked((default(HashableDefault<StyleCustomCheck>).GetHashCode(CustomCheck) ^ hash) * 16777619);
            hash = unchecked((default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619);
            return hash;
        }

        public override string ToString()
        {
            // Produces the four fields in declaration order, comma-separated inside parentheses,
            // e.g. "(id, style, check, time)".
            StringBuilder sb = new StringBuilder(@"(");
            sb.Append(isnull(EventId)   ? "null" : $"{EventId}");
            sb.Append(@", ");
            sb.Append(isnull(StyleId)   ? "null" : $"{StyleId}");
            sb.Append(@", ");
            sb.Append(isnull(CustomCheck)   ? "null" : $"{CustomCheck}");
            sb.Append(@", ");
            sb.Append(isnull(TimeStamp)   ? "null" : $"{TimeStamp}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each null argument keeps the current value, so With(TimeStamp: t) gives a new event with
        /// the same id, style and check and time t. A consequence is that StyleId or CustomCheck
        /// can't be set to null through With.
        /// </summary>
        public DeletedStyleCustomCheckEvent With(Guid? EventId = null, StyleId StyleId = null, StyleCustomCheck CustomCheck = null, DateTime? TimeStamp = null) => 
            new DeletedStyleCustomCheckEvent(
                EventId ?? (this.EventId),
                StyleId ?? (this.StyleId),
                CustomCheck ?? (this.CustomCheck),
                TimeStamp ?? (this.TimeStamp));

        /// <summary>
        /// Get reads the field; Set takes the new value, then an event, and returns a copy made
        /// through With, leaving the original unchanged.
        /// </summary>
        public static Lens<DeletedStyleCustomCheckEvent, Guid> eventId { get; } =
            Lens<DeletedStyleCustomCheckEvent, Guid>.New(
                Get: a => a.EventId,
                Set: a => b => b.With(EventId: a));

        /// <summary>
        /// Same pattern as eventId, for the style the check belonged to.
        /// </summary>
        public static Lens<DeletedStyleCustomCheckEvent, StyleId> styleId { get; } =
            Lens<DeletedStyleCustomCheckEvent, StyleId>.New(
                Get: a => a.StyleId,
                Set: a => b => b.With(StyleId: a));

        /// <summary>
        /// Same pattern, for the removed check; setting it through the lens rebuilds the whole
        /// event.
        /// </summary>
        public static Lens<DeletedStyleCustomCheckEvent, StyleCustomCheck> customCheck { get; } =
            Lens<DeletedStyleCustomCheckEvent, StyleCustomCheck>.New(
                Get: a => a.CustomCheck,
                Set: a => b => b.With(CustomCheck: a));

        /// <summary>
        /// Same pattern, for the recorded time.
        /// </summary>
        public static Lens<DeletedStyleCustomCheckEvent, DateTime> timeStamp { get; } =
            Lens<DeletedStyleCustomCheckEvent, DateTime>.New(
                Get: a => a.TimeStamp,
                Set: a => b => b.With(TimeStamp: a));

    }
}
#pragma warning restore 1591
#pragma warning restore 1573
