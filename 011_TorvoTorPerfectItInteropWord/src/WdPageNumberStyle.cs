namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the page number format.
	/// </summary>
	public class WdPageNumberStyle : System.IEquatable<WdPageNumberStyle>
	{
		/// <summary>
		/// Stores any int, so unnamed values such as 5 to 9 pass through.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Normal numbers (1, 2, 3, ...).
		/// </summary>
		public static readonly int wdPageNumberStyleArabic = 0;
		/// <summary>
		/// Capital Roman numbers (I, II, III, ...).
		/// </summary>
		public static readonly int wdPageNumberStyleUppercaseRoman = 1;
		/// <summary>
		/// Lowercase Roman numbers (i, ii, iii, ...).
		/// </summary>
		public static readonly int wdPageNumberStyleLowercaseRoman = 2;
		/// <summary>
		/// Capital letters (A, B, C, ...).
		/// </summary>
		public static readonly int wdPageNumberStyleUppercaseLetter = 3;
		/// <summary>
		/// Lowercase letters (a, b, c, ...).
		/// </summary>
		public static readonly int wdPageNumberStyleLowercaseLetter = 4;
		/// <summary>
		/// Full-width Arabic numbers (1, 2, 3, ...) (Far East only).
		/// </summary>
		public static readonly int wdPageNumberStyleArabicFullWidth = 14;
		/// <summary>
		/// Thousands-Ordinary numbering (following the Chousu Josuusi pattern) with Kanji characters (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleKanji = 10;
		/// <summary>
		/// Thousands-Ordinary numbering (following the Chousu Josuusi pattern) with Kanji numeral characters (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleKanjiDigit = 11;
		/// <summary>
		/// Thousands-Ordinary numbering (following the Chousu Josuusi pattern) with Kanji numeral characters (Taiwan only).
		/// </summary>
		public static readonly int wdPageNumberStyleKanjiTraditional = 16;
		/// <summary>
		/// Enclosed number (Korean; Chinese; Japanese only).
		/// </summary>
		public static readonly int wdPageNumberStyleNumberInCircle = 18;
		/// <summary>
		/// Hanja numbering (Korean only).
		/// </summary>
		public static readonly int wdPageNumberStyleHanjaRead = 41;
		/// <summary>
		/// Hanja numbering (Korean only).
		/// </summary>
		public static readonly int wdPageNumberStyleHanjaReadDigit = 42;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleTradChinNum1 = 33;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleTradChinNum2 = 34;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleSimpChinNum1 = 37;
		/// <summary>
		/// 10-digit Chinese numbering (Chinese only).
		/// </summary>
		public static readonly int wdPageNumberStyleSimpChinNum2 = 38;
		/// <summary>
		/// Hebrew letters as numbers (Hebrew only).
		/// </summary>
		public static readonly int wdPageNumberStyleHebrewLetter1 = 45;
		/// <summary>
		/// Arabic letters as numbers (Arabic only).
		/// </summary>
		public static readonly int wdPageNumberStyleArabicLetter1 = 46;
		/// <summary>
		/// Hebrew loan words (Hebrew only).
		/// </summary>
		public static readonly int wdPageNumberStyleHebrewLetter2 = 47;
		/// <summary>
		/// Arabic loan words (Arabic only).
		/// </summary>
		public static readonly int wdPageNumberStyleArabicLetter2 = 48;
		/// <summary>
		/// Hindi numbering (Hindi only).
		/// </summary>
		public static readonly int wdPageNumberStyleHindiLetter1 = 49;
		/// <summary>
		/// Hindi vowel (Hindi only).
		/// </summary>
		public static readonly int wdPageNumberStyleHindiLetter2 = 50;
		/// <summary>
		/// Hindi letters (Hindi only).
		/// </summary>
		public static readonly int wdPageNumberStyleHindiArabic = 51;
		/// <summary>
		/// Hindi cardinal text (Hindi only).
		/// </summary>
		public static readonly int wdPageNumberStyleHindiCardinalText = 52;
		/// <summary>
		/// Thai vowel (Thai only).
		/// </summary>
		public static readonly int wdPageNumberStyleThaiLetter = 53;
		/// <summary>
		/// Thai numerals (Thai only).
		/// </summary>
		public static readonly int wdPageNumberStyleThaiArabic = 54;
		/// <summary>
		/// Thai cardinal text (Thai only).
		/// </summary>
		public static readonly int wdPageNumberStyleThaiCardinalText = 55;
		/// <summary>
		/// Vietnamese cardinal text (Vietnamese only).
		/// </summary>
		public static readonly int wdPageNumberStyleVietCardinalText = 56;
		/// <summary>
		/// Decorated page number with a hyphen on both sides (- n -).
		/// </summary>
		public static readonly int wdPageNumberStyleNumberInDash = 57;
		/// <summary>
		/// Private, so only the int conversion creates instances.
		/// </summary>
		private WdPageNumberStyle(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdPageNumberStyle v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdPageNumberStyle(int v) => new WdPageNumberStyle(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdPageNumberStyle x, WdPageNumberStyle y)
		{
			// Handles both-null and same-instance cases.
			if (x == (object)y)
			{
				return true;
			}
			// Stops a null left operand from reaching Equals.
			if (x is null)
			{
				return false;
			}
			// Fresh instances come from each conversion, so value comparison is required.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdPageNumberStyle x, WdPageNumberStyle y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdPageNumberStyle other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Another type never compares equal, even when it holds the same value.
			return !(obj is null) && obj is WdPageNumberStyle v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value, which agrees with equality.
			return this.value;
		}
	}
}
