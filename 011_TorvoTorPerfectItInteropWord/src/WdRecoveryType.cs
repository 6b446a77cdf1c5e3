namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the paste type used by the <see cref="Microsoft.Office.Interop.Word.Selection.PasteAndFormat(WdRecoveryType)"/> method.
	/// </summary>
	public class WdRecoveryType : System.IEquatable<WdRecoveryType>
	{
		/// <summary>
		/// Pastes document content using default settings.
		/// </summary>
		public static readonly int wdPasteDefault = 0;
		/// <summary>
		/// Merges text of the clipboard object into the current text cell.
		/// </summary>
		public static readonly int wdSingleCellText = 5;
		/// <summary>
		/// Inserts the table into the current text cell in the current table.
		/// </summary>
		public static readonly int wdSingleCellTable = 6;
		/// <summary>
		/// Continue the numbering from the pasted text.
		/// </summary>
		public static readonly int wdListContinueNumbering = 7;
		/// <summary>
		/// Start restarting the numbering from the pasted text.
		/// </summary>
		public static readonly int wdListRestartNumbering = 8;
		/// <summary>
		/// Inserts the pasted table as rows in the current table.
		/// </summary>
		public static readonly int wdTableInsertAsRows = 11;
		/// <summary>
		/// Appends the pasted table to the current table.
		/// </summary>
		public static readonly int wdTableAppendTable = 10;
		/// <summary>
		/// Pastes table with original formatting.
		/// </summary>
		public static readonly int wdTableOriginalFormatting = 12;
		/// <summary>
		/// Pastes a chart as a picture.
		/// </summary>
		public static readonly int wdChartPicture = 13;
		/// <summary>
		/// Pastes a chart as an embedded object.
		/// </summary>
		public static readonly int wdChart = 14;
		/// <summary>
		/// Pastes a chart linked to its source.
		/// </summary>
		public static readonly int wdChartLinked = 15;
		/// <summary>
		/// Keeps the original formatting of the pasted content.
		/// </summary>
		public static readonly int wdFormatOriginalFormatting = 16;
		/// <summary>
		/// Matches the formatting of the pasted text to the formatting of the surrounding text.
		/// </summary>
		public static readonly int wdFormatSurroundingFormattingWithEmphasis = 20;
		/// <summary>
		/// Pastes as plain, unformatted text.
		/// </summary>
		public static readonly int wdFormatPlainText = 22;
		/// <summary>
		/// Shares no number with the other names here. The values are listed out of numeric order
		/// and leave gaps, for example 10 comes after 11 and 19 comes last, so do not infer a value
		/// from its position.
		/// </summary>
		public static readonly int wdTableOverwriteCells = 23;
		/// <summary>
		/// Joins the lists together based on the format of the paste-from object.
		/// </summary>
		public static readonly int wdListCombineWithExistingList = 24;
		/// <summary>
		/// Pastes a numbered or bulleted list as a separate list.
		/// </summary>
		public static readonly int wdListDontMerge = 25;
		/// <summary>
		/// Uses the styles of the destination document for the pasted text.
		/// </summary>
		public static readonly int wdUseDestinationStylesRecovery = 19;
		/// <summary>
		/// Any int is accepted, including the gap numbers such as 1 to 4 or 9 that have no name
		/// here. Nothing rejects them.
		/// </summary>
		private readonly int value;
		public static implicit operator int(WdRecoveryType v) { return v.value; }
		/// <summary>
		/// Each call makes a new wrapper. Code that caches instances must compare with == or
		/// Equals, never by reference.
		/// </summary>
		public static implicit operator WdRecoveryType(int v) { return new WdRecoveryType(v); }
		/// <summary>
		/// Same reference or both null gives true. Null on the left only gives false, and otherwise
		/// the values are compared.
		/// </summary>
		public static bool operator ==(WdRecoveryType x, WdRecoveryType y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdRecoveryType x, WdRecoveryType y){ return !(x == y); }
		public virtual bool Equals(WdRecoveryType other) => other != null && value.Equals(other.value);
		/// <summary>
		/// Only a WdRecoveryType can match. A boxed int such as 22 gives false even when the held
		/// value is 22.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdRecoveryType v && Equals(v);
		/// <summary>
		/// Hash is the value, for example 22 for plain text, consistent with Equals.
		/// </summary>
		public override int GetHashCode() => value;

		private WdRecoveryType(int v) { value = v; }
	}
}
