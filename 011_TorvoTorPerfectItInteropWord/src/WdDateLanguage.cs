/*
 * Wraps a date-language setting as an int value object with two named codes, 10 and 1033.
 * Instances compare and hash by that int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdDateLanguage : IEquatable<WdDateLanguage> {
		public static readonly int wdDateLanguageBidi = 10;
		public static readonly int wdDateLanguageLatin = 1033;
		private readonly int value;

		public static implicit operator int(WdDateLanguage v) => v.value;
		public static implicit operator WdDateLanguage(int v) => new WdDateLanguage(v);
		public static bool operator ==(WdDateLanguage x, WdDateLanguage y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdDateLanguage x, WdDateLanguage y) => !(x == y);
		public virtual bool Equals(WdDateLanguage other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdDateLanguage && Equals((WdDateLanguage)obj);
		public override int GetHashCode() => value;
		/// <summary>
		/// The constructor is private, so the implicit conversion from int is the only way to
		/// create an instance.
		/// </summary>
		private WdDateLanguage(int v) { value = v; }
	}
}
