/*
 * Represents a placeholder kind as an immutable object holding one int, converting implicitly to
 * and from int and comparing by that int. The kinds are int fields numbered 1 to 18, with a Mixed
 * code of -2. Because the fields are ints, comparing an instance with one first turns the int into
 * a fresh instance through the implicit operator, then compares values.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpPlaceholderType : System.IEquatable<PpPlaceholderType> {

		private readonly int value;

		/// <summary>
		/// Dereferences v, so passing a null instance where an int is expected throws
		/// NullReferenceException.
		/// </summary>
		public static implicit operator int(PpPlaceholderType v)
		{
			return v.value;
		}

		public static implicit operator PpPlaceholderType(int v)
		{
			return new PpPlaceholderType(v);
		}

		public static bool operator ==(PpPlaceholderType x, PpPlaceholderType y)
		{
			// For t == 13 with t holding 13, the references differ and t is not null, so Equals
			// compares 13 with 13 and returns true. With t null, the result is false.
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

		public static bool operator !=(PpPlaceholderType x, PpPlaceholderType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpPlaceholderType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpPlaceholderType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpPlaceholderType(int v)
		{
			value = v;
		}

		public static readonly int ppPlaceholderMixed = -2;
		public static readonly int ppPlaceholderTitle = 1;
		public static readonly int ppPlaceholderBody = 2;
		public static readonly int ppPlaceholderCenterTitle = 3;
		public static readonly int ppPlaceholderSubtitle = 4;
		public static readonly int ppPlaceholderVerticalTitle = 5;
		public static readonly int ppPlaceholderVerticalBody = 6;
		public static readonly int ppPlaceholderObject = 7;
		public static readonly int ppPlaceholderChart = 8;
		public static readonly int ppPlaceholderBitmap = 9;
		public static readonly int ppPlaceholderMediaClip = 10;
		public static readonly int ppPlaceholderOrgChart = 11;
		public static readonly int ppPlaceholderTable = 12;
		public static readonly int ppPlaceholderSlideNumber = 13;
		public static readonly int ppPlaceholderHeader = 14;
		public static readonly int ppPlaceholderFooter = 15;
		public static readonly int ppPlaceholderDate = 16;
		public static readonly int ppPlaceholderVerticalObject = 17;
		public static readonly int ppPlaceholderPicture = 18;

	}
}
