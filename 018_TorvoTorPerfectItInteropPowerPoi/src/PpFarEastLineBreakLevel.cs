/*
 * Stores one line break level code as an immutable int wrapper that converts implicitly to and
 * from int and treats instances with the same int as equal. The three codes are consecutive from
 * 1, with no zero code.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpFarEastLineBreakLevel : System.IEquatable<PpFarEastLineBreakLevel> {

		private readonly int value;

		public static implicit operator int(PpFarEastLineBreakLevel v)
		{
			return v.value;
		}

		public static implicit operator PpFarEastLineBreakLevel(int v)
		{
			return new PpFarEastLineBreakLevel(v);
		}

		public static bool operator ==(PpFarEastLineBreakLevel x, PpFarEastLineBreakLevel y)
		{
			if (x != (object)y)
			{
				// Reached only when the references differ. If x is null then y is not, so the
				// result is false: null == (PpFarEastLineBreakLevel)1 yields false, while null ==
				// null already returned true.
				if ((object)x == null)
				{
					return false;
				}

				return x.Equals(y);
			}

			return true;
		}

		public static bool operator !=(PpFarEastLineBreakLevel x, PpFarEastLineBreakLevel y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpFarEastLineBreakLevel other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpFarEastLineBreakLevel a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpFarEastLineBreakLevel(int v)
		{
			value = v;
		}

		public static readonly int ppFarEastLineBreakLevelNormal = 1;
		public static readonly int ppFarEastLineBreakLevelStrict = 2;
		public static readonly int ppFarEastLineBreakLevelCustom = 3;

	}
}
