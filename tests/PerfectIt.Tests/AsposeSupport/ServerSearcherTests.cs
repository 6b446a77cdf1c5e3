/*
 * Tests ServerSearcher.SlideResults, which filters the parallel counts and strings arrays by the
 * active check's rule and closes the gaps, so the surviving rows stay paired and in their original
 * order: of the counts 1, 3, 0 and 2, only the rows "b" and "d" remain.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.AsposeSupport;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using Xunit;

namespace PerfectIt.Tests.AsposeSupport
{
    public class ServerSearcherTests
    {
        [Fact]
        public void SlideResults_KeepsRowsTheCheckRuleAccepts()
        {
            // AbbrevDefinedTwice passes over rows with a count of 1 or less.
            var s = (ServerSearcher)FormatterServices.GetUninitializedObject(typeof(ServerSearcher));
            // The searcher is built without running any constructor, so FunctionChooser is the
            // only state set before SlideResults runs.
            s.FunctionChooser = CheckBuiltInId.AbbrevDefinedTwice;
            var counts = new int[,] { { 1 }, { 3 }, { 0 }, { 2 } };
            var strings = new string[,] { { "a" }, { "b" }, { "" }, { "d" } };
            var nodes = new NodeRange[s.FunctionChooser + 1, 4, 3];
            s.SlideResults(ref counts, ref strings, ref nodes);
            Assert.Equal(new int[,] { { 3 }, { 2 } }, counts);
            Assert.Equal(new string[,] { { "b" }, { "d" } }, strings);
        }
    }
}
