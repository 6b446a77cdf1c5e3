/*
 * Wraps a table position code. The seven named codes are consecutive negative ints from -999999 to
 * -999993, and conversion and equality work on the stored int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdTablePosition : IEquatable<WdTablePosition> {
		public static readonly int wdTableTop = -999999;
		public static readonly int wdTableLeft = -999998;
		public static readonly int wdTableBottom = -999997;
		public static readonly int wdTableRight = -999996;
		public static readonly int wdTableCenter = -999995;
		public static readonly int wdTableInside = -999994;
		public static readonly int wdTableOutside = -999993;
		/// <summary>
		/// This stores either a named negative code or any other int passed in. Nothing here tells
		/// the two apart, so callers compare against the named members.
		/// </summary>
		private readonly int value;

		public static implicit operator int(WdTablePosition v) => v.value;
		public static implicit operator WdTablePosition(int v) => new WdTablePosition(v);
		public static bool operator ==(WdTablePosition x, WdTablePosition y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdTablePosition x, WdTablePosition y) => !(x == y);
		public virtual bool Equals(WdTablePosition other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdTablePosition && Equals((WdTablePosition)obj);
		public override int GetHashCode() => value;
		private WdTablePosition(int v) { value = v; }
	}
}
