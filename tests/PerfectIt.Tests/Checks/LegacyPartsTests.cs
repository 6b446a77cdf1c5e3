/*
 * Tests two pieces of the checks on their own, which shows how each turns input into text. The
 * first is the extension that builds replacement text from a style-point issue type and fix code.
 * The second is how the italics check collects and counts the terms its style lists.
 */
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Italics;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class LegacyPartsTests
    {
        /// <summary>
        /// Each row gives the issue type, the old text, the fix code and the expected text. Within
        /// one type the input's form decides the direction: type 0 turns "IBM" into "I.B.M." and
        /// back. With type 5 the fix code picks between "%", "per cent" and "percent".
        /// </summary>
        [Theory]
        [InlineData(0, "IBM", 0, "I.B.M.")]
        [InlineData(0, "I.B.M.", 0, "IBM")]
        [InlineData(1, "$5 million", 0, "$5m")]
        [InlineData(2, "1980's", 0, "1980s")]
        [InlineData(2, "1980s", 0, "1980’s")]
        [InlineData(5, "10 per cent", 1, "10%")]
        [InlineData(5, "10%", 2, "10 per cent")]
        [InlineData(5, "10 per cent", 3, "10 percent")]
        [InlineData(8, "-", 2, " \u2013 ")]
        [InlineData(9, "-", 1, " \u2013 ")]
        [InlineData(12, "3-fold", 0, "3x")]
        [InlineData(3, "", 0, "")]
        public void StylePointFixTextFollowsTheIssueTypeAndFixCode(int issueType, string oldWord, int fixCode, string expected)
        {
            // No third argument is passed, so the conversion relies only on the type, the text and
            // the code.
            Assert.Equal(expected, issueType.GetFixText(oldWord, fixCode, null));
        }

        [Fact]
        public void ItalicsCountsEachListedTermAndDropsATermSeenOnce()
        {
            var check = new ItalicsBase(CheckTypes.Italics)
            {
                InputText = "Tested in vivo, then in vivo again, as Smith et al. found.",
                StyleData = new StyleResults { Italics = "in vivo|et al" }
            };
            // Both grids start as null, and the check creates them.
            string[,] strings = null;
            int[,] counts = null;

            var pattern = check.GetInitialList(ref strings, ref counts);

            // Only rows with text in column 0 are findings. "in vivo" is the only one, counted
            // twice, while "et al", seen once, is dropped.
            var rows = Enumerable.Range(0, strings.GetLength(0)).Where(i => !string.IsNullOrEmpty(strings[i, 0])).ToList();
            Assert.Equal(new[] { "in vivo" }, rows.Select(i => strings[i, 0]).Distinct());
            Assert.Equal(2, counts[rows[0], 0]);
            // The returned pattern is built from the surviving term.
            Assert.Contains("vivo", pattern);
            // The check does not fill the style's find/replace data.
            Assert.Null(check.StyleData.FindReplace);
        }
    }
}
