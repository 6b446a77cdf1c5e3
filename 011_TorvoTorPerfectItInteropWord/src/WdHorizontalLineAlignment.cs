namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the alignment of a horizontal line.
	/// </summary>
	public class WdHorizontalLineAlignment : System.IEquatable<WdHorizontalLineAlignment>
	{
		/// <summary>
		/// The horizontal line is left aligned.
		/// </summary>
		public static readonly int wdHorizontalLineAlignLeft = 0;
		/// <summary>
		/// The horizontal line is center aligned.
		/// </summary>
		public static readonly int wdHorizontalLineAlignCenter = 1;
		/// <summary>
		/// The horizontal line is right aligned.
		/// </summary>
		public static readonly int wdHorizontalLineAlignRight = 2;
		/// <summary>
		/// Any int is accepted. A value of 3 is stored and compared like the named ones.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdHorizontalLineAlignment v) { return v.value; }
		public static implicit operator WdHorizontalLineAlignment(int v) { return new WdHorizontalLineAlignment(v); }
		/// <summary>
		/// Compares held values, not references. Wrappers from two separate conversions of 1 are
		/// equal.
		/// </summary>
		public static bool operator ==(WdHorizontalLineAlignment x, WdHorizontalLineAlignment y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdHorizontalLineAlignment x, WdHorizontalLineAlignment y){ return !(x == y); }
		public virtual bool Equals(WdHorizontalLineAlignment other) => other != null && value.Equals(other.value);
		/// <summary>
		/// Only another WdHorizontalLineAlignment can be equal. A boxed int 1 passed as object
		/// gives false.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdHorizontalLineAlignment v && Equals(v);
		public override int GetHashCode() => value;

		private WdHorizontalLineAlignment(int v) { value = v; }
	}
}
