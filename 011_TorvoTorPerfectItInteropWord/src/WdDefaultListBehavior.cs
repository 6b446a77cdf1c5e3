/*
 * Keeps a default list-behavior code in a class that converts implicitly to and from int and
 * treats instances holding the same int as equal.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdDefaultListBehavior : IEquatable<WdDefaultListBehavior> {
		/// <summary>
		/// The named codes run 0, 1, 2. Converting 0 gives an instance, but a field of this type
		/// that is never assigned is null, not 0, because this is a class.
		/// </summary>
		public static readonly int wdWord8ListBehavior = 0;
		public static readonly int wdWord9ListBehavior = 1;
		public static readonly int wdWord10ListBehavior = 2;
		private readonly int value;

		public static implicit operator int(WdDefaultListBehavior v) => v.value;
		public static implicit operator WdDefaultListBehavior(int v) => new WdDefaultListBehavior(v);
		public static bool operator ==(WdDefaultListBehavior x, WdDefaultListBehavior y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdDefaultListBehavior x, WdDefaultListBehavior y) => !(x == y);
		public virtual bool Equals(WdDefaultListBehavior other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdDefaultListBehavior && Equals((WdDefaultListBehavior)obj);
		public override int GetHashCode() => value;
		private WdDefaultListBehavior(int v) { value = v; }
	}
}
