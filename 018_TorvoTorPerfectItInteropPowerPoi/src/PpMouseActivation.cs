/*
 * Wraps a mouse activation code in an immutable reference type, with implicit conversions to and
 * from int and equality decided by the wrapped int. The two codes are 1 and 2.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpMouseActivation : System.IEquatable<PpMouseActivation> {

		private readonly int value;

		public static implicit operator int(PpMouseActivation v)
		{
			return v.value;
		}

		public static implicit operator PpMouseActivation(int v)
		{
			return new PpMouseActivation(v);
		}

		public static bool operator ==(PpMouseActivation x, PpMouseActivation y)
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

		public static bool operator !=(PpMouseActivation x, PpMouseActivation y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpMouseActivation other) {
			if (other != null)
			{
				// Comparing two ints is a plain numeric test. Instances made from 2 and 2 are
				// equal; those made from 1 and 2 are not.
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpMouseActivation a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpMouseActivation(int v)
		{
			value = v;
		}

		public static readonly int ppMouseClick = 1;
		public static readonly int ppMouseOver = 2;

	}
}
