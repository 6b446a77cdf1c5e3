/*
 * Wraps a shape position code. The seven named codes are consecutive negative ints from -999999 to
 * -999993, and any other int also converts in and is compared by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdShapePosition : IEquatable<WdShapePosition> {
		/// <summary>
		/// WdTablePosition uses the same seven numbers, yet Equals(object) between the two types
		/// returns false because of the type check.
		/// </summary>
		public static readonly int wdShapeTop = -999999;
		public static readonly int wdShapeLeft = -999998;
		public static readonly int wdShapeBottom = -999997;
		public static readonly int wdShapeRight = -999996;
		public static readonly int wdShapeCenter = -999995;
		public static readonly int wdShapeInside = -999994;
		public static readonly int wdShapeOutside = -999993;
		private readonly int value;

		public static implicit operator int(WdShapePosition v) => v.value;
		public static implicit operator WdShapePosition(int v) => new WdShapePosition(v);
		public static bool operator ==(WdShapePosition x, WdShapePosition y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdShapePosition x, WdShapePosition y) => !(x == y);
		public virtual bool Equals(WdShapePosition other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdShapePosition && Equals((WdShapePosition)obj);
		public override int GetHashCode() => value;
		private WdShapePosition(int v) { value = v; }
	}
}
