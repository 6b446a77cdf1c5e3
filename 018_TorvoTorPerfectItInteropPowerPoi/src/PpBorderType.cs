/*
 * Holds one int border code in an immutable object that converts implicitly to and from int, with
 * equality and hashing by that int alone. The six codes are consecutive ints starting at 1, with
 * no Mixed or zero code.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpBorderType : System.IEquatable<PpBorderType> {

		private readonly int value;

		/// <summary>
		/// Reads the field directly, so converting a null reference to int throws
		/// NullReferenceException instead of yielding a default.
		/// </summary>
		public static implicit operator int(PpBorderType v)
		{
			return v.value;
		}

		public static implicit operator PpBorderType(int v)
		{
			return new PpBorderType(v);
		}

		public static bool operator ==(PpBorderType x, PpBorderType y)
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

		public static bool operator !=(PpBorderType x, PpBorderType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpBorderType other) {
			// This null check goes through the overloaded != and ==, which end in a reference
			// test. A null other returns false here.
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpBorderType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpBorderType(int v)
		{
			value = v;
		}

		public static readonly int ppBorderTop = 1;
		public static readonly int ppBorderLeft = 2;
		public static readonly int ppBorderBottom = 3;
		public static readonly int ppBorderRight = 4;
		public static readonly int ppBorderDiagonalDown = 5;
		public static readonly int ppBorderDiagonalUp = 6;

	}
}
