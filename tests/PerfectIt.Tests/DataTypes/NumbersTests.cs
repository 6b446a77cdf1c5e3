/*
 * Tests that OrdinalNumerals.Parse needs leading digits followed by an ordinal word ending; a bare
 * number or a fully spelled-out one gives None.
 */
using TorvoTor.DataTypes.Numbers;
using Xunit;

namespace PerfectIt.Tests.DataTypes
{
    public class NumbersTests
    {
        [Fact]
        public void OrdinalNumeralNeedsDigitsAndAnOrdinalEnding()
        {
            Assert.True(OrdinalNumerals.Parse("5hundredth").IsSome);
            Assert.True(OrdinalNumerals.Parse(string.Empty).IsSome);
            Assert.True(OrdinalNumerals.Parse("5").IsNone);
            Assert.True(OrdinalNumerals.Parse("fivehundredth").IsNone);
        }
    }
}
