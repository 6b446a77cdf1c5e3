namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the type of statistics to return. Provides context help IDs.
	/// </summary>
	public class WdStatisticHID : System.IEquatable<WdStatisticHID>
	{
		/// <summary>
		/// Stores any int unchanged.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Provides a Help ID with no context information when an Office enum message box is called with the wdStatisticHID enum.
		/// </summary>
		public static readonly int emptyenum;
		/// <summary>
		/// Private. Use the implicit conversion from int.
		/// </summary>
		private WdStatisticHID(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdStatisticHID v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdStatisticHID(int v) => new WdStatisticHID(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdStatisticHID x, WdStatisticHID y)
		{
			// Both null or the same object is equal.
			if (x == (object)y)
			{
				return true;
			}
			// A null left side alone is unequal.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdStatisticHID x, WdStatisticHID y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdStatisticHID other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			return !(obj is null) && obj is WdStatisticHID v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The wrapped int is the hash, which matches Equals.
			return this.value;
		}
	}
}
