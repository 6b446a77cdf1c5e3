/*
 * Lists the kinds of check results page; Unknown is zero, so it is the default value.
 */
namespace PerfectIt.Services.DataTypes
{
    public enum CheckResultsPageType
    {
        Unknown,
        Consistency,
        Preference,
        Suggestion
    }
}
