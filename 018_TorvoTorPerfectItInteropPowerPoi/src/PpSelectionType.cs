/*
 * Represents a selection kind as an immutable int wrapper with implicit conversions both ways and
 * value equality. Four codes from 0 to 3 are int fields, and ppSelectionNone is the 0 code.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpSelectionType : System.IEquatable<PpSelectionType> {

		private readonly int value;

		/// <summary>
		/// Throws NullReferenceException for a null instance instead of producing 0, so a null is
		/// never mistaken for ppSelectionNone.
		/// </summary>
		public static implicit operator int(PpSelectionType v)
		{
			return v.value;
		}

		public static implicit operator PpSelectionType(int v)
		{
			return new PpSelectionType(v);
		}

		public static bool operator ==(PpSelectionType x, PpSelectionType y)
		{
			if (x != (object)y)
			{
				if ((object)x == null)
				{
					return false;
				}

				return x.Equals(y);
			}

			return true;
		}

		public static bool operator !=(PpSelectionType x, PpSelectionType y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSelectionType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpSelectionType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpSelectionType(int v)
		{
			value = v;
		}

		public static readonly int ppSelectionNone = 0;
		public static readonly int ppSelectionSlides = 1;
		public static readonly int ppSelectionShapes = 2;
		public static readonly int ppSelectionText = 3;

	}
}
