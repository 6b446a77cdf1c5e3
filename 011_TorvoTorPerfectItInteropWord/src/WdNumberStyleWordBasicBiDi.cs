/*
 * Lists bidirectional numbering codes as int fields for list, caption, note and page numbering,
 * where every group reuses the same two values 49 and 50, and wraps one code in a value-compared
 * class built by implicit int conversion.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Additional bidirectional numbering styles.
	/// </summary>
	public class WdNumberStyleWordBasicBiDi : System.IEquatable<WdNumberStyleWordBasicBiDi>
	{
		/// <summary>
		/// Bidirectional numbering scheme 1
		/// </summary>
		public static readonly int wdListNumberStyleBidi1 = 49;
		/// <summary>
		/// Bidirectional numbering scheme 2
		/// </summary>
		public static readonly int wdListNumberStyleBidi2 = 50;
		/// <summary>
		/// These repeat the list values, so wrapping wdCaptionNumberStyleBidiLetter1 gives an
		/// instance equal to one from wdListNumberStyleBidi1, both holding 49.
		/// </summary>
		public static readonly int wdCaptionNumberStyleBidiLetter1 = 49;
		public static readonly int wdCaptionNumberStyleBidiLetter2 = 50;
		public static readonly int wdNoteNumberStyleBidiLetter1 = 49;
		public static readonly int wdNoteNumberStyleBidiLetter2 = 50;
		public static readonly int wdPageNumberStyleBidiLetter1 = 49;
		public static readonly int wdPageNumberStyleBidiLetter2 = 50;
		private readonly int value;
		public static implicit operator int(WdNumberStyleWordBasicBiDi v) { return v.value; }
		public static implicit operator WdNumberStyleWordBasicBiDi(int v) { return new WdNumberStyleWordBasicBiDi(v); }
		public static bool operator ==(WdNumberStyleWordBasicBiDi x, WdNumberStyleWordBasicBiDi y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdNumberStyleWordBasicBiDi x, WdNumberStyleWordBasicBiDi y){ return !(x == y); }
		public virtual bool Equals(WdNumberStyleWordBasicBiDi other) => other != null && value.Equals(other.value);
		public override bool Equals(object obj) => !(obj is null) && obj is WdNumberStyleWordBasicBiDi v && Equals(v);
		/// <summary>
		/// The hash is the value itself, so all four fields set to 50 hash to 50 and fall in one
		/// bucket.
		/// </summary>
		public override int GetHashCode() => value;

		private WdNumberStyleWordBasicBiDi(int v) { value = v; }
	}
}
