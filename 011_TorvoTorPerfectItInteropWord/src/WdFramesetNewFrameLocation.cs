/*
 * Wraps a frameset new-frame location code as an int value object. The names cover 0 to 3, but any
 * int converts in, and instances compare by the stored number.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdFramesetNewFrameLocation : IEquatable<WdFramesetNewFrameLocation> {
		public static readonly int wdFramesetNewFrameAbove = 0;
		public static readonly int wdFramesetNewFrameBelow = 1;
		public static readonly int wdFramesetNewFrameRight = 2;
		public static readonly int wdFramesetNewFrameLeft = 3;
		private readonly int value;

		public static implicit operator int(WdFramesetNewFrameLocation v) => v.value;
		/// <summary>
		/// A new object is returned on each call, so compare with == or Equals. ReferenceEquals on
		/// two conversions of 2 is false.
		/// </summary>
		public static implicit operator WdFramesetNewFrameLocation(int v) => new WdFramesetNewFrameLocation(v);
		public static bool operator ==(WdFramesetNewFrameLocation x, WdFramesetNewFrameLocation y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdFramesetNewFrameLocation x, WdFramesetNewFrameLocation y) => !(x == y);
		public virtual bool Equals(WdFramesetNewFrameLocation other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdFramesetNewFrameLocation && Equals((WdFramesetNewFrameLocation)obj);
		public override int GetHashCode() => value;
		private WdFramesetNewFrameLocation(int v) { value = v; }
	}
}
