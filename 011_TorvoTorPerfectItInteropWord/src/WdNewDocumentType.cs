/*
 * Numbers five document kinds 0 to 4 as int fields, with a wrapper class that turns any int into
 * an instance and back and compares instances by that number.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the type of a new document. Used in conjunction with the Add method.
	/// </summary>
	public class WdNewDocumentType : System.IEquatable<WdNewDocumentType>
	{
		public static readonly int wdNewBlankDocument = 0;
		public static readonly int wdNewWebPage = 1;
		public static readonly int wdNewEmailMessage = 2;
		public static readonly int wdNewFrameset = 3;
		public static readonly int wdNewXMLDocument = 4;
		private readonly int value;
		public static implicit operator int(WdNewDocumentType v) { return v.value; }
		public static implicit operator WdNewDocumentType(int v) { return new WdNewDocumentType(v); }
		/// <summary>
		/// Casting to object checks references first, so the overload does not call itself; two
		/// nulls are equal, a null and a value are not.
		/// </summary>
		public static bool operator ==(WdNewDocumentType x, WdNewDocumentType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdNewDocumentType x, WdNewDocumentType y){ return !(x == y); }
		public virtual bool Equals(WdNewDocumentType other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdNewDocumentType v && Equals(v);
		public override int GetHashCode() => value;

		private WdNewDocumentType(int v) { value = v; }
	}
}
