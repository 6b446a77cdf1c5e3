/*
 * Holds one immutable "custom option created" style event: an event id, the style and check it
 * concerns, the custom option value and a timestamp. It is one case of the style event family:
 * `Match` sends callers to the handler for this case, and `Tag` orders it against other cases.
 * Equality, ordering and hashing all walk the five fields in the same declaration order, so
 * instances behave as values. Binary serialization writes and reads the fields under fixed
 * lowercase keys. `With` makes changed copies, and the static lenses are built on top of `With`.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;

using LanguageExt;

using LanguageExt.ClassInstances;

using static LanguageExt.Prelude;

using System.Linq;

using static LanguageExt.List;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    /// <summary>
    /// Sealed case type of the style event family with field-wise value semantics; two instances
    /// with the same five field values are equal, hash alike and compare as 0.
    /// </summary>
    [SuppressMessage("ReSharper", "UseNameofExpression")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Serializable]
    public sealed class CreatedStyleCustomOptionEvent :
            _StyleEventBase,
            IEquatable<CreatedStyleCustomOptionEvent>,
            IComparable<CreatedStyleCustomOptionEvent>,
            IComparable
    {
        /// <summary>
        /// All fields are readonly, so an instance never changes after construction; use `With` or
        /// a lens to get a modified copy.
        /// </summary>
        public readonly Guid EventId;
        public readonly StyleId StyleId;
        public readonly TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId;
        public readonly StyleCustomOption CustomOption;
        public readonly DateTime TimeStamp;

        public CreatedStyleCustomOptionEvent(Guid EventId, StyleId StyleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp)
        {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.CustomOption = CustomOption;
            this.TimeStamp = TimeStamp;
        }
        /// <summary>
        /// Deserialization constructor; the key strings must stay identical to those written in
        /// `GetObjectData`, or stored data will no longer read back into the right fields.
        /// </summary>
        private CreatedStyleCustomOptionEvent(SerializationInfo info, StreamingContext context)
        {
            EventId = (Guid)info.GetValue("eventId", typeof(Guid));
            StyleId = (StyleId)info.GetValue("styleId", typeof(StyleId));
            CheckId = (TorvoTor.PerfectIt.DataTypes.Checks.CheckId)info.GetValue("checkId", typeof(TorvoTor.PerfectIt.DataTypes.Checks.CheckId));
            CustomOption = (StyleCustomOption)info.GetValue("customOption", typeof(StyleCustomOption));
            TimeStamp = (DateTime)info.GetValue("timeStamp", typeof(DateTime));
        }
        
        /// <summary>
        /// `CompareTo(StyleEvent)` falls back to comparing this number when the other event is a
        /// different case, so cross-case ordering depends entirely on the tag values.
        /// </summary>
        public override int Tag => 11;
        
        /// <summary>
        /// Invokes only the 11th handler, the one for this case, passing this instance; all other
        /// handlers are ignored, so they may be anything, while a null handler for this case would
        /// throw when invoked.
        /// </summary>
        public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
            CreatedStyleCustomOptionEvent(this);

        /// <summary>
        /// Static factory identical to the constructor, handy where a method group or function
        /// value is wanted.
        /// </summary>
        public static CreatedStyleCustomOptionEvent New(Guid EventId, StyleId StyleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp) =>
            new CreatedStyleCustomOptionEvent(EventId, StyleId, CheckId, CustomOption, TimeStamp);
        
        /// <summary>
        /// Enables positional deconstruction such as `var (id, style, check, option, time) = evt;`
        /// in the same field order as the constructor.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId, out StyleCustomOption CustomOption, out DateTime TimeStamp)
        {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            CustomOption = this.CustomOption;
            TimeStamp = this.TimeStamp;
        }
        
        /// <summary>
        /// Stores each field under the same lowercase key that the private constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("eventId", EventId);
            info.AddValue("styleId", StyleId);
            info.AddValue("checkId", CheckId);
            info.AddValue("customOption", CustomOption);
            info.AddValue("timeStamp", TimeStamp);
        }
        
        /// <summary>
        /// The reference check handles both operands being null (true); if only `x` is null, the
        /// `?.` yields null and `?? false` makes the result false.
        /// </summary>
        public static bool operator ==(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            !(x == y);

        /// <summary>
        /// A null left side is never greater; a non-null `x` against a null `y` is greater, because
        /// `CompareTo` returns 1 for null.
        /// </summary>
        public static bool operator >(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is less than any non-null value; identical references, including two nulls, are
        /// never less.
        /// </summary>
        public static bool operator <(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        /// <summary>
        /// Two nulls or the same reference count as equal here; a null `x` against a non-null `y`
        /// is false.
        /// </summary>
        public static bool operator >=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

        /// <summary>
        /// A null `x` is less than or equal to anything: two nulls are caught by the reference
        /// check, and a non-null `y` by the explicit test.
        /// </summary>
        public static bool operator <=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y) =>
            ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);
        
        /// <summary>
        /// Compares fields in declaration order with each type's default equality and stops at the
        /// first mismatch; a null argument is never equal.
        /// </summary>
        public bool Equals(CreatedStyleCustomOptionEvent other)
        {
            if (isnull(other)) return false;

            var eqEventId = default(EqDefault<Guid>);
            if (!eqEventId.Equals(EventId, other.EventId)) return false;    
            var eqStyleId = default(EqDefault<StyleId>);
            if (!eqStyleId.Equals(StyleId, other.StyleId)) return false;    
            var eqCheckId = default(EqDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>);
            if (!eqCheckId.Equals(CheckId, other.CheckId)) return false;    
            var eqCustomOption = default(EqDefault<StyleCustomOption>);
            if (!eqCustomOption.Equals(CustomOption, other.CustomOption)) return false;    
            var eqTimeStamp = default(EqDefault<DateTime>);
            if (!eqTimeStamp.Equals(TimeStamp, other.TimeStamp)) return false;    
            return true;
        }

        /// <summary>
        /// Any object of another type, including null or a different style event case, is unequal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is CreatedStyleCustomOptionEvent y && Equals(y);

        public override bool Equals(StyleEvent obj) =>
            obj is CreatedStyleCustomOptionEvent y && Equals(y);
        
        /// <summary>
        /// Null or an object of another type makes this instance sort after it (returns 1).
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (!(obj is CreatedStyleCustomOptionEvent y)) return 1;
            return CompareTo(y);
        }
        
        /// <summary>
        /// Against a different case, ordering is by `Tag` alone; for example, against an event
        /// whose tag is 12 this returns a negative number whatever the field values.
        /// </summary>
        public override int CompareTo(StyleEvent obj)
        {
            if (!(obj is CreatedStyleCustomOptionEvent y))
            {
                if (obj != null) return Tag.CompareTo(obj.Tag);
                return 1;
            }

            return CompareTo(y);
        }
        
        /// <summary>
        /// Lexicographic order over the fields in declaration order, so `EventId` decides first.
        /// Two events with different event ids are ordered by Guid comparison even if their
        /// timestamps run the other way; `TimeStamp` only matters when the first four fields all
        /// compare equal.
        /// </summary>
        public int CompareTo(CreatedStyleCustomOptionEvent other)
        {
            if (isnull(other)) return 1;
            int _;
            var cmpEventId = default(OrdDefault<Guid>);
            _ = cmpEventId.Compare(EventId, other.EventId);
            if (_ != 0) return _;    
            var cmpStyleId = default(OrdDefault<StyleId>);
            _ = cmpStyleId.Compare(StyleId, other.StyleId);
            if (_ != 0) return _;    
            var cmpCheckId = default(OrdDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>);
            _ = cmpCheckId.Compare(CheckId, other.CheckId);
            if (_ != 0) return _;    
            var cmpCustomOption = default(OrdDefault<StyleCustomOption>);
            _ = cmpCustomOption.Compare(CustomOption, other.CustomOption);
            if (_ != 0) return _;    
            var cmpTimeStamp = default(OrdDefault<DateTime>);
            _ = cmpTimeStamp.Compare(TimeStamp, other.TimeStamp);
            if (_ != 0) return _;    
            return 0;
        }
        
        /// <summary>
        /// Follows the FNV-1a pattern with its standard offset basis and prime: each field hash is
        /// XORed into the running value, which is then multiplied by the prime. It feeds the same
        /// fields that `Equals` checks, so equal instances get equal hashes. Overflow from the
        /// multiplication wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            var hsh = unchecked((int)2166136261);
            var hshEventId = default(HashableDefault<Guid>);
            hsh = (hshEventId.GetHashCode(EventId) ^ hsh) * 16777619;
            var hshStyleId = default(HashableDefault<StyleId>);
            hsh = (hshStyleId.GetHashCode(StyleId) ^ hsh) * 16777619;
            var hshCheckId = default(HashableDefault<TorvoTor.PerfectIt.DataTypes.Checks.CheckId>);
            hsh = (hshCheckId.GetHashCode(CheckId) ^ hsh) * 16777619;
            var hshCustomOption = default(HashableDefault<StyleCustomOption>);
            hsh = (hshCustomOption.GetHashCode(CustomOption) ^ hsh) * 16777619;
            var hshTimeStamp = default(HashableDefault<DateTime>);
            hsh = (hshTimeStamp.GetHashCode(TimeStamp) ^ hsh) * 16777619;
            return hsh;
        }
        
        /// <summary>
        /// Produces the type name followed by the field values separated by single spaces, with
        /// "&lt;null&gt;" shown for any null field.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
        public override string ToString()
        {
            var s = new StringBuilder("CreatedStyleCustomOptionEvent");
            s.Append(isnull(EventId) ? "<null>" : string.Format("{0}", EventId));
            s.Append(" ");
            s.Append(isnull(StyleId) ? "<null>" : string.Format("{0}", StyleId));
            s.Append(" ");
            s.Append(isnull(CheckId) ? "<null>" : string.Format("{0}", CheckId));
            s.Append(" ");
            s.Append(isnull(CustomOption) ? "<null>" : string.Format("{0}", CustomOption));
            s.Append(" ");
            s.Append(isnull(TimeStamp) ? "<null>" : string.Format("{0}", TimeStamp));
            s.Append(')');
            return s.ToString();
        }
        
        /// <summary>
        /// Nullable parameters default to null, and a null argument keeps the current value. For
        /// example, `evt.With(TimeStamp: t)` copies the other four fields unchanged. As a
        /// consequence, `With` cannot set a reference field to null.
        /// </summary>
        public CreatedStyleCustomOptionEvent With(Guid? EventId = null, StyleId StyleId = null, TorvoTor.PerfectIt.DataTypes.Checks.CheckId CheckId = null, StyleCustomOption CustomOption = null, DateTime? TimeStamp = null) =>
            new CreatedStyleCustomOptionEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CheckId ?? this.CheckId, CustomOption ?? this.CustomOption, TimeStamp ?? this.TimeStamp);
        

        /// <summary>
        /// Each lens reads a field directly and writes through `With`, so setting a value returns a
        /// new instance and leaves the original untouched; through `With`, setting a null reference
        /// value keeps the old one.
        /// </summary>
        private static class LensFields
        {
            public static readonly LanguageExt.Lens<CreatedStyleCustomOptionEvent, Guid> EventIdLens =           LanguageExt.Lens<CreatedStyleCustomOptionEvent, Guid>.New(a        => a.EventId       ,a => b => b.With(EventId       : a))    ;
            public static readonly LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleId> StyleIdLens =           LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleId>.New(a        => a.StyleId       ,a => b => b.With(StyleId       : a))    ;
            public static readonly LanguageExt.Lens<CreatedStyleCustomOptionEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> CheckIdLens =           LanguageExt.Lens<CreatedStyleCustomOptionEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId>.New(a        => a.CheckId       ,a => b => b.With(CheckId       : a))    ;
            public static readonly LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleCustomOption> CustomOptionLens =           LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleCustomOption>.New(a        => a.CustomOption       ,a => b => b.With(CustomOption       : a))    ;
            public static readonly LanguageExt.Lens<CreatedStyleCustomOptionEvent, DateTime> TimeStampLens =           LanguageExt.Lens<CreatedStyleCustomOptionEvent, DateTime>.New(a        => a.TimeStamp       ,a => b => b.With(TimeStamp       : a))    ;
        }
        
        /// <summary>
        /// Public static accessors for the cached lenses, named after the fields in lowercase so
        /// they can be composed with other lenses.
        /// </summary>
        public static LanguageExt.Lens<CreatedStyleCustomOptionEvent, Guid> eventId =>           LensFields.EventIdLens;
        
        public static LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleId> styleId =>           LensFields.StyleIdLens;
        
        public static LanguageExt.Lens<CreatedStyleCustomOptionEvent, TorvoTor.PerfectIt.DataTypes.Checks.CheckId> checkId =>           LensFields.CheckIdLens;
        
        public static LanguageExt.Lens<CreatedStyleCustomOptionEvent, StyleCustomOption> customOption =>           LensFields.CustomOptionLens;
        
        public static LanguageExt.Lens<CreatedStyleCustomOptionEvent, DateTime> timeStamp =>           LensFields.TimeStampLens;
    }
}
