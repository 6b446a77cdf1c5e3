/*
 * Stores a field shading code as an Int32 inside a class with value equality. The constants 0, 1
 * and 2 name the codes and convert into instances implicitly.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdFieldShading : IEquatable<WdFieldShading>
	{
		private readonly int value;

		public static implicit operator Int32(WdFieldShading v) => v.value;

		public static implicit operator WdFieldShading(Int32 v) => new WdFieldShading(v);

		public static Boolean operator ==(WdFieldShading x, WdFieldShading y)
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

		public static Boolean operator !=(WdFieldShading x, WdFieldShading y) => !(x == y);

		public virtual Boolean Equals(WdFieldShading other) => other != null && (value.Equals(other.value));

		/// <summary>
		/// Accepts only WdFieldShading instances, so any other object type, a boxed Int32 included,
		/// is unequal.
		/// </summary>
		public override Boolean Equals(Object obj) => obj != null && (obj is WdFieldShading instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdFieldShading(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdFieldShadingNever = 0;
		public static readonly Int32 wdFieldShadingAlways = 1;
		public static readonly Int32 wdFieldShadingWhenSelected = 2;
	}
}
