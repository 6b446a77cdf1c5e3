namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the ordering numbers of footnotes or endnotes. Provides context help IDs for specific options.
	/// </summary>
	public class WdNoteNumberStyleHID : System.IEquatable<WdNoteNumberStyleHID>
	{
		/// <summary>
		/// Any int is stored without a check.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Provides a Help ID with no context information when an Office enum message box is called with the wdNoteNumberStyleHID enum.
		/// </summary>
		public static readonly int emptyenum;
		/// <summary>
		/// Private. The int conversion is the sole entry point.
		/// </summary>
		private WdNoteNumberStyleHID(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdNoteNumberStyleHID v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdNoteNumberStyleHID(int v) => new WdNoteNumberStyleHID(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdNoteNumberStyleHID x, WdNoteNumberStyleHID y)
		{
			// Covers both-null and same-instance before any dereference.
			if (x == (object)y)
			{
				return true;
			}
			// Guards x.Equals against a null receiver.
			if (x is null)
			{
				return false;
			}
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdNoteNumberStyleHID x, WdNoteNumberStyleHID y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdNoteNumberStyleHID other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for different types, regardless of the wrapped number.
			return !(obj is null) && obj is WdNoteNumberStyleHID v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Uses the wrapped int as the hash, so equal values share a hash.
			return this.value;
		}
	}
}
