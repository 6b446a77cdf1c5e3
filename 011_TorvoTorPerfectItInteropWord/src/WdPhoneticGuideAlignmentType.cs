namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The alignment of the phonetic guide.
	/// </summary>
	public class WdPhoneticGuideAlignmentType : System.IEquatable<WdPhoneticGuideAlignmentType>
	{
		/// <summary>
		/// Align center.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentCenter = 0;
		/// <summary>
		/// Spaces the phonetic text in a 0:1:0 ratio.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentZeroOneZero = 1;
		/// <summary>
		/// Spaces the phonetic text in a 1:2:1 ratio.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentOneTwoOne = 2;
		/// <summary>
		/// Align left.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentLeft = 3;
		/// <summary>
		/// Right align.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentRight = 4;
		/// <summary>
		/// Right align vertically. Same as <see cref="wdPhoneticGuideAlignmentRight"/> setting for horizontal text.
		/// </summary>
		public static readonly int wdPhoneticGuideAlignmentRightVertical = 5;
		/// <summary>
		/// Holds any int. Left, at 3, and Right, at 4, come after the two ratio settings in
		/// numbering, so the order of values does not follow the order of alignment.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdPhoneticGuideAlignmentType v) { return v.value; }
		/// <summary>
		/// Makes a new instance per call. Reference checks such as ReferenceEquals or object ==
		/// fail between two conversions of the same number.
		/// </summary>
		public static implicit operator WdPhoneticGuideAlignmentType(int v) { return new WdPhoneticGuideAlignmentType(v); }
		public static bool operator ==(WdPhoneticGuideAlignmentType x, WdPhoneticGuideAlignmentType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdPhoneticGuideAlignmentType x, WdPhoneticGuideAlignmentType y){ return !(x == y); }
		public virtual bool Equals(WdPhoneticGuideAlignmentType other) => other != null && value.Equals(other.value);
		/// <summary>
		/// A different wrapper type holding the same int is not equal. For example, a
		/// WdScrollbarType of 5 never equals this type's 5.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdPhoneticGuideAlignmentType v && Equals(v);
		public override int GetHashCode() => value;

		private WdPhoneticGuideAlignmentType(int v) { value = v; }
	}
}
