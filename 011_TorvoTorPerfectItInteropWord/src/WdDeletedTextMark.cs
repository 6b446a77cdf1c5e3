/*
 * Represents a deleted-text mark setting as an Int32 code in a class with value equality, with the
 * known codes listed as Int32 constants. Conversions in either direction are implicit. Two
 * instances are equal exactly when their codes match.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdDeletedTextMark : IEquatable<WdDeletedTextMark>
	{
		private readonly int value;

		public static implicit operator Int32(WdDeletedTextMark v) => v.value;

		public static implicit operator WdDeletedTextMark(Int32 v) => new WdDeletedTextMark(v);

		public static Boolean operator ==(WdDeletedTextMark x, WdDeletedTextMark y)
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

		public static Boolean operator !=(WdDeletedTextMark x, WdDeletedTextMark y) => !(x == y);

		/// <summary>
		/// A null argument yields false. Otherwise the result is the integer comparison, so two
		/// instances holding code 4 are always equal.
		/// </summary>
		public virtual Boolean Equals(WdDeletedTextMark other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdDeletedTextMark instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdDeletedTextMark(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Codes run contiguously from 0 through 10, and here the none code is 4 rather than 0.
		/// </summary>
		public static readonly Int32 wdDeletedTextMarkHidden = 0;
		public static readonly Int32 wdDeletedTextMarkStrikeThrough = 1;
		public static readonly Int32 wdDeletedTextMarkCaret = 2;
		public static readonly Int32 wdDeletedTextMarkPound = 3;
		public static readonly Int32 wdDeletedTextMarkNone = 4;
		public static readonly Int32 wdDeletedTextMarkBold = 5;
		public static readonly Int32 wdDeletedTextMarkItalic = 6;
		public static readonly Int32 wdDeletedTextMarkUnderline = 7;
		public static readonly Int32 wdDeletedTextMarkDoubleUnderline = 8;
		public static readonly Int32 wdDeletedTextMarkColorOnly = 9;
		public static readonly Int32 wdDeletedTextMarkDoubleStrikeThrough = 10;
	}
}
