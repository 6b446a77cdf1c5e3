namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the state of a slide show view, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpSlideShowState : System.IEquatable<PpSlideShowState> {

		private readonly int value;

		public static implicit operator int(PpSlideShowState v)
		{
			return v.value;
		}

		public static implicit operator PpSlideShowState(int v)
		{
			return new PpSlideShowState(v);
		}

		public static bool operator ==(PpSlideShowState x, PpSlideShowState y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpSlideShowState x, PpSlideShowState y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSlideShowState other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpSlideShowState);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSlideShowState(int v)
		{
			value = v;
		}
	}
}
