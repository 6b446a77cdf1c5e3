/*
 * Drives the PowerPoint side of the checker against a host presentation built from plain text.
 * Open writes the text to a temporary file, opens it through PowerPointHost and wraps it in the
 * interop Presentation. SlideText reads a shape's text back, so each test can see what an edit did
 * to the slide. The pipeline tests pass RunImpl the gather, a check runner with an in-memory
 * logger and a speller that accepts every word, and a ranges mapper, then inspect the issue's
 * locations. The other tests call Find, LocationService.Fix and Undo, BuildChunk and
 * ReportFixStatusForLocation directly.
 */
using System.IO;
using System.Linq;
using LanguageExt;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Ranges;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using Xunit;
using Presentation = TorvoTor.PerfectIt.Interop.PowerPoint.Presentation;

namespace PerfectIt.Tests.PowerPoint
{
    public class PowerPointPipelineTests
    {
        /// <summary>
        /// Each call writes a new temporary file and opens it in a new host application, so tests
        /// never share a presentation. As the assertions read it, a blank line starts a new slide,
        /// and a slide's first line is shape 1 with the lines after it in shape 2. For example,
        /// "Colour plan\nWe like colour." gives one slide whose title is shape 1 and whose body is
        /// shape 2.
        /// </summary>
        private static (PowerPointHost.Presentation host, Presentation presentation) Open(string text)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            var host = new PowerPointHost.Application().Presentations.Open(path);
            return (host, new Presentation(host));
        }

        /// <summary>
        /// The slide and shape numbers go straight to the host's Item calls, and the tests pass 1
        /// for the first of each, so both count from one.
        /// </summary>
        private static string SlideText(PowerPointHost.Presentation host, int slide, int shape) =>
            ((PowerPointHost.Shape)((PowerPointHost.Slide)host.Slides.Item(slide)).Shapes.Item(shape)).TextFrame.TextRange.Text;

        /// <summary>
        /// Reports every word as correctly spelled, so spelling never marks anything as wrong in
        /// these runs.
        /// </summary>
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        // The hyphenation check runs on the gathered slides through the service; its issue is mapped
        // onto the slides' text ranges, and fixing the hyphenated form edits its slide.
        [Fact]
        public void RunCheck_MapsTheIssueToTheSlides_AndTheFixChangesTheSlide()
        {
            // "e-mail" appears once and "email" twice, one slide each. The test expects one issue
            // whose only main location is the hyphenated form, with two reverse locations for the
            // unhyphenated form.
            var (host, presentation) = Open("We send e-mail daily.\n\nAn email came.\n\nOur email works.");
            var features = PowerPointFeaturesService.New(PowerPointFeatures.CoreFeatures.Features);
            // The mapper delegate builds a new RangesMapperBuilder from an empty cache seed on
            // every call, so it maps against the slides as they are at that moment. IfLeft turns a
            // pipeline failure into an exception that carries its message, which fails the test
            // with that text.
            var issues = GatherCheckRunnerPowerPointService.RunImpl(PowerPointGather.RunGather,
                    (s, c, d, a) => PowerPointCheckRunner.RunCheckImpl(new MemoryLoggerService(), new Speller(), features, s, c, d, a),
                    (i, d) => RangesMapperBuilder.Build(presentation, presentation.BuildCache(Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty)).MapRangesToLocations(i, d),
                    StyleDefinition.Empty, CheckTypes.HyphenationWords, presentation, new AppModel { PresentationTesting = presentation })
                .IfLeft(f => throw new System.Exception(f.Message));
            var location = issues.Single().MainLocations.Single();
            Assert.Equal(2, issues.Single().ReverseLocations.Count());
            // The message action throws away whatever it is given, so only the Right result and
            // the slide text are checked here.
            Assert.True(LocationService.Fix(location, _ => { }, _ => null, true).IsRight);
            // Only the first slide is edited, with "e-mail" replaced by "email" inside its single
            // shape.
            Assert.Equal("We send email daily.", SlideText(host, 1, 1));
        }

        /// <summary>
        /// Runs the same pipeline as the first test for any check type, on a new presentation each
        /// time. Single throws unless the check reports exactly one issue, so each caller also
        /// asserts that the issue count is one.
        /// </summary>
        private static IssueModel RunSingle(TorvoTor.PerfectIt.DataTypes.Checks.CheckType checkType, string text)
        {
            var (_, presentation) = Open(text);
            var features = PowerPointFeaturesService.New(PowerPointFeatures.CoreFeatures.Features);
            return GatherCheckRunnerPowerPointService.RunImpl(PowerPointGather.RunGather,
                    (s, c, d, a) => PowerPointCheckRunner.RunCheckImpl(new MemoryLoggerService(), new Speller(), features, s, c, d, a),
                    (i, d) => RangesMapperBuilder.Build(presentation, presentation.BuildCache(Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty)).MapRangesToLocations(i, d),
                    StyleDefinition.Empty, checkType, presentation, new AppModel { PresentationTesting = presentation })
                .IfLeft(f => throw new System.Exception(f.Message)).Single();
        }

        // The numbers check's complete pattern is searched as it stands (cut by one character, it threw).
        [Fact]
        public void RunCheck_NumbersLocatesTheNumeralAndTheWord()
        {
            // One numeral and one spelled-out number. The main location must be exactly "5" and
            // the reverse location exactly "five".
            var issue = RunSingle(CheckTypes.NumCharacters, "We have 5 cats.\n\nWe have five dogs.");
            Assert.Equal(("5", "five"), (issue.MainLocations.Single().OriginalText, issue.ReverseLocations.Single().OriginalText));
        }

        // An abbreviation check's pattern is searched within the slides' text (rebuilt as "^(...)$", it located nothing).
        [Fact]
        public void RunCheck_AbbreviationDefinedTwiceLocatesBothDefinitions()
        {
            // Both identical definitions are expected as main locations, each covering the full
            // name together with the parenthesised abbreviation.
            var issue = RunSingle(CheckTypes.AbbrevDefinedTwice, "The World Health Organization (WHO) met.\n\nThe World Health Organization (WHO) agreed.");
            Assert.Equal(new[] { "World Health Organization (WHO)", "World Health Organization (WHO)" }, issue.MainLocations.Select(l => l.OriginalText));
        }

        // Abbreviation in two forms' "|NASA|Nasa" is searched without its leading bar, and its two forms are kept apart by exact text.
        [Fact]
        public void RunCheck_AbbreviationInTwoFormsLocatesEachForm()
        {
            // NASA appears three times and Nasa twice. The two Nasa occurrences are the main
            // locations, each with NASA as its replacement, and the three NASA occurrences are the
            // reverse locations, in slide order.
            var issue = RunSingle(CheckTypes.AbbrevInTwoForms, "NASA wrote.\n\nNasa replied.\n\nNASA came.\n\nNasa left.\n\nNASA stayed.");
            Assert.Equal(new[] { ("Nasa", "NASA"), ("Nasa", "NASA") }, issue.MainLocations.Select(l => (l.OriginalText, l.FixText)));
            Assert.Equal(new[] { "NASA", "NASA", "NASA" }, issue.ReverseLocations.Select(l => l.OriginalText));
        }

        // Abbreviation without definition and used only once search their own complete patterns (for which GetRegexString
        // builds none, so nothing was located); used before its definition matches case (it located the word "who").
        [Fact]
        public void RunCheck_AbbreviationChecksLocateTheirOwnPatterns_MatchingCase()
        {
            // One shared text serves three checks, each run by RunSingle on its own new
            // presentation, so each check must report exactly one issue in it. Each slide holds
            // material for a different check.
            const string text = "Everyone who joined got a note by e-mail.\n\nIn 2005 the club had 15 members.\n\nThe WHO sent a note about the roses.\n\n" +
                "We planted 5 roses and five tulips near the gate.\n\nMembers should email the secretary.\n\n" +
                "The club agreed to co-operate with the school, and we cooperate.\n\nNATO sent a letter. The letter from NATO came late.\n\n" +
                "The club held the Annual General Meeting in May. The annual general meeting was short.\n\n" +
                "The World Health Organization (WHO) sent advice. The WHO advice was shared.\n\nNASA wrote. Nasa replied. NASA came. Nasa left. NASA stayed.\n\n" +
                "We organise the colour show and organize the color fair.\n\nWe re-use pots and reuse trays.";
            Assert.Equal(new[] { "NASA", "NATO" }, RunSingle(CheckTypes.AbbrevWithoutDefinitions, text).MainLocations.Select(l => l.OriginalText));
            // Three locations are expected, and the middle one includes a leading space and the
            // parentheses, exactly as the pattern matched them.
            Assert.Equal(new[] { "WHO", " (WHO)", "WHO" }, RunSingle(CheckTypes.AbbrevUsedOnlyOnce, text).MainLocations.Select(l => l.OriginalText));
            // Assert.All accepts any number of locations as long as each is the upper-case "WHO",
            // and never the lower-case "who" on the first slide.
            Assert.All(RunSingle(CheckTypes.AbbrevUsedBeforeDefinition, text).MainLocations, l => Assert.Equal("WHO", l.OriginalText));
        }

        // The gather turns every text shape's paragraphs into the draft's paragraphs, in slide order;
        // the body placeholder's bulleted paragraphs are classified as bullets, the title as a normal paragraph.
        [Fact]
        public void RunGather_ModelsEachShapeParagraphInSlideOrder()
        {
            var (_, presentation) = Open("Colour plan\nWe like colour.\n\nSecond slide");
            // Runs only the gather, with no check, and keeps its text-block slices. The first
            // slide gives two of them (title, then body line) and the second slide one.
            var slices = PowerPointGather.RunGather(presentation).IfLeft(f => throw new System.Exception(f.Message))
                .GetSlices<TextBlockMarker>();
            Assert.Equal(new[] { "Colour plan", "We like colour.", "Second slide" }, slices.Map(s => s.Text()).ToArray());
            Assert.Equal(TextBlockTypeCon.NormalParagraph(), slices[0].TextBlockType());
            Assert.Equal(TextBlockTypeCon.Bullet(), slices[1].TextBlockType());
        }

        // Finding a term gives live ranges of the slides; writing through the wrapped range edits the slide.
        [Fact]
        public void Find_ThenFixThroughTheWrappedRange_ChangesOnlyThatOccurrence()
        {
            var (host, presentation) = Open("Colour plan\nWe like colour and Colour.");
            var cache = presentation.BuildCache(LanguageExt.Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty);
            // Find matches case here: only the lower-case "colour" is returned, while "Colour" in
            // the same body and in the title are not.
            var found = presentation.Find(cache, Prelude.List("colour")).ToList();
            Assert.Single(found);
            // A new wrapper over the found range. Setting its Text writes into the body shape
            // only, and the title shape keeps its text.
            PerfectItTextRange.New(found[0]).Text = "color";
            Assert.Equal("We like color and Colour.", SlideText(host, 1, 2));
            Assert.Equal("Colour plan", SlideText(host, 1, 1));
        }

        // Fixing a location writes its fix into the slide through the wrapped range; undo puts the original back.
        [Fact]
        public void FixThenUndo_EditTheSlideThroughTheLocation()
        {
            var (host, presentation) = Open("Mail plan\nWe send e-mail daily.");
            var found = presentation.Find(presentation.BuildCache(Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty), Prelude.List("e-mail")).Single();
            // The location is built by hand with a range, its original text and its replacement,
            // and no check is run.
            var location = new LocationModel { Range = PerfectItTextRange.New(found), OriginalText = "e-mail", FixText = "email" };
            var messages = new System.Collections.Generic.List<string>();

            // Fix sets the status to Fixed and writes the replacement. Undo restores the text and
            // resets the status to None. Neither step may pass a message to the sink.
            Assert.True(LocationService.Fix(location, messages.Add, _ => null, true).IsRight);
            Assert.Equal(("We send email daily.", FixStatusTypes.Fixed), (SlideText(host, 1, 2), location.FixStatus));
            LocationService.Undo(location, messages.Add, true);
            Assert.Equal(("We send e-mail daily.", FixStatusTypes.None), (SlideText(host, 1, 2), location.FixStatus));
            Assert.Empty(messages);
        }

        // Fixing a location whose original text is no longer in its range warns of a manual change and leaves the slide alone.
        [Fact]
        public void Fix_WhenTheOriginalTextWasEditedAway_WarnsAndLeavesTheSlide()
        {
            var (host, presentation) = Open("Mail plan\nWe send e-mail daily.");
            var found = presentation.Find(presentation.BuildCache(Seq<TorvoTor.PerfectIt.Interop.PowerPoint.TextRange>.Empty), Prelude.List("e-mail")).Single();
            var location = new LocationModel { Range = PerfectItTextRange.New(found), OriginalText = "e-mail", FixText = "email" };
            // The range's text is changed before Fix, so the location's OriginalText no longer
            // matches what the range holds. The test expects status Changed, exactly one message,
            // and the hand edit left in place.
            PerfectItTextRange.New(found).Text = "electronic mail";
            var messages = new System.Collections.Generic.List<string>();

            LocationService.Fix(location, messages.Add, _ => null, true);
            Assert.Equal(("We send electronic mail daily.", FixStatusTypes.Changed), (SlideText(host, 1, 2), location.FixStatus));
            Assert.Single(messages);
        }

        // A run whose click action has no hyperlink, on a slide marked as holding hyperlinks, still gives its chunk (it gave null).
        [Fact]
        public void BuildChunk_ARunWithoutAHyperlinkOnASlideWithHyperlinksKeepsItsChunk()
        {
            // The chunk is built straight from one run wrapped in RunWithoutHyperlink. Its
            // metadata flags the slide as holding hyperlinks, and the chunk is still expected to
            // carry the run's full text.
            var (host, _) = Open("We like colour.");
            var run = ((PowerPointHost.Shape)((PowerPointHost.Slide)host.Slides.Item(1)).Shapes.Item(1)).TextFrame.TextRange;
            var chunk = PowerPointGather.BuildChunk(new TorvoTor.PerfectIt.Interop.PowerPoint.TextRange(new RunWithoutHyperlink(run)),
                Metadata.Empty.Put(ContainsHyperlinks.New(true)));
            Assert.Equal("We like colour.", chunk?.Text.Value);
        }

        /// <summary>
        /// Forwards text, font and bounds to a real host run, but gives its own ActionSettings: two
        /// entries whose Hyperlink is null. The interop TextRange wraps it in place of a host run.
        /// </summary>
        private class RunWithoutHyperlink
        {
            private readonly PowerPointHost.TextRange run;
            public RunWithoutHyperlink(PowerPointHost.TextRange run) { this.run = run; }
            public string Text => run.Text;
            public object Font => run.Font;
            public float BoundLeft => run.BoundLeft;
            public float BoundTop => run.BoundTop;
            public object ActionSettings => new object[] { new NoHyperlink(), new NoHyperlink() };
        }

        /// <summary>
        /// An action-setting entry whose Hyperlink is always null.
        /// </summary>
        private class NoHyperlink
        {
            public object Hyperlink => null;
        }

        // A run whose click action links to an address gives its chunk that address (the mouse-over setting was read instead).
        [Fact]
        public void BuildChunk_ARunWhoseClickActionLinksToAnAddressGetsItsHyperlinkUrl()
        {
            var (host, _) = Open("We like colour.");
            var run = ((PowerPointHost.Shape)((PowerPointHost.Slide)host.Slides.Item(1)).Shapes.Item(1)).TextFrame.TextRange;
            // A real host action setting with an address set. It is placed first in
            // ActionSettings, ahead of a NoHyperlink entry, and the chunk must carry the first
            // entry's address.
            var click = new PowerPointHost.ActionSetting();
            click.Hyperlink.Address = "https://example.com/";
            var chunk = PowerPointGather.BuildChunk(new TorvoTor.PerfectIt.Interop.PowerPoint.TextRange(new RunWithClickHyperlink(run, click)),
                Metadata.Empty.Put(ContainsHyperlinks.New(true)));
            // HyperlinkUrl comes back from the metadata as an Option, so comparing with Some
            // checks both that the value is present and what it is. A null chunk makes the left
            // side null and fails the assertion.
            Assert.Equal(Prelude.Some("https://example.com/"), chunk?.Metadata.Get<HyperlinkUrl>().Map(url => url.Value));
        }

        /// <summary>
        /// Like RunWithoutHyperlink, but ActionSettings holds the given click setting first and a
        /// NoHyperlink second.
        /// </summary>
        private class RunWithClickHyperlink
        {
            private readonly PowerPointHost.TextRange run;
            private readonly object click;
            public RunWithClickHyperlink(PowerPointHost.TextRange run, object click) { this.run = run; this.click = click; }
            public string Text => run.Text;
            public object Font => run.Font;
            public float BoundLeft => run.BoundLeft;
            public float BoundTop => run.BoundTop;
            public object ActionSettings => new[] { click, new NoHyperlink() };
        }

        // A location edited by hand marks only its own report entry as changed.
        [Fact]
        public void ReportFixStatus_ForAChangedLocation_MarksOnlyItsOwnEntry()
        {
            // Two report entries differ in check, text and position. The location matches the mail
            // entry on original text, replacement text and position (8, 13), and its Changed
            // status must be copied to that entry alone.
            var mail = new PerfectIt.PowerPoint.Reports.ChangesReportDataItem { Check = CheckTypes.HyphenationWords, OriginalText = "e-mail", FixText = "email", LocationRangePosition = (8, 13), FixStatus = FixStatusTypes.None };
            var colour = new PerfectIt.PowerPoint.Reports.ChangesReportDataItem { Check = CheckTypes.PreferredSpelling, OriginalText = "colour", FixText = "color", LocationRangePosition = (20, 25), FixStatus = FixStatusTypes.None };
            var location = new LocationModel { OriginalText = "e-mail", FixText = "email", LocationRangePosition = (8, 13), FixStatus = FixStatusTypes.Changed };

            // The function argument returns 0 for every input.
            ChangesReportService.ReportFixStatusForLocation(Prelude.List(mail, colour), location, _ => 0);
            Assert.Equal((FixStatusTypes.Changed, FixStatusTypes.None), (mail.FixStatus, colour.FixStatus));
        }
    }
}
