/*
 * Wraps a calendar code, with 99 and 100 named, as an int-backed type that converts implicitly and
 * compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdCalendarTypeBi : IEquatable<WdCalendarTypeBi> {
		public static readonly int wdCalendarTypeBidi = 99;
		public static readonly int wdCalendarTypeGregorian = 100;
		private readonly int value;

		public static implicit operator int(WdCalendarTypeBi v) => v.value;
		public static implicit operator WdCalendarTypeBi(int v) => new WdCalendarTypeBi(v);
		/// <summary>
		/// If both sides are null, ReferenceEquals gives true; if only x is null, the result is
		/// false; otherwise the result comes from x.Equals(y).
		/// </summary>
		public static bool operator ==(WdCalendarTypeBi x, WdCalendarTypeBi y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdCalendarTypeBi x, WdCalendarTypeBi y) => !(x == y);
		public virtual bool Equals(WdCalendarTypeBi other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdCalendarTypeBi && Equals((WdCalendarTypeBi)obj);
		public override int GetHashCode() => value;
		private WdCalendarTypeBi(int v) { value = v; }
	}
}
