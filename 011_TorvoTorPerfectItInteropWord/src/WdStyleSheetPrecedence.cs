namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the relative precedence of a linked style sheet.
	/// </summary>
	public class WdStyleSheetPrecedence : System.IEquatable<WdStyleSheetPrecedence>
	{
		/// <summary>
		/// Raises the precedence of the style sheet by one level.
		/// </summary>
		public static readonly int wdStyleSheetPrecedenceHigher = -1;
		/// <summary>
		/// Lowers the precedence of the style sheet by one level.
		/// </summary>
		public static readonly int wdStyleSheetPrecedenceLower = -2;
		/// <summary>
		/// The style sheet takes precedence over all other styles sheets.
		/// </summary>
		public static readonly int wdStyleSheetPrecedenceHighest = 1;
		/// <summary>
		/// The style sheet has no higher precedence than other style sheets.
		/// </summary>
		public static readonly int wdStyleSheetPrecedenceLowest = 0;
		/// <summary>
		/// Named values mix relative steps, -1 and -2, with absolute levels, 0 and 1. Ordering by
		/// the number does not give precedence order.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdStyleSheetPrecedence v) { return v.value; }
		/// <summary>
		/// Every int is accepted, including negatives other than -1 and -2.
		/// </summary>
		public static implicit operator WdStyleSheetPrecedence(int v) { return new WdStyleSheetPrecedence(v); }
		/// <summary>
		/// Compares held values. A null on either side alone gives false.
		/// </summary>
		public static bool operator ==(WdStyleSheetPrecedence x, WdStyleSheetPrecedence y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdStyleSheetPrecedence x, WdStyleSheetPrecedence y){ return !(x == y); }
		public virtual bool Equals(WdStyleSheetPrecedence other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdStyleSheetPrecedence v && Equals(v);
		/// <summary>
		/// Hash is the value, so Lower hashes to -2.
		/// </summary>
		public override int GetHashCode() => value;

		private WdStyleSheetPrecedence(int v) { value = v; }
	}
}
