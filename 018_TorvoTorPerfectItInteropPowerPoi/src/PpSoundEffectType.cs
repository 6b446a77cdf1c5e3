namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the kind of sound effect, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpSoundEffectType : System.IEquatable<PpSoundEffectType> {

		private readonly int value;

		public static implicit operator int(PpSoundEffectType v)
		{
			return v.value;
		}

		public static implicit operator PpSoundEffectType(int v)
		{
			return new PpSoundEffectType(v);
		}

		public static bool operator ==(PpSoundEffectType x, PpSoundEffectType y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpSoundEffectType x, PpSoundEffectType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSoundEffectType other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpSoundEffectType);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSoundEffectType(int v)
		{
			value = v;
		}
	}
}
