/*
 * Gives the levels 1 to 3 as int fields and a wrapper whose instances come only from implicit int
 * conversion and compare by value.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdEmailHTMLFidelity : System.IEquatable<WdEmailHTMLFidelity>
	{
		public static readonly int wdEmailHTMLFidelityLow = 1;
		public static readonly int wdEmailHTMLFidelityMedium = 2;
		public static readonly int wdEmailHTMLFidelityHigh = 3;
		private readonly int value;
		public static implicit operator int(WdEmailHTMLFidelity v) { return v.value; }
		/// <summary>
		/// Any int is accepted, so 0 or 4 yields an instance matching no named field.
		/// </summary>
		public static implicit operator WdEmailHTMLFidelity(int v) { return new WdEmailHTMLFidelity(v); }
		public static bool operator ==(WdEmailHTMLFidelity x, WdEmailHTMLFidelity y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdEmailHTMLFidelity x, WdEmailHTMLFidelity y){ return !(x == y); }
		public virtual bool Equals(WdEmailHTMLFidelity other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdEmailHTMLFidelity v && Equals(v);
		/// <summary>
		/// The hash is the raw value, so equal instances hash alike.
		/// </summary>
		public override int GetHashCode() => value;

		private WdEmailHTMLFidelity(int v) { value = v; }
	}
}
