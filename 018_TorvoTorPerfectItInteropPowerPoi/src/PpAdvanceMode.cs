namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for how an animation or slide advances, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpAdvanceMode : System.IEquatable<PpAdvanceMode> {

		private readonly int value;

		public static implicit operator int(PpAdvanceMode v)
		{
			return v.value;
		}

		public static implicit operator PpAdvanceMode(int v)
		{
			return new PpAdvanceMode(v);
		}

		public static bool operator ==(PpAdvanceMode x, PpAdvanceMode y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpAdvanceMode x, PpAdvanceMode y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpAdvanceMode other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpAdvanceMode);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpAdvanceMode(int v)
		{
			value = v;
		}
	}
}
