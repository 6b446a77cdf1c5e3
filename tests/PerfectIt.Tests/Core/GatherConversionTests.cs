/*
 * Tests the conversions and adjustments applied to gathered paragraph data: the round trip from
 * GatherData to a draft and back, paragraph ranges in SectionsData as paragraphs are inserted and
 * removed, and ParagraphAdjuster applying a change of added, removed or text-only paragraphs.
 * Gather is also imported statically by the runner tests. It builds a GatherData in which every
 * writable array already exists, so each test sets only the arrays it cares about.
 */
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Sections;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using Xunit;

namespace PerfectIt.Tests.Core
{
    public class GatherConversionTests
    {
        // Every array a gather fills, sized to the paragraphs.
        internal static GatherData Gather(int[] types, params string[] paras)
        {
            // Paragraphs are joined with carriage returns to make the document text.
            var data = new GatherData { arrExpectedParaTypes = types, arrParagraphStrings = paras, DocumentText = string.Join("\r", paras) };
            // Reflection fills each writable array property that is still null with a zeroed array
            // whose every dimension is the paragraph count, so three paragraphs give a 3x3 array
            // for a two-dimensional property.
            foreach (var p in typeof(GatherData).GetProperties().Where(p => p.PropertyType.IsArray && p.CanWrite && p.GetValue(data) == null))
                p.SetValue(data, System.Array.CreateInstance(p.PropertyType.GetElementType(), Enumerable.Repeat(paras.Length, p.PropertyType.GetArrayRank()).ToArray()));
            // Set after the loop, so the flag array replaces the zeroed one and marks every entry
            // as a paragraph.
            data.NodeIsParagraph = paras.Select(_ => true).ToArray();
            return data;
        }

        [Fact]
        public void TypeCodesSurviveTheDraftRoundTrip()
        {
            // Each paragraph's text is p followed by its own code, so a text and its type can be
            // matched after the round trip.
            var types = new[] { 10, 9, 36, 37, 38, 39, 40, 12, 103, 115, 26, 5, 17 };
            var back = Gather(types, types.Select(t => "p" + t).ToArray()).ToDraft().ToLegacyGatherData();
            // Take limits the comparison to the original length, since the returned arrays may be
            // longer.
            Assert.Equal(types, back.arrExpectedParaTypes.Take(types.Length));
            Assert.Equal("p36", back.arrParagraphStrings[2]);
        }

        [Fact]
        public void AnAddedParagraphIsInsertedAtItsKeyAndLaterRangesMoveOn()
        {
            // A range covers its text and its mark: One\r spans 0 to 4, so Two\r at key 2 spans 4
            // to 8.
            var sections = SectionsData.Empty.InsertParagraphRange(ParagraphKey.New(1), "One\r").InsertParagraphRange(ParagraphKey.New(2), "Two\r");
            Assert.Equal((4, 8), Bounds(sections, 2));

            // Inserting at an existing key puts the new paragraph there and moves the old key 2 to
            // key 3, from 4 to 8 on to 8 to 12.
            var moved = sections.InsertParagraphRange(ParagraphKey.New(2), "New\r");
            Assert.Equal((4, 8), Bounds(moved, 2));
            Assert.Equal((8, 12), Bounds(moved, 3));
            // Removing key 2 again brings the later range back to 4 to 8.
            Assert.Equal((4, 8), Bounds(moved.RemoveParagraphRange(ParagraphKey.New(2)), 2));
        }

        [Fact]
        public void TheAdjusterInsertsAndRemovesParagraphsOfTheGatherData()
        {
            // No inter-paragraph adjuster is given, and these added and removed changes are
            // applied without one.
            var adjuster = new ParagraphAdjuster(null);
            var data = Gather(new[] { 17, 10, 10 }, "", "One", "Two");
            // The string for the added key 2 is taken from the new document text, New.
            var (added, _) = adjuster.AdjustExpected(Added.New(Seq(ParagraphKey.New(2))), data, SectionsData.Empty, "One\rNew\rTwo");
            Assert.Equal(new[] { "", "One", "New", "Two" }, added.arrParagraphStrings.Take(4));
            // The inserted paragraph gets type code 14.
            Assert.Equal(14, added.arrExpectedParaTypes[2]);

            var (removed, _) = adjuster.AdjustExpected(Removed.New(Seq(ParagraphKey.New(1))), Gather(new[] { 17, 10, 7 }, "", "One", "Two"), SectionsData.Empty, "Two");
            // Removing key 1 drops One with its type 10, leaving 17 and 7.
            Assert.Equal(new[] { 17, 7 }, removed.arrExpectedParaTypes.Take(2));
        }

        [Fact]
        public void AParagraphAddedAfterATableCellIsKeyedAsTheAdjusterCountsIt()
        {
            // A cell ends in \r\u0007; paragraphs are counted at carriage returns only, as the adjuster splits them.
            Assert.Equal(Added.New(Seq(ParagraphKey.New(3))), DiffAssessor.AssessChanges("Cell\r\u0007End", "Cell\r\u0007End\rNew"));
        }

        [Fact]
        public void ATextOnlyChangeThatCannotBeAppliedFallsBackToTheInterParagraphAdjuster()
        {
            var data = Gather(new[] { 10, 10 }, "One", "Too");
            data.VSTODocumentText = "One\rTwo";
            var (adjusted, _) = new ParagraphAdjuster(new RereadingAdjuster("One", "Three"))
                .AdjustExpected(TextOnly.New(Seq(ParagraphKey.New(2))), data, SectionsData.Empty, "One\rThree");
            // The strings from RereadingAdjuster replace the gathered ones, while VSTODocumentText
            // is left as it was.
            Assert.Equal(new[] { "One", "Three" }, adjusted.arrParagraphStrings);
            Assert.Equal("One\rTwo", adjusted.VSTODocumentText);
        }

        // Stands in for the adjuster that reads the paragraphs again from the document.
        private class RereadingAdjuster : IInterParagraphChangeAdjuster
        {
            /// <summary>
            /// The paragraph strings that every AdjustFor call returns.
            /// </summary>
            private readonly string[] paragraphs;
            public RereadingAdjuster(params string[] paragraphs) => this.paragraphs = paragraphs;
            /// <summary>
            /// Copies every field of the incoming data except the paragraph strings, which it
            /// replaces; the sections pass through unchanged.
            /// </summary>
            public (ParagraphAdjustmentData data, SectionsData sections) AdjustFor(ParagraphAdjustmentData data, SectionsData sections) =>
                (new ParagraphAdjustmentData(data.ExpectedTypes, data.IsAbstract, data.WordCountPerParagraph, data.FigurePoints, data.SimpleHeadingCase, data.UpperCaseFirstWords, paragraphs.ToSeq()), sections);
        }

        /// <summary>
        /// Start and end offsets of a key's range, with -1 for a missing bound and (-1, -1) for a
        /// missing key.
        /// </summary>
        private static (int, int) Bounds(SectionsData s, int key) =>
            s.ParagraphRanges.Find(ParagraphKey.New(key)).Map(b => (b.Start.Map(a => a.Value).IfNone(-1), b.End.Map(a => a.Value).IfNone(-1))).IfNone((-1, -1));

        /// <summary>
        /// Lets tests write Seq(...) for a sequence of keys.
        /// </summary>
        private static Seq<ParagraphKey> Seq(params ParagraphKey[] keys) => keys.ToSeq();
    }
}
