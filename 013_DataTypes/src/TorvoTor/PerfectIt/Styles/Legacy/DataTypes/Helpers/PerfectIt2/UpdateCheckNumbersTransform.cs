/*
 * Rewrites a legacy style in place so its items carry current check numbers, then remaps
 * preference names on the items of one compound check. The caller supplies both lookups:
 * getCompoundPreferences is called once up front, and getCheckIdFromDisplayName once per numbered
 * item. Any exception becomes a Failure, but items already changed stay changed, because the same
 * Style instance is edited and returned.
 */
using System;
using TorvoTor.DataTypes;
using LanguageExt;
namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers.PerfectIt2
{
	public static class UpdateCheckNumbersTransform
	{
		public static Either<Failure, Style> Update(Style style,
			Func<string, int> getCheckIdFromDisplayName,
			Func<(int CompoundCheckId, string[] CompoundPreferenceNames)> getCompoundPreferences)
		{
			string[] compoundPreferenceNames;
			int checkId;
			Either<Failure, Style> result;
			try
			{
				var tuple = getCompoundPreferences();
				var compoundCheckId = tuple.CompoundCheckId;
				compoundPreferenceNames = tuple.CompoundPreferenceNames;
				var items = style.Items;
				foreach (var styleItem in items)
				{
					var hasTestNumber = styleItem.TestNumber > 0;
					if (hasTestNumber)
					{
						// A lookup of 0 or less keeps the old number: 12 becomes 40 if the lookup
						// gives 40, and stays 12 if it gives 0.
						checkId = getCheckIdFromDisplayName(styleItem.TestName);
						var hasCheckId = checkId > 0;
						if (hasCheckId)
						{
							styleItem.TestNumber = checkId;
						}
					}
					// The check runs after renumbering, so a newly assigned number can select the
					// item. The array needs at least five names, or the index throws and a Failure
					// is returned.
					var isOtherCheck = styleItem.TestNumber != compoundCheckId;
					if (!isOtherCheck)
					{
						var matchesFirstPreference = styleItem.StyleRulePreferenceName == StringTable.Get(-2099031442);
						if (matchesFirstPreference)
						{
							styleItem.StyleRulePreferenceName = string.Copy(compoundPreferenceNames[2]);
						}
						else
						{
							var matchesSecondPreference = styleItem.StyleRulePreferenceName == StringTable.Get(-2099031522);
							if (matchesSecondPreference)
							{
								styleItem.StyleRulePreferenceName = string.Copy(compoundPreferenceNames[4]);
								styleItem.StyleRulePreferenceId = 4;
							}
						}
					}
				}
				result = style;
			}
			catch (Exception e)
			{
				result = Failure.New(e);
			}
			return result;
		}
	}
}
