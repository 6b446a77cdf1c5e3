namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies how to combine characters when applying two lines in one.
	/// </summary>
	public class WdTwoLinesInOneType : System.IEquatable<WdTwoLinesInOneType>
	{
		/// <summary>
		/// Characters are not combined.
		/// </summary>
		public static readonly int wdTwoLinesInOneNone = 0;
		/// <summary>
		/// No enclosing; combine normally.
		/// </summary>
		public static readonly int wdTwoLinesInOneNoBrackets = 1;
		/// <summary>
		/// Enclose combined characters in parentheses. 
		/// </summary>
		public static readonly int wdTwoLinesInOneParentheses = 2;
		/// <summary>
		/// Enclose combined characters in square brackets.
		/// </summary>
		public static readonly int wdTwoLinesInOneSquareBrackets = 3;
		/// <summary>
		/// Enclose combined characters in angle brackets.
		/// </summary>
		public static readonly int wdTwoLinesInOneAngleBrackets = 4;
		/// <summary>
		/// Enclose combined characters in curly brackets.
		/// </summary>
		public static readonly int wdTwoLinesInOneCurlyBrackets = 5;
		/// <summary>
		/// Holds any int the conversion is given. No check ties it to the range 0 to 5 named above.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdTwoLinesInOneType v) { return v.value; }
		/// <summary>
		/// Each conversion makes a new object, so two wrappers of the same number are different
		/// references. Compare them with == or Equals, which compare values.
		/// </summary>
		public static implicit operator WdTwoLinesInOneType(int v) { return new WdTwoLinesInOneType(v); }
		/// <summary>
		/// A null right side with a non-null left side reaches Equals, which returns false for
		/// null.
		/// </summary>
		public static bool operator ==(WdTwoLinesInOneType x, WdTwoLinesInOneType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdTwoLinesInOneType x, WdTwoLinesInOneType y){ return !(x == y); }
		public virtual bool Equals(WdTwoLinesInOneType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdTwoLinesInOneType v && Equals(v);
		public override int GetHashCode() => value;

		private WdTwoLinesInOneType(int v) { value = v; }
	}
}
