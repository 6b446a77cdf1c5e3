/*
 * Carries an inserted-text mark code in a class that converts implicitly to and from Int32 and
 * compares by that code. The constants name codes 0 through 7.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdInsertedTextMark : IEquatable<WdInsertedTextMark>
	{
		private readonly int value;

		public static implicit operator Int32(WdInsertedTextMark v) => v.value;

		/// <summary>
		/// There is no range check: an integer outside 0 to 7 still produces an instance, and the
		/// Int32 conversion later returns it unchanged.
		/// </summary>
		public static implicit operator WdInsertedTextMark(Int32 v) => new WdInsertedTextMark(v);

		public static Boolean operator ==(WdInsertedTextMark x, WdInsertedTextMark y)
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

		public static Boolean operator !=(WdInsertedTextMark x, WdInsertedTextMark y) => !(x == y);

		public virtual Boolean Equals(WdInsertedTextMark other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdInsertedTextMark instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdInsertedTextMark(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Here 0 is the none code, whereas the deleted-text mark constants put none at 4, so the
		/// same integer means different marks in the two types.
		/// </summary>
		public static readonly Int32 wdInsertedTextMarkNone = 0;
		public static readonly Int32 wdInsertedTextMarkBold = 1;
		public static readonly Int32 wdInsertedTextMarkItalic = 2;
		public static readonly Int32 wdInsertedTextMarkUnderline = 3;
		public static readonly Int32 wdInsertedTextMarkDoubleUnderline = 4;
		public static readonly Int32 wdInsertedTextMarkColorOnly = 5;
		public static readonly Int32 wdInsertedTextMarkStrikeThrough = 6;
		public static readonly Int32 wdInsertedTextMarkDoubleStrikeThrough = 7;
	}
}
