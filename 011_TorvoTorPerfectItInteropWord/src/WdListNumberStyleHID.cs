namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the number format for list values. Provides context help IDs for specific options.
	/// </summary>
	public class WdListNumberStyleHID : System.IEquatable<WdListNumberStyleHID>
	{
		/// <summary>
		/// Holds any int the caller supplies, with no range check.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Provides a Help ID with no context information when an Office enum message box is called with the wdListNumberStyleHID enum.
		/// </summary>
		public static readonly int emptyenum;
		/// <summary>
		/// Private, so instances are created only through the implicit conversion from int.
		/// </summary>
		private WdListNumberStyleHID(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdListNumberStyleHID v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdListNumberStyleHID(int v) => new WdListNumberStyleHID(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdListNumberStyleHID x, WdListNumberStyleHID y)
		{
			// Catches both-null and same-instance before any member access.
			if (x == (object)y)
			{
				return true;
			}
			// If only the left side is null, the result is unequal, and x.Equals is never called
			// on null.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdListNumberStyleHID x, WdListNumberStyleHID y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdListNumberStyleHID other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for other types, even when the other object wraps the same int.
			return !(obj is null) && obj is WdListNumberStyleHID v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped int itself, which keeps it consistent with Equals.
			return this.value;
		}
	}
}
