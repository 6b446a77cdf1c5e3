namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the list formatting to use with a paragraph number.
	/// </summary>
	public class WdNumberType : System.IEquatable<WdNumberType>
	{
		/// <summary>
		/// Any int is stored. Members start at 1, so a converted 0 names no number type.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Paragraph number
		/// </summary>
		public static readonly int wdNumberParagraph = 1;
		/// <summary>
		/// List number
		/// </summary>
		public static readonly int wdNumberListNum = 2;
		/// <summary>
		/// Full list number
		/// </summary>
		public static readonly int wdNumberAllNumbers = 3;
		/// <summary>
		/// Private, so instances come only from the implicit int conversion.
		/// </summary>
		private WdNumberType(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdNumberType v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdNumberType(int v) => new WdNumberType(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdNumberType x, WdNumberType y)
		{
			// Handles both-null and same-instance.
			if (x == (object)y)
			{
				return true;
			}
			// A null left side with a non-null right side is unequal.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdNumberType x, WdNumberType y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdNumberType other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for other types, even when the value is equal.
			return !(obj is null) && obj is WdNumberType v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The wrapped value serves as the hash.
			return this.value;
		}
	}
}
