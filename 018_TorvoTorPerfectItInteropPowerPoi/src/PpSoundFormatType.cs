/*
 * Wraps a sound format code in an immutable reference type that converts implicitly to and from
 * int and compares instances by that int. Codes run from 0 to 3, with a Mixed code of -2.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpSoundFormatType : System.IEquatable<PpSoundFormatType> {

		private readonly int value;

		public static implicit operator int(PpSoundFormatType v)
		{
			return v.value;
		}

		/// <summary>
		/// Converting 0 yields a new instance equal to any other built from 0, since identity plays
		/// no part in equality.
		/// </summary>
		public static implicit operator PpSoundFormatType(int v)
		{
			return new PpSoundFormatType(v);
		}

		public static bool operator ==(PpSoundFormatType x, PpSoundFormatType y)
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

		public static bool operator !=(PpSoundFormatType x, PpSoundFormatType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSoundFormatType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpSoundFormatType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			// Equal codes hash equally because the hash is the code: 0 for the None code and -2
			// for Mixed.
			return value;
		}

		private PpSoundFormatType(int v)
		{
			value = v;
		}

		public static readonly int ppSoundFormatMixed = -2;
		public static readonly int ppSoundFormatNone = 0;
		public static readonly int ppSoundFormatWAV = 1;
		public static readonly int ppSoundFormatMIDI = 2;
		public static readonly int ppSoundFormatCDAudio = 3;

	}
}
