namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Identifies a version of Word or Word-compatible application to emulate when opening a file.
	/// </summary>
	public class WdDisableFeaturesIntroducedAfter : System.IEquatable<WdDisableFeaturesIntroducedAfter>
	{
		/// <summary>
		/// Word 7 (Word 95).
		/// </summary>
		public static readonly int wd70 = 0;
		/// <summary>
		/// Word 7.0 Far East.
		/// </summary>
		public static readonly int wd70FE = 1;
		/// <summary>
		/// Word 8 (Word 97).
		/// </summary>
		public static readonly int wd80 = 2;
		/// <summary>
		/// Any int is kept. Values above 2 are not rejected here.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdDisableFeaturesIntroducedAfter v) { return v.value; }
		/// <summary>
		/// Passing a wrapper where an int is expected converts back silently. A null wrapper throws
		/// NullReferenceException.
		/// </summary>
		public static implicit operator WdDisableFeaturesIntroducedAfter(int v) { return new WdDisableFeaturesIntroducedAfter(v); }
		public static bool operator ==(WdDisableFeaturesIntroducedAfter x, WdDisableFeaturesIntroducedAfter y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdDisableFeaturesIntroducedAfter x, WdDisableFeaturesIntroducedAfter y){ return !(x == y); }
		public virtual bool Equals(WdDisableFeaturesIntroducedAfter other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdDisableFeaturesIntroducedAfter v && Equals(v);
		/// <summary>
		/// Hash is the value itself, so wd80 hashes to 2.
		/// </summary>
		public override int GetHashCode() => value;

		private WdDisableFeaturesIntroducedAfter(int v) { value = v; }
	}
}
