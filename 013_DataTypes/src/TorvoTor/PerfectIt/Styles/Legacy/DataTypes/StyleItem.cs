/*
 * Holds one rule of a legacy style as serialized to XML, with each property mapped to its own
 * element. UpdateCheckNumbersTransform reads TestName and TestNumber to renumber checks.
 * StyleHelpers reads SectionToDisplay to pick text-section items, and StyleRuleDescription with
 * StyleRulePreferenceId to set text-section flags. Equality, hashing and ordering go through
 * LanguageExt's RecordType.
 */
using System;
using System.Xml.Serialization;
using LanguageExt;
namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes
{
	[Serializable]
	[Obsolete("Old P3 Style item format. Use StyleRules instead")]
	public class StyleItem : IEquatable<StyleItem>, IComparable<StyleItem>
	{
		[XmlElement("uniqueId")]
		public int UniqueId { get; set; }
		[XmlElement("searchFor")]
		public string SearchFor { get; set; }
		[XmlElement("replaceWith")]
		public string ReplaceWith { get; set; }
		[XmlElement("ignoreWord")]
		public bool IgnoreWord { get; set; }
		[XmlElement("styleRule_Description")]
		public string StyleRuleDescription { get; set; }
		[XmlElement("styleRule_PreferenceName")]
		public string StyleRulePreferenceName { get; set; }
		/// <summary>
		/// StyleHelpers reads this as a flag, where 0 and non-zero choose the two settings.
		/// </summary>
		[XmlElement("styleRule_PreferenceID")]
		public int StyleRulePreferenceId { get; set; }
		[XmlElement("wordComment")]
		public string WordComment { get; set; }
		[XmlElement("testName")]
		public string TestName { get; set; }
		/// <summary>
		/// Values above 0 are looked up again by TestName in UpdateCheckNumbersTransform and may be
		/// replaced.
		/// </summary>
		[XmlElement("testNumber")]
		public int TestNumber { get; set; }
		[XmlElement("caseSensitive")]
		public bool CaseSensitive { get; set; }
		[XmlElement("reportDescription")]
		public string ReportDescription { get; set; }
		[XmlElement("sectionToDisplay")]
		public string SectionToDisplay { get; set; }
		[XmlElement("hidden")]
		public bool Hidden { get; set; }

		public override int GetHashCode()
		{
			return RecordType<StyleItem>.Hash(this);
		}

		public override bool Equals(object obj)
		{
			return RecordType<StyleItem>.Equality(this, obj);
		}

		public int CompareTo(StyleItem other)
		{
			return RecordType<StyleItem>.Compare(this, other);
		}

		public bool Equals(StyleItem other)
		{
			return RecordType<StyleItem>.EqualityTyped(this, other);
		}
	}
}
