/*
 * Holds an immutable record of a custom option being created for a style: an event id, the style
 * and check it belongs to, the option itself and a timestamp. It is one case of a family of style
 * events, told apart by Tag and dispatched through Match, which calls only the handler for this
 * case. Equality, ordering and hashing all walk the five fields in the same order, using
 * LanguageExt default type-class instances. Ordering against other event kinds falls back to
 * comparing Tag values. Serialization writes and reads the same five keys, while With and the
 * lenses build modified copies instead of mutating.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
	/// <summary>
	///     <para>Emitted when a custom option is created for a style.</para>
	/// </summary>
	[Serializable]
	public sealed class CreatedStyleCustomOptionEvent
	: _StyleEventBase, IEquatable<CreatedStyleCustomOptionEvent>, IComparable<CreatedStyleCustomOptionEvent>, IComparable
	{
		/// <summary>
		/// Rebuilds an instance from the keys GetObjectData writes. StyleId and CheckId are stored
		/// under "Style" and "Check" rather than their field names, so both methods must be renamed
		/// together or stored data will no longer read back.
		/// </summary>
		private CreatedStyleCustomOptionEvent(SerializationInfo info, StreamingContext context)
		{
			this.EventId = (Guid)info.GetValue("EventId", typeof(Guid));
			this.StyleId = (StyleId)info.GetValue("Style", typeof(StyleId));
			this.CheckId = (CheckId)info.GetValue("Check", typeof(CheckId));
			this.CustomOption = (StyleCustomOption)info.GetValue("CustomOption", typeof(StyleCustomOption));
			this.TimeStamp = (DateTime)info.GetValue("TimeStamp", typeof(DateTime));
		}

		public readonly Guid EventId;

		public readonly StyleId StyleId;

		public readonly CheckId CheckId;

		public readonly StyleCustomOption CustomOption;

		public readonly DateTime TimeStamp;

		public CreatedStyleCustomOptionEvent(Guid EventId, StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp)
		{
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.CheckId = CheckId;
			this.CustomOption = CustomOption;
			this.TimeStamp = TimeStamp;
		}

		/// <summary>
		/// Identifies this case among style events. CompareTo(StyleEvent) orders different kinds by
		/// this number, so changing it reorders mixed lists of events.
		/// </summary>
		public override int Tag => 11;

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
			Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent)
		{
			// Of the 22 handlers passed in, only the one for this case is invoked; the other 21
			// are ignored.
			return CreatedStyleCustomOptionEvent(this);
		}

		/// <summary>
		/// Static factory equivalent to the constructor, handy where a function value is needed.
		/// </summary>
		public static CreatedStyleCustomOptionEvent New(Guid EventId, StyleId StyleId, CheckId CheckId, StyleCustomOption CustomOption, DateTime TimeStamp) => new CreatedStyleCustomOptionEvent(EventId, StyleId, CheckId, CustomOption, TimeStamp);

		/// <summary>
		/// Enables positional deconstruction, e.g. var (id, style, check, option, time) = evt, in
		/// field declaration order.
		/// </summary>
		public void Deconstruct(out Guid EventId, out StyleId StyleId, out CheckId CheckId, out StyleCustomOption CustomOption, out DateTime TimeStamp)
		{
			EventId = this.EventId;
			StyleId = this.StyleId;
			CheckId = this.CheckId;
			CustomOption = this.CustomOption;
			TimeStamp = this.TimeStamp;
		}

		/// <summary>
		/// Used for custom serialization
		/// <seealso cref="System.Runtime.Serialization.ISerializable"/>
		/// </summary>
		/// <param name="info">Serialization information data</param>
		/// <param name="context">Serialization context data</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys here must match those read in the private constructor.
			info.AddValue("EventId", EventId);
			info.AddValue("Style", this.StyleId);
			info.AddValue("Check", this.CheckId);
			info.AddValue("CustomOption", CustomOption);
			info.AddValue("TimeStamp", TimeStamp);
		}

		/// <summary>
		/// Two references to the same object, including two nulls, are equal; a single null is
		/// unequal; otherwise the fields are compared.
		/// </summary>
		public static bool operator ==(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (x is null || y is null) return false;
			return x.Equals(y);
		}

		public static bool operator !=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			return !(x == y);
		}

		/// <summary>
		/// A null left side is never greater. When only y is null, CompareTo returns 1, so x &gt;
		/// null is true.
		/// </summary>
		public static bool operator >(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			if (ReferenceEquals(x, y)) return false;
			if (x is null) return false;
			return x.CompareTo(y) > 0;
		}

		/// <summary>
		/// Null sorts below any instance: null &lt; x is true and x &lt; null is false.
		/// </summary>
		public static bool operator <(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			if (ReferenceEquals(x, y)) return false;
			if (x is null) return true;
			if (y is null) return false;
			return x.CompareTo(y) < 0;
		}

		/// <summary>
		/// Mirrors &gt; with equality added, so x &gt;= null is true and null &gt;= x is false
		/// unless both are null.
		/// </summary>
		public static bool operator >=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (x is null) return false;
			if (y is null) return true;
			return x.CompareTo(y) >= 0;
		}

		/// <summary>
		/// Null is less than or equal to anything; for x &lt;= null, CompareTo returns 1, so the
		/// result is false.
		/// </summary>
		public static bool operator <=(CreatedStyleCustomOptionEvent x, CreatedStyleCustomOptionEvent y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (x is null) return true;
			return x.CompareTo(y) <= 0;
		}

		/// <summary>
		/// Compares EventId, StyleId, CheckId, CustomOption, then TimeStamp, returning false at the
		/// first mismatch. A null argument is never equal.
		/// </summary>
		public bool Equals(CreatedStyleCustomOptionEvent other)
		{
			if (isnull(other)) return false;
			var default20f51e19289f4e959a0869d7ba54cb9f = default(EqDefault<Guid>);
			if (!default20f51e19289f4e959a0869d7ba54cb9f.Equals(EventId, other.EventId)) return false;
			var defaultb24cc9b144d84c60832e6db7da7c38c9 = default(EqDefault<StyleId>);
			if (!defaultb24cc9b144d84c60832e6db7da7c38c9.Equals(this.StyleId, other.StyleId)) return false;
			var def4f3f26e754f54dd98b55fd70ab955720 = default(EqDefault<CheckId>);
			if (!def4f3f26e754f54dd98b55fd70ab955720.Equals(CheckId, other.CheckId)) return false;
			var def77b5b499785e43a2b4aeae09b23c779e = default(EqDefault<StyleCustomOption>);
			if (!def77b5b499785e43a2b4aeae09b23c779e.Equals(CustomOption, other.CustomOption)) return false;
			var defd1ed6ec5da9b4cf9be27e78ba4374d2a = default(EqDefault<DateTime>);
			if (!defd1ed6ec5da9b4cf9be27e78ba4374d2a.Equals(TimeStamp, other.TimeStamp)) return false;
			return true;
		}

		/// <summary>
		/// Any object of another type, or null, is unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CreatedStyleCustomOptionEvent x && Equals(x);
		}

		/// <summary>
		/// Events of a different kind are never equal to this one, even if they hold similar
		/// fields.
		/// </summary>
		public override bool Equals(StyleEvent obj)
		{
			return obj is CreatedStyleCustomOptionEvent x && Equals(x);
		}

		/// <summary>
		/// Anything that is not this event type, including null, makes this instance sort after it.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (!(obj is CreatedStyleCustomOptionEvent x))
				return 1;
			return CompareTo(x);
		}

		/// <summary>
		/// Against a different kind, the Tag values decide. For example, versus a kind whose Tag is
		/// 12, 11.CompareTo(12) is negative, so this event sorts first. A null StyleEvent sorts
		/// before this one.
		/// </summary>
		public override int CompareTo(StyleEvent obj)
		{
			if (!(obj is CreatedStyleCustomOptionEvent x))
				return obj is null ? 1 : Tag.CompareTo(obj.Tag);
			return CompareTo(x);
		}

		/// <summary>
		/// Lexicographic order: EventId decides first, so two events with different EventIds are
		/// ordered by id alone, whatever their timestamps. Later fields only matter on ties. A null
		/// argument returns 1.
		/// </summary>
		public int CompareTo(CreatedStyleCustomOptionEvent other)
		{
			if (isnull(other)) return 1;
			var r = 0;
			var defaulte23ac7d47b0449349656256d5823f596 = default(OrdDefault<Guid>);
			r = defaulte23ac7d47b0449349656256d5823f596.Compare(EventId, other.EventId);
			if (r != 0) return r;
			var def3adf23dcfc0e4f9c83332949b298b92c = default(OrdDefault<StyleId>);
			r = def3adf23dcfc0e4f9c83332949b298b92c.Compare(this.StyleId, other.StyleId);
			if (r != 0) return r;
			var defb729481fbef8440b85a4758e464443de = default(OrdDefault<CheckId>);
			r = defb729481fbef8440b85a4758e464443de.Compare(CheckId, other.CheckId);
			if (r != 0) return r;
			var def55633dbcd7734efb946c7b2375d060ad = default(OrdDefault<StyleCustomOption>);
			r = def55633dbcd7734efb946c7b2375d060ad.Compare(CustomOption, other.CustomOption);
			if (r != 0) return r;
			var def91f32ccf3e164f6ab8146e410005027f = default(OrdDefault<DateTime>);
			r = def91f32ccf3e164f6ab8146e410005027f.Compare(TimeStamp, other.TimeStamp);
			if (r != 0) return r;
			return 0;
		}

		public override int GetHashCode() {
			unchecked {
				// FNV-style hashing starts from the offset basis 2166136261. For each field in
				// turn, the field hash is XORed in and the result is multiplied by the prime
				// 16777619. The unchecked block lets the multiplication wrap on overflow instead
				// of throwing. Equal events share all five fields and so hash alike.
				int hash = (int)2166136261;
				var default83276edc5de04ef980dd219d44bf9bca = default(HashableDefault<Guid>);
				hash = (default83276edc5de04ef980dd219d44bf9bca.GetHashCode(EventId) ^ hash) * 16777619;
				var default692d0cee19be460291259ef857c36276 = default(HashableDefault<StyleId>);
				hash = (default692d0cee19be460291259ef857c36276.GetHashCode(this.StyleId) ^ hash) * 16777619;
				var def61b51f7ed70a49a69fcb67b8f7e18ad2 = default(HashableDefault<CheckId>);
				hash = (def61b51f7ed70a49a69fcb67b8f7e18ad2.GetHashCode(CheckId) ^ hash) * 16777619;
				var default0099231c8583401c9f2b557f3943908f = default(HashableDefault<StyleCustomOption>);
				hash = (default0099231c8583401c9f2b557f3943908f.GetHashCode(CustomOption) ^ hash) * 16777619;
				var default02f4111e1637404fb45640eba456e599 = default(HashableDefault<DateTime>);
				hash = (default02f4111e1637404fb45640eba456e599.GetHashCode(TimeStamp) ^ hash) * 16777619;
				return hash;
			}
		}

		/// <summary>
		/// Produces text such as CreatedStyleCustomOptionEvent(EventId: ..., Style: ..., Check:
		/// ..., CustomOption: ..., TimeStamp: ...). A null field shows as its type name in braces.
		/// The labels Style and Check match the serialization keys, not the field names.
		/// </summary>
		public override string ToString() {
			var sb = new StringBuilder("CreatedStyleCustomOptionEvent(");
			sb.Append(isnull(EventId) ? "EventId: {Guid}" : string.Format("EventId: {0}", EventId));
			sb.Append(", ");
			sb.Append(isnull(this.StyleId) ? "Style: {StyleId}" : string.Format("Style: {0}", this.StyleId));
			sb.Append(", ");
			sb.Append(isnull(CheckId) ? "Check: {CheckId}" : string.Format("Check: {0}", CheckId));
			sb.Append(", ");
			sb.Append(isnull(CustomOption) ? "CustomOption: {StyleCustomOption}" : string.Format("CustomOption: {0}", CustomOption));
			sb.Append(", ");
			sb.Append(isnull(TimeStamp) ? "TimeStamp: {DateTime}" : string.Format("TimeStamp: {0}", TimeStamp));
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Returns a new instance; this one is left unchanged. Each argument left at its default of
		/// null keeps the current value, so a.With(CheckId: c) replaces only CheckId.
		/// </summary>
		public CreatedStyleCustomOptionEvent With(Guid? EventId = default(Guid?), StyleId StyleId = default(StyleId), CheckId CheckId = default(CheckId), StyleCustomOption CustomOption = default(StyleCustomOption), DateTime? TimeStamp = default(DateTime?))
			=> new CreatedStyleCustomOptionEvent(
				EventId ?? this.EventId,
				StyleId ?? this.StyleId,
				CheckId ?? this.CheckId,
				CustomOption ?? this.CustomOption,
				TimeStamp ?? this.TimeStamp);

		/// <summary>
		/// Public static lenses expose the private Lenses instances, letting callers read one field
		/// or produce a copy with that field replaced.
		/// </summary>
		public static Lens<CreatedStyleCustomOptionEvent, Guid> eventId => Lenses.EventId;

		public static Lens<CreatedStyleCustomOptionEvent, StyleId> styleId => Lenses.StyleId;

		public static Lens<CreatedStyleCustomOptionEvent, CheckId> checkId => Lenses.CheckId;

		public static Lens<CreatedStyleCustomOptionEvent, StyleCustomOption> customOption => Lenses.CustomOption;

		public static Lens<CreatedStyleCustomOptionEvent, DateTime> timeStamp => Lenses.TimeStamp;

		/// <summary>
		/// Each lens reads its field directly and writes by calling With with just that argument.
		/// Setting through a lens therefore always yields a new event, and the original is
		/// untouched.
		/// </summary>
		private static class Lenses
		{
			public static readonly Lens<CreatedStyleCustomOptionEvent, Guid> EventId =
				Lens<CreatedStyleCustomOptionEvent, Guid>.New(a => a.EventId, eventId => a => a.With(EventId: eventId));

			public static readonly Lens<CreatedStyleCustomOptionEvent, StyleId> StyleId =
				Lens<CreatedStyleCustomOptionEvent, StyleId>.New(a => a.StyleId, styleId => a => a.With(StyleId: styleId));

			public static readonly Lens<CreatedStyleCustomOptionEvent, CheckId> CheckId =
				Lens<CreatedStyleCustomOptionEvent, CheckId>.New(a => a.CheckId, checkId => a => a.With(CheckId: checkId));

			public static readonly Lens<CreatedStyleCustomOptionEvent, StyleCustomOption> CustomOption =
				Lens<CreatedStyleCustomOptionEvent, StyleCustomOption>.New(a => a.CustomOption, customOption => a => a.With(CustomOption: customOption));

			public static readonly Lens<CreatedStyleCustomOptionEvent, DateTime> TimeStamp =
				Lens<CreatedStyleCustomOptionEvent, DateTime>.New(a => a.TimeStamp, timeStamp => a => a.With(TimeStamp: timeStamp));
		}
	}
}
