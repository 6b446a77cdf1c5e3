/*
 * Holds the flags that say which parts of a text to skip. StyleHelpers fills them from a style's
 * items and StyleResults.GetQuoteMarks reads them. Equality, hashing and ordering use
 * LanguageExt's RecordType.
 */
using System;
using LanguageExt;
namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes
{
	[Serializable]
	public sealed class TextSectionPreferences : IEquatable<TextSectionPreferences>, IComparable<TextSectionPreferences>
	{
		/// <summary>
		/// These three start true. Every other flag starts false, and StyleToIgnore starts null
		/// until StyleHelpers sets it.
		/// </summary>
		public bool IgnoreFootnotes { get; set; } = true;
		public bool IgnoreReferences { get; set; } = true;
		/// <summary>
		/// StyleHelpers does not set this, and GetQuoteMarks does nothing while it is true.
		/// </summary>
		public bool IgnoreQuotesOff { get; set; } = true;
		public string StyleToIgnore { get; set; }

		public bool IgnoreSectionsWithDoNotCheckSpelling { get; set; }

		public bool IgnoreStraightDouble { get; set; }

		public bool IgnoreStraightSingle { get; set; }
		public bool IgnoreGuillemet { get; set; }

		public bool IgnoreSmartDouble { get; set; }

		public bool IgnoreSmartSingle { get; set; }

		public bool IgnoreItalics { get; set; }

		public bool IgnoreTables { get; set; }

		public bool IgnoreTableBoxFigureTitles { get; set; }

		public bool IgnoreAbstracts { get; set; }

		public override int GetHashCode()
		{
			return RecordType<TextSectionPreferences>.Hash(this);
		}

		public override bool Equals(object obj)
		{
			return RecordType<TextSectionPreferences>.Equality(this, obj);
		}

		public int CompareTo(TextSectionPreferences other)
		{
			return RecordType<TextSectionPreferences>.Compare(this, other);
		}

		public bool Equals(TextSectionPreferences other)
		{
			return RecordType<TextSectionPreferences>.EqualityTyped(this, other);
		}
	}
}
