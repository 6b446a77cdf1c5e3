/*
 * Wraps a view-type code, with 3 and 6 named, as an int-backed class that converts implicitly and
 * compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdViewTypeOld : IEquatable<WdViewTypeOld> {
		/// <summary>
		/// Only 3 and 6 are named. The gaps 4 and 5 still convert, and equality checks only the
		/// number.
		/// </summary>
		public static readonly int wdPageView = 3;
		public static readonly int wdOnlineView = 6;
		private readonly int value;

		public static implicit operator int(WdViewTypeOld v) => v.value;
		public static implicit operator WdViewTypeOld(int v) => new WdViewTypeOld(v);
		public static bool operator ==(WdViewTypeOld x, WdViewTypeOld y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdViewTypeOld x, WdViewTypeOld y) => !(x == y);
		public virtual bool Equals(WdViewTypeOld other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdViewTypeOld && Equals((WdViewTypeOld)obj);
		public override int GetHashCode() => value;
		private WdViewTypeOld(int v) { value = v; }
	}
}
