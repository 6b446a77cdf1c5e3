/*
 * Wraps an HTML version code as an immutable int value object with implicit conversions both ways
 * and equality by value. Four codes from 1 to 4 are listed as int fields.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PpHTMLVersion : System.IEquatable<PpHTMLVersion> {

		private readonly int value;

		public static implicit operator int(PpHTMLVersion v)
		{
			return v.value;
		}

		/// <summary>
		/// A new object is allocated per conversion. (PpHTMLVersion)2 and (PpHTMLVersion)2 are
		/// therefore different references, which == still reports as equal through Equals.
		/// </summary>
		public static implicit operator PpHTMLVersion(int v)
		{
			return new PpHTMLVersion(v);
		}

		public static bool operator ==(PpHTMLVersion x, PpHTMLVersion y)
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

		public static bool operator !=(PpHTMLVersion x, PpHTMLVersion y)
		{
			return !(x == y);
		}

		public virtual bool Equals(PpHTMLVersion other) {
			if (other != null)
			{
				return value.Equals(other.value);
			}

			return false;
		}

		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj is PpHTMLVersion a)
				{
					return Equals(a);
				}
			}

			return false;
		}

		public override int GetHashCode() {
			return value;
		}

		private PpHTMLVersion(int v)
		{
			value = v;
		}

		public static readonly int ppHTMLv3 = 1;
		public static readonly int ppHTMLv4 = 2;
		public static readonly int ppHTMLDual = 3;
		public static readonly int ppHTMLAutodetect = 4;

	}
}
