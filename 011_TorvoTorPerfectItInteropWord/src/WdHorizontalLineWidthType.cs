namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the width calculation option for a horizontal line.
	/// </summary>
	public class WdHorizontalLineWidthType : System.IEquatable<WdHorizontalLineWidthType>
	{
		/// <summary>
		/// The horizontal line width is expressed as a percentage.
		/// </summary>
		public static readonly int wdHorizontalLinePercentWidth = -1;
		/// <summary>
		/// The horizontal line width is fixed.
		/// </summary>
		public static readonly int wdHorizontalLineFixedWidth = -2;
		/// <summary>
		/// The named values are negative, -1 and -2. Zero or positive ints are also held unchanged,
		/// since nothing is checked.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdHorizontalLineWidthType v) { return v.value; }
		/// <summary>
		/// Never returns null. Every int, including -1, yields a new instance.
		/// </summary>
		public static implicit operator WdHorizontalLineWidthType(int v) { return new WdHorizontalLineWidthType(v); }
		public static bool operator ==(WdHorizontalLineWidthType x, WdHorizontalLineWidthType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdHorizontalLineWidthType x, WdHorizontalLineWidthType y){ return !(x == y); }
		public virtual bool Equals(WdHorizontalLineWidthType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdHorizontalLineWidthType v && Equals(v);
		/// <summary>
		/// Returns the raw value, so -1 hashes to -1.
		/// </summary>
		public override int GetHashCode() => value;

		private WdHorizontalLineWidthType(int v) { value = v; }
	}
}
