namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the number format for list values.
	/// </summary>
	public class WdListNumberStyle : System.IEquatable<WdListNumberStyle>
	{
		/// <summary>
		/// Holds any int the caller supplies. Nothing checks it against the constants below, so
		/// values such as 8, 19 or 100 are stored as they are.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Normal numbers.
		/// </summary>
		public static readonly int wdListNumberStyleArabic = 0;
		/// <summary>
		/// Uppercase Roman numbers.
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseRoman = 1;
		/// <summary>
		/// Lowercase Roman numbers.
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseRoman = 2;
		/// <summary>
		/// Uppercase letters.
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseLetter = 3;
		/// <summary>
		/// Lowercase letters.
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseLetter = 4;
		/// <summary>
		/// Ordinal (English only).
		/// </summary>
		public static readonly int wdListNumberStyleOrdinal = 5;
		/// <summary>
		/// Cardinal text (English only).
		/// </summary>
		public static readonly int wdListNumberStyleCardinalText = 6;
		/// <summary>
		/// Ordinal text (English only).
		/// </summary>
		public static readonly int wdListNumberStyleOrdinalText = 7;
		/// <summary>
		/// Thousands-Ordinary numbering (Chinese only).
		/// </summary>
		public static readonly int wdListNumberStyleKanji = 10;
		/// <summary>
		/// Lowercase Japanese numbering (Japanese only).
		/// </summary>
		public static readonly int wdListNumberStyleKanjiDigit = 11;
		/// <summary>
		/// Half-width Iroha in AIUeo order.
		/// </summary>
		public static readonly int wdListNumberStyleAiueoHalfWidth = 12;
		/// <summary>
		/// Half-width Iroha.
		/// </summary>
		public static readonly int wdListNumberStyleIrohaHalfWidth = 13;
		/// <summary>
		/// Full-width Arabic numbers.
		/// </summary>
		public static readonly int wdListNumberStyleArabicFullWidth = 14;
		/// <summary>
		/// Thousands-Ordinary numbering (Taiwan only).
		/// </summary>
		public static readonly int wdListNumberStyleKanjiTraditional = 16;
		/// <summary>
		/// Thousands-Ordinary numbering (Taiwan only).
		/// </summary>
		public static readonly int wdListNumberStyleKanjiTraditional2 = 17;
		/// <summary>
		/// Enclosed numerals.
		/// </summary>
		public static readonly int wdListNumberStyleNumberInCircle = 18;
		/// <summary>
		/// Unicode form of wdListNumberStyleAIUeoHalfWidth, which is half-width Iroha in AIUeo order.
		/// </summary>
		public static readonly int wdListNumberStyleAiueo = 20;
		/// <summary>
		/// Unicode form of wdListNumberStyleIrohaHalfWidth, which is half-width Iroha.
		/// </summary>
		public static readonly int wdListNumberStyleIroha = 21;
		/// <summary>
		/// One-digit Arabic number (1-9).
		/// </summary>
		public static readonly int wdListNumberStyleArabicLZ = 22;
		/// <summary>
		/// Bullet character as specified by ListLevel.
		/// </summary>
		public static readonly int wdListNumberStyleBullet = 23;
		/// <summary>
		/// Korean Ganada numbering.
		/// </summary>
		public static readonly int wdListNumberStyleGanada = 24;
		/// <summary>
		/// Korean Chosung numbering.
		/// </summary>
		public static readonly int wdListNumberStyleChosung = 25;
		/// <summary>
		/// 10-digit Chinese numbering-Simplified Chinese (Simplified Chinese only).
		/// </summary>
		public static readonly int wdListNumberStyleGBNum1 = 26;
		/// <summary>
		/// 10-digit Chinese numbering-Simplified Chinese (Simplified Chinese only).
		/// </summary>
		public static readonly int wdListNumberStyleGBNum2 = 27;
		/// <summary>
		/// 10-digit Chinese numbering-Simplified Chinese (Simplified Chinese only).
		/// </summary>
		public static readonly int wdListNumberStyleGBNum3 = 28;
		/// <summary>
		/// 10-digit Chinese numbering-Simplified Chinese (Simplified Chinese only).
		/// </summary>
		public static readonly int wdListNumberStyleGBNum4 = 29;
		/// <summary>
		/// Chinese Zodiac number style 1.
		/// </summary>
		public static readonly int wdListNumberStyleZodiac1 = 30;
		/// <summary>
		/// Chinese Zodiac number style 2.
		/// </summary>
		public static readonly int wdListNumberStyleZodiac2 = 31;
		/// <summary>
		/// Chinese Zodiac number style 3.
		/// </summary>
		public static readonly int wdListNumberStyleZodiac3 = 32;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleTradChinNum1 = 33;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleTradChinNum2 = 34;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleTradChinNum3 = 35;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleTradChinNum4 = 36;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleSimpChinNum1 = 37;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleSimpChinNum2 = 38;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleSimpChinNum3 = 39;
		/// <summary>
		/// 10-digit Chinese numbering.
		/// </summary>
		public static readonly int wdListNumberStyleSimpChinNum4 = 40;
		/// <summary>
		/// Hanja numbering (Korea only).
		/// </summary>
		public static readonly int wdListNumberStyleHanjaRead = 41;
		/// <summary>
		/// Hanja numbering (Korea only).
		/// </summary>
		public static readonly int wdListNumberStyleHanjaReadDigit = 42;
		/// <summary>
		/// Hangul letters (Korea only).
		/// </summary>
		public static readonly int wdListNumberStyleHangul = 43;
		/// <summary>
		/// Ideographic letters (Korea only).
		/// </summary>
		public static readonly int wdListNumberStyleHanja = 44;
		/// <summary>
		/// Hebrew letters as numbers (Hebrew only).
		/// </summary>
		public static readonly int wdListNumberStyleHebrew1 = 45;
		/// <summary>
		/// Arabic loan words (Arabic only).
		/// </summary>
		public static readonly int wdListNumberStyleArabic1 = 46;
		/// <summary>
		/// Hebrew letters as numbers (Hebrew only).
		/// </summary>
		public static readonly int wdListNumberStyleHebrew2 = 47;
		/// <summary>
		/// Arabic letters as numbers (Arabic only).
		/// </summary>
		public static readonly int wdListNumberStyleArabic2 = 48;
		/// <summary>
		/// Hindi numbering.
		/// </summary>
		public static readonly int wdListNumberStyleHindiLetter1 = 49;
		/// <summary>
		/// Hindi vowel.
		/// </summary>
		public static readonly int wdListNumberStyleHindiLetter2 = 50;
		/// <summary>
		/// Hindi letters.
		/// </summary>
		public static readonly int wdListNumberStyleHindiArabic = 51;
		/// <summary>
		/// Hindi cardinal text.
		/// </summary>
		public static readonly int wdListNumberStyleHindiCardinalText = 52;
		/// <summary>
		/// Thai vowel.
		/// </summary>
		public static readonly int wdListNumberStyleThaiLetter = 53;
		/// <summary>
		/// Thai numerals.
		/// </summary>
		public static readonly int wdListNumberStyleThaiArabic = 54;
		/// <summary>
		/// Thai cardinal text.
		/// </summary>
		public static readonly int wdListNumberStyleThaiCardinalText = 55;
		/// <summary>
		/// Vietnamese cardinal text.
		/// </summary>
		public static readonly int wdListNumberStyleVietCardinalText = 56;
		/// <summary>
		/// Lowercase Russian characters.
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseRussian = 58;
		/// <summary>
		/// Uppercase Russian characters.
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseRussian = 59;
		/// <summary>
		/// Lowercase Greek characters.
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseGreek = 60;
		/// <summary>
		/// Uppercase Greek characters.
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseGreek = 61;
		/// <summary>
		/// Two-digit Arabic number (01-09).
		/// </summary>
		public static readonly int wdListNumberStyleArabicLZ2 = 62;
		/// <summary>
		/// Three-digit Arabic number (001-009).
		/// </summary>
		public static readonly int wdListNumberStyleArabicLZ3 = 63;
		/// <summary>
		/// Four-digit Arabic number (0001-0009).
		/// </summary>
		public static readonly int wdListNumberStyleArabicLZ4 = 64;
		/// <summary>
		/// Lowercase Turkish numbering (Turkish only).
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseTurkish = 65;
		/// <summary>
		/// Uppercase Turkish numbering (Turkish only).
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseTurkish = 66;
		/// <summary>
		/// Lowercase Bulgarian numbering (Bulgarian only).
		/// </summary>
		public static readonly int wdListNumberStyleLowercaseBulgarian = 67;
		/// <summary>
		/// Uppercase Bulgarian numbering (Bulgarian only).
		/// </summary>
		public static readonly int wdListNumberStyleUppercaseBulgarian = 68;
		/// <summary>
		/// A bullet list character from an image file.
		/// </summary>
		public static readonly int wdListNumberStylePictureBullet = 249;
		/// <summary>
		/// Legal (no leading zero).
		/// </summary>
		public static readonly int wdListNumberStyleLegal = 253;
		/// <summary>
		/// Legal (with leading zero).
		/// </summary>
		public static readonly int wdListNumberStyleLegalLZ = 254;
		/// <summary>
		/// No numbering style.
		/// </summary>
		public static readonly int wdListNumberStyleNone = 255;
		/// <summary>
		/// The constructor is private, so the only way to create an instance is the implicit
		/// conversion from int.
		/// </summary>
		private WdListNumberStyle(int v)
		{
			// The value is fixed at construction, so an instance can be shared or used as a
			// dictionary key without its meaning changing.
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdListNumberStyle v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdListNumberStyle(int v) => new WdListNumberStyle(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdListNumberStyle x, WdListNumberStyle y)
		{
			// Reference equality covers two nulls, and the same instance, before any value is
			// read.
			if (x == (object)y)
			{
				return true;
			}
			// A null left side with a non-null right side is unequal. Without this check, x.Equals
			// would throw.
			if (x is null)
			{
				return false;
			}
			// Every conversion from int allocates a new instance, so equal values usually live in
			// different objects. Equality must therefore go by value, not by reference.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdListNumberStyle x, WdListNumberStyle y)
		{
			// Defined through == so that the two operators can never disagree, including on null.
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdListNumberStyle other)
		{
			// Null is never equal to an instance. Two wrappers are equal exactly when their
			// wrapped ints match.
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Returns false for any other type, including another wrapper that holds the same
			// number, such as WdNoteNumberStyle 0.
			return !(obj is null) && obj is WdListNumberStyle v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The wrapped int serves as the hash, so equal values always hash alike. For example,
			// Arabic and a converted 0 both hash to 0.
			return this.value;
		}
	}
}
