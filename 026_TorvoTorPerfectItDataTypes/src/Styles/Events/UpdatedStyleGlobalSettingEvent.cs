/*
 * Defines an immutable event that records a new value for a style's global setting, with its event
 * id, style id and timestamp. Equality, ordering and hashing walk the four fields in the same
 * fixed order: EventId, StyleId, GlobalSetting, TimeStamp. Events of other kinds are ordered
 * against this one by Tag alone. Serialization stores each field under its field name, and both
 * GetObjectData and the private constructor must use the same keys. With and the static lenses
 * never change an instance; they return modified copies.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events {
	/// <summary>
	/// Event that represents the update of an existing style global setting
	/// </summary>
	[Serializable]
	public sealed class UpdatedStyleGlobalSettingEvent : _StyleEventBase,
		IEquatable<UpdatedStyleGlobalSettingEvent>, IComparable<UpdatedStyleGlobalSettingEvent>, IComparable {
		/// <summary>
		/// The id of the event
		/// </summary>
		public readonly Guid EventId;

		/// <summary>
		/// The id of the style
		/// </summary>
		public readonly StyleId StyleId;

		/// <summary>
		/// The new value of the style global setting
		/// </summary>
		public readonly StyleGlobalSetting GlobalSetting;

		/// <summary>
		/// The timestamp of the event
		/// </summary>
		public readonly DateTime TimeStamp;

		/// <summary>
		/// Stores the arguments as given, with no null checks, so StyleId or GlobalSetting can be
		/// null.
		/// </summary>
		public UpdatedStyleGlobalSettingEvent(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting,
			DateTime TimeStamp) {
			this.EventId = EventId;
			this.StyleId = StyleId;
			this.GlobalSetting = GlobalSetting;
			this.TimeStamp = TimeStamp;
		}

		/// <summary>
		/// Reads the keys that GetObjectData writes; renaming a field changes its nameof key, and
		/// data stored under the old key can no longer be read.
		/// </summary>
		private UpdatedStyleGlobalSettingEvent(SerializationInfo info, StreamingContext context) {
			EventId = (Guid)info.GetValue(nameof(EventId), typeof(Guid));
			StyleId = (StyleId)info.GetValue(nameof(StyleId), typeof(StyleId));
			GlobalSetting = (StyleGlobalSetting)info.GetValue(nameof(GlobalSetting), typeof(StyleGlobalSetting));
			TimeStamp = (DateTime)info.GetValue(nameof(TimeStamp), typeof(DateTime));
		}

		/// <summary>
		/// CompareTo(StyleEvent) compares this number against other event kinds, so changing it
		/// moves this kind within a mixed sorted sequence.
		/// </summary>
		public override int Tag => 21;

		public override RETURN Match<RETURN>(Func<CreatedStyleEvent, RETURN> CreatedStyleEvent,
			Func<UpdatedStyleEvent, RETURN> UpdatedStyleEvent, Func<DeletedStyleEvent, RETURN> DeletedStyleEvent,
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
			Func<DeletedStyleGlobalSettingEvent, RETURN> DeletedStyleGlobalSettingEvent) {
			// Only the handler for this case is invoked; every other delegate is ignored.
			return UpdatedStyleGlobalSettingEvent(this);
		}

		public static UpdatedStyleGlobalSettingEvent New(Guid EventId, StyleId StyleId, StyleGlobalSetting GlobalSetting,
			DateTime TimeStamp) {
			return new UpdatedStyleGlobalSettingEvent(EventId, StyleId, GlobalSetting, TimeStamp);
		}

		/// <summary>
		/// Allows positional deconstruction, e.g. var (id, style, setting, ts) = evt.
		/// </summary>
		public void Deconstruct(out Guid EventId, out StyleId StyleId, out StyleGlobalSetting GlobalSetting,
			out DateTime TimeStamp) {
			EventId = this.EventId;
			StyleId = this.StyleId;
			GlobalSetting = this.GlobalSetting;
			TimeStamp = this.TimeStamp;
		}

		/// <summary>
		/// The key names must match the ones the deserialization constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue(nameof(EventId), EventId);
			info.AddValue(nameof(StyleId), StyleId);
			info.AddValue(nameof(GlobalSetting), GlobalSetting);
			info.AddValue(nameof(TimeStamp), TimeStamp);
		}

		/// <summary>
		/// Two null references count as equal through ReferenceEquals; a null x with a non-null y
		/// gives false through ?? false.
		/// </summary>
		public static bool operator ==(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator !=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			!(x == y);

		/// <summary>
		/// A null x is never greater than anything.
		/// </summary>
		public static bool operator >(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			!ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

		/// <summary>
		/// A null x sorts before any non-null y; two nulls are caught by ReferenceEquals and give
		/// false.
		/// </summary>
		public static bool operator <(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			!ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

		/// <summary>
		/// Reference-equal operands, including two nulls, give true; a null x against a non-null y
		/// gives false.
		/// </summary>
		public static bool operator >=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

		/// <summary>
		/// A null x with a non-null y gives true, so null ranks lowest, matching the &lt; operator.
		/// </summary>
		public static bool operator <=(UpdatedStyleGlobalSettingEvent x, UpdatedStyleGlobalSettingEvent y) =>
			ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

		/// <summary>
		/// Equality check
		/// </summary>
		/// <param name="other">Object to check against</param>
		/// <returns>True if equal</returns>
		public bool Equals(UpdatedStyleGlobalSettingEvent other) {
			// A null argument is never equal to an instance.
			if (isnull(other)) return false;

			// EqDefault applies the type's default equality.
			var compareEventId = default(EqDefault<Guid>);


			// Fields are checked in order, and the first mismatch returns false without checking
			// the rest.
			if (!compareEventId.Equals(EventId, other.EventId)) return false;

			var compareStyleId = default(EqDefault<StyleId>);


			if (!compareStyleId.Equals(StyleId, other.StyleId)) return false;

			var compareGlobalSetting = default(EqDefault<StyleGlobalSetting>);


			if (!compareGlobalSetting.Equals(GlobalSetting, other.GlobalSetting)) return false;

			var compareTimeStamp = default(EqDefault<DateTime>);


			if (!compareTimeStamp.Equals(TimeStamp, other.TimeStamp)) return false;

			return true;
		}

		/// <summary>
		/// Equality check
		/// </summary>
		/// <param name="obj">Object to check against</param>
		/// <returns>True if equal</returns>
		public override bool Equals(object obj) {
			// Objects of any other type are unequal.
			return obj is UpdatedStyleGlobalSettingEvent item && Equals(item);
		}

		/// <summary>
		/// Equality check
		/// </summary>
		/// <param name="obj">Object to check against</param>
		/// <returns>True if equal</returns>
		public override bool Equals(StyleEvent obj) {
			// Other event kinds are never equal to this one, even if they share field values.
			return obj is UpdatedStyleGlobalSettingEvent item && Equals(item);
		}

		/// <summary>
		/// Impose ordering
		/// </summary>
		/// <param name="obj">Object to compare to</param>
		/// <returns>The ordering result</returns>
		public override int CompareTo(object obj) {
			// A null or a non-matching object makes this instance sort after it.
			if (!(obj is UpdatedStyleGlobalSettingEvent item)) return 1;

			return CompareTo(item);
		}

		/// <summary>
		/// Impose ordering
		/// </summary>
		/// <param name="obj">Object to compare to</param>
		/// <returns>The ordering result</returns>
		public override int CompareTo(StyleEvent obj) {
			// Mixed kinds are ordered by Tag: against an event with Tag 3, 21.CompareTo(3) is
			// positive, so this one sorts later.
			if (!(obj is UpdatedStyleGlobalSettingEvent item)) return obj != null ? Tag.CompareTo(obj.Tag) : 1;

			return CompareTo(item);
		}

		/// <summary>
		/// Impose ordering
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns>
		/// -1 it this is earlier in the ordering, 0 if equal, +1 if this is later in the ordering
		/// </returns>
		public int CompareTo(UpdatedStyleGlobalSettingEvent other) {
			// A null argument sorts before this instance.
			if (isnull(other)) return 1;

			var compareresult = 0;
			var compareEventId = default(OrdDefault<Guid>);


			// EventId is compared first, so sorting follows Guid order rather than time; TimeStamp
			// only breaks ties when the first three fields match.
			compareresult = compareEventId.Compare(EventId, other.EventId);
			if (compareresult != 0) return compareresult;

			var compareStyleId = default(OrdDefault<StyleId>);


			compareresult = compareStyleId.Compare(StyleId, other.StyleId);
			if (compareresult != 0) return compareresult;

			var compareGlobalSetting = default(OrdDefault<StyleGlobalSetting>);


			compareresult = compareGlobalSetting.Compare(GlobalSetting, other.GlobalSetting);
			if (compareresult != 0) return compareresult;

			var compareTimeStamp = default(OrdDefault<DateTime>);


			compareresult = compareTimeStamp.Compare(TimeStamp, other.TimeStamp);
			if (compareresult != 0) return compareresult;

			return 0;
		}

		/// <summary>
		/// Uses an FNV-1a 32-bit hash
		/// https://stackoverflow.com/questions/5851841/what-is-a-good-hash-function
		/// </summary>
		/// <returns>A 32-bit unique representation of the object's content</returns>
		public override int GetHashCode() {
			unchecked {
				// FNV offset basis; unchecked lets 2166136261 wrap to -2128831035 as an int and
				// lets the multiplications below overflow without throwing.
				var hashcode = (int)2166136261;
				var combineEventId = default(HashableDefault<Guid>);

				// Each field's whole hash is XORed into the running value, which is then
				// multiplied by the FNV prime 16777619. Because the fields are the same ones
				// Equals compares, equal events hash equally. Swapping the field order changes the
				// result.
				hashcode = (combineEventId.GetHashCode(EventId) ^ hashcode) * 16777619;

				var combineStyleId = default(HashableDefault<StyleId>);

				hashcode = (combineStyleId.GetHashCode(StyleId) ^ hashcode) * 16777619;

				var combineGlobalSetting = default(HashableDefault<StyleGlobalSetting>);

				hashcode = (combineGlobalSetting.GetHashCode(GlobalSetting) ^ hashcode) * 16777619;

				var combineTimeStamp = default(HashableDefault<DateTime>);

				hashcode = (combineTimeStamp.GetHashCode(TimeStamp) ^ hashcode) * 16777619;

				return hashcode;
			}
		}

		/// <summary>
		/// Show the object's content as text
		/// </summary>
		/// <returns>Text representation of the object's content</returns>
		public override string ToString() {
			// Produces text such as "UpdatedStyleGlobalSettingEvent (EventId=..., StyleId=...,
			// GlobalSetting=..., TimeStamp=...)".
			var s =
				new System.Text.StringBuilder(
					$"{nameof(UpdatedStyleGlobalSettingEvent)} (");

			s.Append(isnull(EventId)
				? $"{nameof(EventId)}=None"
				: $"{nameof(EventId)}={EventId}");

			s.Append(", ");
			// A null StyleId is shown as None rather than as empty text.
			s.Append(isnull(StyleId)
				? $"{nameof(StyleId)}=None"
				: $"{nameof(StyleId)}={StyleId}");

			s.Append(", ");
			// A null GlobalSetting is shown as None in the same way.
			s.Append(isnull(GlobalSetting)
				? $"{nameof(GlobalSetting)}=None"
				: $"{nameof(GlobalSetting)}={GlobalSetting}");

			s.Append(", ");
			s.Append(isnull(TimeStamp)
				? $"{nameof(TimeStamp)}=None"
				: $"{nameof(TimeStamp)}={TimeStamp}");

			s.Append(')');
			return s.ToString();
		}

		/// <summary>
		/// A null argument means "keep the current value", so With cannot set StyleId or
		/// GlobalSetting to null. Any argument left out is copied unchanged.
		/// </summary>
		public UpdatedStyleGlobalSettingEvent With(Guid? EventId = null, StyleId StyleId = null,
			StyleGlobalSetting GlobalSetting = null, DateTime? TimeStamp = null) {
			return new UpdatedStyleGlobalSettingEvent(EventId ?? this.EventId, StyleId ?? this.StyleId,
				GlobalSetting ?? this.GlobalSetting, TimeStamp ?? this.TimeStamp);
		}

		/// <summary>
		/// The setter takes the new value a and the event b and returns b.With(a), a copy with only
		/// EventId replaced.
		/// </summary>
		public static Lens<UpdatedStyleGlobalSettingEvent, Guid> eventId { get; } =
			Lens<UpdatedStyleGlobalSettingEvent, Guid>.New(a => a.EventId, a => b => b.With(a));

		/// <summary>
		/// The leading null keeps EventId, so only StyleId is replaced in the copy.
		/// </summary>
		public static Lens<UpdatedStyleGlobalSettingEvent, StyleId> styleId { get; } =
			Lens<UpdatedStyleGlobalSettingEvent, StyleId>.New(a => a.StyleId, a => b => b.With(null, a));

		/// <summary>
		/// The two leading nulls keep EventId and StyleId, so only GlobalSetting is replaced in the
		/// copy.
		/// </summary>
		public static Lens<UpdatedStyleGlobalSettingEvent, StyleGlobalSetting> globalSetting { get; } =
			Lens<UpdatedStyleGlobalSettingEvent, StyleGlobalSetting>.New(a => a.GlobalSetting, a => b => b.With(null, null, a));

		/// <summary>
		/// The three leading nulls keep the first three fields, so only TimeStamp is replaced in
		/// the copy.
		/// </summary>
		public static Lens<UpdatedStyleGlobalSettingEvent, DateTime> timeStamp { get; } =
			Lens<UpdatedStyleGlobalSettingEvent, DateTime>.New(a => a.TimeStamp, a => b => b.With(null, null, null, a));
	}
}
