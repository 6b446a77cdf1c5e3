/*
 * Holds one custom label page size code as an Int32 inside a reference type and names the codes as
 * Int32 constants. Values move in and out only through the two implicit conversions, and equality
 * and hashing both use the stored integer.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdCustomLabelPageSize : IEquatable<WdCustomLabelPageSize>
	{
		private readonly int value;

		public static implicit operator Int32(WdCustomLabelPageSize v) => v.value;

		/// <summary>
		/// Any Int32 converts, not just the listed codes, and each conversion creates a fresh
		/// instance.
		/// </summary>
		public static implicit operator WdCustomLabelPageSize(Int32 v) => new WdCustomLabelPageSize(v);

		public static Boolean operator ==(WdCustomLabelPageSize x, WdCustomLabelPageSize y)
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

		public static Boolean operator !=(WdCustomLabelPageSize x, WdCustomLabelPageSize y) => !(x == y);

		public virtual Boolean Equals(WdCustomLabelPageSize other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdCustomLabelPageSize instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdCustomLabelPageSize(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Codes run from 0 through 13 without gaps, so 0 is a named code and not a missing value.
		/// </summary>
		public static readonly Int32 wdCustomLabelLetter = 0;
		public static readonly Int32 wdCustomLabelLetterLS = 1;
		public static readonly Int32 wdCustomLabelA4 = 2;
		public static readonly Int32 wdCustomLabelA4LS = 3;
		public static readonly Int32 wdCustomLabelA5 = 4;
		public static readonly Int32 wdCustomLabelA5LS = 5;
		public static readonly Int32 wdCustomLabelB5 = 6;
		public static readonly Int32 wdCustomLabelMini = 7;
		public static readonly Int32 wdCustomLabelFanfold = 8;
		public static readonly Int32 wdCustomLabelVertHalfSheet = 9;
		public static readonly Int32 wdCustomLabelVertHalfSheetLS = 10;
		public static readonly Int32 wdCustomLabelHigaki = 11;
		public static readonly Int32 wdCustomLabelHigakiLS = 12;
		public static readonly Int32 wdCustomLabelB4JIS = 13;
	}
}
