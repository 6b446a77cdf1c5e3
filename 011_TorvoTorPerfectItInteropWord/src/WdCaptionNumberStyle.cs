namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies which numbering style to apply to the caption number for the caption.
	/// </summary>
	public class WdCaptionNumberStyle : System.IEquatable<WdCaptionNumberStyle>
	{
		/// <summary>
		/// Holds any int with no check. Gaps such as 5 to 9 and 33 are not members but are still
		/// accepted.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Normal numbers (TOC: 1, 2, 3).
		/// </summary>
		public static readonly int wdCaptionNumberStyleArabic = 0;
		/// <summary>
		/// Capital Roman numbers (TOC: I, II, III).
		/// </summary>
		public static readonly int wdCaptionNumberStyleUppercaseRoman = 1;
		/// <summary>
		/// Lowercase Roman numbers (TOC: i, ii, iii).
		/// </summary>
		public static readonly int wdCaptionNumberStyleLowercaseRoman = 2;
		/// <summary>
		/// Capital letters (TOC: A, B, C).
		/// </summary>
		public static readonly int wdCaptionNumberStyleUppercaseLetter = 3;
		/// <summary>
		/// Lowercase letters (TOC: a, b, c).
		/// </summary>
		public static readonly int wdCaptionNumberStyleLowercaseLetter = 4;
		/// <summary>
		/// Full-width Arabic numbers (TOC: Far East only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleArabicFullWidth = 14;
		/// <summary>
		/// Thousands-Ordinary numbering (TOC: Chinese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleKanji = 10;
		/// <summary>
		/// Lowercase Japanese numbering (TOC: Japanese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleKanjiDigit = 11;
		/// <summary>
		/// Thousands-Ordinary numbering (TOC: Taiwan only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleKanjiTraditional = 16;
		/// <summary>
		/// Enclosed number (TOC: Far East only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleNumberInCircle = 18;
		/// <summary>
		/// Korean Ganada numbering (TOC: Korean only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleGanada = 24;
		/// <summary>
		/// Korean Chosung numbering (TOC: Korean only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleChosung = 25;
		/// <summary>
		/// Chinese Zodiac number style 1 (TOC: Far East only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleZodiac1 = 30;
		/// <summary>
		/// Chinese Zodiac number style 2 (TOC: Far East only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleZodiac2 = 31;
		/// <summary>
		/// Hanja numbering (TOC: Korean only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHanjaRead = 41;
		/// <summary>
		/// Hanja numbering (TOC: Korean only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHanjaReadDigit = 42;
		/// <summary>
		/// 10-digit Chinese numbering (TOC: Chinese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleTradChinNum2 = 34;
		/// <summary>
		/// 10-digit Chinese numbering (TOC: Chinese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleTradChinNum3 = 35;
		/// <summary>
		/// 10-digit Chinese numbering (TOC: Chinese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleSimpChinNum2 = 38;
		/// <summary>
		/// 10-digit Chinese numbering (TOC: Chinese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleSimpChinNum3 = 39;
		/// <summary>
		/// Hebrew letters as numbers (TOC: Hebrew only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHebrewLetter1 = 45;
		/// <summary>
		/// Arabic letters as numbers (TOC: Arabic only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleArabicLetter1 = 46;
		/// <summary>
		/// Hebrew loan words (TOC: Hebrew only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHebrewLetter2 = 47;
		/// <summary>
		/// Arabic loan words (TOC: Arabic only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleArabicLetter2 = 48;
		/// <summary>
		/// Hindi numbering (TOC: Hindi only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHindiLetter1 = 49;
		/// <summary>
		/// Hindi vowel (TOC: Hindi only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHindiLetter2 = 50;
		/// <summary>
		/// Hindi letters (TOC: Hindi only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHindiArabic = 51;
		/// <summary>
		/// Hindi cardinal text (TOC: Hindi only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleHindiCardinalText = 52;
		/// <summary>
		/// Thai vowel (TOC: Thai only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleThaiLetter = 53;
		/// <summary>
		/// Thai numerals (TOC: Thai only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleThaiArabic = 54;
		/// <summary>
		/// Thai cardinal text (TOC: Thai only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleThaiCardinalText = 55;
		/// <summary>
		/// Vietnamese cardinal text (TOC: Vietnamese only).
		/// </summary>
		public static readonly int wdCaptionNumberStyleVietCardinalText = 56;
		/// <summary>
		/// Private, so instances come only from the implicit int conversion.
		/// </summary>
		private WdCaptionNumberStyle(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdCaptionNumberStyle v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdCaptionNumberStyle(int v) => new WdCaptionNumberStyle(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdCaptionNumberStyle x, WdCaptionNumberStyle y)
		{
			// Catches both-null and same-instance first.
			if (x == (object)y)
			{
				return true;
			}
			// Prevents calling Equals on a null left side.
			if (x is null)
			{
				return false;
			}
			// Conversions create fresh objects, so this must compare by value.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdCaptionNumberStyle x, WdCaptionNumberStyle y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdCaptionNumberStyle other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for other types even when the number is the same.
			return !(obj is null) && obj is WdCaptionNumberStyle v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash equals the wrapped value, which matches the equality rule.
			return this.value;
		}
	}
}
