/*
 * Two scenario values; declaration order numbers them 0 and 1.
 */
namespace PerfectIt
{
    public enum Scenario
    {
        ShowRelatedTaskPane,
        ActivateRelatedTaskPane
    }
}
