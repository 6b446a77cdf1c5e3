namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the type of list.
	/// </summary>
	public class WdListType : System.IEquatable<WdListType>
	{
		/// <summary>
		/// Any int is accepted. Only 0 to 6 are named.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// No numbering or bullets.
		/// </summary>
		public static readonly int wdListNoNumbering = 0;
		/// <summary>
		/// List number only (no bullets or outline numbers).
		/// </summary>
		public static readonly int wdListListNumOnly = 1;
		/// <summary>
		/// Bulleted list.
		/// </summary>
		public static readonly int wdListBullet = 2;
		/// <summary>
		/// Simple numbering.
		/// </summary>
		public static readonly int wdListSimpleNumbering = 3;
		/// <summary>
		/// Outline numbering.
		/// </summary>
		public static readonly int wdListOutlineNumbering = 4;
		/// <summary>
		/// Mixed numbering.
		/// </summary>
		public static readonly int wdListMixedNumbering = 5;
		/// <summary>
		/// Picture bullets.
		/// </summary>
		public static readonly int wdListPictureBullet = 6;
		/// <summary>
		/// Private. Creation goes through the int conversion.
		/// </summary>
		private WdListType(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdListType v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdListType(int v) => new WdListType(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdListType x, WdListType y)
		{
			// Both null or the same instance gives true.
			if (x == (object)y)
			{
				return true;
			}
			// Prevents a null left operand from reaching Equals.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdListType x, WdListType y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdListType other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Different types are never equal.
			return !(obj is null) && obj is WdListType v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value, in step with Equals.
			return this.value;
		}
	}
}
