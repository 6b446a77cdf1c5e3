/*
 * Carries a revised-properties mark code in a class with implicit Int32 conversions and code-based
 * equality. Constants name codes 0 through 7.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdRevisedPropertiesMark : IEquatable<WdRevisedPropertiesMark>
	{
		private readonly int value;

		public static implicit operator Int32(WdRevisedPropertiesMark v) => v.value;

		public static implicit operator WdRevisedPropertiesMark(Int32 v) => new WdRevisedPropertiesMark(v);

		public static Boolean operator ==(WdRevisedPropertiesMark x, WdRevisedPropertiesMark y)
		{
			// Trace: x and y converted separately from 6 are different references and x is
			// non-null, so Equals compares 6 with 6 and the result is true.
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

		public static Boolean operator !=(WdRevisedPropertiesMark x, WdRevisedPropertiesMark y) => !(x == y);

		public virtual Boolean Equals(WdRevisedPropertiesMark other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdRevisedPropertiesMark instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdRevisedPropertiesMark(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// These eight codes are numbered the same as the inserted-text mark constants, name for
		/// name. The two types are still distinct, and an instance of one does not convert
		/// implicitly to the other, since that would need two user-defined conversions.
		/// </summary>
		public static readonly Int32 wdRevisedPropertiesMarkNone = 0;
		public static readonly Int32 wdRevisedPropertiesMarkBold = 1;
		public static readonly Int32 wdRevisedPropertiesMarkItalic = 2;
		public static readonly Int32 wdRevisedPropertiesMarkUnderline = 3;
		public static readonly Int32 wdRevisedPropertiesMarkDoubleUnderline = 4;
		public static readonly Int32 wdRevisedPropertiesMarkColorOnly = 5;
		public static readonly Int32 wdRevisedPropertiesMarkStrikeThrough = 6;
		public static readonly Int32 wdRevisedPropertiesMarkDoubleStrikeThrough = 7;
	}
}
