/*
 * Checks UpdateCheckNumbersTransform.Update, which renumbers a legacy style's items in place using
 * a lookup from display name to new check number.
 */
using System;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.PerfectIt2Transforms;
using Xunit;

namespace PerfectIt.Tests.Styles
{
    public class StyleUpgradeTransformTests
    {
        private static Style OldStyle() => new Style
        {
            Items =
            {
                new StyleItem { TestName = "Hyphenation", TestNumber = 3 },
                new StyleItem { TestName = "Unknown", TestNumber = 7 },
                new StyleItem { TestName = "Hyphenation", TestNumber = 0 },
            }
        };

        [Fact]
        public void CheckNumbersAreRemappedByDisplayNameOnlyWhenBothArePositive()
        {
            var style = OldStyle();
            // Worked through: the first item, old number 3, looks up 12 and becomes 12. Unknown
            // looks up 0 and keeps 7. The last item has old number 0, so it keeps 0.
            var result = UpdateCheckNumbersTransform.Update(style, name => name == "Hyphenation" ? 12 : 0, () => (99, new string[0]));

            Assert.True(result.IsRight);
            Assert.Equal(new[] { 12, 7, 0 }, style.Items.ConvertAll(i => i.TestNumber));
        }

        [Fact]
        public void AThrowingLookupGivesAFailureAndKeepsEarlierChanges()
        {
            var style = OldStyle();
            // The lookup throws on the second item, and the failure carries the exception's
            // message. The first item keeps its new number because items are changed in place.
            var result = UpdateCheckNumbersTransform.Update(style, name => name == "Hyphenation" ? 12 : throw new InvalidOperationException("lookup"), () => (99, new string[0]));

            Assert.True(result.IsLeft);
            Assert.Equal("lookup", result.LeftToList()[0].Message);
            Assert.Equal(12, style.Items[0].TestNumber);
        }
    }
}
