/*
 * Wraps a Word option integer in a reference type that converts implicitly to and from int and
 * compares by the wrapped value. The named members are plain static ints, not instances, so using
 * one as this type goes through the implicit conversion.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdAraSpeller : IEquatable<WdAraSpeller> {
		public static readonly int wdNone = 0;
		public static readonly int wdInitialAlef = 1;
		public static readonly int wdFinalYaa = 2;
		public static readonly int wdBoth = 3;
		/// <summary>
		/// Holds whatever int was converted in, with no range check, so converting 7 yields an
		/// instance that matches none of the four names.
		/// </summary>
		private readonly int value;

		public static implicit operator int(WdAraSpeller v) => v.value;
		public static implicit operator WdAraSpeller(int v) => new WdAraSpeller(v);
		public static bool operator ==(WdAraSpeller x, WdAraSpeller y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdAraSpeller x, WdAraSpeller y) => !(x == y);
		public virtual bool Equals(WdAraSpeller other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdAraSpeller && Equals((WdAraSpeller)obj);
		public override int GetHashCode() => value;
		private WdAraSpeller(int v) { value = v; }
	}
}
