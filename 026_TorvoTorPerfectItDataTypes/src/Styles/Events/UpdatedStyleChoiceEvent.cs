/*
 * An immutable, serializable record that a style choice was updated, and one case of the
 * style-event union with Tag 6. Values come in through the public constructor, New, the
 * serialization constructor, With or the lenses, and are never changed afterwards. Match sends the
 * instance to the handler for its own kind. Equality, ordering and hashing all walk the six fields
 * in the same order. GetObjectData writes the same six keys that the private constructor reads
 * back.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	[Serializable]
	public sealed class UpdatedStyleChoiceEvent : _StyleEventBase, IEquatable<UpdatedStyleChoiceEvent>, IComparable<UpdatedStyleChoiceEvent>, IComparable
	{
		/// <summary>
		/// All six fields are readonly, so an instance never changes after construction; With and
		/// the lens setters return new instances instead.
		/// </summary>
		public readonly Guid EventId;
		public readonly StyleId StyleId;
		public readonly CheckId CheckId;
		public readonly Option<StyleChoiceGroup> Group;
		public readonly StyleChoice Choice;
		public readonly DateTime TimeStamp;

		public UpdatedStyleChoiceEvent(Guid EventId, StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice, DateTime TimeStamp)
		{
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.Group = Group;
			this.Choice = Choice;
			this.TimeStamp = TimeStamp;
		}

		/// <summary>
		/// Reads back the keys written by GetObjectData; renaming a key on only one side makes
		/// deserialization fail for that field.
		/// </summary>
		private UpdatedStyleChoiceEvent(SerializationInfo info, StreamingContext context)
		{
			EventId = (Guid)info.GetValue("EventId", typeof(Guid));
			StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
			CheckId = (CheckId)info.GetValue("CheckId", typeof(CheckId));
			Group = (Option<StyleChoiceGroup>)info.GetValue("Group", typeof(Option<StyleChoiceGroup>));
			Choice = (StyleChoice)info.GetValue("Choice", typeof(StyleChoice));
			TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
		}

		/// <summary>
		/// Used by CompareTo(StyleEvent) to order this event against events of a different kind.
		/// </summary>
		public override int Tag => 6;

		/// <summary>
		/// Calls only the UpdatedStyleChoiceEvent handler and ignores every other argument.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
			UpdatedStyleChoiceEvent(this);

		public static UpdatedStyleChoiceEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, Option<StyleChoiceGroup> Group, StyleChoice Choice, DateTime TimeStamp) =>
			new UpdatedStyleChoiceEvent(EventId, StyleId, CheckId, Group, Choice, TimeStamp);

		[Pure]
		public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out Option<StyleChoiceGroup> Group, out StyleChoice Choice, out DateTime TimeStamp)
		{
			EventId = this.EventId;
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			Group = this.Group;
			Choice = this.Choice;
			TimeStamp = this.TimeStamp;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("EventId", EventId);
			info.AddValue("StyleId", StyleId);
			info.AddValue("CheckId", CheckId);
			info.AddValue("Group", Group);
			info.AddValue("Choice", Choice);
			info.AddValue("TimeStamp", TimeStamp);
		}

		#region Static comparisons
		/// <summary>
		/// ReferenceEquals returns true when both sides are null; if only x is null, the ?. and ??
		/// false give false, and a null y makes Equals return false.
		/// </summary>
		public static bool operator ==(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y)
		{
			if (ReferenceEquals(x, y)) return true;
			return x?.Equals(y) ?? false;
		}

		public static bool operator !=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
			!(x == y);

		/// <summary>
		/// A null x is never greater. For a non-null x and a null y, CompareTo returns 1, so this
		/// gives true.
		/// </summary>
		public static bool operator >(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
			        !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// A null x is less than any non-null y. When both are null, ReferenceEquals has already
		/// returned false, so CompareTo is never called on null.
		/// </summary>
		public static bool operator <(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
			!ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

		/// <summary>
		/// True for the same reference, including two nulls; otherwise x must be non-null and
		/// compare as not less than y.
		/// </summary>
		public static bool operator >=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
			ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));

		/// <summary>
		/// A null x is at most any y. A non-null x against a null y compares as 1, so the result is
		/// false.
		/// </summary>
		public static bool operator <=(UpdatedStyleChoiceEvent x, UpdatedStyleChoiceEvent y) =>
			(ReferenceEquals(x, y)) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));
		#endregion

		#region Equals overrides
		/// <summary>
		/// Compares fields in declaration order and returns false at the first mismatch, so all six
		/// must match for true.
		/// </summary>
		public bool Equals(UpdatedStyleChoiceEvent other)
		{
			if (isnull(other)) return false;
			if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<CheckId>).Equals(CheckId, other.CheckId)) return false;
			if (!default(EqDefault<Option<StyleChoiceGroup>>).Equals(Group, other.Group)) return false;
			if (!default(EqDefault<StyleChoice>).Equals(Choice, other.Choice)) return false;
			if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
			return true;
		}
		public override bool Equals(Object obj) =>
			obj is UpdatedStyleChoiceEvent item && Equals(item);
		public override bool Equals(StyleEvent obj) =>
			obj is UpdatedStyleChoiceEvent item && Equals(item);
		#endregion

		#region IComparable
		/// <summary>
		/// Any object that is not an UpdatedStyleChoiceEvent, null included, ranks below this one,
		/// because the result is 1.
		/// </summary>
		public override int CompareTo(Object obj) =>
			obj is UpdatedStyleChoiceEvent item ? CompareTo(item) : 1;
		/// <summary>
		/// Events of other kinds are ordered by Tag. Against an event whose Tag is 3, this gives
		/// 6.CompareTo(3) &gt; 0, so this event sorts after it.
		/// </summary>
		public override int CompareTo(StyleEvent obj) =>
			obj is UpdatedStyleChoiceEvent item ? CompareTo(item) : (obj is null) ? 1 : Tag.CompareTo(obj.Tag);
		/// <summary>
		/// Lexicographic order: EventId decides first, so TimeStamp only matters when the other
		/// five fields are equal. A null other returns 1.
		/// </summary>
		public int CompareTo(UpdatedStyleChoiceEvent other)
		{
			if (isnull(other)) return 1;
			var cmp = default(int);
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
		#endregion

		#region Hashable overrides
		/// <summary>
		/// FNV-1a style mixing: it starts from the offset basis 2166136261, XORs in each field hash
		/// and multiplies by the prime 16777619. The unchecked block lets the multiplications wrap
		/// instead of throwing, and the field order matches Equals, so equal events hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			var hash = default(int);
			unchecked
			{
				hash = (int)2166136261;
				hash = (default(HashableDefault<Guid>).GetHashCode(EventId) ^ hash) * 16777619;
				hash = (default(HashableDefault<StyleId>).GetHashCode(StyleId) ^ hash) * 16777619;
				hash = (default(HashableDefault<CheckId>).GetHashCode(CheckId) ^ hash) * 16777619;
				hash = (default(HashableDefault<Option<StyleChoiceGroup>>).GetHashCode(Group) ^ hash) * 16777619;
				hash = (default(HashableDefault<StyleChoice>).GetHashCode(Choice) ^ hash) * 16777619;
				hash = (default(HashableDefault<DateTime>).GetHashCode(TimeStamp) ^ hash) * 16777619;
			}
			return hash;
		}
		#endregion

		#region ToString override
		/// <summary>
		/// Produces text such as "UpdatedStyleChoiceEvent(EventId = ..., StyleId = ..., ...)", with
		/// fields in declaration order.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder("UpdatedStyleChoiceEvent(");
			sb.Append(isnull(EventId) ? "EventId = null" : $"EventId = {EventId}");
			sb.Append(", ");
			sb.Append(isnull(StyleId) ? "StyleId = null" : $"StyleId = {StyleId}");
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "CheckId = null" : $"CheckId = {CheckId}");
			sb.Append(", ");
			sb.Append(isnull(Group) ? "Group = null" : $"Group = {Group}");
			sb.Append(", ");
			sb.Append(isnull(Choice) ? "Choice = null" : $"Choice = {Choice}");
			sb.Append(", ");
			sb.Append(isnull(TimeStamp) ? "TimeStamp = null" : $"TimeStamp = {TimeStamp}");
			sb.Append(')');
			return sb.ToString();
		}
		#endregion

		#region With method
		/// <summary>
		/// A null argument means keep the current value. Because of this, With cannot set StyleId,
		/// CheckId or Choice to null; the value-type parameters are made nullable only so they can
		/// be left out.
		/// </summary>
		public UpdatedStyleChoiceEvent With(Guid? EventId = null, StyleId StyleId = null, CheckId CheckId = null, Option<StyleChoiceGroup>? Group = null, StyleChoice Choice = null, DateTime? TimeStamp = null) =>
			new UpdatedStyleChoiceEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CheckId ?? this.CheckId, Group ?? this.Group, Choice ?? this.Choice, TimeStamp ?? this.TimeStamp);
		#endregion

		#region Lenses
		/// <summary>
		/// Each lens reads its field and sets it by calling With with only its own position filled,
		/// so every other field is copied unchanged.
		/// </summary>
		public static Lens<UpdatedStyleChoiceEvent, Guid> eventId =>
			Lens<UpdatedStyleChoiceEvent, Guid>.New(a => a.EventId, a => b => b.With(a, null, null, null, null, null));

		public static Lens<UpdatedStyleChoiceEvent, StyleId> styleId =>
			Lens<UpdatedStyleChoiceEvent, StyleId>.New(a => a.StyleId, a => b => b.With(null, a, null, null, null, null));

		public static Lens<UpdatedStyleChoiceEvent, CheckId> checkId =>
			Lens<UpdatedStyleChoiceEvent, CheckId>.New(a => a.CheckId, a => b => b.With(null, null, a, null, null, null));

		/// <summary>
		/// The setter passes the new Option as the Group argument. An explicit None still replaces
		/// the current group, because only a null Option? is treated as keep.
		/// </summary>
		public static Lens<UpdatedStyleChoiceEvent, Option<StyleChoiceGroup>> group =>
			Lens<UpdatedStyleChoiceEvent, Option<StyleChoiceGroup>>.New(a => a.Group, a => b => b.With(null, null, null, a, null, null));

		public static Lens<UpdatedStyleChoiceEvent, StyleChoice> choice =>
			Lens<UpdatedStyleChoiceEvent, StyleChoice>.New(a => a.Choice, a => b => b.With(null, null, null, null, a, null));

		/// <summary>
		/// Because of With's rules, setting the timestamp through this lens keeps all other fields
		/// of the source event.
		/// </summary>
		public static Lens<UpdatedStyleChoiceEvent, DateTime> timeStamp =>
			Lens<UpdatedStyleChoiceEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(null, null, null, null, null, a));
		#endregion

	}
}
