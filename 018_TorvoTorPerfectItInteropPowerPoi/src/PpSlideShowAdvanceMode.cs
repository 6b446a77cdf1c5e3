/*
 * Wraps a slide show advance mode code in an immutable reference type that converts implicitly to
 * and from int, with equality and the hash following the wrapped int. Three codes, 1 to 3, are int
 * fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpSlideShowAdvanceMode : System.IEquatable<PpSlideShowAdvanceMode> {

		/// <summary>
		/// Readonly and set once in the constructor, so an instance keeps its code and its hash
		/// never changes while it sits in a dictionary.
		/// </summary>
		private readonly int value;

		public static implicit operator int(PpSlideShowAdvanceMode v)
		{
			return v.value;
		}

		public static implicit operator PpSlideShowAdvanceMode(int v)
		{
			return new PpSlideShowAdvanceMode(v);
		}

		public static bool operator ==(PpSlideShowAdvanceMode x, PpSlideShowAdvanceMode y)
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

		public static bool operator !=(PpSlideShowAdvanceMode x, PpSlideShowAdvanceMode y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpSlideShowAdvanceMode other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpSlideShowAdvanceMode a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		/// <summary>
		/// Only the implicit int conversion calls this, and nothing checks the range, so the stored
		/// value is whatever int was converted.
		/// </summary>
		private PpSlideShowAdvanceMode(int v)
		{
			value = v;
		}

		public static readonly int ppSlideShowManualAdvance = 1;
		public static readonly int ppSlideShowUseSlideTimings = 2;
		public static readonly int ppSlideShowRehearseNewTimings = 3;

	}
}
