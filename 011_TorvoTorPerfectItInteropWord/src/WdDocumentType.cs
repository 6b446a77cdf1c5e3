/*
 * Wraps a document type code in a class whose equality and hash rest only on the stored Int32,
 * with constants for codes 0 to 2.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdDocumentType : IEquatable<WdDocumentType>
	{
		private readonly int value;

		public static implicit operator Int32(WdDocumentType v) => v.value;

		public static implicit operator WdDocumentType(Int32 v) => new WdDocumentType(v);

		public static Boolean operator ==(WdDocumentType x, WdDocumentType y)
		{
			// The reference check comes first. Identical references, both null included, are equal
			// without calling Equals, and a null left side against a non-null right side gives
			// false.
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

		public static Boolean operator !=(WdDocumentType x, WdDocumentType y) => !(x == y);

		public virtual Boolean Equals(WdDocumentType other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdDocumentType instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdDocumentType(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdTypeDocument = 0;
		public static readonly Int32 wdTypeTemplate = 1;
		public static readonly Int32 wdTypeFrameset = 2;
	}
}
