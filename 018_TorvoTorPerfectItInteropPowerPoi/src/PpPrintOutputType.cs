/*
 * Represents a print output layout code as an immutable wrapper over one int, converting
 * implicitly to and from int and comparing instances by that int. Ten codes, 1 to 10, are public
 * int fields. The numbers do not follow the counts in the names: ppPrintOutputFourSlideHandouts is
 * 8 and ppPrintOutputSixSlideHandouts is 4.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpPrintOutputType : System.IEquatable<PpPrintOutputType> {

		private readonly int value;

		public static implicit operator int(PpPrintOutputType v)
		{
			return v.value;
		}

		/// <summary>
		/// No check restricts the int to 1 to 10, so 0 or 11 convert into instances that equal no
		/// named code.
		/// </summary>
		public static implicit operator PpPrintOutputType(int v)
		{
			return new PpPrintOutputType(v);
		}

		public static bool operator ==(PpPrintOutputType x, PpPrintOutputType y)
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

		public static bool operator !=(PpPrintOutputType x, PpPrintOutputType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpPrintOutputType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpPrintOutputType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpPrintOutputType(int v)
		{
			value = v;
		}

		public static readonly int ppPrintOutputSlides = 1;
		public static readonly int ppPrintOutputTwoSlideHandouts = 2;
		public static readonly int ppPrintOutputThreeSlideHandouts = 3;
		public static readonly int ppPrintOutputSixSlideHandouts = 4;
		public static readonly int ppPrintOutputNotesPages = 5;
		public static readonly int ppPrintOutputOutline = 6;
		public static readonly int ppPrintOutputBuildSlides = 7;
		public static readonly int ppPrintOutputFourSlideHandouts = 8;
		public static readonly int ppPrintOutputNineSlideHandouts = 9;
		public static readonly int ppPrintOutputOneSlideHandouts = 10;

	}
}
