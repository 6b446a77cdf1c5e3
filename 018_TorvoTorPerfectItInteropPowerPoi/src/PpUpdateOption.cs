namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for when a linked object is updated, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpUpdateOption : System.IEquatable<PpUpdateOption> {

		private readonly int value;

		public static implicit operator int(PpUpdateOption v)
		{
			return v.value;
		}

		public static implicit operator PpUpdateOption(int v)
		{
			return new PpUpdateOption(v);
		}

		public static bool operator ==(PpUpdateOption x, PpUpdateOption y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpUpdateOption x, PpUpdateOption y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpUpdateOption other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpUpdateOption);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpUpdateOption(int v)
		{
			value = v;
		}
	}
}
