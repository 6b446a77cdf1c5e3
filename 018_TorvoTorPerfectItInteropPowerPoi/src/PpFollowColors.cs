namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for how an embedded chart follows the presentation colours, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpFollowColors : System.IEquatable<PpFollowColors> {

		private readonly int value;

		public static implicit operator int(PpFollowColors v)
		{
			return v.value;
		}

		public static implicit operator PpFollowColors(int v)
		{
			return new PpFollowColors(v);
		}

		public static bool operator ==(PpFollowColors x, PpFollowColors y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpFollowColors x, PpFollowColors y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpFollowColors other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpFollowColors);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpFollowColors(int v)
		{
			value = v;
		}
	}
}
