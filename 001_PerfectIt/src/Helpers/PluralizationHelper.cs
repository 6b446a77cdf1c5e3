/*
 * Builds count text: 1 gives "found 1 time", 0 or 3 give "found 0 times" or "found 3 times".
 */
namespace PerfectIt.Helpers
{
    public static class PluralizationHelper
    {
        public static string GenerateFoundText(this int number)
        {
            return $"found {number} time{(number == 1 ? string.Empty : "s")}";
        }
    }
}
