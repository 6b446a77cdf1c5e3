namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies which numbering style to apply to the caption number for the caption. Provides context help IDs for specific options.
	/// </summary>
	public class WdCaptionNumberStyleHID : System.IEquatable<WdCaptionNumberStyleHID>
	{
		/// <summary>
		/// Any int is accepted unchanged.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Provides a Help ID with no context information when an Office enum message box is called with the wdCaptionNumberStyleHID enum.
		/// </summary>
		public static readonly int emptyenum;
		/// <summary>
		/// Private. Use the implicit conversion from int to create one.
		/// </summary>
		private WdCaptionNumberStyleHID(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdCaptionNumberStyleHID v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdCaptionNumberStyleHID(int v) => new WdCaptionNumberStyleHID(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdCaptionNumberStyleHID x, WdCaptionNumberStyleHID y)
		{
			// Both null or the same object gives true immediately.
			if (x == (object)y)
			{
				return true;
			}
			// A null left side with a non-null right side is unequal, and this avoids a null
			// dereference.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdCaptionNumberStyleHID x, WdCaptionNumberStyleHID y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdCaptionNumberStyleHID other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Objects of other types are never equal, even when they hold the same int.
			return !(obj is null) && obj is WdCaptionNumberStyleHID v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Returns the wrapped int as the hash, so it stays consistent with Equals.
			return this.value;
		}
	}
}
