/*
 * Holds one frame color scheme code in an immutable reference type. Implicit operators convert it
 * to and from int, and equality, inequality and the hash all follow the wrapped int. Five codes
 * from 1 to 5 are exposed as int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpFrameColors : System.IEquatable<PpFrameColors> {

		private readonly int value;

		public static implicit operator int(PpFrameColors v)
		{
			return v.value;
		}

		public static implicit operator PpFrameColors(int v)
		{
			return new PpFrameColors(v);
		}

		public static bool operator ==(PpFrameColors x, PpFrameColors y)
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

		public static bool operator !=(PpFrameColors x, PpFrameColors y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpFrameColors other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				// Dispatches to the typed overload only when obj is this class. Any other type,
				// including a boxed int, yields false.
				if (obj is PpFrameColors a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpFrameColors(int v)
		{
			value = v;
		}

		public static readonly int ppFrameColorsBrowserColors = 1;
		public static readonly int ppFrameColorsPresentationSchemeTextColor = 2;
		public static readonly int ppFrameColorsPresentationSchemeAccentColor = 3;
		public static readonly int ppFrameColorsWhiteTextOnBlack = 4;
		public static readonly int ppFrameColorsBlackTextOnWhite = 5;

	}
}
