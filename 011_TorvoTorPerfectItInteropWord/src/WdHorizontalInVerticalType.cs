namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies which text rotation to apply to a multiline string.
	/// </summary>
	public class WdHorizontalInVerticalType : System.IEquatable<WdHorizontalInVerticalType>
	{
		/// <summary>
		/// No formatting is applied to the horizontal text.
		/// </summary>
		public static readonly int wdHorizontalInVerticalNone = 0;
		/// <summary>
		/// Rotate western text 90 degrees in line.
		/// </summary>
		public static readonly int wdHorizontalInVerticalFitInLine = 1;
		/// <summary>
		/// Modify the size of the line to accommodate the western text.
		/// </summary>
		public static readonly int wdHorizontalInVerticalResizeLine = 2;
		/// <summary>
		/// Holds whatever int was converted in. Values other than 0, 1 or 2 are kept unchanged.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Throws NullReferenceException when given a null wrapper, because it reads the field
		/// without a check.
		/// </summary>
		public static implicit operator int(WdHorizontalInVerticalType v) { return v.value; }
		public static implicit operator WdHorizontalInVerticalType(int v) { return new WdHorizontalInVerticalType(v); }
		public static bool operator ==(WdHorizontalInVerticalType x, WdHorizontalInVerticalType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdHorizontalInVerticalType x, WdHorizontalInVerticalType y){ return !(x == y); }
		public virtual bool Equals(WdHorizontalInVerticalType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdHorizontalInVerticalType v && Equals(v);
		/// <summary>
		/// Returns the held int itself, so equal wrappers always hash alike. For example, 2 hashes
		/// to 2.
		/// </summary>
		public override int GetHashCode() => value;

		private WdHorizontalInVerticalType(int v) { value = v; }
	}
}
