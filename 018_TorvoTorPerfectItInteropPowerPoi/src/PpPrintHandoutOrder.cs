/*
 * Holds one handout ordering code, 1 or 2, in an immutable reference type with implicit int
 * conversions both ways. Equality, inequality and hashing are derived from that int.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpPrintHandoutOrder : System.IEquatable<PpPrintHandoutOrder> {

		private readonly int value;

		public static implicit operator int(PpPrintHandoutOrder v)
		{
			return v.value;
		}

		public static implicit operator PpPrintHandoutOrder(int v)
		{
			return new PpPrintHandoutOrder(v);
		}

		public static bool operator ==(PpPrintHandoutOrder x, PpPrintHandoutOrder y)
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

		public static bool operator !=(PpPrintHandoutOrder x, PpPrintHandoutOrder y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpPrintHandoutOrder other) {
			// This check runs through the overloaded operators. For a non-null other it ends in
			// other.Equals(null), which sees null != null as false and returns false, so the outer
			// check passes.
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpPrintHandoutOrder a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpPrintHandoutOrder(int v)
		{
			value = v;
		}

		public static readonly int ppPrintHandoutVerticalFirst = 1;
		public static readonly int ppPrintHandoutHorizontalFirst = 2;

	}
}
