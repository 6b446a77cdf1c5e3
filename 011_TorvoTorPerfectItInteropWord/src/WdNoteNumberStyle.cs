namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the ordering numbers of footnotes or endnotes.
	/// </summary>
	public class WdNoteNumberStyle : System.IEquatable<WdNoteNumberStyle>
	{
		/// <summary>
		/// Any int is accepted. Values outside the members below, such as 5 to 8, are kept
		/// unchanged.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Normal numbers.
		/// </summary>
		public static readonly int wdNoteNumberStyleArabic = 0;
		/// <summary>
		/// Capital Roman numbers.
		/// </summary>
		public static readonly int wdNoteNumberStyleUppercaseRoman = 1;
		/// <summary>
		/// Lowercase Roman numbers.
		/// </summary>
		public static readonly int wdNoteNumberStyleLowercaseRoman = 2;
		/// <summary>
		/// Capital letters.
		/// </summary>
		public static readonly int wdNoteNumberStyleUppercaseLetter = 3;
		/// <summary>
		/// Lowercase letters.
		/// </summary>
		public static readonly int wdNoteNumberStyleLowercaseLetter = 4;
		/// <summary>
		/// Symbols starting at 1.
		/// </summary>
		public static readonly int wdNoteNumberStyleSymbol = 9;
		/// <summary>
		/// Full-width Arabic numbers (Far East only).
		/// </summary>
		public static readonly int wdNoteNumberStyleArabicFullWidth = 14;
		/// <summary>
		/// Thousands-Ordinary numbering (Chinese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleKanji = 10;
		/// <summary>
		/// Lowercase Japanese numbering (Japanese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleKanjiDigit = 11;
		/// <summary>
		/// Thousands-Ordinary numbering (Taiwan only).
		/// </summary>
		public static readonly int wdNoteNumberStyleKanjiTraditional = 16;
		/// <summary>
		/// Enclosed number (Far East only).
		/// </summary>
		public static readonly int wdNoteNumberStyleNumberInCircle = 18;
		/// <summary>
		/// Hanja numbering (Korea only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHanjaRead = 41;
		/// <summary>
		/// Hanja numbering (Korea only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHanjaReadDigit = 42;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleTradChinNum1 = 33;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleTradChinNum2 = 34;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleSimpChinNum1 = 37;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleSimpChinNum2 = 38;
		/// <summary>
		/// Hebrew letters as numbers (Hebrew only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHebrewLetter1 = 45;
		/// <summary>
		/// Arabic letters as numbers (Arabic only).
		/// </summary>
		public static readonly int wdNoteNumberStyleArabicLetter1 = 46;
		/// <summary>
		/// Hebrew loan words (Hebrew only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHebrewLetter2 = 47;
		/// <summary>
		/// Arabic loan words (Arabic only).
		/// </summary>
		public static readonly int wdNoteNumberStyleArabicLetter2 = 48;
		/// <summary>
		/// Hindi numbering (Hindi only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHindiLetter1 = 49;
		/// <summary>
		/// Hindi vowel (Hindi only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHindiLetter2 = 50;
		/// <summary>
		/// Hindi letters (Hindi only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHindiArabic = 51;
		/// <summary>
		/// Hindi cardinal text (Hindi only).
		/// </summary>
		public static readonly int wdNoteNumberStyleHindiCardinalText = 52;
		/// <summary>
		/// Thai vowel (Thai only).
		/// </summary>
		public static readonly int wdNoteNumberStyleThaiLetter = 53;
		/// <summary>
		/// Thai numerals (Thai only).
		/// </summary>
		public static readonly int wdNoteNumberStyleThaiArabic = 54;
		/// <summary>
		/// Thai cardinal text (Thai only).
		/// </summary>
		public static readonly int wdNoteNumberStyleThaiCardinalText = 55;
		/// <summary>
		/// Vietnamese cardinal text (Vietnamese only).
		/// </summary>
		public static readonly int wdNoteNumberStyleVietCardinalText = 56;
		/// <summary>
		/// Private, so the implicit conversion from int is the only way to create an instance.
		/// </summary>
		private WdNoteNumberStyle(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdNoteNumberStyle v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdNoteNumberStyle(int v) => new WdNoteNumberStyle(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdNoteNumberStyle x, WdNoteNumberStyle y)
		{
			// Handles both-null and same-instance at once.
			if (x == (object)y)
			{
				return true;
			}
			// Returns false for a null left side only, since a null right side reaches Equals and
			// fails there.
			if (x is null)
			{
				return false;
			}
			// Each conversion allocates a new instance, so this compares values, not identity.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdNoteNumberStyle x, WdNoteNumberStyle y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdNoteNumberStyle other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for other wrapper types even when they hold an equal number.
			return !(obj is null) && obj is WdNoteNumberStyle v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value, so it stays consistent with Equals.
			return this.value;
		}
	}
}
