namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies whether the style sheet was linked or imported.
	/// </summary>
	public class WdStyleSheetLinkType : System.IEquatable<WdStyleSheetLinkType>
	{
		/// <summary>
		/// The style sheet was linked.
		/// </summary>
		public static readonly int wdStyleSheetLinkTypeLinked = 0;
		/// <summary>
		/// The style sheet was imported.
		/// </summary>
		public static readonly int wdStyleSheetLinkTypeImported = 1;
		/// <summary>
		/// Only 0 and 1 are named, but any int is stored.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdStyleSheetLinkType v) { return v.value; }
		/// <summary>
		/// Creates a new instance per call. Compare by value.
		/// </summary>
		public static implicit operator WdStyleSheetLinkType(int v) { return new WdStyleSheetLinkType(v); }
		public static bool operator ==(WdStyleSheetLinkType x, WdStyleSheetLinkType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdStyleSheetLinkType x, WdStyleSheetLinkType y){ return !(x == y); }
		public virtual bool Equals(WdStyleSheetLinkType other) => other != null && value.Equals(other.value);
		/// <summary>
		/// Objects of other types, including a boxed int, never compare equal.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdStyleSheetLinkType v && Equals(v);
		/// <summary>
		/// Hash matches the value, so Imported hashes to 1.
		/// </summary>
		public override int GetHashCode() => value;

		private WdStyleSheetLinkType(int v) { value = v; }
	}
}
