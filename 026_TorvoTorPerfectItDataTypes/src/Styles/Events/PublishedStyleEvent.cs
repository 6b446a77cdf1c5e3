/*
 * Holds an immutable published-style event made of four values: an event id, a style id, a decimal
 * edition and a timestamp. It plugs into the StyleEvent sum type through Tag and Match. Instances
 * are built with the constructor or New, read back with Deconstruct, and copied with changes
 * through With, which the static lenses also use. Serialization writes and reads the four values
 * under their field names. Equality, ordering and hashing all walk the four fields in the same
 * order: EventId, StyleId, Edition, TimeStamp.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    [System.SerializableAttribute()]
    public sealed class PublishedStyleEvent : _StyleEventBase, IEquatable<PublishedStyleEvent>, IComparable<PublishedStyleEvent>, IComparable
    {
        /// <summary>
        /// All four fields are readonly and only the constructors assign them, so an instance never
        /// changes after creation; With and the lens setters return a new instance instead.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly decimal Edition;
        public readonly DateTime TimeStamp;
        /// <summary>
        /// Stores the arguments as given, with no validation, so a null StyleId is accepted here;
        /// New and With both end up calling this constructor.
        /// </summary>
        public PublishedStyleEvent(Guid EventId, StyleId StyleId, decimal Edition, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.Edition = Edition;
            this.TimeStamp = TimeStamp;
        }

        /// <summary>
        /// Rebuilds an instance from serialized data by reading the same nameof keys that
        /// GetObjectData writes, so renaming a field changes its key and data written under the old
        /// name will no longer be found.
        /// </summary>
        private PublishedStyleEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
            this.EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
            this.StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
            this.Edition = (decimal)info.GetValue(nameof(Edition), typeof(decimal));
            this.TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
        }

        /// <summary>
        /// The tag only matters when this event is compared with a different StyleEvent kind:
        /// CompareTo(StyleEvent) then orders the two by their tags.
        /// </summary>
        public override int Tag => 4;
        /// <summary>
        /// Dispatch ignores every handler except the PublishedStyleEvent one, which receives this
        /// instance; callers must still supply all handlers because the signature is shared across
        /// the sum.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) => PublishedStyleEvent(this);

        /// <summary>
        /// Construct a new PublishedStyleEvent.
        /// </summary>
        public static TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent New(Guid EventId, TorvoTor.PerfectIt.DataTypes.Styles.StyleId StyleId, decimal Edition, DateTime TimeStamp) =>
            new TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent(EventId, StyleId, Edition, TimeStamp);

        /// <summary>
        /// Deconstruct the PublishedStyleEvent into its parts.
        /// </summary>
        public void Deconstruct(out Guid EventId, out TorvoTor.PerfectIt.DataTypes.Styles.StyleId StyleId, out decimal Edition, out DateTime TimeStamp)
        {
            // The outputs follow the constructor's parameter order, so `var (id, style, edition,
            // time) = e;` followed by New(id, style, edition, time) gives an equal event.
            EventId = this.EventId;
            StyleId = this.StyleId;
            Edition = this.Edition;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// Writes the four fields under keys taken from nameof, which are the names the private
        /// deserializing constructor reads back.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), this.StyleId);
            info.AddValue(nameof(Edition), Edition);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals, and a null on the left yields false without
        /// calling Equals, so no NullReferenceException is possible here.
        /// </summary>
        public static bool operator ==(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => object.ReferenceEquals(x, y) || (x is { } && x.Equals(y));
        public static bool operator !=(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => !(x == y);
        /// <summary>
        /// Null sorts lowest: a non-null x against a null y gives CompareTo of 1, so x &gt; null is
        /// true, while null &gt; anything is false.
        /// </summary>
        public static bool operator >(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => !object.ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// A null x is less than any non-null y by the explicit check; when x is non-null, a null y
        /// makes CompareTo return 1, so x &lt; null is false.
        /// </summary>
        public static bool operator <(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => !object.ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
        public static bool operator >=(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => object.ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        /// <summary>
        /// Null &lt;= non-null is true by the explicit check; otherwise the result is the negation
        /// of greater-than as computed by CompareTo.
        /// </summary>
        public static bool operator <=(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent x, TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent y) => object.ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));

        public bool Equals(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent other)
        {
            // A null argument is never equal, which keeps a.Equals(null) false instead of
            // throwing.
            if (isnull(other))
            {
                return false;
            }
            else
            {
                // Fields are checked in declaration order and the first mismatch returns false, so
                // later fields are read only when all earlier ones match.
                if (!default(EqDefault<Guid>).Equals(EventId, other.EventId))
                {
                    return false;
                }
                else
                {
                    if (!default(EqDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>).Equals(this.StyleId, other.StyleId))
                    {
                        return false;
                    }
                    else
                    {
                        if (!default(EqDefault<decimal>).Equals(Edition, other.Edition))
                        {
                            return false;
                        }
                        else
                        {
                            if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp))
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any object that is not a PublishedStyleEvent, null included, is unequal, so events of
        /// different StyleEvent kinds never compare equal.
        /// </summary>
        public override bool Equals(object obj) => obj is PublishedStyleEvent x && this.Equals(x);
        public override bool Equals(StyleEvent obj) => obj is PublishedStyleEvent x && this.Equals(x);

        /// <summary>
        /// A PublishedStyleEvent is routed to the typed overload; anything else, null included,
        /// returns 1 and sorts this instance after it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj switch
            {
                PublishedStyleEvent x => CompareTo(x),
                _ => 1
            };

        /// <summary>
        /// For another StyleEvent kind the result comes from comparing tags; for example, if that
        /// event's Tag is 2, then 4.CompareTo(2) is positive and this event sorts after it.
        /// </summary>
        public override int CompareTo(StyleEvent obj) =>
            obj switch
            {
                PublishedStyleEvent x => CompareTo(x),
                _ => obj is null ? 1 : Tag.CompareTo(obj.Tag)
            };

        public int CompareTo(TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent other)
        {
            if (isnull(other))
            {
                return 1;
            }
            else
            {
                // Ordering is lexicographic over EventId, then StyleId, then Edition, then
                // TimeStamp. For example, two events with the same EventId and StyleId and
                // editions 1.0 and 2.0 compare negative, and TimeStamp is never consulted. Because
                // EventId comes first, this ordering is not chronological.
                var CompareEventId = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
                if (CompareEventId != 0)
                {
                    return CompareEventId;
                }
                else
                {
                    var CompareStyleId = default(OrdDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>).Compare(this.StyleId, other.StyleId);
                    if (CompareStyleId != 0)
                    {
                        return CompareStyleId;
                    }
                    else
                    {
                        var CompareEdition = default(OrdDefault<decimal>).Compare(Edition, other.Edition);
                        if (CompareEdition != 0)
                        {
                            return CompareEdition;
                        }
                        else
                        {
                            var CompareTimeStamp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
                            if (CompareTimeStamp != 0)
                            {
                                return CompareTimeStamp;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                }
            }
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Applies the FNV-1a offset basis and prime: each field's hash is XORed in and
                // then multiplied. The unchecked block lets both the constant cast and the
                // multiplications wrap around instead of throwing. The fields are the same ones
                // Equals compares, so equal events hash equally, which matters because
                // StyleEvent's own GetHashCode throws NotSupportedException.
                int hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
                hash = (hash ^ default(HashableDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>).GetHashCode(this.StyleId)) * 16777619;
                hash = (hash ^ default(HashableDefault<decimal>).GetHashCode(Edition)) * 16777619;
                hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
                return hash;
            }
        } 

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("(");
            // Produces the form "(EventId, StyleId, Edition, TimeStamp)". string.Format uses the
            // current culture, so the Edition and TimeStamp text can differ between machines.
            sb.Append(isnull(EventId) ? "Null" : string.Format("{0}", EventId));
            sb.Append(", ");
            sb.Append(isnull(this.StyleId) ? "Null" : string.Format("{0}", this.StyleId));
            sb.Append(", ");
            sb.Append(isnull(Edition) ? "Null" : string.Format("{0}", Edition));
            sb.Append(", ");
            sb.Append(isnull(TimeStamp) ? "Null" : string.Format("{0}", TimeStamp));
            sb.Append(")");
            return sb.ToString();
        }
        /// <summary>
        /// A null argument means "keep the current value", so only the named arguments change. For
        /// example, e.With(Edition: 3m) copies EventId, StyleId and TimeStamp and replaces only
        /// Edition. For the same reason With cannot set StyleId to null. The lenses below set their
        /// field through this method.
        /// </summary>
        public TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent With(Guid? EventId = null, TorvoTor.PerfectIt.DataTypes.Styles.StyleId StyleId = null, decimal? Edition = null, DateTime? TimeStamp = null) =>
            new TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent(
                EventId ?? this.EventId,
                StyleId ?? this.StyleId,
                Edition ?? this.Edition,
                TimeStamp ?? this.TimeStamp);

        /// <summary>
        /// EventId lens.
        /// </summary>
        public static Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, Guid> eventId => Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, Guid>.New(
            Get: a => a.EventId,
            Set: eventId => a => a.With(EventId: eventId));

        /// <summary>
        /// StyleId lens.
        /// </summary>
        public static Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, TorvoTor.PerfectIt.DataTypes.Styles.StyleId> styleId => Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, TorvoTor.PerfectIt.DataTypes.Styles.StyleId>.New(
            Get: a => a.StyleId,
            Set: styleId => a => a.With(StyleId: styleId));

        /// <summary>
        /// Edition lens.
        /// </summary>
        public static Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, decimal> edition => Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, decimal>.New(
            Get: a => a.Edition,
            Set: edition => a => a.With(Edition: edition));

        /// <summary>
        /// TimeStamp lens.
        /// </summary>
        public static Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, DateTime> timeStamp => Lens<TorvoTor.PerfectIt.DataTypes.Styles.Events.PublishedStyleEvent, DateTime>.New(
            Get: a => a.TimeStamp,
            Set: timeStamp => a => a.With(TimeStamp: timeStamp));
    }
}
