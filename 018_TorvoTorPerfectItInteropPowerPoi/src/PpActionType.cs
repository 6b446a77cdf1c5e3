/*
 * Wraps a single int in an immutable reference type that converts implicitly to and from int and
 * compares by that int. The named action codes are listed as plain int fields. Equality,
 * inequality and the hash all derive from the one wrapped value, so two separately converted
 * instances holding the same code count as equal.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpActionType : System.IEquatable<PpActionType> {

		private readonly int value;

		public static implicit operator int(PpActionType v)
		{
			return v.value;
		}

		public static implicit operator PpActionType(int v)
		{
			return new PpActionType(v);
		}

		public static bool operator ==(PpActionType x, PpActionType y)
		{
			// Casting y to object makes this a reference comparison instead of a recursive call to
			// this operator. The same reference, including both operands null, returns true at
			// once.
			if (x != (object)y)
			{
				if ((object)x == null)
				{
					return false;
				}

				return x.Equals(y);
			}

			return true;
		}

		public static bool operator !=(PpActionType x, PpActionType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpActionType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpActionType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpActionType(int v)
		{
			value = v;
		}

		/// <summary>
		/// The codes run from -2 to 12 with no -1. These fields are ints, not instances, and they
		/// convert through the implicit operator when compared with one.
		/// </summary>
		public static readonly int ppActionMixed = -2;
		public static readonly int ppActionNone = 0;
		public static readonly int ppActionNextSlide = 1;
		public static readonly int ppActionPreviousSlide = 2;
		public static readonly int ppActionFirstSlide = 3;
		public static readonly int ppActionLastSlide = 4;
		public static readonly int ppActionLastSlideViewed = 5;
		public static readonly int ppActionEndShow = 6;
		public static readonly int ppActionHyperlink = 7;
		public static readonly int ppActionRunMacro = 8;
		public static readonly int ppActionRunProgram = 9;
		public static readonly int ppActionNamedSlideShow = 10;
		public static readonly int ppActionOLEVerb = 11;
		public static readonly int ppActionPlay = 12;

	}
}
