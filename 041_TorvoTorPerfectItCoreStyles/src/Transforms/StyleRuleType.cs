/*
 * Gives each kind of style rule a fixed int value; Unknown is 0, so a default or unset value reads
 * as Unknown.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Styles
{
    /// <summary>
    /// Each member has an explicit number, so reordering members leaves every value unchanged.
    /// </summary>
    public enum StyleRuleType :int
    {
        Unknown = 0,
        StyleChoice = 1,
        StyleOption = 2,
        StyleCustomOption = 3,
        StyleFineTuning = 4,
        StyleGlobalSetting = 5,
        StyleCustomCheck = 6,
        Rule = 7,
        Option = 8,
        CustomOption = 9,
        FineTunings = 10,
        Style = 11,
        Toggle = 12,
        SearchAndReplace = 13,
        IgnoreWords = 14,
        CheckCriteria = 15,
        CustomCheckSelector = 16
    }
}
