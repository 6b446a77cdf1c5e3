namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Immutable wrapper for the pointer shown during a slide show, by its number. Any int converts in, and
	/// equality compares the stored int only.
	/// </summary>
	public class PpSlideShowPointerType : System.IEquatable<PpSlideShowPointerType> {

		private readonly int value;

		public static implicit operator int(PpSlideShowPointerType v)
		{
			return v.value;
		}

		public static implicit operator PpSlideShowPointerType(int v)
		{
			return new PpSlideShowPointerType(v);
		}

		public static bool operator ==(PpSlideShowPointerType x, PpSlideShowPointerType y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(PpSlideShowPointerType x, PpSlideShowPointerType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSlideShowPointerType other) {
			return !ReferenceEquals(other, null) && value.Equals(other.value);
		}

		public override bool Equals(object obj) {
			return Equals(obj as PpSlideShowPointerType);
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSlideShowPointerType(int v)
		{
			value = v;
		}
	}
}
