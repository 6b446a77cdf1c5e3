/*
 * Checks, with xUnit, how ServerSearcher drops result rows and how NodeRange grows, shrinks and
 * reads around an answer held as Aspose.Words runs. Each NodeRange test builds one paragraph of
 * short runs and puts one or more of them in nodesInAnswer. It then calls the method and compares
 * answerText or the returned string with the text that the run boundaries predict. The
 * ServerSearcher test builds its object without running a constructor, so only the fields it sets
 * are in play.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Aspose.Words;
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
            s.FunctionChooser = CheckBuiltInId.AbbrevDefinedTwice;
            var counts = new int[,] { { 1 }, { 3 }, { 0 }, { 2 } };
            var strings = new string[,] { { "a" }, { "b" }, { "" }, { "d" } };
            var nodes = new NodeRange[s.FunctionChooser + 1, 4, 3];
            s.SlideResults(ref counts, ref strings, ref nodes);
            // The counts are 1, 3, 0 and 2. The rows with 1 and 0 go, so 3 and 2 remain in their
            // order, and the strings drop the same rows, leaving b and d.
            Assert.Equal(new int[,] { { 3 }, { 2 } }, counts);
            Assert.Equal(new string[,] { { "b" }, { "d" } }, strings);
        }

        [Fact]
        public void AddPreviousNodeToAnswer_TakesTheTrailingCharactersOfTheNearestNode()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            para.AppendChild(new Run(doc, "ab"));
            para.AppendChild(new Run(doc, "cd"));
            var answer = para.AppendChild(new Run(doc, "ef"));
            var range = new NodeRange { nodesInAnswer = new List<Node> { answer } };
            range.GetPreviousNodes(3);
            // From the runs ab and cd and the answer ef, the expected def is the last character of
            // cd put in front of ef.
            range.AddPreviousNodeToAnswer(1);
            Assert.Equal("def", range.answerText);
        }

        [Fact]
        public void AddNextNodeToAnswer_TakesTheRemainderFromTheNodeWhereTheLengthRunsOut()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            var answer = para.AppendChild(new Run(doc, "ab"));
            para.AppendChild(new Run(doc, "cd"));
            para.AppendChild(new Run(doc, "ef"));
            var range = new NodeRange { nodesInAnswer = new List<Node> { answer } };
            range.GetNextNodes(3);
            // The answer ab takes all of cd and then the e of ef, three characters in all, which
            // gives abcde.
            range.AddNextNodeToAnswer(3);
            Assert.Equal("abcde", range.answerText);
        }

        [Fact]
        public void RemoveEndNodeFromAnswer_KeepsTheLeadingCharactersOfTheNodeWhereTheLengthRunsOut()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            var nodes = new List<Node> { para.AppendChild(new Run(doc, "ab")), para.AppendChild(new Run(doc, "cd")), para.AppendChild(new Run(doc, "ef")) };
            var range = new NodeRange { nodesInAnswer = nodes };
            range.RemoveEndNodeFromAnswer(3);
            // With ab, cd and ef all in the answer, cutting it to three characters keeps ab and
            // the c of cd.
            Assert.Equal("abc", range.answerText);
        }

        [Fact]
        public void TestNoFullStop_ANumberedBracketBeforeASpaceCountsAsAReference()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            para.AppendChild(new Run(doc, "see 3) "));
            var answer = para.AppendChild(new Run(doc, "Next"));
            var range = new NodeRange { nodesInAnswer = new List<Node> { answer } };
            Assert.False(range.TestNoFullStop());
        }

        [Fact]
        public void GetSentence_WithNoAbbreviationAfterTheAnswerRunsToTheEndOfTheWord()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            var answer = para.AppendChild(new Run(doc, "ans"));
            para.AppendChild(new Run(doc, "wer here"));
            var range = new NodeRange { nodesInAnswer = new List<Node> { answer }, answerText = "ans" };
            // The answer ans is extended by the whole of wer, up to the space in the next run.
            Assert.EndsWith("answer", range.GetSentence());
        }

        [Fact]
        public void GetSentence_WithNoAbbreviationBeforeTheAnswerStartsAtTheLastSpace()
        {
            var doc = new Document();
            var para = new Paragraph(doc);
            para.AppendChild(new Run(doc, "Big bro"));
            var answer = para.AppendChild(new Run(doc, "ther"));
            var range = new NodeRange { nodesInAnswer = new List<Node> { answer }, answerText = "ther" };
            // The result starts at the space after Big, so that space is the first character of "
            // brother".
            Assert.Equal(" brother", range.GetSentence());
        }
    }
}
