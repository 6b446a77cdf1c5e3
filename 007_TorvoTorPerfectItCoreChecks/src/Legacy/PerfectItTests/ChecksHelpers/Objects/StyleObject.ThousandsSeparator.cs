using TorvoTor.PerfectIt.Core.DataTypes.Configuration;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers.Objects
{
    public partial class StyleObject
    {
        /// <summary>
        /// Fills the thousand separator row: one pattern a separator, in the order of the style's
        /// options (comma, space, apostrophe, full stop), each matching a number grouped in threes with
        /// that separator once it has at least minThousandSeparator digits. The full stop form is left
        /// empty when skipFullStopConversion is set.
        /// </summary>
        private string[,] SetUpThousandsSeparator(bool skipFullStopConversion, int minThousandSeparator, string[,] styleTypePatterns)
        {
            var row = (int)StyleTypes.ThousandSeparator;
            styleTypePatterns[row, 0] = string.Empty;
            styleTypePatterns[row, 1] = GroupedNumber(",", minThousandSeparator);
            styleTypePatterns[row, 2] = GroupedNumber("[ \u00A0]", minThousandSeparator);
            styleTypePatterns[row, 3] = GroupedNumber("['\u2019]", minThousandSeparator);
            styleTypePatterns[row, 4] = skipFullStopConversion ? string.Empty : GroupedNumber(@"\.", minThousandSeparator);
            return styleTypePatterns;
        }

        private static string GroupedNumber(string separator, int minDigits)
        {
            return @"(?<![\d,.])(?=(?:\d" + separator + "?){" + minDigits + @",}(?!\d))\d{1,3}(?:" + separator + @"\d{3})+(?![\d])";
        }
    }
}
