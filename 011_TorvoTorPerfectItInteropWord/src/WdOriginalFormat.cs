/*
 * Wraps an original format code in a class with implicit Int32 conversions and value equality.
 * Three named codes, 0 to 2, are given as Int32 constants.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdOriginalFormat : IEquatable<WdOriginalFormat>
	{
		private readonly int value;

		public static implicit operator Int32(WdOriginalFormat v) => v.value;

		public static implicit operator WdOriginalFormat(Int32 v) => new WdOriginalFormat(v);

		public static Boolean operator ==(WdOriginalFormat x, WdOriginalFormat y)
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

		/// <summary>
		/// Defined as the negation of ==, so the two operators can never disagree, null cases
		/// included.
		/// </summary>
		public static Boolean operator !=(WdOriginalFormat x, WdOriginalFormat y) => !(x == y);

		public virtual Boolean Equals(WdOriginalFormat other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdOriginalFormat instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdOriginalFormat(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdWordDocument = 0;
		public static readonly Int32 wdOriginalDocumentFormat = 1;
		public static readonly Int32 wdPromptUser = 2;
	}
}
