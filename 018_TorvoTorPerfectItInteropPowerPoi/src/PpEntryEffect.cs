namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the special effect of an entry or slide transition, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpEntryEffect : System.IEquatable<PpEntryEffect> {

		private readonly int value;

		public static implicit operator int(PpEntryEffect v)
		{
			return v.value;
		}

		public static implicit operator PpEntryEffect(int v)
		{
			return new PpEntryEffect(v);
		}

		public static bool operator ==(PpEntryEffect x, PpEntryEffect y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpEntryEffect x, PpEntryEffect y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpEntryEffect other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpEntryEffect);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpEntryEffect(int v)
		{
			value = v;
		}
	}
}
