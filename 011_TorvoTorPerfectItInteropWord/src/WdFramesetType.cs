/*
 * Wraps a frameset type code, with 0 and 1 named, as an int-backed class with implicit conversions
 * and value equality.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdFramesetType : IEquatable<WdFramesetType> {
		public static readonly int wdFramesetTypeFrameset = 0;
		public static readonly int wdFramesetTypeFrame = 1;
		private readonly int value;

		public static implicit operator int(WdFramesetType v) => v.value;
		public static implicit operator WdFramesetType(int v) => new WdFramesetType(v);
		public static bool operator ==(WdFramesetType x, WdFramesetType y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		/// <summary>
		/// != is just the negation of ==, so the two operators always agree, null cases included.
		/// </summary>
		public static bool operator !=(WdFramesetType x, WdFramesetType y) => !(x == y);
		public virtual bool Equals(WdFramesetType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdFramesetType && Equals((WdFramesetType)obj);
		public override int GetHashCode() => value;
		private WdFramesetType(int v) { value = v; }
	}
}
