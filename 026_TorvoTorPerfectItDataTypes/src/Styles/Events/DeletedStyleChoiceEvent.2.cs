/*
 * Holds a record of one deleted style choice as one case of the style event union, selected
 * through Match and identified by Tag 7. Values are built by the constructor or New, and copied
 * with changes through With or the static lenses. GetObjectData writes the six fields under their
 * nameof keys and the private constructor reads them back under the same keys. Equality, ordering
 * and hashing all walk the fields in one order: EventId, StyleId, CheckId, Group, Choice,
 * TimeStamp.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	[Serializable]
    public sealed class DeletedStyleChoiceEvent: _StyleEventBase, IEquatable<DeletedStyleChoiceEvent>, IComparable<DeletedStyleChoiceEvent>, IComparable
    {
        /// <summary>
        /// Stores each argument as given, with no checks.
        /// </summary>
        public DeletedStyleChoiceEvent(Guid EventId, StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice, DateTime TimeStamp) {
            this.EventId = EventId;
            this.StyleId = StyleId;
            this.CheckId = CheckId;
            this.Group = Group;
            this.Choice = Choice;
            this.TimeStamp = TimeStamp;
        }
#pragma warning disable 0169, 0414
        /// <summary>
        /// Reads each field under the same nameof key that GetObjectData writes, so renaming a
        /// field changes its key and data written under the old name no longer reads back.
        /// SerializationInfo.GetValue throws a SerializationException when a key is absent.
        /// </summary>
        DeletedStyleChoiceEvent(SerializationInfo info, StreamingContext context)
            : this(EventId: (Guid)info.GetValue(nameof(EventId), typeof(Guid))
                 , StyleId: (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId))
                 , CheckId: (CheckId)info.GetValue(nameof(CheckId), typeof(CheckId))
                 , Group: (Option<StyleChoiceGroup>)info.GetValue(nameof(Group), typeof(Option<StyleChoiceGroup>))
                 , Choice: (StyleChoice)info.GetValue(nameof(Choice), typeof(StyleChoice))
                 , TimeStamp: (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime))) { }
#pragma warning restore 0169, 0414
        public readonly Guid EventId;
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
        public readonly Option<StyleChoiceGroup> Group;
		public readonly StyleChoice Choice;
		public readonly DateTime TimeStamp;
		
		/// <summary>
		/// CompareTo(StyleEvent) orders events of different kinds by this number. Seven is also
		/// this case's position in Match's parameter list, counting from one.
		/// </summary>
		public override int Tag => 7;
		/// <summary>
		/// Ignores every handler except the DeletedStyleChoiceEvent one, which it calls with this
		/// instance.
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
                DeletedStyleChoiceEvent(this);
        public static DeletedStyleChoiceEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice, DateTime TimeStamp) =>
            new DeletedStyleChoiceEvent(EventId, StyleId, CheckId, Group, Choice, TimeStamp);
        /// <summary>
        /// Yields the fields in constructor order, so positional patterns and tuple deconstruction
        /// line up with New.
        /// </summary>
        public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out DateTime TimeStamp) {
            EventId = this.EventId;
            StyleId = this.StyleId;
            CheckId = this.CheckId;
            Group = this.Group;
            Choice = this.Choice;
            TimeStamp = this.TimeStamp;
        }

        /// <summary>
        /// The keys here must stay in step with the ones the serialization constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue(nameof(EventId), EventId);
            info.AddValue(nameof(StyleId), StyleId);
            info.AddValue(nameof(CheckId), CheckId);
            info.AddValue(nameof(Group), Group);
            info.AddValue(nameof(Choice), Choice);
            info.AddValue(nameof(TimeStamp), TimeStamp);
        }
        
		/// <summary>
		/// Two nulls are equal through ReferenceEquals. When only x is null, x?.Equals gives null
		/// and the result is false. Otherwise the fields are compared.
		/// </summary>
		public static bool operator ==(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
		public static bool operator !=(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) => !(x == y);
		/// <summary>
		/// A null x is never greater. A non-null x against a null y is greater, because CompareTo
		/// returns 1 for null.
		/// </summary>
		public static bool operator >(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
			!ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		/// <summary>
		/// Null sorts below any instance: a null x with a non-null y gives true. Two nulls, or one
		/// shared reference, give false.
		/// </summary>
		public static bool operator <(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
			!ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);
		public static bool operator >=(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
			ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);
		/// <summary>
		/// Follows the same null rules as the less-than operator, and it also holds for two nulls
		/// or one shared reference.
		/// </summary>
		public static bool operator <=(DeletedStyleChoiceEvent x, DeletedStyleChoiceEvent y) =>
			ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);
		/// <summary>
		/// Compares the fields in declaration order and stops at the first mismatch. A null other
		/// is never equal.
		/// </summary>
		public bool Equals(DeletedStyleChoiceEvent other) {
			if (isnull(other)) return false;
			if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) return false;
			if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) return false;
			if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
			
			return true;
		}
        /// <summary>
        /// Any other runtime type, including another style event kind or null, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is DeletedStyleChoiceEvent && Equals((DeletedStyleChoiceEvent)obj);
        public override bool Equals(StyleEvent obj) => obj is DeletedStyleChoiceEvent && Equals((DeletedStyleChoiceEvent)obj);
        /// <summary>
        /// Anything that is not a DeletedStyleChoiceEvent, null included, returns 1, so this
        /// instance sorts after it.
        /// </summary>
        public override int CompareTo(object obj) =>
			obj is DeletedStyleChoiceEvent
				? CompareTo(obj as DeletedStyleChoiceEvent)
				: 1;
        
		/// <summary>
		/// Across kinds the Tags decide. Against an event with Tag 3, 7.CompareTo(3) is positive,
		/// so this event sorts after it. Null gives 1.
		/// </summary>
		public override int CompareTo(StyleEvent obj) =>
			obj is DeletedStyleChoiceEvent
				? CompareTo(obj as DeletedStyleChoiceEvent)
				: obj == null ? 1 : Tag.CompareTo(obj.Tag);
        
		/// <summary>
		/// Orders lexicographically by the fields: the first non-zero comparison decides. TimeStamp
		/// comes last, so it only separates events that match on every other field, and EventId
		/// dominates all ordering.
		/// </summary>
		public int CompareTo(DeletedStyleChoiceEvent other) {
			if (isnull(other)) return 1;			
			
            var cmp = 0;
			cmp = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
            if (cmp != 0) return cmp;
			cmp = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
            if (cmp != 0) return cmp;
			cmp = default(OrdDefault<CheckId>).Compare(CheckId, other.CheckId);
            if (cmp != 0) return cmp;
			cmp = default(OrdDefault<Option<StyleChoiceGroup>>).Compare(Group, other.Group);
            if (cmp != 0) return cmp;
			cmp = default(OrdDefault<StyleChoice>).Compare(Choice, other.Choice);
            if (cmp != 0) return cmp;
			cmp = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
            if (cmp != 0) return cmp;
			
			return 0;
		}
        /// <summary>
        /// Uses the FNV-1a style constants: offset basis 2166136261 and prime 16777619. It mixes
        /// the same fields that Equals compares, so equal events hash alike.
        /// </summary>
        public override int GetHashCode() {
            // Lets the cast of 2166136261, which is above int.MaxValue, compile and lets each
            // multiplication wrap instead of throwing.
            unchecked {
				int hash = (int)2166136261;
				hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<CheckId>).GetHashCode(CheckId)) * 16777619;
				hash = (hash ^ default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleChoice>).GetHashCode(Choice)) * 16777619;
				hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
				return hash;
            }
        }
        /// <summary>
        /// Produces text such as "DeletedStyleChoiceEvent(EventId: ..., StyleId: ..., ...)". A null
        /// field prints as "(null)" with no label. The Guid and DateTime fields are value types, so
        /// they always print with their label.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder("DeletedStyleChoiceEvent(");
			sb.Append(isnull(EventId) ? "(null)" : $"EventId: {EventId}").Append(", ");
			sb.Append(isnull(StyleId) ? "(null)" : $"StyleId: {StyleId}").Append(", ");
			sb.Append(isnull(CheckId) ? "(null)" : $"CheckId: {CheckId}").Append(", ");
			sb.Append(isnull(Group) ? "(null)" : $"Group: {Group}").Append(", ");
			sb.Append(isnull(Choice) ? "(null)" : $"Choice: {Choice}").Append(", ");
			sb.Append(isnull(TimeStamp) ? "(null)" : $"TimeStamp: {TimeStamp}");
			sb.Append(')');
			return sb.ToString();
        }
		/// <summary>
		/// A null argument means "keep the current value", so With cannot set StyleId, CheckId or
		/// Choice to null. Group is a nullable Option, so passing None explicitly sets Group to
		/// None, while leaving it out keeps the existing Group.
		/// </summary>
		public DeletedStyleChoiceEvent With(
				Guid? EventId = null,
				StyleId StyleId = null,
				CheckId CheckId = null,
                Option<StyleChoiceGroup>? Group = null,
				StyleChoice Choice = null,
				DateTime? TimeStamp = null)
			=>new DeletedStyleChoiceEvent(
				EventId ?? this.EventId,
				StyleId ?? this.StyleId,
				CheckId ?? this.CheckId,
				Group ?? this.Group,
				Choice ?? this.Choice,
				TimeStamp ?? this.TimeStamp);
		
		/// <summary>
		/// Each lens reads one field and sets it by building a new instance through With, leaving
		/// the source instance unchanged.
		/// </summary>
		public static Lens<DeletedStyleChoiceEvent, Guid> eventId { get; } =
			Lens<DeletedStyleChoiceEvent, Guid>.New(a => a.EventId, a => b => b.With(EventId: a));
		/// <summary>
		/// Setting null through this lens keeps the old StyleId, because With reads null as "no
		/// change". The checkId and choice lenses behave the same way.
		/// </summary>
		public static Lens<DeletedStyleChoiceEvent, StyleId> styleId { get; } =
			Lens<DeletedStyleChoiceEvent, StyleId>.New(a => a.StyleId, a => b => b.With(StyleId: a));
		public static Lens<DeletedStyleChoiceEvent, CheckId> checkId { get; } =
			Lens<DeletedStyleChoiceEvent, CheckId>.New(a => a.CheckId, a => b => b.With(CheckId: a));
		/// <summary>
		/// Setting None through this lens replaces Group, because the value reaches With as a
		/// non-null nullable Option.
		/// </summary>
		public static Lens<DeletedStyleChoiceEvent, Option<StyleChoiceGroup>> group { get; } =
			Lens<DeletedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(Group: a));
		public static Lens<DeletedStyleChoiceEvent, StyleChoice> choice { get; } =
			Lens<DeletedStyleChoiceEvent, StyleChoice>.New(a => a.Choice, a => b => b.With(Choice: a));
		public static Lens<DeletedStyleChoiceEvent, DateTime> timeStamp { get; } =
			Lens<DeletedStyleChoiceEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(TimeStamp: a));
	}	
}
