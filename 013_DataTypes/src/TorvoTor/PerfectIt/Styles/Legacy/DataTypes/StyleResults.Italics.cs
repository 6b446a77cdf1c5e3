namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes
{
	/// <summary>
	/// The term lists, preference values and pattern pieces that the italics and superscript
	/// checks read from the style data.
	/// </summary>
	public sealed partial class StyleResults
	{
		/// <summary>
		/// Italic terms, separated by '|', read when the style has no FindReplace table.
		/// </summary>
		public string Italics { get; set; } = string.Empty;

		/// <summary>
		/// Superscript terms, separated by '|', read when the style has no FindReplace table.
		/// </summary>
		public string Superscripts { get; set; } = string.Empty;

		/// <summary>
		/// Preference given to each italic term of the list: Consistency (0).
		/// </summary>
		public string Italic => "0";

		/// <summary>
		/// Preference of a term that is not checked: Do not check (4).
		/// </summary>
		public string NoOption => "4";

		/// <summary>
		/// Marker of a superscript term, as in "m^2".
		/// </summary>
		public string Superscript => "^";

		// Separators of the term table: each term gives four pieces, the term, an empty piece,
		// the term after RegexChange and an empty fourth field.
		public string Delimiter1 => "¦¦";

		public string Delimiter2 => "¦¦" + RegexChange;

		/// <summary>
		/// Put before a lowered match and a changed term so they compare alike, and after a term
		/// that ends in no letter, which separates it in the final list.
		/// </summary>
		public string RegexChange => "|";

		public string SingleQuote => "'";

		public string SingleLeft => "’";

		/// <summary>
		/// The apostrophe as the regex class that matches both quote styles.
		/// </summary>
		public string SingleApostrophe => "['’]";

		/// <summary>
		/// Whitespace as a safe regex writes it, and the single space that takes its place.
		/// </summary>
		public string DoubleSpace => "[ ]{1,}";

		public string DoubleSpaceForce => " ";

		/// <summary>
		/// The term whose spaces stay as written.
		/// </summary>
		public string SeelemansRegex => "Seeleman['’]s[ ]{1,}";

		public string Escape => "\\";

		public string ZeroPlaceholder => "0";

		// Wrappers of the pattern of all terms: together six characters.
		public string StartMatchBrace => @"\b(?:";

		public string EndMatch => ")";

		// A term of letters that are not letters with diacritics, kept out of the accent handling.
		public string NonDiacriticalLettersAccentedText => "Æ";

		public string NonDiacriticalLettersAccentedRegexText => "Æ";

		public string NonDiacriticalLettersAccentedTextLowerCase => "æ";

		public string NonDiacriticalLettersAccentedRegexTextLowerCase => "æ";
	}
}
