namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for what happens to a shape after its animation, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpAfterEffect : System.IEquatable<PpAfterEffect> {

		private readonly int value;

		public static implicit operator int(PpAfterEffect v)
		{
			return v.value;
		}

		public static implicit operator PpAfterEffect(int v)
		{
			return new PpAfterEffect(v);
		}

		public static bool operator ==(PpAfterEffect x, PpAfterEffect y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpAfterEffect x, PpAfterEffect y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpAfterEffect other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpAfterEffect);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpAfterEffect(int v)
		{
			value = v;
		}
	}
}
