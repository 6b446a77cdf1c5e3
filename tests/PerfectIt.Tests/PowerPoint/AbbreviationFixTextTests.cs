/*
 * Tests two LocationModel helpers behind the abbreviation fix in PowerPoint: building the fix text
 * from a definition lookup, and stripping an inserted definition on undo. Every location has
 * OriginalText HTML and wraps its text in a minimal IRange.
 */
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using TorvoTor.PerfectIt.Core.DataTypes;
using Xunit;

namespace PerfectIt.Tests.PowerPoint
{
    public class AbbreviationFixTextTests
    {
        /// <summary>
        /// The helpers only read the range's text.
        /// </summary>
        private class TextRange : IRange
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Text is the range's current content. fixText is what the fix inserted, null before any
        /// fix.
        /// </summary>
        private static LocationModel Location(string text, string fixText) =>
            new LocationModel { OriginalText = "HTML", FixText = fixText, Range = new TextRange { Text = text } };

        // The fix asks for the definition and puts it in brackets after or before the abbreviation.
        [Fact]
        public void FixText_OrdersAbbreviationAndDefinitionOrGivesEmpty()
        {
            var location = Location("We use HTML here.", null);
            // True puts the abbreviation first with the definition in brackets. False reverses
            // them.
            Assert.Equal("HTML (Hypertext Markup Language)", location.GetAbbreviationWithoutDefinitionFixText(true, _ => "Hypertext Markup Language"));
            Assert.Equal("Hypertext Markup Language (HTML)", location.GetAbbreviationWithoutDefinitionFixText(false, _ => "Hypertext Markup Language"));
            // A whitespace-only definition gives an empty fix text, not empty brackets.
            Assert.Equal("", location.GetAbbreviationWithoutDefinitionFixText(true, _ => " "));
        }

        // Undo takes the added definition out again, with its brackets, on either side.
        [Fact]
        public void RemoveDefinition_RestoresTheTextBeforeTheFix()
        {
            Assert.Equal("We use HTML here.", Location("We use HTML (Hypertext Markup Language) here.", "HTML (Hypertext Markup Language)").RemoveDefinition(true));
            Assert.Equal("We use HTML here.", Location("We use Hypertext Markup Language (HTML) here.", "Hypertext Markup Language (HTML)").RemoveDefinition(false));
            // A whitespace-only range yields an empty result even when a fix text is set.
            Assert.Equal("", Location(" ", "HTML (x)").RemoveDefinition(true));
        }
    }
}
