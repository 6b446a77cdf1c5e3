/*
 * Holds a part-of-speech code as an Int32 inside a class with value equality and names ten codes,
 * 0 to 9, as Int32 constants. Values enter and leave through implicit conversions. Equality,
 * inequality and hashing all use the code.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdPartOfSpeech : IEquatable<WdPartOfSpeech>
	{
		private readonly int value;

		public static implicit operator Int32(WdPartOfSpeech v) => v.value;

		/// <summary>
		/// This is the only way to get an instance, since the constructor is private.
		/// </summary>
		public static implicit operator WdPartOfSpeech(Int32 v) => new WdPartOfSpeech(v);

		public static Boolean operator ==(WdPartOfSpeech x, WdPartOfSpeech y)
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

		public static Boolean operator !=(WdPartOfSpeech x, WdPartOfSpeech y) => !(x == y);

		public virtual Boolean Equals(WdPartOfSpeech other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdPartOfSpeech instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdPartOfSpeech(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// Zero is a named code here, so an Int32 of 0 converts to the first listed value rather
		/// than to an empty one.
		/// </summary>
		public static readonly Int32 wdAdjective = 0;
		public static readonly Int32 wdNoun = 1;
		public static readonly Int32 wdAdverb = 2;
		public static readonly Int32 wdVerb = 3;
		public static readonly Int32 wdPronoun = 4;
		public static readonly Int32 wdConjunction = 5;
		public static readonly Int32 wdPreposition = 6;
		public static readonly Int32 wdInterjection = 7;
		public static readonly Int32 wdIdiom = 8;
		public static readonly Int32 wdOther = 9;
	}
}
