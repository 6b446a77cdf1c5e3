/*
 * Represents a media type code as an immutable object over one int that converts implicitly to and
 * from int and compares by that int. Three positive codes and a Mixed code of -2 are public int
 * fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpMediaType : System.IEquatable<PpMediaType> {

		private readonly int value;

		public static implicit operator int(PpMediaType v)
		{
			return v.value;
		}

		public static implicit operator PpMediaType(int v)
		{
			return new PpMediaType(v);
		}

		public static bool operator ==(PpMediaType x, PpMediaType y)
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

		public static bool operator !=(PpMediaType x, PpMediaType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpMediaType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpMediaType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		/// <summary>
		/// The hash is the code itself, so the Mixed code hashes to -2. Equal codes give equal
		/// hashes, matching Equals.
		/// </summary>
		public override int GetHashCode() {
			return value;
		}

		private PpMediaType(int v)
		{
			value = v;
		}

		public static readonly int ppMediaTypeMixed = -2;
		public static readonly int ppMediaTypeOther = 1;
		public static readonly int ppMediaTypeSound = 2;
		public static readonly int ppMediaTypeMovie = 3;

	}
}
