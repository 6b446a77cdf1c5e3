/*
 * Wraps a default table-behavior code, with 0 and 1 named, in an int-backed class that has value
 * equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdDefaultTableBehavior : IEquatable<WdDefaultTableBehavior> {
		public static readonly int wdWord8TableBehavior = 0;
		public static readonly int wdWord9TableBehavior = 1;
		private readonly int value;

		public static implicit operator int(WdDefaultTableBehavior v) => v.value;
		public static implicit operator WdDefaultTableBehavior(int v) => new WdDefaultTableBehavior(v);
		public static bool operator ==(WdDefaultTableBehavior x, WdDefaultTableBehavior y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdDefaultTableBehavior x, WdDefaultTableBehavior y) => !(x == y);
		/// <summary>
		/// This calls operator != on other, which ends in ReferenceEquals checks. So a null
		/// argument returns false without recursing further, and a non-null one compares the ints.
		/// </summary>
		public virtual bool Equals(WdDefaultTableBehavior other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdDefaultTableBehavior && Equals((WdDefaultTableBehavior)obj);
		public override int GetHashCode() => value;
		private WdDefaultTableBehavior(int v) { value = v; }
	}
}
