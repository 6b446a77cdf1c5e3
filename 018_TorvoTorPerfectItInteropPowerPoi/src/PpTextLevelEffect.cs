namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the paragraph level a text animation works on, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpTextLevelEffect : System.IEquatable<PpTextLevelEffect> {

		private readonly int value;

		public static implicit operator int(PpTextLevelEffect v)
		{
			return v.value;
		}

		public static implicit operator PpTextLevelEffect(int v)
		{
			return new PpTextLevelEffect(v);
		}

		public static bool operator ==(PpTextLevelEffect x, PpTextLevelEffect y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpTextLevelEffect x, PpTextLevelEffect y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpTextLevelEffect other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpTextLevelEffect);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpTextLevelEffect(int v)
		{
			value = v;
		}
	}
}
