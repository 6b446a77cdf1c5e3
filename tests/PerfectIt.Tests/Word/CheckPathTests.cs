/*
 * Drives the Word-side check path against a real document opened through the Word interop wrapper.
 * The tests gather paragraphs, run one check through the check runner, find and replace a term,
 * and locate check results as document ranges. WithDocument writes the lines to a throwaway text
 * file, opens it, runs the callback, and deletes the file even if the callback throws. Because of
 * that, each test reads whatever it needs inside the callback. A speller that accepts every word
 * keeps spelling out of every outcome.
 */
using System;
using System.IO;
using System.Linq;
using PerfectIt.MultiDoc;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.Core.DataTypes;
using PerfectIt.Models;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.Spelling;
using Xunit;
using Wd = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Tests.Word
{
    public class CheckPathTests
    {
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        private static T WithDocument<T>(string[] lines, Func<Wd.Application, Wd.Document, T> run)
        {
            // A GUID name gives each test its own file, and each written line becomes one
            // paragraph in the opened document.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            try
            {
                var app = new Wd.Application(new WordHost.Application());
                return run(app, app.Documents.Open(path));
            }
            finally
            {
                // This runs even when the callback throws, so a failed assertion still removes the
                // temporary file.
                File.Delete(path);
            }
        }

        // The Word document is gathered paragraph by paragraph (slot 0 blank) and one check runs
        // over it through the add-in's check runner, finding the ellipsis written two ways.
        [Fact]
        public void AGatheredDocumentIsCheckedThroughTheWordCheckRunner()
        {
            var result = WithDocument(new[] { "He paused... then spoke.", "", "She waited … and left." }, (app, doc) =>
            {
                var logger = new MemoryLoggerService();
                var gather = new GatherInfo(doc, new Speller(), logger) { WordApp = app };
                // GetDocumentInfo returns an Either, and a Left is rethrown so the test fails with
                // the failure's text instead of going on with no data.
                var (draft, sections) = gather.GetDocumentInfo(string.Empty, StyleDefinition.Empty).IfLeft(f => throw new Exception(f.ToString()));
                var data = draft.ToLegacyGatherData();
                // Slot 0 and the empty line share one type code, and the two text paragraphs share
                // another. Because slot 0 is occupied, the third written line lands at index 3.
                Assert.Equal(new[] { 17, 10, 17, 10 }, data.arrExpectedParaTypes.Take(4));
                Assert.Equal("She waited … and left.", data.arrParagraphStrings[3]);

                // The full document text is copied into both DocumentText and docTextForRegex, so
                // the check reads the same string the document holds.
                data.DocumentText = doc.Range().Text;
                var testData = new TestData { TestType = Ellipses.CheckType, arrTestsPassed = new bool[59], docTextForRegex = data.DocumentText };
                // The delegate arguments are identity or no-op lambdas, so only the returned
                // result is observed; .Result blocks until the runner's task completes.
                return PerfectIt.Word.Services.CheckRunnerService.RunCheckImpl(e => e, _ => { }, (a, b, c, d) => { }, logger, new Speller(), gather, data, sections,
                    testData, StyleDefinition.Empty, doc, doc.Range(), 16, false, new MultiDocSettingsModel(), _ => { }, null, true).Result;
            });

            var tests = result.Map(r => r.tests).IfLeft(f => throw new Exception(f.ToString()));
            // Row 0 holds both forms found: the three-dot form with one character of context on
            // each side, and the single-character ellipsis with its surrounding spaces.
            Assert.Equal(new[] { "d... t", " … " }, new[] { tests.arrResultsString[0, 0], tests.arrResultsString[0, 1] });
        }

        // Ranges finds the term in the document and its replace routine writes the fix into the
        // document's text, character by character when the lengths agree.
        [Fact]
        public void RangesFindsATermAndReplacesItInTheDocument()
        {
            // A new database path gives the style service a store of its own for this test.
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var text = WithDocument(new[] { "A well known fact.", "It is well-known." }, (app, doc) =>
            {
                var styles = new StyleService(new StyleEventSqlLiteRepository(db), StyleCache.Empty);
                var ranges = new Ranges(new Speller(), new MemoryLoggerService(), styles, app, 16, doc);
                var rng = doc.Content;
                // SelectionFind narrows rng by ref to the match and returns true when it finds
                // one. That same rng is then handed to ReplaceFunction.
                Assert.True(ranges.SelectionFind(AppName.New("Word"), false, CheckTypes.HyphenationWords, ref rng, "well known"));
                ranges.ReplaceFunction(CheckTypes.HyphenationWords, ref rng, "well-known");
                return doc.Range().Text;
            });
            // Only the first paragraph changes; the already hyphenated second one stays as
            // written, and each paragraph ends in a carriage return.
            Assert.Equal("A well-known fact.\rIt is well-known.\r", text);
        }
        // The check's results are located in the document: the pattern finds each ellipsis
        // and the range kept for the group is clipped to the ellipsis itself.
        [Fact]
        public void RangesLocatesTheEllipsesResultInTheDocument()
        {
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var located = WithDocument(new[] { "He paused... then spoke.", "", "She waited … and left." }, (app, doc) =>
            {
                var logger = new MemoryLoggerService();
                var gather = new GatherInfo(doc, new Speller(), logger) { WordApp = app };
                var (draft, sections) = gather.GetDocumentInfo(string.Empty, StyleDefinition.Empty).IfLeft(f => throw new Exception(f.ToString()));
                var data = draft.ToLegacyGatherData();
                data.DocumentText = doc.Range().Text;
                var testData = new TestData { TestType = Ellipses.CheckType, arrTestsPassed = new bool[59], docTextForRegex = data.DocumentText };
                var r = PerfectIt.Word.Services.CheckRunnerService.RunCheckImpl(e => e, _ => { }, (a, b, c, d) => { }, logger, new Speller(), gather, data, sections,
                    testData, StyleDefinition.Empty, doc, doc.Range(), 16, false, new MultiDocSettingsModel(), _ => { }, null, true).Result.IfLeft(f => throw new Exception(f.ToString()));
                // The check data model supplies the style results and regex pattern that
                // GetRangeArrays is given below.
                var model = r.tests.ToCheckDataModel();
                var ranges = new Ranges(new Speller(), logger, new StyleService(new StyleEventSqlLiteRepository(db), StyleCache.Empty), app, 16, doc)
                {
                    oStyle = model.StyleResults,
                    oPrefs = new PerfectIt.Shared.Preferences.UserPreferences(null, StyleId.Empty, new TorvoTor.PerfectIt.DataTypes.Checks.CheckType[0])
                };
                // The paragraph types, sections and regex text are taken back from the runner's
                // result, so the ranges are built over the same data the check used.
                model = ranges.GetRangeArrays(AppName.New("Word"), StyleId.Empty, Ellipses.CheckType, r.tests.ToCommonCheckDataModel(), model,
                    r.Data.arrExpectedParaTypes, r.Sections, false, false, model.RegexPattern, r.tests.docTextForRegex);
                var main = model.arrMainMatches[0, 0];
                return (main.Text, main.Start);
            });
            // Start 9 is the zero-based offset of the dots in "He paused...". The located text is
            // the dots alone, not the "d... t" context the runner reported.
            Assert.Equal(("...", 9), located);
        }
    }
}
