/*
 * Stores a relocate direction code, 0 or 1, in a class with implicit Int32 conversions and
 * equality based on that code.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdRelocate : IEquatable<WdRelocate>
	{
		private readonly int value;

		public static implicit operator Int32(WdRelocate v) => v.value;

		public static implicit operator WdRelocate(Int32 v) => new WdRelocate(v);

		public static Boolean operator ==(WdRelocate x, WdRelocate y)
		{
			if (x != (object)y)
			{
				if(x is null)
				{
					return false;
				}
				return x.Equals(y);
			}

			return true;
		}

		public static Boolean operator !=(WdRelocate x, WdRelocate y) => !(x == y);

		public virtual Boolean Equals(WdRelocate other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdRelocate instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdRelocate(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Only two codes are named, yet any Int32 converts into an instance without error.
		/// </summary>
		public static readonly Int32 wdRelocateUp = 0;
		public static readonly Int32 wdRelocateDown = 1;
	}
}
