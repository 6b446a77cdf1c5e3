/*
 * StyleCache is an immutable record that pairs a map of style definitions keyed by StyleId with a
 * sequence of style events. Instances come from the constructor, New, With or the lenses, and none
 * of these change an existing instance. Equality, ordering, hashing, the checksum and
 * serialization all work field by field, always Styles first and EventLog second. The lenses read
 * a field directly and write through With, so every update yields a new record.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using Utilities = TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
	/// <summary>
	/// StyleCache Record
	/// </summary>
	[Serializable]
	[SourceGenerators.Utilities.ChecksumHash]
	public sealed class StyleCache : IEquatable<StyleCache>, IComparable<StyleCache>, IComparable
	{
		/// <summary>
		/// Styles
		/// </summary>
		public readonly Map<StyleId, StyleDefinition> Styles;

		/// <summary>
		/// Event Log
		/// </summary>
		public readonly Seq<StyleEvent> EventLog;

		/// <summary>
		/// StyleCache constructor
		/// </summary>
		/// <param name="Styles">Styles</param>
		/// <param name="EventLog">Event log</param>
		public StyleCache(Map<StyleId, StyleDefinition> Styles, Seq<StyleEvent> EventLog)
		{
			this.Styles = Styles;
			this.EventLog = EventLog;
		}

		/// <summary>
		/// Restores both fields from the entries named "Styles" and "EventLog". These names must
		/// match the ones written in GetObjectData, because GetValue throws when a name is missing.
		/// </summary>
		StyleCache(SerializationInfo info, StreamingContext context)
		{
			Styles = (Map<StyleId, StyleDefinition>)info.GetValue("Styles", typeof(Map<StyleId, StyleDefinition>));
			EventLog = (Seq<StyleEvent>)info.GetValue("EventLog", typeof(Seq<StyleEvent>));
		}

		/// <summary>
		/// Empty instance
		/// </summary>
		public static readonly StyleCache Empty = new StyleCache(Map<StyleId, StyleDefinition>.Empty, Seq<StyleEvent>.Empty);

		/// <summary>
		/// Create a new StyleCache
		/// </summary>
		public static StyleCache New(Map<StyleId, StyleDefinition> Styles, Seq<StyleEvent> EventLog)
		{
			return new StyleCache(Styles, EventLog);
		}

		/// <summary>
		/// Deconstruct
		/// </summary>
		public void Deconstruct(out Map<StyleId, StyleDefinition> Styles, out Seq<StyleEvent> EventLog)
		{
			Styles = this.Styles;
			EventLog = this.EventLog;
		}

		/// <summary>
		/// Serialize
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The entry names written here are the keys the serialization constructor reads back,
			// so a rename must be made in both places.
			info.AddValue("Styles", Styles);
			info.AddValue("EventLog", EventLog);
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(StyleCache x, StyleCache y)
		{
			// The same reference, including two nulls, counts as equal. Otherwise a null left side
			// is unequal, and a non-null one defers to Equals, which returns false for a null
			// argument.
			return ReferenceEquals(x, y) || (object)x != null && x.Equals(y);
		}

		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator !=(StyleCache x, StyleCache y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Greater than operator
		/// </summary>
		public static bool operator >(StyleCache x, StyleCache y)
		{
		    return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
		}

		/// <summary>
		/// Less than operator
		/// </summary>
		public static bool operator <(StyleCache x, StyleCache y)
		{
		    // A null left side is less than any non-null right side, so nulls sort first. Two
		    // nulls are caught by ReferenceEquals and give false.
		    return !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);
		}

		/// <summary>
		/// Greater than or equal operator
		/// </summary>
		public static bool operator >=(StyleCache x, StyleCache y)
		{
		    return ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);
		}

		/// <summary>
		/// Less than or equal operator
		/// </summary>
		public static bool operator <=(StyleCache x, StyleCache y)
		{
		    // Same null rule as the less-than operator, except that identical references,
		    // including two nulls, count as less than or equal.
		    return ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);
		}

		/// <summary>
		/// Equality test
		/// </summary>
		public bool Equals(StyleCache other)
		{
			// The comparison is structural: two separately built caches with equal maps and equal
			// event sequences are equal.
			return !isnull(other) &&
				default(EqDefault<Map<StyleId, StyleDefinition>>).Equals(Styles, other.Styles) &&
				default(EqDefault<Seq<StyleEvent>>).Equals(EventLog, other.EventLog);
		}

		/// <summary>
		/// Equality test
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is StyleCache value && Equals(value);
		}

		/// <inheritdoc />
		public int CompareTo(object obj)
		{
			// Any object that is not a StyleCache, null included, sorts before this one, so the
			// result is 1.
			return !(obj is StyleCache value) ? 1 : CompareTo(value);
		}

		/// <inheritdoc />
		public int CompareTo(StyleCache other)
		{
			if (isnull(other)) return 1;
			int x = 0;
			// The comparison is lexicographic. Styles decides first, and EventLog is only
			// consulted when the maps compare equal. For example, caches with equal maps and event
			// logs of one event and of no events are ordered by the event logs alone.
			x = default(OrdDefault<Map<StyleId, StyleDefinition>>).Compare(Styles, other.Styles);
			if (x != 0) return x;
			x = default(OrdDefault<Seq<StyleEvent>>).Compare(EventLog, other.EventLog);
			if (x != 0) return x;
			return 0;
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// The mixing uses the FNV-1a offset basis and prime, with field hashes folded in
				// Styles then EventLog. Swapping that order changes every hash, so it must stay
				// aligned with Equals.
				var hash0 = (int)2166136261;
				hash0 = (hash0 ^ default(HashableDefault<Map<StyleId, StyleDefinition>>).GetHashCode(Styles)) * 16777619;
				hash0 = (hash0 ^ default(HashableDefault<Seq<StyleEvent>>).GetHashCode(EventLog)) * 16777619;
				return hash0;
			}
		}

		/// <inheritdoc />
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder("StyleCache(");
			builder.Append(isnull(Styles) ? "Styles: null" : $"Styles: {Styles}");
			builder.Append(", ");
			builder.Append(isnull(EventLog) ? "EventLog: null" : $"EventLog: {EventLog}");
			builder.Append(")");
			return builder.ToString();
		}

		/// <summary>
		/// Cloning with modification
		/// </summary>
		public StyleCache With(
			Map<StyleId, StyleDefinition>? Styles = default,
			Seq<StyleEvent>? EventLog = default)
			=> new StyleCache(
				Styles ?? this.Styles,
				EventLog ?? this.EventLog);
		/// <summary>
		/// Lens
		/// </summary>
		public static Lens<StyleCache, Map<StyleId, StyleDefinition>> styles => Lenses.styles;

		/// <summary>
		/// Lens
		/// </summary>
		public static Lens<StyleCache, Seq<StyleEvent>> eventLog => Lenses.eventLog;

		/// <summary>
		/// Create a checksum hash for this StyleCache
		/// </summary>
		public static int GetChecksumHash(StyleCache value)
		{
			// The checksum combines the per-field hashes in the same Styles-then-EventLog order
			// used by the other members.
			return Utilities.Calculate((Utilities.HashCalculator<Map<StyleId, StyleDefinition>>.Hash, value.Styles), (Utilities.HashCalculator<Seq<StyleEvent>>.Hash, value.EventLog));
		}

		/// <summary>
		/// Each lens getter returns the field as it is, and each setter calls With with only that
		/// field. For example, styles.Set(m)(cache) returns a new cache holding m and the old
		/// EventLog.
		/// </summary>
		static class Lenses
		{
			public static readonly Lens<StyleCache, Map<StyleId, StyleDefinition>> styles = Lens<StyleCache, Map<StyleId, StyleDefinition>>.New(
				static a => a.Styles,
				static a => b => b.With(Styles: a));

			public static readonly Lens<StyleCache, Seq<StyleEvent>> eventLog = Lens<StyleCache, Seq<StyleEvent>>.New(
				static a => a.EventLog,
				static a => b => b.With(EventLog: a));
		}
	}
}
