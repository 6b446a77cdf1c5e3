/*
 * An immutable record of a deleted style global setting, holding an event id, a style id, the
 * setting and a timestamp, and forming one case of the style-event union that dispatches on Tag
 * and Match. Match hands this instance to the last of its delegates. Equality, hashing and
 * ordering use the four fields in declaration order through LanguageExt's default Eq, Ord and
 * Hashable instances. CompareTo against another kind of StyleEvent orders by Tag instead.
 * Serialization writes and reads the same four named entries, and With and the static lenses build
 * changed copies instead of mutating.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	using d = DeletedStyleGlobalSettingEvent;

	#region DeletedStyleGlobalSettingEvent

	[Serializable]
	public sealed class DeletedStyleGlobalSettingEvent
		: _StyleEventBase
		, IEquatable<d>
		, IComparable<d>
		, IComparable
	{
		/// <summary>
		/// These fields are read-only and set once, so instances can be shared freely. Their order
		/// here is the order that Equals, CompareTo, GetHashCode and ToString use.
		/// </summary>
		public readonly Guid EventId;
		public readonly StyleId StyleId;
		public readonly StyleGlobalSetting GlobalSetting;
		public readonly DateTime TimeStamp;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeletedStyleGlobalSettingEvent(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting, DateTime TimeStamp)
		{
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.GlobalSetting = GlobalSetting;
			this.TimeStamp = TimeStamp;
		}

		/// <summary>
		/// Deserialization constructor. Each GetValue looks up the same name that GetObjectData
		/// writes, so renaming a field changes the stored key. Data saved under the old name then
		/// fails to load, because GetValue throws when a name is absent.
		/// </summary>
		private DeletedStyleGlobalSettingEvent(SerializationInfo a, StreamingContext b)
		{
			EventId = (Guid)a.GetValue(nameof(EventId), typeof(Guid));
			StyleId = (StyleId)a.GetValue(nameof(StyleId), typeof(StyleId));
			GlobalSetting = (StyleGlobalSetting)a.GetValue(nameof(GlobalSetting), typeof(StyleGlobalSetting));
			TimeStamp = (DateTime)a.GetValue(nameof(TimeStamp), typeof(DateTime));
		}

		/// <summary>
		/// Tag number for each type in the union.
		/// </summary>
		public override Int32 Tag => 22;

		/// <summary>
		/// Match statement.
		/// </summary>
		public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent, Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent, Func<PublishedStyleEvent, RETURN> PublishedStyleEvent, Func<CreatedStyleChoiceEvent, RETURN> CreatedStyleChoiceEvent, Func<UpdatedStyleChoiceEvent, RETURN> UpdatedStyleChoiceEvent, Func<DeletedStyleChoiceEvent, RETURN> DeletedStyleChoiceEvent, Func<CreatedStyleOptionEvent, RETURN> CreatedStyleOptionEvent, Func<UpdatedStyleOptionEvent, RETURN> UpdatedStyleOptionEvent, Func<DeletedStyleOptionEvent, RETURN> DeletedStyleOptionEvent, Func<CreatedStyleCustomOptionEvent, RETURN> CreatedStyleCustomOptionEvent, Func<UpdatedStyleCustomOptionEvent, RETURN> UpdatedStyleCustomOptionEvent, Func<DeletedStyleCustomOptionEvent, RETURN> DeletedStyleCustomOptionEvent, Func<CreatedStyleFineTuningEvent, RETURN> CreatedStyleFineTuningEvent, Func<UpdatedStyleFineTuningEvent, RETURN> UpdatedStyleFineTuningEvent, Func<DeletedStyleFineTuningEvent, RETURN> DeletedStyleFineTuningEvent, Func<CreatedStyleCustomCheckEvent, RETURN> CreatedStyleCustomCheckEvent, Func<UpdatedStyleCustomCheckEvent, RETURN> UpdatedStyleCustomCheckEvent, Func<DeletedStyleCustomCheckEvent, RETURN> DeletedStyleCustomCheckEvent, Func<CreatedStyleGlobalSettingEvent, RETURN> CreatedStyleGlobalSettingEvent, Func<UpdatedStyleGlobalSettingEvent, RETURN> UpdatedStyleGlobalSettingEvent, Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) =>
			DeletedStyleGlobalSettingEvent(this);

		/// <summary>
		/// Construct a DeletedStyleGlobalSettingEvent from its state.
		/// </summary>
		public static DeletedStyleGlobalSettingEvent New(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting, DateTime TimeStamp) =>
			new DeletedStyleGlobalSettingEvent(EventId, StyleId, GlobalSetting, TimeStamp);

		/// <summary>
		/// Destructure into state
		/// </summary>
		public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleGlobalSetting GlobalSetting, out DateTime TimeStamp) {
			// The out parameters follow the constructor's order, so positional deconstruction such
			// as var (id, style, setting, time) = evt lines up with New.
			EventId = this.EventId;
			StyleId = this.StyleId;
			GlobalSetting = this.GlobalSetting;
			TimeStamp = this.TimeStamp;
		}

		/// <summary>
		/// Custom serializer
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys come from nameof, and they must stay identical to the ones the private
			// constructor reads back.
			info.AddValue(nameof(EventId), EventId);
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(GlobalSetting), GlobalSetting);
			info.AddValue(nameof(TimeStamp), TimeStamp);
		}

		/// <summary>
		/// Identical references, including two nulls, are equal. A null left side with a non-null
		/// right side yields false through the ?? fallback, and otherwise the field-by-field Equals
		/// decides.
		/// </summary>
		public static Boolean operator ==(d x, d y) =>
			ReferenceEquals(x, y)
				? true
				: x?.Equals(y) ?? false;

		/// <summary>
		/// Defined as the negation of == so the two operators can never disagree.
		/// </summary>
		public static Boolean operator !=(d x, d y) =>
			!(x == y);

		/// <summary>
		/// A null left side is never greater. A non-null x against a null y is greater, because
		/// CompareTo(null) returns 1.
		/// </summary>
		public static Boolean operator >(d x, d y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);

		/// <summary>
		/// Null sorts below every instance, so null &lt; x is true for non-null x, and two nulls
		/// are not less than each other.
		/// </summary>
		public static Boolean operator <(d x, d y) =>
			!ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));

		/// <summary>
		/// The same reference, or two nulls, satisfies &gt;= at once. A null x against a non-null y
		/// fails.
		/// </summary>
		public static Boolean operator >=(d x, d y) =>
			ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);

		/// <summary>
		/// A null x is &lt;= anything. When x is non-null, the result falls to CompareTo, which
		/// returns 1 for a null y, so x &lt;= null is false.
		/// </summary>
		public static Boolean operator <=(d x, d y) =>
			ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);

		/// <summary>
		/// Equals override
		/// </summary>
		public Boolean Equals(d other)
		{
			// The first differing field ends the check with false, and null is never equal to an
			// instance.
			if (isnull(other)) return false;
			if (!default(EqDefault<Guid>).Equals(EventId, other.EventId)) return false;
			if (!default(EqDefault<StyleId>).Equals(StyleId, other.StyleId)) return false;
			if (!default(EqDefault<StyleGlobalSetting>).Equals(GlobalSetting, other.GlobalSetting)) return false;
			if (!default(EqDefault<DateTime>).Equals(TimeStamp, other.TimeStamp)) return false;
			return true;
		}

		/// <summary>
		/// Equals override
		/// </summary>
		public override Boolean Equals(Object obj) =>
			obj is d d && Equals(d);

		/// <summary>
		/// Equals override
		/// </summary>
		public override Boolean Equals(StyleEvent obj) =>
			obj is d d && Equals(d);

		/// <summary>
		/// CompareTo override
		/// </summary>
		public override Int32 CompareTo(Object obj) =>
			!(obj is d d)
				? 1
				: CompareTo(d);

		/// <summary>
		/// CompareTo override
		/// </summary>
		public override Int32 CompareTo(StyleEvent obj) =>
			!(obj is d d)
				? obj is null
					? 1
					: Tag.CompareTo(obj.Tag)
				: CompareTo(d);

		/// <summary>
		/// CompareTo override
		/// </summary>
		public Int32 CompareTo(d other)
		{
			// A null argument sorts before this instance, which keeps the result consistent with
			// the comparison operators.
			if (isnull(other)) return 1; 
			var cmp = 0;
			// This is lexicographic ordering: EventId decides first. For example, two events with
			// equal ids, styles and settings are ordered only by TimeStamp, with the earlier one
			// giving a negative result.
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
		/// GetHashCode implementation
		/// </summary>
		public override Int32 GetHashCode()
		{
			// unchecked lets the multiplications wrap on overflow. It also allows the cast of
			// 2166136261, which exceeds Int32.MaxValue, to become a negative Int32 instead of
			// failing.
			unchecked
			{
				// FNV-1a style mixing over each field in turn: the running hash is XORed with a
				// field's hash and then multiplied by the FNV prime. Equal instances therefore
				// hash alike, because the same fields feed Equals.
				var hash = (Int32)2166136261;
				hash = (hash ^ default(HashableDefault<Guid>).GetHashCode(EventId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleId>).GetHashCode(StyleId)) * 16777619;
				hash = (hash ^ default(HashableDefault<StyleGlobalSetting>).GetHashCode(GlobalSetting)) * 16777619;
				hash = (hash ^ default(HashableDefault<DateTime>).GetHashCode(TimeStamp)) * 16777619;
				return hash;
			}
		}

		/// <summary>
		/// ToString override
		/// </summary>
		public override String ToString()
		{
			// Fields are written in declaration order inside parentheses, and a field that is null
			// prints as the text null.
			var sb = new StringBuilder("("); 
			sb.Append(isnull(EventId) ? "null" : $"{EventId}");
			sb.Append(");");
			sb.Append(isnull(StyleId) ? "null" : $"{StyleId}");
			sb.Append(");");
			sb.Append(isnull(GlobalSetting) ? "null" : $"{GlobalSetting}");
			sb.Append(");");
			sb.Append(isnull(TimeStamp) ? "null" : $"{TimeStamp}");
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Functional update
		/// </summary>
		public DeletedStyleGlobalSettingEvent With(Guid? EventId = null, StyleId StyleId = null, StyleGlobalSetting GlobalSetting = null, DateTime? TimeStamp = null) =>
			new DeletedStyleGlobalSettingEvent(EventId ?? this.EventId, StyleId ?? this.StyleId, GlobalSetting ?? this.GlobalSetting, TimeStamp ?? this.TimeStamp);

		/// <summary>
		/// Each lens reads its field directly and sets it through With, so setting returns a new
		/// instance and leaves the source unchanged.
		/// </summary>
		public static LanguageExt.Lens<d, Guid> eventId => L.eventIdLens;

		public static LanguageExt.Lens<d, StyleId> styleId => L.styleIdLens;

		public static LanguageExt.Lens<d, StyleGlobalSetting> globalSetting => L.globalSettingLens;

		public static LanguageExt.Lens<d, DateTime> timeStamp => L.timeStampLens;

		/// <summary>
		/// The lens instances live in this nested class so that each is built once, when L is first
		/// touched, and then reused by the public properties.
		/// </summary>
		static class L
		{
			public static readonly LanguageExt.Lens<d, Guid> eventIdLens =
				LanguageExt.Lens<d, Guid>.New(a => a.EventId, EventId => a => a.With(EventId: EventId));

			/// <summary>
			/// Because With treats null as "keep current", setting StyleId or GlobalSetting to null
			/// through these lenses returns a copy with the old value.
			/// </summary>
			public static readonly LanguageExt.Lens<d, StyleId> styleIdLens =
				LanguageExt.Lens<d, StyleId>.New(a => a.StyleId, StyleId => a => a.With(StyleId: StyleId));

			public static readonly LanguageExt.Lens<d, StyleGlobalSetting> globalSettingLens =
				LanguageExt.Lens<d, StyleGlobalSetting>.New(a => a.GlobalSetting, GlobalSetting => a => a.With(GlobalSetting: GlobalSetting));

			public static readonly LanguageExt.Lens<d, DateTime> timeStampLens =
				LanguageExt.Lens<d, DateTime>.New(a => a.TimeStamp, TimeStamp => a => a.With(TimeStamp: TimeStamp));
		}
	}

	#endregion DeletedStyleGlobalSettingEvent
}
