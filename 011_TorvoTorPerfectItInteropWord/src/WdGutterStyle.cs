/*
 * Holds a gutter position code, with 0 to 2 named, as an int wrapper that converts implicitly and
 * compares by value.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdGutterStyle : IEquatable<WdGutterStyle> {
		public static readonly int wdGutterPosLeft = 0;
		public static readonly int wdGutterPosTop = 1;
		/// <summary>
		/// This is the same number as WdGutterStyleOld.wdGutterStyleBidi. Even so, an instance of
		/// one type never equals an instance of the other through Equals(object), because the type
		/// check differs.
		/// </summary>
		public static readonly int wdGutterPosRight = 2;
		private readonly int value;

		public static implicit operator int(WdGutterStyle v) => v.value;
		public static implicit operator WdGutterStyle(int v) => new WdGutterStyle(v);
		public static bool operator ==(WdGutterStyle x, WdGutterStyle y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdGutterStyle x, WdGutterStyle y) => !(x == y);
		public virtual bool Equals(WdGutterStyle other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdGutterStyle && Equals((WdGutterStyle)obj);
		public override int GetHashCode() => value;
		private WdGutterStyle(int v) { value = v; }
	}
}
