/*
 * Checks the implicit conversion from a legacy StyleItem to a StyleFindReplace. For test numbers 7
 * and 59 the surrounding spaces of both search and replace text are kept, and for 3 they are
 * trimmed.
 */
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using Xunit;

namespace PerfectIt.Tests.Styles
{
    public class StyleFindReplaceTests
    {
        [Theory]
        [InlineData(7, " a ")]
        [InlineData(59, " a ")]
        [InlineData(3, "a")]
        public void LegacyItemKeepsSpacesOnlyForExceptAndBlanksAllowed(int test, string expected)
        {
            StyleFindReplace converted = new StyleItem { TestNumber = test, SearchFor = " a ", ReplaceWith = " a " };
            Assert.Equal(expected, converted.SearchFor);
            Assert.Equal(expected, converted.ReplaceWith);
        }
    }
}
