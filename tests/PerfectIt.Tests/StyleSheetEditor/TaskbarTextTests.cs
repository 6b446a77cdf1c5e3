/*
 * Checks that the title keeps its first word, replaces any bracketed style names with one
 * bracketed House, and adds a non-null message after a space, so "Edit (A) copy (B)" becomes "Edit
 * (House)".
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using Xunit;

namespace PerfectIt.Tests.StyleSheetEditor
{
    public class TaskbarTextTests
    {
        [Theory]
        [InlineData("Edit", null, "Edit (House)")]
        [InlineData("Edit (Old)", null, "Edit (House)")]
        [InlineData("Edit (Old)", "*", "Edit (House) *")]
        [InlineData("Edit (A) copy (B)", null, "Edit (House)")]
        public void TitleCarriesOneStyleNameThenTheMessage(string title, string message, string expected)
        {
            Assert.Equal(expected, StyleSheetEditorTaskbarTextHelper.GetTaskbarTitleText(title, StyleId.New("House"), message));
        }
    }
}
