/*
 * Wraps a Hebrew spelling-start code, with 0 to 3 named, in a class that converts implicitly to
 * and from int and compares instances by the stored int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdHebSpellStart : IEquatable<WdHebSpellStart> {
		public static readonly int wdFullScript = 0;
		public static readonly int wdPartialScript = 1;
		public static readonly int wdMixedScript = 2;
		public static readonly int wdMixedAuthorizedScript = 3;
		private readonly int value;

		public static implicit operator int(WdHebSpellStart v) => v.value;
		public static implicit operator WdHebSpellStart(int v) => new WdHebSpellStart(v);
		public static bool operator ==(WdHebSpellStart x, WdHebSpellStart y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdHebSpellStart x, WdHebSpellStart y) => !(x == y);
		public virtual bool Equals(WdHebSpellStart other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdHebSpellStart && Equals((WdHebSpellStart)obj);
		/// <summary>
		/// This returns the stored code, so the hash is 0 to 3 for the named values and stays
		/// consistent with Equals.
		/// </summary>
		public override int GetHashCode() => value;
		private WdHebSpellStart(int v) { value = v; }
	}
}
