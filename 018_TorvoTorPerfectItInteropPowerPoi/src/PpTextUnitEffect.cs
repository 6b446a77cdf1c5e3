namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the text unit a text animation works on, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpTextUnitEffect : System.IEquatable<PpTextUnitEffect> {

		private readonly int value;

		public static implicit operator int(PpTextUnitEffect v)
		{
			return v.value;
		}

		public static implicit operator PpTextUnitEffect(int v)
		{
			return new PpTextUnitEffect(v);
		}

		public static bool operator ==(PpTextUnitEffect x, PpTextUnitEffect y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpTextUnitEffect x, PpTextUnitEffect y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpTextUnitEffect other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpTextUnitEffect);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpTextUnitEffect(int v)
		{
			value = v;
		}
	}
}
