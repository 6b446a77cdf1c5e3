/*
 * Wraps one of two file dialog codes, 1 and 2, in an immutable object that converts implicitly to
 * and from int and compares by the wrapped value.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpFileDialogType : System.IEquatable<PpFileDialogType> {

		private readonly int value;

		public static implicit operator int(PpFileDialogType v)
		{
			return v.value;
		}

		public static implicit operator PpFileDialogType(int v)
		{
			return new PpFileDialogType(v);
		}

		public static bool operator ==(PpFileDialogType x, PpFileDialogType y)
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

		public static bool operator !=(PpFileDialogType x, PpFileDialogType y)
		{
			// Defined as the negation of ==, so the null and reference rules there carry over: two
			// null operands are not unequal, and exactly one null operand makes them unequal.
			return !(x == y);
		}

		public virtual bool Equals(PpFileDialogType other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpFileDialogType a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpFileDialogType(int v)
		{
			value = v;
		}

		public static readonly int ppFileDialogOpen = 1;
		public static readonly int ppFileDialogSave = 2;

	}
}
