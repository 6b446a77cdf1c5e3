namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies built-in properties.
	/// </summary>
	public class WdBuiltInProperty : System.IEquatable<WdBuiltInProperty>
	{
		/// <summary>
		/// Any int is stored. Members run from 1 to 30, so a converted 0 matches none of them.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Title of the document.
		/// </summary>
		public static readonly int wdPropertyTitle = 1;
		/// <summary>
		/// Document subject.
		/// </summary>
		public static readonly int wdPropertySubject = 2;
		/// <summary>
		/// Author's name.
		/// </summary>
		public static readonly int wdPropertyAuthor = 3;
		/// <summary>
		/// Document keywords.
		/// </summary>
		public static readonly int wdPropertyKeywords = 4;
		/// <summary>
		/// Comments on the document.
		/// </summary>
		public static readonly int wdPropertyComments = 5;
		/// <summary>
		/// Name of the template attached to the document.
		/// </summary>
		public static readonly int wdPropertyTemplate = 6;
		/// <summary>
		/// Name of the last author.
		/// </summary>
		public static readonly int wdPropertyLastAuthor = 7;
		/// <summary>
		/// Document revision number.
		/// </summary>
		public static readonly int wdPropertyRevision = 8;
		/// <summary>
		/// Name of the application.
		/// </summary>
		public static readonly int wdPropertyAppName = 9;
		/// <summary>
		/// Time the document was last printed.
		/// </summary>
		public static readonly int wdPropertyTimeLastPrinted = 10;
		/// <summary>
		/// Time the document was created.
		/// </summary>
		public static readonly int wdPropertyTimeCreated = 11;
		/// <summary>
		/// Time the document was last saved.
		/// </summary>
		public static readonly int wdPropertyTimeLastSaved = 12;
		/// <summary>
		/// Total time spent editing the document since it was created (in minutes).
		/// </summary>
		public static readonly int wdPropertyVBATotalEdit = 13;
		/// <summary>
		/// Number of pages.
		/// </summary>
		public static readonly int wdPropertyPages = 14;
		/// <summary>
		/// Number of words.
		/// </summary>
		public static readonly int wdPropertyWords = 15;
		/// <summary>
		/// Number of characters.
		/// </summary>
		public static readonly int wdPropertyCharacters = 16;
		/// <summary>
		/// Specifies the level of document security.
		/// </summary>
		public static readonly int wdPropertySecurity = 17;
		/// <summary>
		/// Document category.
		/// </summary>
		public static readonly int wdPropertyCategory = 18;
		/// <summary>
		/// Document format.
		/// </summary>
		public static readonly int wdPropertyFormat = 19;
		/// <summary>
		/// Document manager.
		/// </summary>
		public static readonly int wdPropertyManager = 20;
		/// <summary>
		/// Document company name.
		/// </summary>
		public static readonly int wdPropertyCompany = 21;
		/// <summary>
		/// Number of bytes.
		/// </summary>
		public static readonly int wdPropertyBytes = 22;
		/// <summary>
		/// Number of lines.
		/// </summary>
		public static readonly int wdPropertyLines = 23;
		/// <summary>
		/// Number of paragraphs.
		/// </summary>
		public static readonly int wdPropertyParas = 24;
		/// <summary>
		/// Number of slides.
		/// </summary>
		public static readonly int wdPropertySlides = 25;
		/// <summary>
		/// Number of notes.
		/// </summary>
		public static readonly int wdPropertyNotes = 26;
		/// <summary>
		/// Number of hidden slides.
		/// </summary>
		public static readonly int wdPropertyHiddenSlides = 27;
		/// <summary>
		/// Number of multimedia clips (video and sound files).
		/// </summary>
		public static readonly int wdPropertyMMClips = 28;
		/// <summary>
		/// Default url or root directory used by this presentation as the base for all hyperlink jumps.
		/// </summary>
		public static readonly int wdPropertyHyperlinkBase = 29;
		/// <summary>
		/// Number of characters (including spaces).
		/// </summary>
		public static readonly int wdPropertyCharsWSpaces = 30;
		/// <summary>
		/// Private, so creation goes through the implicit int conversion only.
		/// </summary>
		private WdBuiltInProperty(int v)
		{
			this.value = v;
		}
		/// <summary>
		/// Convert value into int
		/// </summary>
		public static implicit operator int(WdBuiltInProperty v) => v.value;
		/// <summary>
		/// Convert value from int
		/// </summary>
		public static implicit operator WdBuiltInProperty(int v) => new WdBuiltInProperty(v);
		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator ==(WdBuiltInProperty x, WdBuiltInProperty y)
		{
			// Handles both-null and same-instance.
			if (x == (object)y)
			{
				return true;
			}
			// Keeps a null left operand away from Equals.
			if (x is null)
			{
				return false;
			}
			// Separate conversions give separate objects, so this compares values.
			return x.Equals(y);
		}
		/// <summary>
		/// Inequality operator
		/// </summary>
		public static bool operator !=(WdBuiltInProperty x, WdBuiltInProperty y)
		{
			return !(x == y);
		}
		/// <summary>
		/// IEquatable.Equals
		/// </summary>
		public virtual bool Equals(WdBuiltInProperty other)
		{
			return !(other is null) && this.value.Equals(other.value);
		}
		/// <summary>
		/// object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// Other wrapper types never compare equal, even when they hold the same int.
			return !(obj is null) && obj is WdBuiltInProperty v && this.Equals(v);
		}
		/// <summary>
		/// object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is the wrapped value, which stays consistent with equality.
			return this.value;
		}
	}
}
