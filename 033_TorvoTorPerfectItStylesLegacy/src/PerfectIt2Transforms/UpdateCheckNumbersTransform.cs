/*
 * Renumbers each item of a style through a display-name lookup. Items on the compound check then
 * have their preference names replaced with entries from the supplied options. The style is
 * changed in place and returned. Any exception, including one from either delegate, becomes a
 * Failure instead.
 */
using System;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Styles.Legacy.PerfectIt2Transforms
{
   public static partial class UpdateCheckNumbersTransform
    {
        public static Either<Failure, Style> Update(Style style, Func<string, int> getCheckIdFromDisplayName, Func<(int checkNumber, string[] expressionNames)> getCompoundPreferences)
        {
            try
            {
                // The compound preferences are read once, before the loop, and shared by every
                // item.
                var (compoundCheckNumberSetting, compoundCheckNumberOptions) = getCompoundPreferences();
                foreach (var item in style.Items)
                {
                    if (item.TestNumber > 0)
                    {
                        // A lookup result of zero or less leaves the item's existing number
                        // unchanged.
                        var checkNumberFromDisplayName = getCheckIdFromDisplayName(item.TestName);
                        if (checkNumberFromDisplayName > 0)
                        {
                            item.TestNumber = checkNumberFromDisplayName;
                        }
                    }
                    // This test runs after the renumbering, so it compares the item's new number.
                    if (item.TestNumber == compoundCheckNumberSetting)
                    {
                        if (item.StyleRulePreferenceName == CompoundExpressionRelatedProbab)
                        {
                            item.StyleRulePreferenceName = string.Copy(compoundCheckNumberOptions[2]);
                        }
                        else if (item.StyleRulePreferenceName == CompoundExpressionRelatedBased)
                        {
                            // The options array needs at least five entries here; a shorter one
                            // throws and the whole update returns a Failure.
                            item.StyleRulePreferenceName = string.Copy(compoundCheckNumberOptions[4]);
                            // Only this branch also sets the preference id, to the index it read.
                            item.StyleRulePreferenceId = 4;
                        }
                    }
                }
                return style;
            }
            catch (Exception ex)
            {
                return new Failure(ex);
            }
        }
    }
}
