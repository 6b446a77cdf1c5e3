/*
 * Holds a revised-lines mark code as an Int32 in a class with value equality. Codes 0 to 3 are
 * listed as Int32 constants that convert to instances.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdRevisedLinesMark : IEquatable<WdRevisedLinesMark>
	{
		private readonly int value;

		public static implicit operator Int32(WdRevisedLinesMark v) => v.value;

		public static implicit operator WdRevisedLinesMark(Int32 v) => new WdRevisedLinesMark(v);

		public static Boolean operator ==(WdRevisedLinesMark x, WdRevisedLinesMark y)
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

		public static Boolean operator !=(WdRevisedLinesMark x, WdRevisedLinesMark y) => !(x == y);

		public virtual Boolean Equals(WdRevisedLinesMark other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdRevisedLinesMark instance && Equals(instance));

		/// <summary>
		/// Because the hash equals the code, equal codes hash alike and the four listed codes never
		/// collide.
		/// </summary>
		public override Int32 GetHashCode() => value;

		private WdRevisedLinesMark(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdRevisedLinesMarkNone = 0;
		public static readonly Int32 wdRevisedLinesMarkLeftBorder = 1;
		public static readonly Int32 wdRevisedLinesMarkRightBorder = 2;
		public static readonly Int32 wdRevisedLinesMarkOutsideBorder = 3;
	}
}
