/*
 * Represents a slide show type code as an immutable wrapper over one int, converting implicitly
 * both ways and comparing by that int. Four codes from 1 to 4 are int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpSlideShowType : System.IEquatable<PpSlideShowType> {

		private readonly int value;

		public static implicit operator int(PpSlideShowType v)
		{
			return v.value;
		}

		public static implicit operator PpSlideShowType(int v)
		{
			return new PpSlideShowType(v);
		}

		public static bool operator ==(PpSlideShowType x, PpSlideShowType y)
		{
			if (x != (object)y)
			{
				if ((object)x == null)
				{
					return false;
				}

				// Reached only for distinct references with x not null. The result is the value
				// comparison in Equals, which returns false for a null y.
				return x.Equals(y);
			}

			return true;
		}

		public static bool operator !=(PpSlideShowType x, PpSlideShowType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSlideShowType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpSlideShowType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSlideShowType(int v)
		{
			value = v;
		}

		public static readonly int ppShowTypeSpeaker = 1;
		public static readonly int ppShowTypeWindow = 2;
		public static readonly int ppShowTypeKiosk = 3;
		/// <summary>
		/// ppShowTypeWindow2 is a separate code, 4, and is not equal to ppShowTypeWindow at 2,
		/// since equality compares only the int.
		/// </summary>
		public static readonly int ppShowTypeWindow2 = 4;

	}
}
