/*
 * Declares the abstract HeaderLevel union, whose Match offers two cases: a Word level and a
 * PerfectItDetected level. It is serialized to JSON through JsonDiscriminatedUnionConverter, and
 * HeaderLevelCon builds each case as a HeaderLevel. The operators and Equals(object) route to the
 * abstract typed Equals and CompareTo that each case implements.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
	[Serializable]
	[JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderLevel>))]
	public abstract class HeaderLevel : IEquatable<HeaderLevel>, IComparable<HeaderLevel>, IComparable
	{
		public abstract HeaderLevel Word(WordHeaderLevel level);
		public abstract HeaderLevel PerfectItDetected(PerfectItHeaderLevel level);

		public abstract int Tag { get; }
		public abstract int CompareTo(object obj);
		public abstract int CompareTo(HeaderLevel other);

		public abstract bool Equals(HeaderLevel other);

		public abstract RETURN Match<RETURN>(Func<Word, RETURN> Word, Func<PerfectItDetected, RETURN> PerfectItDetected);
		/// <summary>
		/// Objects that are not a HeaderLevel, including null, are never equal.
		/// </summary>
		public override bool Equals(object obj) => obj is HeaderLevel ? Equals((HeaderLevel)obj) : false;
		/// <summary>
		/// Calling this throws NotSupportedException unless a case class overrides it.
		/// </summary>
		public override int GetHashCode() => throw new NotSupportedException();
		public static bool operator ==(HeaderLevel x, HeaderLevel y) => ReferenceEquals(x, y) ? true : x is null ? false : x.Equals(y);
		public static bool operator !=(HeaderLevel x, HeaderLevel y) => !(x == y);
		public static bool operator >(HeaderLevel x, HeaderLevel y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
		/// <summary>
		/// A null x is less than any non-null y; otherwise the case's CompareTo decides.
		/// </summary>
		public static bool operator <(HeaderLevel x, HeaderLevel y) => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || (!(x is null) && x.CompareTo(y) < 0));
		public static bool operator >=(HeaderLevel x, HeaderLevel y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
		public static bool operator <=(HeaderLevel x, HeaderLevel y) => ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;
	}

	/// <summary>
	/// Factory helpers that return each case typed as the base HeaderLevel.
	/// </summary>
	public static class HeaderLevelCon
	{
		public static HeaderLevel Word(WordHeaderLevel level) => new Word(level);
		public static HeaderLevel PerfectItDetected(PerfectItHeaderLevel level) => new PerfectItDetected(level);
	}
}
