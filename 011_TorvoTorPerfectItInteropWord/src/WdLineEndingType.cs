/*
 * Lists five line ending codes, 0 to 4, as int fields, and wraps one in a class built only through
 * implicit int conversion and compared by its number.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the line ending type.
	/// </summary>
	public class WdLineEndingType : System.IEquatable<WdLineEndingType>
	{
		public static readonly int wdCRLF = 0;
		public static readonly int wdCROnly = 1;
		public static readonly int wdLFOnly = 2;
		public static readonly int wdLFCR = 3;
		public static readonly int wdLSPS = 4;
		/// <summary>
		/// Read by the int conversion, Equals and GetHashCode; it never changes after construction.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Converting a null reference throws NullReferenceException, since value is read directly.
		/// </summary>
		public static implicit operator int(WdLineEndingType v) { return v.value; }
		public static implicit operator WdLineEndingType(int v) { return new WdLineEndingType(v); }
		public static bool operator ==(WdLineEndingType x, WdLineEndingType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdLineEndingType x, WdLineEndingType y){ return !(x == y); }
		public virtual bool Equals(WdLineEndingType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdLineEndingType v && Equals(v);
		public override int GetHashCode() => value;

		private WdLineEndingType(int v) { value = v; }
	}
}
