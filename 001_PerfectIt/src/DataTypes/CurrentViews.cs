/*
 * Names the views the panel can show, from loading through to style management.
 */
namespace PerfectIt.DataTypes
{
    public enum CurrentViews
    {
        Unknown,
        Loading,
        Start,
        CheckResults,
        Tasks,
        Reports,
        JumpToIssue,
        None,
        StyleManagement
    }
}
