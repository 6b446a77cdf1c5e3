/*
 * Holds a slide show range code in an immutable object with implicit conversions to and from int
 * and equality by value. The three codes are 1 to 3.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpSlideShowRangeType : System.IEquatable<PpSlideShowRangeType> {

		private readonly int value;

		public static implicit operator int(PpSlideShowRangeType v)
		{
			return v.value;
		}

		public static implicit operator PpSlideShowRangeType(int v)
		{
			return new PpSlideShowRangeType(v);
		}

		public static bool operator ==(PpSlideShowRangeType x, PpSlideShowRangeType y)
		{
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

		public static bool operator !=(PpSlideShowRangeType x, PpSlideShowRangeType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSlideShowRangeType other) {
			if (other != null)
			{
				// For 2 and 3 this gives false, and for 2 and 2 it gives true, whichever instances
				// hold them.
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			// A null obj returns false here. The type pattern below would also reject null, so
			// this test only exits early.
			if (obj != null)
			{
				if (obj is PpSlideShowRangeType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSlideShowRangeType(int v)
		{
			value = v;
		}

		public static readonly int ppShowAll = 1;
		public static readonly int ppShowSlideRange = 2;
		public static readonly int ppShowNamedSlideShow = 3;

	}
}
