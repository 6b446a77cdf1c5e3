/*
 * Carries a frameset size-type code, with 0 to 2 named, in a class that converts implicitly to and
 * from int and compares instances by that int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class WdFramesetSizeType : IEquatable<WdFramesetSizeType> {
		public static readonly int wdFramesetSizeTypePercent = 0;
		public static readonly int wdFramesetSizeTypeFixed = 1;
		public static readonly int wdFramesetSizeTypeRelative = 2;
		private readonly int value;

		/// <summary>
		/// Reading v.value on null throws NullReferenceException, so a possibly unset field of this
		/// type needs a null check before it is converted to int.
		/// </summary>
		public static implicit operator int(WdFramesetSizeType v) => v.value;
		public static implicit operator WdFramesetSizeType(int v) => new WdFramesetSizeType(v);
		public static bool operator ==(WdFramesetSizeType x, WdFramesetSizeType y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
		public static bool operator !=(WdFramesetSizeType x, WdFramesetSizeType y) => !(x == y);
		public virtual bool Equals(WdFramesetSizeType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => obj != null && obj is WdFramesetSizeType && Equals((WdFramesetSizeType)obj);
		public override int GetHashCode() => value;
		private WdFramesetSizeType(int v) { value = v; }
	}
}
