/*
 * An immutable record of the deletion of a custom check from a style, carrying the event id, the
 * style id, the removed check and a timestamp. It joins the StyleEvent family through Tag and
 * Match. It is serialized through GetObjectData and read back by the private constructor, and both
 * use the same keys. Equality, ordering and hashing each walk the four fields in declaration
 * order. With and the lenses return modified copies, so an instance never changes after
 * construction.
 */
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	using LanguageExt;
	using LanguageExt.ClassInstances;
	using System;
	using System.Runtime.Serialization;
	using static LanguageExt.Prelude;
	using System.Text;
	
	/// <summary>
	/// Serializable, together with GetObjectData and the (SerializationInfo, StreamingContext)
	/// constructor, lets a formatter round-trip this event. The keys are the nameof field names, so
	/// renaming a field also renames its stored key.
	/// </summary>
	[Serializable]
	public sealed class DeletedStyleCustomCheckEvent : _StyleEventBase, IEquatable<DeletedStyleCustomCheckEvent>, IComparable<DeletedStyleCustomCheckEvent>, IComparable
	{
		public readonly  Guid EventId;
		public readonly  StyleId StyleId;
		public readonly  StyleCustomCheck CustomCheck;
		public readonly  DateTime TimeStamp;

		public DeletedStyleCustomCheckEvent(Guid EventId, StyleId StyleId, StyleCustomCheck CustomCheck, DateTime TimeStamp)
		{
			this.EventId  = EventId;
			this.StyleId  = StyleId;
			this.CustomCheck  = CustomCheck;
			this.TimeStamp  = TimeStamp;
		}

		/// <summary>
		/// The serialization infrastructure calls this when reading data back. It fetches each
		/// value by the key GetObjectData wrote and casts it to the field type. A key that is
		/// absent from the data makes GetValue throw a SerializationException.
		/// </summary>
		private DeletedStyleCustomCheckEvent(SerializationInfo info, StreamingContext context)
		{
			EventId  = (Guid) info.GetValue(nameof(EventId), typeof(Guid));
			StyleId  = (StyleId) info.GetValue(nameof(StyleId), typeof(StyleId));
			CustomCheck  = (StyleCustomCheck) info.GetValue(nameof(CustomCheck), typeof(StyleCustomCheck));
			TimeStamp  = (DateTime) info.GetValue(nameof(TimeStamp), typeof(DateTime));
		}

		/// <summary>
		/// Tag identifies this case among the style events. CompareTo(StyleEvent) falls back on it
		/// when ordering events of different kinds, so changing the number changes where this kind
		/// sorts.
		/// </summary>
		public override int Tag => 19;

		/// <summary>
		/// Match takes one handler per event kind but invokes only the DeletedStyleCustomCheckEvent
		/// handler, passing this instance. None of the other delegates is called.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) => DeletedStyleCustomCheckEvent(this);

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
			info.AddValue(nameof(EventId), EventId);
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(CustomCheck), CustomCheck);
			info.AddValue(nameof(TimeStamp), TimeStamp);
		}

		/// <summary>
		/// Two references to the same object, including two nulls, are equal. If only x is null,
		/// x?.Equals yields null and ?? turns it into false. Otherwise the field-by-field Equals
		/// decides.
		/// </summary>
		public static bool operator==(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) ? true : x?.Equals(y) ?? false;
		public static bool operator!=(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => !(x == y);
		/// <summary>
		/// These operators treat null as smaller than any instance. For example, with x null and y
		/// non-null, x &lt; y and x &lt;= y are true while x &gt; y and x &gt;= y are false.
		/// </summary>
		public static bool operator>(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
		public static bool operator<(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || !ReferenceEquals(y, null) && x.CompareTo(y) < 0);
		public static bool operator>=(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
		public static bool operator<=(DeletedStyleCustomCheckEvent x, DeletedStyleCustomCheckEvent y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;

		/// <summary>
		/// Fields are compared in declaration order with each type's default equality, and the
		/// method returns false at the first mismatch. A null argument is never equal.
		/// </summary>
		public  bool Equals(DeletedStyleCustomCheckEvent other) 
		{
			if (isnull(other)) return false;
			if(!new EqDefault<Guid>().Equals(EventId,other.EventId)) return false;
			if(!new EqDefault<StyleId>().Equals(StyleId,other.StyleId)) return false;
			if(!new EqDefault<StyleCustomCheck>().Equals(CustomCheck,other.CustomCheck)) return false;
			if(!new EqDefault<DateTime>().Equals(TimeStamp,other.TimeStamp)) return false;
			return true;
		}

		override public  bool Equals(object obj) => obj is DeletedStyleCustomCheckEvent objDeletedStyleCustomCheckEvent && Equals(objDeletedStyleCustomCheckEvent);
		override public  bool Equals(StyleEvent obj) => obj is DeletedStyleCustomCheckEvent objDeletedStyleCustomCheckEvent && Equals(objDeletedStyleCustomCheckEvent);
		
		/// <summary>
		/// Any argument that is not this type, null included, yields 1, which places this instance
		/// after it.
		/// </summary>
		override public  int CompareTo(object obj) => obj is DeletedStyleCustomCheckEvent objDeletedStyleCustomCheckEvent ? CompareTo(objDeletedStyleCustomCheckEvent) : 1;
		/// <summary>
		/// Between different event kinds the Tag decides. For example, against an event whose Tag
		/// is 17, 19.CompareTo(17) is positive, so this event sorts later.
		/// </summary>
		override public  int CompareTo(StyleEvent obj) => obj is DeletedStyleCustomCheckEvent objDeletedStyleCustomCheckEvent ? CompareTo(objDeletedStyleCustomCheckEvent) : obj is null ? 1 : Tag.CompareTo(obj.Tag);
		
		public  int CompareTo(DeletedStyleCustomCheckEvent other)
		{
			// The comparison is lexicographic. EventId decides first, and StyleId, CustomCheck and
			// TimeStamp are consulted only while all earlier fields tie. As a result, two events
			// with different EventIds order by Guid whatever their timestamps.
			if (isnull(other)) return 1;
			var cmp = 0;
			cmp = new OrdDefault<Guid>().Compare(EventId,other.EventId);
			if(cmp != 0) return cmp;
			cmp = new OrdDefault<StyleId>().Compare(StyleId,other.StyleId);
			if(cmp != 0) return cmp;
			cmp = new OrdDefault<StyleCustomCheck>().Compare(CustomCheck,other.CustomCheck);
			if(cmp != 0) return cmp;
			cmp = new OrdDefault<DateTime>().Compare(TimeStamp,other.TimeStamp);
			if(cmp != 0) return cmp;
			return 0;
		}

		override public  int GetHashCode()
		{
			unchecked
			{
				// This is an FNV-style hash. It starts from 2166136261, which wraps to a negative
				// int when cast. For each field it XORs in the field's hash and then multiplies by
				// 16777619, and unchecked lets that overflow wrap silently. Because equal events
				// have equal fields, they produce equal hashes.
				var hash = (int)2166136261;
				hash = (new HashableDefault<Guid>().GetHashCode(EventId) ^ hash) * 16777619;
				hash = (new HashableDefault<StyleId>().GetHashCode(StyleId) ^ hash) * 16777619;
				hash = (new HashableDefault<StyleCustomCheck>().GetHashCode(CustomCheck) ^ hash) * 16777619;
				hash = (new HashableDefault<DateTime>().GetHashCode(TimeStamp) ^ hash) * 16777619;
				return hash;
			}
		}

		override public string ToString() 
		{
			// The text lists each field as "Name: value", separated by commas. A field is shown as
			// "Name: null" when isnull reports it absent.
			var sb = new StringBuilder("{");
			sb.Append(isnull(EventId) ? "EventId: null" : $"EventId: {EventId}");
			sb.Append(", ");
			sb.Append(isnull(StyleId) ? "StyleId: null" : $"StyleId: {StyleId}");
			sb.Append(", ");
			sb.Append(isnull(CustomCheck) ? "CustomCheck: null" : $"CustomCheck: {CustomCheck}");
			sb.Append(", ");
			sb.Append(isnull(TimeStamp) ? "TimeStamp: null" : $"TimeStamp: {TimeStamp}");
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// An omitted or null argument keeps the current value, so With can replace fields but
		/// never set StyleId or CustomCheck to null. Guid and DateTime are taken as nullable so
		/// that "not given" can be told apart from a real value.
		/// </summary>
		public DeletedStyleCustomCheckEvent With(Guid? EventId = default,StyleId StyleId = null,StyleCustomCheck CustomCheck = null,DateTime? TimeStamp = default) => new DeletedStyleCustomCheckEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, CustomCheck ?? this.CustomCheck, TimeStamp ?? this.TimeStamp);

		/// <summary>
		/// Each lens pairs a getter with a setter built on With. Setting through a lens therefore
		/// returns a new event and leaves the original untouched.
		/// </summary>
		static class Lenses
		{
			public static readonly Lens<DeletedStyleCustomCheckEvent, Guid> eventId = Lens<DeletedStyleCustomCheckEvent, Guid>.New(a => a.EventId, eventId => a => a.With(EventId: eventId));
			public static readonly Lens<DeletedStyleCustomCheckEvent, StyleId> styleId = Lens<DeletedStyleCustomCheckEvent, StyleId>.New(a => a.StyleId, styleId => a => a.With(StyleId: styleId));
			public static readonly Lens<DeletedStyleCustomCheckEvent, StyleCustomCheck> customCheck = Lens<DeletedStyleCustomCheckEvent, StyleCustomCheck>.New(a => a.CustomCheck, customCheck => a => a.With(CustomCheck: customCheck));
			public static readonly Lens<DeletedStyleCustomCheckEvent, DateTime> timeStamp = Lens<DeletedStyleCustomCheckEvent, DateTime>.New(a => a.TimeStamp, timeStamp => a => a.With(TimeStamp: timeStamp));
		}
		/// <summary>
		/// These static properties expose the nested lenses under field-like names, for use in
		/// LanguageExt lens composition.
		/// </summary>
		public static Lens<DeletedStyleCustomCheckEvent, Guid> eventId => Lenses.eventId;
		public static Lens<DeletedStyleCustomCheckEvent, StyleId> styleId => Lenses.styleId;
		public static Lens<DeletedStyleCustomCheckEvent, StyleCustomCheck> customCheck => Lenses.customCheck;
		public static Lens<DeletedStyleCustomCheckEvent, DateTime> timeStamp => Lenses.timeStamp;
	}
}

#pragma warning restore 1591
