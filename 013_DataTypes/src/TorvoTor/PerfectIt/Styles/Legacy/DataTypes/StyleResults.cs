/*
 * Holds a style's result data together with its text-section preferences and the quote symbols
 * derived from them. GetQuoteMarks appends one opening and one closing string per enabled quote
 * kind to OpenQuoteSymbol and CloseQuoteSymbol, in the same order for both. Equality, hashing and
 * ordering go through LanguageExt's RecordType.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers;
using System;
using System.Xml.Serialization;
using LanguageExt;
namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes
{
	[Serializable]
	public sealed partial class StyleResults : IEquatable<StyleResults>, IComparable<StyleResults>
	{
		private TextSectionPreferences textSectionPreferences;

		public string Id { get; set; }

		public string Name { get; set; }

		public string PrefixesToAdd { get; set; }

		public string RemoveHardCoding { get; set; }

		public bool BespokeExists { get; set; }

		public string Exclude { get; set; }

		public string[,] FindReplace { get; set; }

		public string[,] Settings { get; set; }

		public TextSectionPreferences TextSectionPreferences
		{
			// Never null on read: a missing value is replaced by a new TextSectionPreferences with
			// its defaults.
			get
			{
				return textSectionPreferences ?? (textSectionPreferences = new TextSectionPreferences());
			}
			set
			{
				textSectionPreferences = value;
			}
		}

		public string OpenQuoteSymbol { get; set; }

		public string CloseQuoteSymbol { get; set; }
		public string OpenGuillemet { get; set; }

		public string CloseGuillemet { get; set; }

		public void GetQuoteMarks()
		{
			// IgnoreQuotesOff defaults to true, so nothing is appended unless a caller sets it to
			// false first.
			if (!TextSectionPreferences.IgnoreQuotesOff)
			{
				// Symbols are appended, not assigned, so calling this twice repeats each one. The
				// order is straight single, straight double, guillemet, smart double, smart
				// single.
				if (TextSectionPreferences.IgnoreStraightSingle)
				{
					OpenQuoteSymbol += StringTable.Get(-2099031938);
					CloseQuoteSymbol += StringTable.Get(-2099031938);
				}
				if (TextSectionPreferences.IgnoreStraightDouble)
				{
					// Character code 34 is the ASCII double quote.
					OpenQuoteSymbol += Convert.ToString(Convert.ToChar(34));
					CloseQuoteSymbol += Convert.ToString(Convert.ToChar(34));
				}
				if (TextSectionPreferences.IgnoreGuillemet)
				{
					OpenQuoteSymbol += StringTable.Get(-2099031962);
					CloseQuoteSymbol += StringTable.Get(-2099031954);
					OpenGuillemet = StringTable.Get(-2099032042);
					CloseGuillemet = StringTable.Get(-2099032035);
				}
				if (TextSectionPreferences.IgnoreSmartDouble)
				{
					OpenQuoteSymbol += StringTable.Get(-2099032064);
					CloseQuoteSymbol += StringTable.Get(-2099032055);
				}
				if (TextSectionPreferences.IgnoreSmartSingle)
				{
					OpenQuoteSymbol += StringTable.Get(-2099032002);
					CloseQuoteSymbol += StringTable.Get(-2099032025);
				}
			}
		}

		public override int GetHashCode()
		{
			return RecordType<StyleResults>.Hash(this);
		}

		public override bool Equals(object obj)
		{
			return RecordType<StyleResults>.Equality(this, obj);
		}

		public int CompareTo(StyleResults other)
		{
			return RecordType<StyleResults>.Compare(this, other);
		}

		public bool Equals(StyleResults other)
		{
			return RecordType<StyleResults>.EqualityTyped(this, other);
		}
	}
}
