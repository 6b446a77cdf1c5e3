/*
 * Holds a style's custom exclusions, find-and-replace entries and settings, and can flatten them
 * into older string formats. Each list property creates and stores an empty list whenever its
 * field is null, so readers never get null, even after null was assigned. Exists reads all three
 * lists to tell whether anything custom is present. The obsolete methods copy the same lists into
 * a delimited string or row-per-item string tables.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
	public class Bespoke
	{
		private List<string> m_exclude;
		private List<StyleFindReplace> m_findReplace;
		private List<StyleSetting> m_settings;

		public Bespoke()
		{
		}

		public List<string> Exclude
		{
			// The new list is kept in the field, so items added to the returned list stay in this
			// object.
			get { return m_exclude ?? (m_exclude = new List<string>()); }
			set { m_exclude = value; }
		}

		public List<StyleFindReplace> FindReplace
		{
			get { return m_findReplace ?? (m_findReplace = new List<StyleFindReplace>()); }
			set { m_findReplace = value; }
		}

		public List<StyleSetting> Settings
		{
			get { return m_settings ?? (m_settings = new List<StyleSetting>()); }
			set { m_settings = value; }
		}

		#region Methods

		public bool Exists
		{
			get
			{
				var excludeCount = Exclude.Count;
				var findReplaceCount = FindReplace.Count;
				// Settings with Id 0 are not counted. Example: no exclusions, no find/replace
				// entries and settings with Ids 0 and 5 give 0 + 0 + 1 = 1, so Exists is true; Ids
				// 0 alone give false.
				var settingsCount = Settings.Count(x => x.Id != 0);
				return excludeCount + findReplaceCount + settingsCount > 0;
			}
		}

		[Obsolete("GetDelimitedExcludeString should only be used for compatibility with old code")]
		public string GetDelimitedExcludeString()
		{
			// The separator goes before the first item as well as between items, so exclusions "a"
			// and "b" give separator, "a", separator, "b"; an empty list gives the separator
			// alone.
			return PerfectIt.Core.Checks.DataTypes.AbbrevFindAndReplace.m_separator + string.Join(PerfectIt.Core.Checks.DataTypes.AbbrevFindAndReplace.m_separator, Exclude.ToArray());
		}

		[Obsolete("GetLegacySettings should only be used for compatibility with old code")]
		public string[,] GetLegacySettings()
		{
			// One row per setting, in list order; a null setting leaves every cell of its row
			// null, and a null DetailedExplanation becomes an empty string.
			string[,] list = new string[Settings.Count, 7];
			for (int index = 0; index < Settings.Count; index++)
			{
				StyleSetting setting = Settings[index];
				if (setting != null)
				{
					list[index, 0] = setting.Description;
					list[index, 1] = setting.Id.ToString();
					list[index, 2] = setting.Comment;
					list[index, 3] = setting.Name;
					list[index, 6] = setting.DetailedExplanation ?? string.Empty;
				}
			}
			return list;
		}

		[Obsolete("GetLegacyFindReplace should only be used for compatibility with old code")]
		public string[,] GetLegacyFindReplace()
		{
			// One row per entry in list order; CaseSensitive is stored as the text of its
			// ToString.
			string[,] list = new string[FindReplace.Count, 8];
			for (int index = 0; index < FindReplace.Count; index++)
			{
				StyleFindReplace item = FindReplace[index];
				if (item != null)
				{
					list[index, 0] = item.SearchFor;
					list[index, 1] = item.ReplaceWith;
					list[index, 2] = item.Comment;
					list[index, 3] = item.CaseSensitive.ToString();
					list[index, 4] = item.Description;
					list[index, 5] = item.CheckNameOverride;
					list[index, 6] = item.CheckDescriptionOverride;
					list[index, 7] = item.DetailedExplanation ?? string.Empty;
				}
			}

			return list;
		}

		#endregion
	}
}
