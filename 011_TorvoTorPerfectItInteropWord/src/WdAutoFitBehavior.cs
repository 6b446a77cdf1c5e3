/*
 * Holds a table autofit code as an int-backed value object. Any int converts into a new instance
 * and converts back out unchanged, and two instances are equal when their ints match.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdAutoFitBehavior : IEquatable<WdAutoFitBehavior> {
		public static readonly int wdAutoFitFixed = 0;
		public static readonly int wdAutoFitContent = 1;
		public static readonly int wdAutoFitWindow = 2;
		private readonly int value;

		public static implicit operator int(WdAutoFitBehavior v) => v.value;
		/// <summary>
		/// Each conversion allocates a fresh object, so two conversions of 1 are different
		/// references, yet == still returns true through Equals.
		/// </summary>
		public static implicit operator WdAutoFitBehavior(int v) => new WdAutoFitBehavior(v);
		public static bool operator ==(WdAutoFitBehavior x, WdAutoFitBehavior y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdAutoFitBehavior x, WdAutoFitBehavior y) => !(x == y);
		public virtual bool Equals(WdAutoFitBehavior other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdAutoFitBehavior && Equals((WdAutoFitBehavior)obj);
		public override int GetHashCode() => value;
		private WdAutoFitBehavior(int v) { value = v; }
	}
}
