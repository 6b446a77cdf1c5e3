// Source: Microsoft Word 15.0 Object Library / wdTableFormatApply

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the table formats to be applied to a table. Can be one or more of the following optional toggle values: wdTableFormatApplyBorders, wdTableFormatApplyShading, wdTableFormatApplyFont, wdTableFormatApplyColor, wdTableFormatApplyAutoFit, wdTableFormatApplyHeadingRows, wdTableFormatApplyLastRow, wdTableFormatApplyFirstColumn, and wdTableFormatApplyLastColumn.
	/// </summary>
	public class WdTableFormatApply : System.IEquatable<WdTableFormatApply>
	{
		/// <summary>
		/// Allows inference of values to <see cref="int"/>
		/// </summary>
		public static implicit operator int(WdTableFormatApply v) => v.value;

		/// <summary>
		/// Allows inference of values from <see cref="int"/>
		/// </summary>
		public static implicit operator WdTableFormatApply(int v) => new WdTableFormatApply(v);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator ==(WdTableFormatApply x, WdTableFormatApply y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator !=(WdTableFormatApply x, WdTableFormatApply y) => !(x == y);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public virtual bool Equals(WdTableFormatApply other) => !(other is null) && value.Equals(other.value);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override bool Equals(object obj) => (obj is WdTableFormatApply v && Equals(v));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override int GetHashCode() => value;

		/// <summary>
		/// The backing value.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Private constructor for backing type.
		/// </summary>
		private WdTableFormatApply(int v) => value = v;

		/// <summary>
		/// Borders around table outline and cells
		/// </summary>
		public static readonly int wdTableFormatApplyBorders = 0x00000001;

		/// <summary>
		/// Font and color of table text and cell shading
		/// </summary>
		public static readonly int wdTableFormatApplyShading = 0x00000002;

		/// <summary>
		/// Formats font characteristics of text within table cells
		/// </summary>
		public static readonly int wdTableFormatApplyFont = 0x00000004;

		/// <summary>
		/// Formats color of text within table cells
		/// </summary>
		public static readonly int wdTableFormatApplyColor = 0x00000008;

		/// <summary>
		/// Formats the width of table columns to fit cell contents
		/// </summary>
		public static readonly int wdTableFormatApplyAutoFit = 0x00000010;

		/// <summary>
		/// Specifies whether to apply formatting from the corresponding table style to the first header row. When Word converts a table to the older Word 2002-2003 Binary Document (.doc) format, it converts the first header row format into paragraph and character formats only.
		/// </summary>
		public static readonly int wdTableFormatApplyHeadingRows = 0x00000020;

		/// <summary>
		/// Specifies whether to apply formatting from the corresponding table style to the last row. When Word converts a table to the older Word 2002-2003 Binary Document (.doc) format, it converts the last row format into paragraph and character formats only.
		/// </summary>
		public static readonly int wdTableFormatApplyLastRow = 0x00000040;

		/// <summary>
		/// Specifies whether to apply formatting from the corresponding table style to the first column. When Word converts a table to the older Word 2002-2003 Binary Document (.doc) format, it converts the first column format into numbering, tab, border, and shading formats for the cells in that column.
		/// </summary>
		public static readonly int wdTableFormatApplyFirstColumn = 0x00000080;

		/// <summary>
		/// Specifies whether to apply formatting from the corresponding table style to the last column. When Word converts a table to the older Word 2002-2003 Binary Document (.doc) format, it converts the last column format into numbering, tab, border, and shading formats for the cells in that column.
		/// </summary>
		public static readonly int wdTableFormatApplyLastColumn = 0x00000100;
	}
}
