using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Linq;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	// ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
	/// <summary>
	/// Style deleted event
	/// </summary>
	[Serializable]
	public sealed class DeletedStyleEvent : _StyleEventBase, IEquatable<DeletedStyleEvent>, IComparable<DeletedStyleEvent>, IComparable
	{
		/// <summary>
		/// A unique ID to identify this event
		/// </summary>
		public static Lens<DeletedStyleEvent, Guid> eventId => Lens<DeletedStyleEvent, Guid>.New(a => a.EventId, eventId => a => a.With(EventId: eventId));

		/// <summary>
		/// ID of the style that was deleted
		/// </summary>
		public static Lens<DeletedStyleEvent, StyleId> styleId => Lens<DeletedStyleEvent, StyleId>.New(a => a.StyleId, styleId => a => a.With(StyleId: styleId));

		/// <summary>
		/// When this event happened
		/// </summary>
		public static Lens<DeletedStyleEvent, DateTime> timeStamp => Lens<DeletedStyleEvent, DateTime>.New(a => a.TimeStamp, timeStamp => a => a.With(TimeStamp: timeStamp));
		/// <summary>
		/// A unique ID to identify this event
		/// </summary>
		public readonly Guid EventId;

		/// <summary>
		/// ID of the style that was deleted
		/// </summary>
		public readonly StyleId StyleId;

		/// <summary>
		/// When this event happened
		/// </summary>
		public readonly DateTime TimeStamp;

		public DeletedStyleEvent(Guid EventId, StyleId StyleId, DateTime TimeStamp)
		{
			// No argument is checked, so StyleId may be null here. With cannot later set StyleId
			// to null, because it reads null as "keep the current value."
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.TimeStamp = TimeStamp;
		}

		private DeletedStyleEvent(
					System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) 
		{
// These three keys must match the ones written in GetObjectData exactly, or data stored earlier
// can no longer be read back. Each value is cast straight to its field type, so a stored value of
// another type throws.
EventId = (Guid)info.GetValue("0zoXsh0VJED-12SoKlG1v37S", typeof(Guid));
StyleId = (StyleId)info.GetValue("uHjFTcfaZ0CPE1w61SKv0w", typeof(StyleId));
TimeStamp = (DateTime)info.GetValue("0zoXse0VJED-12SoDGVsXaEI", typeof(DateTime));
}

		/// <summary>
		/// Comparisons against other style event kinds fall back to comparing Tag, so changing this
		/// value moves deleted events relative to the other kinds in any sorted order.
		/// </summary>
		public override int Tag => 3;

		/// <summary>
		/// Only the DeletedStyleEvent handler is invoked. Every other handler is ignored.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
					DeletedStyleEvent(this);


		/// <summary>
		/// Construct DeletedStyleEvent
		/// </summary>
		/// <param name="EventId">A unique ID to identify this event</param>
		/// <param name="StyleId">ID of the style that was deleted</param>
		/// <param name="TimeStamp">When this event happened</param>
		/// <returns>DeletedStyleEvent</returns>
		public static DeletedStyleEvent New(
			Guid EventId,
			StyleId StyleId,
			DateTime TimeStamp) =>
				new DeletedStyleEvent(EventId, StyleId, TimeStamp);

		/// <summary>
		/// Deconstruct this type (when it's within a DU)
		/// </summary>
		/// <param name="EventId">A unique ID to identify this event</param>
		/// <param name="StyleId">ID of the style that was deleted</param>
		/// <param name="TimeStamp">When this event happened</param>
		public void Deconstruct(out Guid EventId,
			out StyleId StyleId,
			out DateTime TimeStamp)
		{
			// Outputs follow constructor order, so positional patterns read EventId, StyleId,
			// TimeStamp.
			EventId = this.EventId;
			StyleId = this.StyleId;
			TimeStamp = this.TimeStamp;
		}

		public void GetObjectData(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
		{
			// Keep these keys identical to the ones the serialization constructor reads. Renaming
			// one breaks round-tripping of instances that were already stored.
			info.AddValue("0zoXsh0VJED-12SoKlG1v37S", EventId);
			info.AddValue("uHjFTcfaZ0CPE1w61SKv0w", this.StyleId);
			info.AddValue("0zoXse0VJED-12SoDGVsXaEI", this.TimeStamp);
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(DeletedStyleEvent x, DeletedStyleEvent y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		/// <summary>
		/// Not-equal operator
		/// </summary>
		public static bool operator !=(DeletedStyleEvent x, DeletedStyleEvent y) => !(x == y);

		/// <summary>
		/// Greater-than operator
		/// </summary>
		public static bool operator >(DeletedStyleEvent x, DeletedStyleEvent y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y)>0;

		/// <summary>
		/// Less-than operator
		/// </summary>
		public static bool operator <(DeletedStyleEvent x, DeletedStyleEvent y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y)<0);

		/// <summary>
		/// Greater-than-equal operator
		/// </summary>
		public static bool operator >=(DeletedStyleEvent x, DeletedStyleEvent y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y)<0));

		/// <summary>
		/// Less-than-equal operator
		/// </summary>
		public static bool operator <=(DeletedStyleEvent x, DeletedStyleEvent y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y)>0));

		/// <summary>
		/// Equality check
		/// </summary>
		public bool Equals(DeletedStyleEvent other)
		{
			// A null is never equal to an instance. The == operator handles null on both sides
			// through ReferenceEquals before it gets here.
			if (isnull(other)) return false;
			// All three fields must match. Adding a field means adding it here, in CompareTo, in
			// GetHashCode and in both serialization members.
			if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
			return true;
		}

		/// <summary>
		/// Equality check
		/// </summary>
		public override bool Equals(object obj) => obj is DeletedStyleEvent d && Equals(d);

		/// <summary>
		/// Equality check
		/// </summary>
		public override bool Equals(StyleEvent obj) => obj is DeletedStyleEvent d && Equals(d);

		/// <summary>
		/// Compare to another instance of this type and return an int to represent their ordering
		/// </summary>
		public override int CompareTo(object obj) => obj is DeletedStyleEvent d ? CompareTo(d) : 1;

		/// <summary>
		/// Compare to another instance of this type and return an int to represent their ordering
		/// </summary>
		public override int CompareTo(StyleEvent obj) => obj is DeletedStyleEvent d ? CompareTo(d) : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

		/// <summary>
		/// Compare to another instance of this type and return an int to represent their ordering
		/// </summary>
		public int CompareTo(DeletedStyleEvent other)
		{
			// A null other sorts below every instance, so x.CompareTo(null) is 1.
			if (isnull(other)) return 1;
			var x = 0;
			// Fields are compared in declaration order, with EventId first. Sorting is therefore
			// not chronological: TimeStamp only decides when EventId and StyleId are both equal.
			x = default(OrdDefault<Guid>).Compare(EventId, other.EventId);
			if (x != 0) return x;
			x = default(OrdDefault<StyleId>).Compare(StyleId, other.StyleId);
			if (x != 0) return x;
			x = default(OrdDefault<DateTime>).Compare(TimeStamp, other.TimeStamp);
			if (x != 0) return x;
			// Zero is returned only when all three fields compare equal, which keeps ordering
			// consistent with Equals.
			return 0;
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		public override int GetHashCode()
		{
			// The hash starts from a fixed seed, and each field is mixed in by XOR and then
			// multiplied by a fixed prime. The unchecked block lets the multiply wrap on overflow
			// instead of throwing. Equal instances hash alike only while the same fields appear
			// here as in Equals.
			int hash = unchecked((int)2166136261);
			unchecked
			{
				hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
			}
			return hash;
		}

		/// <summary>
		/// Convert tostring
		/// </summary>
		public override string ToString()
		{
			// Produces text such as "DeletedStyleEvent(EventId: …, StyleId: …, TimeStamp: …)".
			var sb = new StringBuilder("DeletedStyleEvent("); 
			sb.Append(isnull(EventId) ? "EventId: <null>" : $"EventId: {EventId}");
			sb.Append(", ");
			sb.Append(isnull(StyleId) ? "StyleId: <null>" : $"StyleId: {StyleId}");
			sb.Append(", ");
			sb.Append(isnull(TimeStamp) ? "TimeStamp: <null>" : $"TimeStamp: {TimeStamp}");
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Construct a new instance.  Any properties not provided will default to the current values.
		/// </summary>
		/// <param name="EventId">A unique ID to identify this event</param>
		/// <param name="StyleId">ID of the style that was deleted</param>
		/// <param name="TimeStamp">When this event happened</param>
		/// <returns></returns>
		public DeletedStyleEvent With(Guid? EventId = null, StyleId StyleId = null, DateTime? TimeStamp = null) =>
			new DeletedStyleEvent(EventId ?? this.EventId, ReferenceEquals(StyleId, null) ? this.StyleId : StyleId, TimeStamp ?? this.TimeStamp);
	}
}
