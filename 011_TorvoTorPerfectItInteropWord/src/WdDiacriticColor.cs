/*
 * Holds a diacritic-color choice, with Bidi 0 and Latin 1 named, as an int wrapper that converts
 * both ways implicitly and compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdDiacriticColor : IEquatable<WdDiacriticColor> {
		public static readonly int wdDiacriticColorBidi = 0;
		public static readonly int wdDiacriticColorLatin = 1;
		private readonly int value;

		public static implicit operator int(WdDiacriticColor v) => v.value;
		public static implicit operator WdDiacriticColor(int v) => new WdDiacriticColor(v);
		public static bool operator ==(WdDiacriticColor x, WdDiacriticColor y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdDiacriticColor x, WdDiacriticColor y) => !(x == y);
		/// <summary>
		/// A boxed int or an instance of another wrapper type with the same number is not equal,
		/// because the is check fails first.
		/// </summary>
		public virtual bool Equals(WdDiacriticColor other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdDiacriticColor && Equals((WdDiacriticColor)obj);
		public override int GetHashCode() => value;
		private WdDiacriticColor(int v) { value = v; }
	}
}
