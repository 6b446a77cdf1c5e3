/*
 * Wraps a text direction code in an immutable reference type with implicit int conversions in both
 * directions and equality defined by the wrapped value. Two named codes plus a Mixed code of -2
 * are given as int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpDirection : System.IEquatable<PpDirection> {

		private readonly int value;

		public static implicit operator int(PpDirection v)
		{
			return v.value;
		}

		public static implicit operator PpDirection(int v)
		{
			return new PpDirection(v);
		}

		public static bool operator ==(PpDirection x, PpDirection y)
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

		public static bool operator !=(PpDirection x, PpDirection y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpDirection other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpDirection a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		/// <summary>
		/// Being private, this constructor leaves the implicit conversion from int as the only way
		/// code outside the class obtains an instance.
		/// </summary>
		private PpDirection(int v)
		{
			value = v;
		}

		public static readonly int ppDirectionMixed = -2;
		public static readonly int ppDirectionLeftToRight = 1;
		public static readonly int ppDirectionRightToLeft = 2;

	}
}
