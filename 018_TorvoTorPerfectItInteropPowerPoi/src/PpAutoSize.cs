/*
 * Immutable wrapper around one int with implicit conversions both ways and value-based equality,
 * plus three named int codes for this setting.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpAutoSize : System.IEquatable<PpAutoSize> {

		private readonly int value;

		public static implicit operator int(PpAutoSize v)
		{
			return v.value;
		}

		/// <summary>
		/// Any int is accepted without a range check, so 5 becomes an instance even though no field
		/// below holds 5. Each conversion allocates a new object.
		/// </summary>
		public static implicit operator PpAutoSize(int v)
		{
			return new PpAutoSize(v);
		}

		public static bool operator ==(PpAutoSize x, PpAutoSize y)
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

		public static bool operator !=(PpAutoSize x, PpAutoSize y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpAutoSize other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpAutoSize a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpAutoSize(int v)
		{
			value = v;
		}

		/// <summary>
		/// The Mixed code is -2, below the None code of 0.
		/// </summary>
		public static readonly int ppAutoSizeMixed = -2;
		public static readonly int ppAutoSizeNone = 0;
		public static readonly int ppAutoSizeShapeToFitText = 1;

	}
}
