/*
 * Tests that the heading and bullet formatting checks pick their paragraphs by type code and that
 * the two heading checks have distinct ids.
 */
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;
using Xunit;

namespace PerfectIt.Tests.FormattingChecks
{
    public class FormattingChecksTests
    {
        [Fact]
        public void HeadingAndBulletChecksListTheirParagraphsByIndex()
        {
            string[,] strings = null;
            int[,] counts = null;
            // Each type code pairs with the text at the same index.
            var types = new[] { 10, 101, 6 };
            var texts = new[] { "Body.", "Heading", "Bullet" };
            // Both arrays start null and are filled by ref, with row i standing for paragraph i.
            new HeadingsWithModifiedFormat().GetInitialList(ref strings, ref counts, types, texts);
            Assert.Equal(new[] { null, "Heading", null }, new[] { strings[0, 0], strings[1, 0], strings[2, 0] });
            Assert.Equal(1, counts[1, 0]);
            // The same arrays are passed again, and the heading row comes back null.
            new BulletFormatting().GetInitialList(ref strings, ref counts, types, texts);
            Assert.Equal(new[] { null, null, "Bullet" }, new[] { strings[0, 0], strings[1, 0], strings[2, 0] });
        }

        [Fact]
        public void TheTwoHeadingChecksHaveTheirOwnIdsSoTheRunnerStartsTheOneAskedFor()
        {
            Assert.NotEqual(HeadingsWithoutStyle.CheckType, HeadingsWithModifiedFormat.CheckType);
        }
    }
}
