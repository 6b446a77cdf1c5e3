/*
 * Checks how style names and editions are taken from style sheet file names and from id text.
 */
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using Xunit;
using CoreStyleId = TorvoTor.PerfectIt.Core.Styles.DataTypes.StyleId;

namespace PerfectIt.Tests.StylesSerialization
{
    // Core.Styles (041): how style sheet file names and ids become style names and editions.
    public class CoreStyleNamesTests
    {
        /// <summary>
        /// The folder path, the leading Etc-Etc-Basic part and the -Built-In and -Legacy suffixes
        /// are dropped. In the last case the -1252 part also goes, and the dot in 16.0 becomes a
        /// hyphen.
        /// </summary>
        [Theory]
        [InlineData(@"C:\Styles\Etc-Etc-Basic-Chicago-Built-In", "Chicago")]
        [InlineData(@"C:\Styles\Oxford-Legacy-Legacy", "Oxford")]
        [InlineData(@"House-1252-Built-In-16.0", "House-16-0")]
        public void StyleNameFromFileDropsPathAndSuffixes(string file, string expected) =>
            Assert.Equal(expected, StyleNameHelper.BuildStringStyleNameFromFile(file));

        [Fact]
        public void StyleIdSplitsTrailingEditionAndJoinsItWithHyphen()
        {
            // The number after the last space is read as the edition, and ToString joins name and
            // edition with a hyphen.
            var id = new CoreStyleId("House Style 2019.1");
            Assert.Equal("House Style", id.Name);
            Assert.Equal(2019.1m, id.Edition);
            Assert.Equal("House Style-2019.1", id.ToString());
        }

        [Fact]
        public void StyleIdIsReadBackFromItsOwnText() =>
            Assert.Equal(new CoreStyleId("House Style", 2019.1m), new CoreStyleId(new CoreStyleId("House Style", 2019.1m).ToString()));

        /// <summary>
        /// A trailing 12 stays part of the name with edition 0, whereas 2019.1 in the test above is
        /// split off. Blank text gives an empty name.
        /// </summary>
        [Theory]
        [InlineData("House Style 12", "House Style 12")]
        [InlineData("   ", "")]
        public void StyleIdWithoutEditionKeepsNameAndEditionZero(string text, string name)
        {
            var id = new CoreStyleId(text);
            Assert.Equal(name, id.Name);
            Assert.Equal(0m, id.Edition);
        }
    }
}
