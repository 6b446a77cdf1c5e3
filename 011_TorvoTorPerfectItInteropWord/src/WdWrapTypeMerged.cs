namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the text wrapping type used to merge two shapes.
	/// </summary>
	public class WdWrapTypeMerged : System.IEquatable<WdWrapTypeMerged>
	{
		/// <summary>
		/// No text wrapping. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapInline"/>.
		/// </summary>
		public static readonly int wdWrapMergeInline = 0;
		/// <summary>
		/// Square text wrapping. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapSquare"/>.
		/// </summary>
		public static readonly int wdWrapMergeSquare = 1;
		/// <summary>
		/// Tight text wrapping. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapTight"/>.
		/// </summary>
		public static readonly int wdWrapMergeTight = 2;
		/// <summary>
		/// Behind text. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapBehind"/>.
		/// </summary>
		public static readonly int wdWrapMergeBehind = 3;
		/// <summary>
		/// In front of text. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapFront"/>.
		/// </summary>
		public static readonly int wdWrapMergeFront = 4;
		/// <summary>
		/// Through text wrapping. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapThrough"/>.
		/// </summary>
		public static readonly int wdWrapMergeThrough = 5;
		/// <summary>
		/// Top/bottom text wrapping. The result is the same as calling the <see cref="Microsoft.Office.Interop.Word.WrapFormat.Type"/> method with the value defined by <see cref="wdWrapTopBottom"/>.
		/// </summary>
		public static readonly int wdWrapMergeTopBottom = 6;
		/// <summary>
		/// Holds any int. Nothing links these numbers to the plain wrap values the comments above
		/// refer to, so conversion between the two types happens only by passing the raw int.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdWrapTypeMerged v) { return v.value; }
		/// <summary>
		/// A new instance is made per call. Equal numbers give equal but not identical objects.
		/// </summary>
		public static implicit operator WdWrapTypeMerged(int v) { return new WdWrapTypeMerged(v); }
		public static bool operator ==(WdWrapTypeMerged x, WdWrapTypeMerged y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		/// <summary>
		/// Negation of ==, so a null and a non-null wrapper are never equal.
		/// </summary>
		public static bool operator !=(WdWrapTypeMerged x, WdWrapTypeMerged y){ return !(x == y); }
		public virtual bool Equals(WdWrapTypeMerged other) => other != null && value.Equals(other.value);
		/// <summary>
		/// A different wrapper type with the same number, such as another wrap type's 3, is not
		/// equal.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdWrapTypeMerged v && Equals(v);
		/// <summary>
		/// Returns the raw value, so equal values always hash alike and the type can key a
		/// dictionary.
		/// </summary>
		public override int GetHashCode() => value;

		private WdWrapTypeMerged(int v) { value = v; }
	}
}
