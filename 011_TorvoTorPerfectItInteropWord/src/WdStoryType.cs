namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies a story type in a document or section in Word.
	/// </summary>
	public class WdStoryType : System.IEquatable<WdStoryType>
	{
		/// <summary>
		/// Any int is stored. Members run from 1 to 17, so a converted 0 matches no story.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// The main text story.
		/// </summary>
		public const int wdMainTextStory = 1;
		/// <summary>
		/// The footnotes story.
		/// </summary>
		public const int wdFootnotesStory = 2;
		/// <summary>
		/// The endnotes story.
		/// </summary>
		public const int wdEndnotesStory = 3;
		/// <summary>
		/// The comments story.
		/// </summary>
		public const int wdCommentsStory = 4;
		/// <summary>
		/// The text frame story.
		/// </summary>
		public const int wdTextFrameStory = 5;
		/// <summary>
		/// The even pages header story.
		/// </summary>
		public const int wdEvenPagesHeaderStory = 6;
		/// <summary>
		/// The primary header story.
		/// </summary>
		public const int wdPrimaryHeaderStory = 7;
		/// <summary>
		/// The even pages footer story.
		/// </summary>
		public const int wdEvenPagesFooterStory = 8;
		/// <summary>
		/// The primary footer story.
		/// </summary>
		public const int wdPrimaryFooterStory = 9;
		/// <summary>
		/// The first page header story.
		/// </summary>
		public const int wdFirstPageHeaderStory = 10;
		/// <summary>
		/// The first page footer story.
		/// </summary>
		public const int wdFirstPageFooterStory = 11;
		/// <summary>
		/// The footnote separator story.
		/// </summary>
		public const int wdFootnoteSeparatorStory = 12;
		/// <summary>
		/// The footnote continuation separator story.
		/// </summary>
		public const int wdFootnoteContinuationSeparatorStory = 13;
		/// <summary>
		/// The footnote continuation notice story.
		/// </summary>
		public const int wdFootnoteContinuationNoticeStory = 14;
		/// <summary>
		/// The endnote separator story.
		/// </summary>
		public const int wdEndnoteSeparatorStory = 15;
		/// <summary>
		/// The endnote continuation separator story.
		/// </summary>
		public const int wdEndnoteContinuationSeparatorStory = 16;
		/// <summary>
		/// The endnote continuation notice story.
		/// </summary>
		public const int wdEndnoteContinuationNoticeStory = 17;
		/// <summary>
		/// Private, so instances come only from the implicit int conversion.
		/// </summary>
		private WdStoryType(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdStoryType v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdStoryType(int v) => new WdStoryType(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdStoryType x, WdStoryType y)
		{
			// Handles both-null and the same instance first.
			if (x == (object)y)
			{
				return true;
			}
			// Keeps a null left side away from Equals.
			if (x is null)
			{
				return false;
			}
			// Each conversion allocates a new object, so value comparison is needed. For example,
			// 1 converted twice gives two equal, distinct instances.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdStoryType x, WdStoryType y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdStoryType other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Another wrapper type holding the same int is still unequal.
			return !(obj is null) && obj is WdStoryType v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash equals the story value, which keeps hashing consistent with equality.
			return this.value;
		}
	}
}
