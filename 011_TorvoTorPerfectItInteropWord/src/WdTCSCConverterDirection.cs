namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Conversion direction used by <see cref="Microsoft.Office.Interop.Word.Range.TCSCConverter(WdTCSCConverterDirection, bool, bool)"/> method.
	/// </summary>
	public class WdTCSCConverterDirection : System.IEquatable<WdTCSCConverterDirection>
	{
		/// <summary>
		/// Convert text from simplified to traditional Chinese.
		/// </summary>
		public static readonly int wdTCSCConverterDirectionSCTC = 0;
		/// <summary>
		/// Convert text from traditional to simplified Chinese.
		/// </summary>
		public static readonly int wdTCSCConverterDirectionTCSC = 1;
		/// <summary>
		/// Determines direction automatically.
		/// </summary>
		public static readonly int wdTCSCConverterDirectionAuto = 2;
		/// <summary>
		/// Holds any int. The Auto value, 2, is just another number to this wrapper.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdTCSCConverterDirection v) { return v.value; }
		/// <summary>
		/// Never returns null, and a new instance is created per call.
		/// </summary>
		public static implicit operator WdTCSCConverterDirection(int v) { return new WdTCSCConverterDirection(v); }
		/// <summary>
		/// Left null with right null gives true, through the reference check.
		/// </summary>
		public static bool operator ==(WdTCSCConverterDirection x, WdTCSCConverterDirection y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdTCSCConverterDirection x, WdTCSCConverterDirection y){ return !(x == y); }
		/// <summary>
		/// other != null here uses the overloaded operator, which reduces to a reference check
		/// against null.
		/// </summary>
		public virtual bool Equals(WdTCSCConverterDirection other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdTCSCConverterDirection v && Equals(v);
		public override int GetHashCode() => value;

		private WdTCSCConverterDirection(int v) { value = v; }
	}
}
