/*
 * Wraps a save option code in a class with implicit Int32 conversions and value equality. Three
 * codes, 0, -1 and -2, are named as Int32 constants.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdSaveOptions : IEquatable<WdSaveOptions>
	{
		private readonly int value;

		public static implicit operator Int32(WdSaveOptions v) => v.value;

		public static implicit operator WdSaveOptions(Int32 v) => new WdSaveOptions(v);

		public static Boolean operator ==(WdSaveOptions x, WdSaveOptions y)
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

		public static Boolean operator !=(WdSaveOptions x, WdSaveOptions y) => !(x == y);

		public virtual Boolean Equals(WdSaveOptions other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdSaveOptions instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdSaveOptions(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Only the do-not-save code is zero and the other two are negative, so any check on the
		/// sign or range of the code must allow negative values.
		/// </summary>
		public static readonly Int32 wdDoNotSaveChanges = 0;
		public static readonly Int32 wdSaveChanges = -1;
		public static readonly Int32 wdPromptToSaveChanges = -2;
	}
}
