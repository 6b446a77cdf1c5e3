namespace TorvoTor.PerfectIt.Core.DataTypes.Styles
{
    /// <summary>
    /// The numeric values may be persisted, so existing members should keep their numbers; 0 is
    /// reserved for Unknown.
    /// </summary>
    public enum StyleRuleType :int
    {
        Unknown = 0,
        StyleChoice = 1,
        StyleOption = 2,
        StyleCustomOption = 3,
        StyleFineTuning = 4,
        StyleGlobalSetting = 5,
        StyleCustomCheck = 6
    }
}
