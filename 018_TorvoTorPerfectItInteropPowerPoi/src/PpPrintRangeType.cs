/*
 * Wraps a print range code in an immutable object that converts implicitly to and from int and
 * compares by the wrapped int. Six codes from 1 to 6 are listed as int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpPrintRangeType : System.IEquatable<PpPrintRangeType> {

		private readonly int value;

		public static implicit operator int(PpPrintRangeType v)
		{
			return v.value;
		}

		public static implicit operator PpPrintRangeType(int v)
		{
			return new PpPrintRangeType(v);
		}

		public static bool operator ==(PpPrintRangeType x, PpPrintRangeType y)
		{
			// The object cast forces a reference comparison, so identical references, or two
			// nulls, are equal without calling Equals. Without the cast, the overloaded != here
			// would call == again without end.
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

		public static bool operator !=(PpPrintRangeType x, PpPrintRangeType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpPrintRangeType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpPrintRangeType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpPrintRangeType(int v)
		{
			value = v;
		}

		public static readonly int ppPrintAll = 1;
		public static readonly int ppPrintSelection = 2;
		public static readonly int ppPrintCurrent = 3;
		public static readonly int ppPrintSlideRange = 4;
		public static readonly int ppPrintNamedSlideShow = 5;
		public static readonly int ppPrintSection = 6;

	}
}
