namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the line spacing type.
	/// </summary>
	public class WdLineSpacing : System.IEquatable<WdLineSpacing>
	{
		/// <summary>
		/// Any int is accepted. Only 0 to 5 are named.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Line spacing is single.
		/// </summary>
		public static readonly int wdLineSpaceSingle = 0;
		/// <summary>
		/// Line spacing is one and a half lines.
		/// </summary>
		public static readonly int wdLineSpace1pt5 = 1;
		/// <summary>
		/// Line spacing is double.
		/// </summary>
		public static readonly int wdLineSpaceDouble = 2;
		/// <summary>
		/// The spacing is the minimum value specified by the LineSpacing property.
		/// </summary>
		public static readonly int wdLineSpaceAtLeast = 3;
		/// <summary>
		/// The spacing is exactly the value specified by the LineSpacing property.
		/// </summary>
		public static readonly int wdLineSpaceExactly = 4;
		/// <summary>
		/// The spacing is the specified number of lines (can be a fractional value) specified by the LineSpacing property.
		/// </summary>
		public static readonly int wdLineSpaceMultiple = 5;
		/// <summary>
		/// Private. The int conversion is the only way in.
		/// </summary>
		private WdLineSpacing(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdLineSpacing v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdLineSpacing(int v) => new WdLineSpacing(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdLineSpacing x, WdLineSpacing y)
		{
			// Both null or the same instance gives true.
			if (x == (object)y)
			{
				return true;
			}
			// Guards Equals against a null left side.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdLineSpacing x, WdLineSpacing y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdLineSpacing other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Other types never compare equal.
			return !(obj is null) && obj is WdLineSpacing v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value.
			return this.value;
		}
	}
}
