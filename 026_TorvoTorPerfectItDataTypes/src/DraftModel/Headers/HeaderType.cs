/*
 * Declares the abstract HeaderType union with two cases: NormalHeader, which carries a
 * HeaderLevel, and ReferenceHeader, which carries nothing. JSON handling goes through
 * JsonDiscriminatedUnionConverter, and HeaderTypeCon creates each case typed as HeaderType.
 * Equality and ordering operators forward to the abstract typed Equals and CompareTo that each
 * case provides.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
	[Serializable]
	[JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderType>))]
	public abstract class HeaderType : IEquatable<HeaderType>, IComparable<HeaderType>, IComparable
	{
		public abstract HeaderType NormalHeader(HeaderLevel level);
		public abstract HeaderType ReferenceHeader();

		public abstract int Tag { get; }
		public abstract int CompareTo(object obj);
		public abstract int CompareTo(HeaderType other);

		public abstract bool Equals(HeaderType other);

		public abstract RETURN Match<RETURN>(Func<NormalHeader, RETURN> NormalHeader, Func<ReferenceHeader, RETURN> ReferenceHeader);
		/// <summary>
		/// Returns false for null or for any object that is not a HeaderType; otherwise the typed
		/// Equals decides.
		/// </summary>
		public override bool Equals(object obj) => obj is HeaderType ? Equals((HeaderType)obj) : false;
		/// <summary>
		/// Throws NotSupportedException whenever a case does not override it.
		/// </summary>
		public override int GetHashCode() => throw new NotSupportedException();
		public static bool operator ==(HeaderType x, HeaderType y) => ReferenceEquals(x, y) ? true : x is null ? false : x.Equals(y);
		public static bool operator !=(HeaderType x, HeaderType y) => !(x == y);
		public static bool operator >(HeaderType x, HeaderType y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
		/// <summary>
		/// Null sorts below any instance; for two distinct non-null values the case's CompareTo
		/// decides.
		/// </summary>
		public static bool operator <(HeaderType x, HeaderType y) => !ReferenceEquals(x, y) && ((x is null && !(y is null)) || (!(x is null) && x.CompareTo(y) < 0));
		public static bool operator >=(HeaderType x, HeaderType y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
		public static bool operator <=(HeaderType x, HeaderType y) => ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;
	}

	/// <summary>
	/// Convenience constructors that return each case as the base HeaderType.
	/// </summary>
	public static class HeaderTypeCon
	{
		public static HeaderType NormalHeader(HeaderLevel level) => new NormalHeader(level);
		public static HeaderType ReferenceHeader() => new ReferenceHeader();
	}
}
