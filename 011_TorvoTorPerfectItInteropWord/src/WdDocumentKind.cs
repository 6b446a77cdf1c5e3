/*
 * Pairs a document kind code with value-based equality and names three codes, 0 to 2, as Int32
 * constants that convert implicitly to and from the class.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdDocumentKind : IEquatable<WdDocumentKind>
	{
		private readonly int value;

		public static implicit operator Int32(WdDocumentKind v) => v.value;

		public static implicit operator WdDocumentKind(Int32 v) => new WdDocumentKind(v);

		public static Boolean operator ==(WdDocumentKind x, WdDocumentKind y)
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

		public static Boolean operator !=(WdDocumentKind x, WdDocumentKind y) => !(x == y);

		public virtual Boolean Equals(WdDocumentKind other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdDocumentKind instance && Equals(instance));

		/// <summary>
		/// The hash is the code itself, so instances made from equal codes fall into the same hash
		/// bucket.
		/// </summary>
		public override Int32 GetHashCode() => value;

		private WdDocumentKind(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdDocumentNotSpecified = 0;
		public static readonly Int32 wdDocumentLetter = 1;
		public static readonly Int32 wdDocumentEmail = 2;
	}
}
