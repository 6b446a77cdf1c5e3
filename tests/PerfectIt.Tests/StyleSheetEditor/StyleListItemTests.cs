/*
 * Checks that a disabled StyleListItem's text, read back by StyleListItem.New, keeps both the
 * Disabled flag and the plain style name, while an enabled item's text is just the name.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using Xunit;

namespace PerfectIt.Tests.StyleSheetEditor
{
    public class StyleListItemTests
    {
        [Fact]
        public void ADisabledStylesListTextReadsBackAsTheSameStyleDisabled()
        {
            var locked = StyleListItem.New(StyleId.New("House"), true);
            var read = StyleListItem.New(locked.ToString());
            Assert.True(read.Disabled);
            Assert.Equal("House", read.StyleId.Name);
            Assert.Equal("House", StyleListItem.New("House").ToString());
        }
    }
}
