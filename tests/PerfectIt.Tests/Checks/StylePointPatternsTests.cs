/*
 * Picks the thousand-separator row from the style-type pattern table and checks that each column's
 * regex matches numbers grouped in its own style.
 */
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers.Objects;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class StylePointPatternsTests
    {
        private static string Pattern(bool skipFullStop, int column) =>
            new StyleObject().StyleTypePatterns(skipFullStop, 3, 5)[(int)StyleTypes.ThousandSeparator, column];

        [Fact]
        public void ThousandSeparatorRowFindsGroupedNumbersOfEachStyle()
        {
            Assert.Equal("12,500", Regex.Match("paid 12,500 in", Pattern(false, 1)).Value);
            Assert.Equal("12 500", Regex.Match("paid 12 500 in", Pattern(false, 2)).Value);
            // Column 4 groups digits with full stops, so "12.500" is a match there.
            Assert.Equal("12.500", Regex.Match("paid 12.500 in", Pattern(false, 4)).Value);
            // Below the minimum of five digits, and decimals, are not grouped numbers.
            Assert.False(Regex.IsMatch("paid 1,500 in", Pattern(false, 1)));
            Assert.False(Regex.IsMatch("rate 1.25 in", Pattern(false, 4)));
            // With skipFullStop set, the full-stop column becomes an empty pattern.
            Assert.Equal(string.Empty, Pattern(true, 4));
        }
    }
}
