/*
 * Wraps a protection type code in a class that converts implicitly to and from Int32 and compares
 * by code. The codes, -1 through 3, are listed as Int32 constants.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdProtectionType : IEquatable<WdProtectionType>
	{
		private readonly int value;

		public static implicit operator Int32(WdProtectionType v) => v.value;

		public static implicit operator WdProtectionType(Int32 v) => new WdProtectionType(v);

		public static Boolean operator ==(WdProtectionType x, WdProtectionType y)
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

		public static Boolean operator !=(WdProtectionType x, WdProtectionType y) => !(x == y);

		public virtual Boolean Equals(WdProtectionType other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdProtectionType instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdProtectionType(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// The no-protection code is negative, so among the listed codes a non-negative value
		/// always means one of the allowed-only kinds. An Int32 of 0 maps to the first allowed-only
		/// code, not to no protection.
		/// </summary>
		public static readonly Int32 wdNoProtection = -1;
		public static readonly Int32 wdAllowOnlyRevisions = 0;
		public static readonly Int32 wdAllowOnlyComments = 1;
		public static readonly Int32 wdAllowOnlyFormFields = 2;
		public static readonly Int32 wdAllowOnlyReading = 3;
	}
}
