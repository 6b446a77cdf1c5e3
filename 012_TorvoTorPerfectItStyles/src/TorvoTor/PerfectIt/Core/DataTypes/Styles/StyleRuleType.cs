/*
 * Names the kinds of style rule; Unknown is first, so it is the default value.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Styles
{
    public enum StyleRuleType
    {
        Unknown,
        StyleChoice,
        StyleOption,
        StyleCustomOption,
        StyleFineTuning,
        StyleGlobalSetting,
        StyleCustomCheck,
    }
}
