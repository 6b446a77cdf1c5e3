/*
 * Defines an immutable event recording that a style option was created for a style and a check,
 * carrying an event id, style id, check id, the option and a timestamp. All five fields are set
 * once by a constructor. Equality, ordering, hashing, text output and serialization then each walk
 * them in the same order. Match hands the event to the one handler for this case, and Tag gives
 * its place among the other style event kinds for cross-kind comparison. Changes are made by
 * copying through With, on which the static lenses build.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    [Serializable]
    public sealed class CreatedStyleOptionEvent : _StyleEventBase, IEquatable<CreatedStyleOptionEvent>, IComparable<CreatedStyleOptionEvent>, IComparable
    {
        /// <summary>
        /// Every field takes part in Equals, CompareTo, GetHashCode, ToString, both serialization
        /// methods, With, Deconstruct and the lenses, so a new field has to be added to each of
        /// them.
        /// </summary>
        public readonly Guid        EventId;
        public readonly StyleId     StyleId;
        public readonly CheckId     CheckId;
        public readonly StyleOption Option;
        public readonly DateTime    TimeStamp;

        #region Constructors
        public CreatedStyleOptionEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleOption Option, DateTime TimeStamp)
        {
            this.EventId   = EventId;
            this.StyleId   = StyleId;
            this.CheckId   = CheckId;
            this.Option    = Option;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Restores the fields from the same keys GetObjectData writes, so renaming a key on one
        /// side leaves the other unable to find its value. EventId and TimeStamp use nameof while
        /// the rest use Pretty.Property, and each field must use the same form in both methods.
        /// </summary>
        private CreatedStyleOptionEvent(SerializationInfo info, StreamingContext context)
        {
            EventId        = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            StyleId        = (StyleId)info.GetValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.StyleId), typeof(StyleId));

            {
                var o    = info.GetValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.CheckId), typeof(CheckId));
                CheckId = (CheckId)o;
            }

            Option         = (StyleOption)info.GetValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.Option), typeof(StyleOption));
            TimeStamp      = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }
        #endregion

        /// <summary>
        /// Orders this kind among style events when kinds differ: against a kind whose Tag is 3,
        /// 8.CompareTo(3) is positive, so this event sorts after it.
        /// </summary>
        public override int Tag => 8;

        /// <summary>
        /// Calls only the handler for this case and ignores the other twenty-one, returning
        /// whatever that handler returns.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<CreatedStyleEvent, RETURN>               CreatedStyleEvent,
            Func<UpdatedStyleEvent, RETURN>               UpdatedStyleEvent,
            Func<DeletedStyleEvent, RETURN>               DeletedStyleEvent,
            Func<PublishedStyleEvent, RETURN>             PublishedStyleEvent,
            Func<CreatedStyleChoiceEvent, RETURN>         CreatedStyleChoiceEvent,
            Func<UpdatedStyleChoiceEvent, RETURN>         UpdatedStyleChoiceEvent,
            Func<DeletedStyleChoiceEvent, RETURN>         DeletedStyleChoiceEvent,
            Func<CreatedStyleOptionEvent, RETURN>         CreatedStyleOptionEvent,
            Func<UpdatedStyleOptionEvent, RETURN>         UpdatedStyleOptionEvent,
            Func<DeletedStyleOptionEvent, RETURN>         DeletedStyleOptionEvent,
            Func<CreatedStyleCustomOptionEvent, RETURN>   CreatedStyleCustomOptionEvent,
            Func<UpdatedStyleCustomOptionEvent, RETURN>   UpdatedStyleCustomOptionEvent,
            Func<DeletedStyleCustomOptionEvent, RETURN>   DeletedStyleCustomOptionEvent,
            Func<CreatedStyleFineTuningEvent, RETURN>     CreatedStyleFineTuningEvent,
            Func<UpdatedStyleFineTuningEvent, RETURN>     UpdatedStyleFineTuningEvent,
            Func<DeletedStyleFineTuningEvent, RETURN>     DeletedStyleFineTuningEvent,
            Func<CreatedStyleCustomCheckEvent, RETURN>    CreatedStyleCustomCheckEvent,
            Func<UpdatedStyleCustomCheckEvent, RETURN>    UpdatedStyleCustomCheckEvent,
            Func<DeletedStyleCustomCheckEvent, RETURN>    DeletedStyleCustomCheckEvent,
            Func<CreatedStyleGlobalSettingEvent, RETURN>  CreatedStyleGlobalSettingEvent,
            Func<UpdatedStyleGlobalSettingEvent, RETURN>  UpdatedStyleGlobalSettingEvent,
            Func<DeletedStyleGlobalSettingEvent, RETURN>  DeletedStyleGlobalSettingEvent)
            => CreatedStyleOptionEvent(this);

        /// <summary>
        /// Static factory taking the constructor's arguments in the same order.
        /// </summary>
        public static CreatedStyleOptionEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleOption Option, DateTime TimeStamp)
            => new CreatedStyleOptionEvent(EventId, StyleId, CheckId, Option, TimeStamp);

        /// <summary>
        /// Yields the fields in constructor order, so positional deconstruction lines up with New.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleOption Option, out DateTime TimeStamp)
        {
            EventId   = this.EventId;
            StyleId   = this.StyleId;
            CheckId   = this.CheckId;
            Option    = this.Option;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes each field under the key the serialization constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.StyleId), StyleId);
            info.AddValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.CheckId), CheckId);
            info.AddValue(Pretty.Property(static (CreatedStyleOptionEvent a) => a.Option), Option);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        #region Operators
        /// <summary>
        /// Two nulls are equal through ReferenceEquals, while a null left side with a non-null
        /// right falls to the false of the ?? fallback.
        /// </summary>
        public static bool operator ==(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => !(x == y);

        /// <summary>
        /// A null left side is never greater, and a non-null x is greater than a null y because
        /// CompareTo(null) returns 1.
        /// </summary>
        public static bool operator >(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// null &lt; non-null is true, but non-null &lt; null is false because CompareTo(null)
        /// returns 1. Two nulls stop at the ReferenceEquals check.
        /// </summary>
        public static bool operator <(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// null &gt;= null is true by reference, any other null left side gives false, and x &gt;=
        /// null holds for any non-null x.
        /// </summary>
        public static bool operator >=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// A null left side is always less than or equal, through ReferenceEquals or the second
        /// clause.
        /// </summary>
        public static bool operator <=(CreatedStyleOptionEvent x, CreatedStyleOptionEvent y)
            => ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;
        #endregion

        #region Equality
        /// <summary>
        /// Compares field by field in declaration order with each type's default equality and stops
        /// at the first mismatch, so events that differ only in TimeStamp are unequal.
        /// </summary>
        public bool Equals(CreatedStyleOptionEvent other)
        {
            if (Prelude.isnull(other)) return false;
            if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
            if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
            if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
            if (!default(EqDefault<StyleOption>).Equals(Option, other.Option)) return false;
            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
            return true;
        }

        public override bool Equals(object obj)
            => obj is CreatedStyleOptionEvent other && Equals(other);

        /// <summary>
        /// Equality across style events: another kind of event, or null, is never equal.
        /// </summary>
        public override bool Equals(StyleEvent obj)
            => obj is CreatedStyleOptionEvent other && Equals(other);
        #endregion

        #region Comparison
        /// <summary>
        /// Any object that is not this type, null included, makes this event compare as greater.
        /// </summary>
        public override int CompareTo(object obj)
            => obj is CreatedStyleOptionEvent other ? CompareTo(other) : 1;

        /// <summary>
        /// The same kind compares by fields, while a different kind compares by Tag alone so its
        /// fields play no part. Null sorts first.
        /// </summary>
        public override int CompareTo(StyleEvent obj)
        {
            if (obj is CreatedStyleOptionEvent other) return CompareTo(other);
            return obj is null ? 1 : Tag.CompareTo(obj.Tag);
        }

        /// <summary>
        /// Lexicographic: EventId decides first, and TimeStamp decides only when the four earlier
        /// fields tie. Two events with equal EventId and StyleId but different CheckId are ordered
        /// by CheckId alone.
        /// </summary>
        public int CompareTo(CreatedStyleOptionEvent other)
        {
            if (Prelude.isnull(other)) return 1;

            var result = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (result != 0) return result;

            result = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (result != 0) return result;

            result = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (result != 0) return result;

            result = default(OrdDefault<StyleOption>).Compare(Option, other.Option);
            if (result != 0) return result;

            return default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
        }
        #endregion

        public override int GetHashCode()
        {
            // Folds each field's hash with the FNV-1a offset basis (2166136261 as a signed int)
            // and prime, XOR then multiply, in Equals' field order so equal events hash alike.
            const int prime = 16777619;
            var hash = -2128831035;
            hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * prime;
            hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * prime;
            hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * prime;
            hash = (default(HashableDefault<StyleOption>).GetHashCode(Option) ^ hash) * prime;
            hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * prime;
            return hash;
        }

        public override string ToString()
        {
            // Produces text like CreatedStyleOptionEvent(EventId: …, StyleId: …, CheckId: …,
            // Option: …, TimeStamp: …), writing [null] in place of a null field.
            var sb = new StringBuilder("CreatedStyleOptionEvent(");
            sb.Append(Prelude.isnull(EventId)   ? "EventId: [null]"   : string.Format("EventId: {0}", EventId));
            sb.Append(", ");
            sb.Append(Prelude.isnull(StyleId)   ? "StyleId: [null]"   : string.Format("StyleId: {0}", StyleId));
            sb.Append(", ");
            sb.Append(Prelude.isnull(CheckId)   ? "CheckId: [null]"   : string.Format("CheckId: {0}", CheckId));
            sb.Append(", ");
            sb.Append(Prelude.isnull(Option)    ? "Option: [null]"    : string.Format("Option: {0}", Option));
            sb.Append(", ");
            sb.Append(Prelude.isnull(TimeStamp) ? "TimeStamp: [null]" : string.Format("TimeStamp: {0}", TimeStamp));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Returns a copy with the given fields replaced. A null or omitted argument keeps the
        /// current value, so With can never clear a field to null.
        /// </summary>
        public CreatedStyleOptionEvent With(Guid? EventId = default, StyleId StyleId = null, CheckId CheckId = null, StyleOption Option = null, DateTime? TimeStamp = default)
            => new CreatedStyleOptionEvent(
                EventId   ?? this.EventId,
                StyleId   ?? this.StyleId,
                CheckId   ?? this.CheckId,
                Option    ?? this.Option,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// Each lens reads one field and sets it through With, returning a new event and leaving
        /// the original unchanged. Setting null through the StyleId, CheckId or option lens keeps
        /// the old value.
        /// </summary>
        public static LanguageExt.Lens<CreatedStyleOptionEvent, Guid>                                    eventId   { get; } = LanguageExt.Lens<CreatedStyleOptionEvent, Guid>.New(a => a.EventId, a => X => X.With(EventId: a));
        public static LanguageExt.Lens<CreatedStyleOptionEvent, StyleId>                                 styleId   { get; } = LanguageExt.Lens<CreatedStyleOptionEvent, StyleId>.New(a => a.StyleId, a => X => X.With(StyleId: a));
        public static LanguageExt.Lens<CreatedStyleOptionEvent, CheckId>                                 checkId   { get; } = LanguageExt.Lens<CreatedStyleOptionEvent, CheckId>.New(a => a.CheckId, a => X => X.With(CheckId: a));
        public static LanguageExt.Lens<CreatedStyleOptionEvent, StyleOption>                             option    { get; } = LanguageExt.Lens<CreatedStyleOptionEvent, StyleOption>.New(a => a.Option, a => X => X.With(Option: a)); 
        public static LanguageExt.Lens<CreatedStyleOptionEvent, DateTime>                                timeStamp { get; } = LanguageExt.Lens<CreatedStyleOptionEvent, DateTime>.New(a => a.TimeStamp, a => X => X.With(TimeStamp: a));         
    }
}
