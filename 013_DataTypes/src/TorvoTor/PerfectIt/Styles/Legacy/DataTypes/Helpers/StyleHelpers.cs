/*
 * Builds a style's text-section preferences from its items. Only items whose SectionToDisplay
 * equals ResourceText09 are read. Each is matched to one preference by its description, and its
 * preference id sets that flag. Items are handled in list order, so when two share a description
 * the later one wins. Any preference that no item matches keeps the default from
 * TextSectionPreferences.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers
{
	public static class StyleHelpers
	{
		public static TextSectionPreferences GenerateTextSectionPreferences(List<StyleItem> styleItems)
		{
			var textSectionPreferences = new TextSectionPreferences();
			// Where throws on a null list. An empty list, or one with no matching items, gives a
			// default TextSectionPreferences.
			var relevantItems = styleItems.Where(i => i.SectionToDisplay == UiTextResources.ResourceText09);
			foreach (var styleItem in relevantItems)
			{
				if (!string.IsNullOrEmpty(styleItem.StyleRuleDescription))
				{
					var styleRuleDescription = styleItem.StyleRuleDescription;
					if (styleRuleDescription != null)
					{
						// Switching on length and then first character only narrows the
						// candidates; the full string comparison alone decides a match, and a
						// description of any other length is ignored.
						switch (styleRuleDescription.Length)
						{
							case 13:
								switch (styleRuleDescription[0])
								{
									case 'I':
										if (styleRuleDescription == StringTable.Get(-2099031790))
										{
											// For these flags a non-zero preference id means true
											// and id 0 means false.
											textSectionPreferences.IgnoreTables = styleItem.StyleRulePreferenceId != 0;
											break;
										}
										break;
									case '«':
										if (styleRuleDescription == StringTable.Get(-2099031706))
										{
											textSectionPreferences.IgnoreGuillemet = styleItem.StyleRulePreferenceId != 0;
											break;
										}
										break;
								}
								break;
							case 14:
								if (styleRuleDescription == StringTable.Get(-2099031305))
								{
									textSectionPreferences.IgnoreItalics = styleItem.StyleRulePreferenceId != 0;
								}
								break;
							case 15:
								if (styleRuleDescription == StringTable.Get(-2099031328))
								{
									// This one is inverted: id 0 gives true and any other id gives
									// false, and the do-not-check-spelling flag below works the
									// same way.
									textSectionPreferences.IgnoreFootnotes = styleItem.StyleRulePreferenceId == 0;
								}
								break;
							case 16:
								if (styleRuleDescription == StringTable.Get(-2099031671))
								{
									textSectionPreferences.IgnoreAbstracts = styleItem.StyleRulePreferenceId != 0;
								}
								break;
							case 17:
								if (styleRuleDescription == StringTable.Get(-2099031329))
								{
									textSectionPreferences.IgnoreReferences = styleItem.StyleRulePreferenceId != 0;
								}
								break;
							case 18:
								if (styleRuleDescription == StringTable.Get(-2099031648))
								{
									// A null or empty name, or one equal to this table string,
									// sets StyleToIgnore to empty rather than leaving it null.
									if (!string.IsNullOrEmpty(styleItem.StyleRulePreferenceName) && styleItem.StyleRulePreferenceName != StringTable.Get(-2099031975))
									{
										textSectionPreferences.StyleToIgnore = styleItem.StyleRulePreferenceName;
									}
									else
									{
										textSectionPreferences.StyleToIgnore = string.Empty;
									}
								}
								break;
							case 24:
								switch (styleRuleDescription[0])
								{
									case '\'':
										if (styleRuleDescription == StringTable.Get(-2099031388))
										{
											textSectionPreferences.IgnoreStraightSingle = styleItem.StyleRulePreferenceId != 0;
										}
										break;
									case '"':
										if (styleRuleDescription == StringTable.Get(-2099031737))
										{
											textSectionPreferences.IgnoreStraightDouble = styleItem.StyleRulePreferenceId != 0;
										}
										break;
								}
								break;
							case 21:
								switch (styleRuleDescription[0])
								{
									case '“':
										if (styleRuleDescription == StringTable.Get(-2099031794))
										{
											textSectionPreferences.IgnoreSmartDouble = styleItem.StyleRulePreferenceId != 0;
										}
										break;
									case '‘':
										if (styleRuleDescription == StringTable.Get(-2099031585))
										{
											textSectionPreferences.IgnoreSmartSingle = styleItem.StyleRulePreferenceId != 0;
										}
										break;
								}
								break;
							case 30:
								if (styleRuleDescription == StringTable.Get(-2099031572))
								{
									textSectionPreferences.IgnoreTableBoxFigureTitles = styleItem.StyleRulePreferenceId != 0;
								}
								break;
							case 31:
								if (styleRuleDescription == StringTable.Get(-2099031398))
								{
									textSectionPreferences.IgnoreSectionsWithDoNotCheckSpelling = styleItem.StyleRulePreferenceId == 0;
								}
								break;
						}
					}
				}
			}
			return textSectionPreferences;
		}
	}
}
