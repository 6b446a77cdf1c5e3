namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the case a text range is changed to, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpChangeCase : System.IEquatable<PpChangeCase> {

		private readonly int value;

		public static implicit operator int(PpChangeCase v)
		{
			return v.value;
		}

		public static implicit operator PpChangeCase(int v)
		{
			return new PpChangeCase(v);
		}

		public static bool operator ==(PpChangeCase x, PpChangeCase y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpChangeCase x, PpChangeCase y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpChangeCase other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpChangeCase);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpChangeCase(int v)
		{
			value = v;
		}
	}
}
