/*
 * Carries a preferred-width type code, with 1 to 3 named, as an int value object that has implicit
 * conversions both ways and value equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdPreferredWidthType : IEquatable<WdPreferredWidthType> {
		/// <summary>
		/// The names start at 1, so converting 0 gives an instance that equals none of the three
		/// named codes.
		/// </summary>
		public static readonly int wdPreferredWidthAuto = 1;
		public static readonly int wdPreferredWidthPercent = 2;
		public static readonly int wdPreferredWidthPoints = 3;
		private readonly int value;

		public static implicit operator int(WdPreferredWidthType v) => v.value;
		public static implicit operator WdPreferredWidthType(int v) => new WdPreferredWidthType(v);
		public static bool operator ==(WdPreferredWidthType x, WdPreferredWidthType y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdPreferredWidthType x, WdPreferredWidthType y) => !(x == y);
		public virtual bool Equals(WdPreferredWidthType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdPreferredWidthType && Equals((WdPreferredWidthType)obj);
		public override int GetHashCode() => value;
		private WdPreferredWidthType(int v) { value = v; }
	}
}
