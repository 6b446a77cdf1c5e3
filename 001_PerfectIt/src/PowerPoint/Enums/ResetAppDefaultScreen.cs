/*
 * Names the two screens a reset can return to; InitializeOffice is zero, so it is the default
 * value.
 */
namespace PerfectIt.PowerPoint.Enums
{
    public enum ResetAppDefaultScreen
    {
        InitializeOffice,
        StartPerfectIt
    }
}
