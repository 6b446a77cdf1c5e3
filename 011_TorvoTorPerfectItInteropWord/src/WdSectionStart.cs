/*
 * Stores a section start code as an Int32 inside a class with value equality. Five codes, 0 to 4,
 * are named as Int32 constants that convert implicitly into instances.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdSectionStart : IEquatable<WdSectionStart>
	{
		private readonly int value;

		public static implicit operator Int32(WdSectionStart v) => v.value;

		public static implicit operator WdSectionStart(Int32 v) => new WdSectionStart(v);

		public static Boolean operator ==(WdSectionStart x, WdSectionStart y)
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

		public static Boolean operator !=(WdSectionStart x, WdSectionStart y) => !(x == y);

		public virtual Boolean Equals(WdSectionStart other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdSectionStart instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdSectionStart(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Codes are contiguous from 0 to 4. Comparing an instance with one of them converts the
		/// constant and compares the codes.
		/// </summary>
		public static readonly Int32 wdSectionContinuous = 0;
		public static readonly Int32 wdSectionNewColumn = 1;
		public static readonly Int32 wdSectionNewPage = 2;
		public static readonly Int32 wdSectionEvenPage = 3;
		public static readonly Int32 wdSectionOddPage = 4;
	}
}
