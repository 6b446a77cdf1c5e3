/*
 * Defines the legacy XML-serialized style and its lightweight StyleInfo summary. A Style holds
 * attributes plus a list of StyleItem elements. Its text-section preferences are derived from
 * those items on first read and then cached, and ToStyleResults passes them to a StyleResults that
 * computes quote marks. Equality, hashing and ordering of both classes go through LanguageExt's
 * RecordType.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes
{
	[Serializable]
	[XmlRoot("Style")]
	[Obsolete("Old P3 Style format. Use StyleDefinitions instead")]
	public class Style : IEquatable<Style>, IComparable<Style>
	{
		private List<StyleItem> items;
		private TextSectionPreferences textSectionPreferences;

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("version")]
		public decimal Version { get; set; }

		[XmlAttribute("displayName")]
		public string DisplayName { get; set; }

		[XmlAttribute("parent")]
		public string Parent { get; set; }

		[XmlAttribute("builtInStyle")]
		public bool IsBuiltInStyle { get; set; } = false;

		/// <summary>
		/// The key is built from Name and Version only, so two styles that differ only in
		/// DisplayName share a Key.
		/// </summary>
		[XmlIgnore]
		public string Key => string.Format(StringTable.Get(-2099031988), Name, Version);

		[XmlIgnore]
		public TextSectionPreferences TextSectionPreferences
		{
			// Generated from Items on the first read and then cached. Later edits to Items are not
			// reflected unless null is assigned to force regeneration.
			get
			{
				return textSectionPreferences ?? (textSectionPreferences = StyleHelpers.GenerateTextSectionPreferences(this.Items));
			}
			set
			{
				textSectionPreferences = value;
			}
		}

		[XmlElement("StyleItem")]
		public List<StyleItem> Items
		{
			// Never returns null: a missing list, or one set to null, is replaced by a new empty
			// list on read.
			get
			{
				return items ?? (items = new List<StyleItem>());
			}
			set
			{
				items = value;
			}
		}

		public StyleInfo ToStyleInfo()
		{
			return new StyleInfo
			{
				Id = this.Key,
				Name = String.IsNullOrEmpty(this.DisplayName) ? this.Name : this.DisplayName
			};
		}

		public StyleResults ToStyleResults()
		{
			var styleResults = new StyleResults
			{
				Id = this.Key,
				Name = this.Name,
				TextSectionPreferences = this.TextSectionPreferences
			};
			// Must run after TextSectionPreferences is assigned, because GetQuoteMarks reads its
			// flags from it.
			styleResults.GetQuoteMarks();
			return styleResults;
		}

		public override int GetHashCode()
		{
			return RecordType<Style>.Hash(this);
		}

		public override bool Equals(object obj)
		{
			return RecordType<Style>.Equality(this, obj);
		}

		public int CompareTo(Style other)
		{
			return RecordType<Style>.Compare(this, other);
		}

		public bool Equals(Style other)
		{
			return RecordType<Style>.EqualityTyped(this, other);
		}
	}

	[Serializable]
	[Obsolete("Old Cloud format. Use StyleId instead")]
	public class StyleInfo : IEquatable<StyleInfo>, IComparable<StyleInfo>
	{
		public string Id { get; set; }
		public string Name { get; set; }

		public override int GetHashCode()
		{
			return RecordType<StyleInfo>.Hash(this);
		}

		public override bool Equals(object obj)
		{
			return RecordType<StyleInfo>.Equality(this, obj);
		}

		public int CompareTo(StyleInfo other)
		{
			return RecordType<StyleInfo>.Compare(this, other);
		}

		public bool Equals(StyleInfo other)
		{
			return RecordType<StyleInfo>.EqualityTyped(this, other);
		}
	}
}
