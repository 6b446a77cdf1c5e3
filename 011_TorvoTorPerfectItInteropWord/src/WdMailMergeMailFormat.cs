/*
 * Holds the two mail formats, 0 and 1, as int fields and a value-compared wrapper whose only
 * constructor is private, so int conversion is the one way to obtain an instance.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the format of mail messages produced by a mail merge.
	/// </summary>
	public class WdMailMergeMailFormat : System.IEquatable<WdMailMergeMailFormat>
	{
		/// <summary>
		/// Plain text document.
		/// </summary>
		public static readonly int wdMailFormatPlainText = 0;
		/// <summary>
		/// HTML document.
		/// </summary>
		public static readonly int wdMailFormatHTML = 1;
		private readonly int value;
		public static implicit operator int(WdMailMergeMailFormat v) { return v.value; }
		/// <summary>
		/// Each call creates a fresh object, so converting 1 twice gives two distinct but equal
		/// instances.
		/// </summary>
		public static implicit operator WdMailMergeMailFormat(int v) { return new WdMailMergeMailFormat(v); }
		public static bool operator ==(WdMailMergeMailFormat x, WdMailMergeMailFormat y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdMailMergeMailFormat x, WdMailMergeMailFormat y){ return !(x == y); }
		/// <summary>
		/// The null test uses the overloaded !=, which still yields false for a null argument.
		/// </summary>
		public virtual bool Equals(WdMailMergeMailFormat other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdMailMergeMailFormat v && Equals(v);
		public override int GetHashCode() => value;

		private WdMailMergeMailFormat(int v) { value = v; }
	}
}
