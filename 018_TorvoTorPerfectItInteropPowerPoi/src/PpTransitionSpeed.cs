/*
 * Holds a transition speed code in an immutable object with implicit conversions to and from int.
 * Equality, inequality and hashing are by the wrapped int.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpTransitionSpeed : System.IEquatable<PpTransitionSpeed> {

		private readonly int value;

		public static implicit operator int(PpTransitionSpeed v)
		{
			return v.value;
		}

		public static implicit operator PpTransitionSpeed(int v)
		{
			return new PpTransitionSpeed(v);
		}

		public static bool operator ==(PpTransitionSpeed x, PpTransitionSpeed y)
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

		public static bool operator !=(PpTransitionSpeed x, PpTransitionSpeed y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpTransitionSpeed other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				// Only an instance of this class reaches the typed comparison. An int passed as
				// object, even 2, returns false.
				if (obj is PpTransitionSpeed a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpTransitionSpeed(int v)
		{
			value = v;
		}

		/// <summary>
		/// The class defines no ordering operators, so any ordering has to go through the int
		/// conversion. There, Mixed at -2 sorts below the codes 1, 2 and 3.
		/// </summary>
		public static readonly int ppTransitionSpeedMixed = -2;
		public static readonly int ppTransitionSpeedSlow = 1;
		public static readonly int ppTransitionSpeedMedium = 2;
		public static readonly int ppTransitionSpeedFast = 3;

	}
}
