/*
 * Wraps a gutter-style code, with -10 and 2 named, as an int-backed class that converts implicitly
 * and compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdGutterStyleOld : IEquatable<WdGutterStyleOld> {
		/// <summary>
		/// This is the only negative code here. Conversion keeps the sign, so GetHashCode returns
		/// -10 as well.
		/// </summary>
		public static readonly int wdGutterStyleLatin = -10;
		public static readonly int wdGutterStyleBidi = 2;
		private readonly int value;

		public static implicit operator int(WdGutterStyleOld v) => v.value;
		public static implicit operator WdGutterStyleOld(int v) => new WdGutterStyleOld(v);
		public static bool operator ==(WdGutterStyleOld x, WdGutterStyleOld y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdGutterStyleOld x, WdGutterStyleOld y) => !(x == y);
		public virtual bool Equals(WdGutterStyleOld other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdGutterStyleOld && Equals((WdGutterStyleOld)obj);
		public override int GetHashCode() => value;
		private WdGutterStyleOld(int v) { value = v; }
	}
}
