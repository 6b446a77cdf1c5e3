/*
 * Wraps a print color mode code in an immutable object that converts implicitly to and from int
 * and treats equal ints as equal instances. Three codes, 1 to 3, are given as int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpPrintColorType : System.IEquatable<PpPrintColorType> {

		private readonly int value;

		public static implicit operator int(PpPrintColorType v)
		{
			return v.value;
		}

		public static implicit operator PpPrintColorType(int v)
		{
			return new PpPrintColorType(v);
		}

		public static bool operator ==(PpPrintColorType x, PpPrintColorType y)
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

		public static bool operator !=(PpPrintColorType x, PpPrintColorType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpPrintColorType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpPrintColorType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpPrintColorType(int v)
		{
			value = v;
		}

		/// <summary>
		/// Static readonly fields are not compile-time constants, so they cannot appear as switch
		/// case labels or attribute arguments.
		/// </summary>
		public static readonly int ppPrintColor = 1;
		public static readonly int ppPrintBlackAndWhite = 2;
		public static readonly int ppPrintPureBlackAndWhite = 3;

	}
}
