namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the page number format. Provides context help IDs for specific page numbering styles.
	/// </summary>
	public class WdPageNumberStyleHID : System.IEquatable<WdPageNumberStyleHID>
	{
		/// <summary>
		/// Holds any int with no range check.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Provides a Help ID with no context information when an Office enum message box is called with the wdPageNumberStyleHID enum.
		/// </summary>
		public static readonly int emptyenum;
		/// <summary>
		/// Private. Use the implicit int conversion.
		/// </summary>
		private WdPageNumberStyleHID(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdPageNumberStyleHID v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdPageNumberStyleHID(int v) => new WdPageNumberStyleHID(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdPageNumberStyleHID x, WdPageNumberStyleHID y)
		{
			// Both null or the same instance gives true.
			if (x == (object)y)
			{
				return true;
			}
			// A null left side alone is unequal, and this guards the Equals call.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdPageNumberStyleHID x, WdPageNumberStyleHID y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdPageNumberStyleHID other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Different types are never equal, even with the same number.
			return !(obj is null) && obj is WdPageNumberStyleHID v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash equals the value, in step with Equals.
			return this.value;
		}
	}
}
