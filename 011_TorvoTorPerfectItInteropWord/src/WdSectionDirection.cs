/*
 * Holds a section-direction code, with Rtl 0 and Ltr 1 named, as an int wrapper that converts
 * implicitly both ways and compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// This uses the same 0/1 numbering as WdReadingOrder. As a separate class, though, an instance
	/// of one never equals an instance of the other through Equals(object).
	/// </summary>
	public class WdSectionDirection : IEquatable<WdSectionDirection> {
		public static readonly int wdSectionDirectionRtl = 0;
		public static readonly int wdSectionDirectionLtr = 1;
		private readonly int value;

		public static implicit operator int(WdSectionDirection v) => v.value;
		public static implicit operator WdSectionDirection(int v) => new WdSectionDirection(v);
		public static bool operator ==(WdSectionDirection x, WdSectionDirection y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdSectionDirection x, WdSectionDirection y) => !(x == y);
		public virtual bool Equals(WdSectionDirection other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdSectionDirection && Equals((WdSectionDirection)obj);
		public override int GetHashCode() => value;
		private WdSectionDirection(int v) { value = v; }
	}
}
