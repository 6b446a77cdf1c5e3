/*
 * Wraps a reading-order code, with Rtl 0 and Ltr 1 named, in an int-backed class with implicit
 * conversions and value equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdReadingOrder : IEquatable<WdReadingOrder> {
		/// <summary>
		/// Because Rtl is 0, the int 0 maps to right-to-left. An unassigned field of this class
		/// type is still null, not Rtl.
		/// </summary>
		public static readonly int wdReadingOrderRtl = 0;
		public static readonly int wdReadingOrderLtr = 1;
		private readonly int value;

		public static implicit operator int(WdReadingOrder v) => v.value;
		public static implicit operator WdReadingOrder(int v) => new WdReadingOrder(v);
		public static bool operator ==(WdReadingOrder x, WdReadingOrder y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdReadingOrder x, WdReadingOrder y) => !(x == y);
		public virtual bool Equals(WdReadingOrder other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdReadingOrder && Equals((WdReadingOrder)obj);
		public override int GetHashCode() => value;
		private WdReadingOrder(int v) { value = v; }
	}
}
