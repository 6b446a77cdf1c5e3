using System;
using System.IO;
using PerfectIt.Word.Helpers.Ranges;
using Xunit;
using Wd = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Tests.Word
{
    public class WordSideTests
    {
        private static T WithDocument<T>(string[] lines, Func<Wd.Document, T> run)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            try
            {
                return run(new Wd.Application(new WordHost.Application()).Documents.Open(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static object Comments(Wd.Document doc) =>
            ((Microsoft.Office.Core.DocumentProperties)doc.BuiltInDocumentProperties)["Comments"].Value;

        // The programs that changed a document are noted in its Comments property, each code once,
        // joined by '-'; the property objects of the stand-in are no COM objects and are not released.
        [Fact]
        public void AddCommentNotesEachProgramOnceInTheCommentsProperty()
        {
            var comments = WithDocument(new[] { "Text." }, doc =>
            {
                var autoFix = new ChangeDocumentProperties(doc, ChangeDocumentProperties.SelectProgram.AutoFix);
                autoFix.AddComment();
                autoFix.AddComment();
                new ChangeDocumentProperties(doc, ChangeDocumentProperties.SelectProgram.Cleanup).AddComment();
                return Comments(doc);
            });
            Assert.Equal("AF-CU", comments);
        }

        // A find set up on a range moves the range to the hit; no hit leaves false.
        [Fact]
        public void TryRangeFindMovesTheRangeToTheHitOrReportsNone()
        {
            var found = WithDocument(new[] { "A well known fact.", "A well-known fact." }, doc =>
            {
                var rng = doc.Content;
                rng.Find.ClearFormatting();
                rng.Find.Text = "well-known";
                var hit = rng.TryRangeFind();
                var miss = doc.Content;
                miss.Find.Text = "wellknown";
                return (hit, rng.Start, miss.TryRangeFind());
            });
            Assert.Equal((true, 21, false), found);
        }

        // A program without a code of its own (Other) leaves the Comments property as it is and
        // does not fail.
        [Fact]
        public void AddCommentForAProgramWithoutACodeLeavesTheCommentsProperty()
        {
            var comments = WithDocument(new[] { "Text." }, doc =>
            {
                new ChangeDocumentProperties(doc, ChangeDocumentProperties.SelectProgram.AutoFix).AddComment();
                new ChangeDocumentProperties(doc, ChangeDocumentProperties.SelectProgram.Other).AddComment();
                return Comments(doc);
            });
            Assert.Equal("AF", comments);
        }

        // Removing the document properties deletes the custom ones, not only their values.
        [Fact]
        public void DeleteCustomPropertiesRemovesThem()
        {
            var left = WithDocument(new[] { "Text." }, doc =>
            {
                var custom = (WordHost.DocumentProperties)doc.CustomDocumentProperties;
                custom.Add("Client", false, null, "Acme");
                custom.Add("Matter", false, null, "42");
                new MetaData(doc).DeleteCustomProperties();
                return custom.Count;
            });
            Assert.Equal(0, left);
        }

        // Removing the saved versions also removes a document's only saved version.
        [Fact]
        public void DeleteOldVersionsRemovesASingleSavedVersion()
        {
            var versions = new SavedVersions { Count = 1 };
            new MetaData(new Wd.Document(new VersionedDocument { Versions = versions })).DeleteOldVersions();
            Assert.Equal(0, versions.Count);
        }

        public class VersionedDocument { public object Versions { get; set; } }

        public class SavedVersions
        {
            public int Count { get; set; }
            public object Item(int index) => new SavedVersion { Owner = this };
        }

        public class SavedVersion
        {
            public SavedVersions Owner;
            public void Delete() => Owner.Count--;
        }

        // A paragraph not found in the text covers nothing and the search goes on after the last one found.
        [Fact]
        public void AParagraphNotFoundDoesNotMoveTheSearchBack()
        {
            var data = new TorvoTor.PerfectIt.Core.DataTypes.GatherData { DocumentText = "x y x", arrParagraphStrings = new[] { "x", "y", "q", "x" } };
            var starts = PerfectIt.MultiDoc.GatherInfoExtensions.TransformToDraftData(data).ParagraphInfo.ConvertAll(p => p.StartIndex);
            Assert.Equal(new[] { 0, 2, -1, 4 }, starts);
        }

        // A ribbon command that needs the pane starts the checker once; when no pane shows after it, the command
        // re-enters once and stops instead of starting the checker again and again.
        [Fact]
        public void ACommandStartsTheCheckerOnceWhenNoPaneShows()
        {
            var runOnce = false;
            var starts = 0;
            Func<bool, LanguageExt.Unit> none = _ => LanguageExt.Unit.Default;
            PerfectIt.Word.Hosts.WordAppExtensions.RunDependsOnPerfectIt(
                PerfectIt.Word.Hosts.WordApp.New(null, null, new AddinExpress.WD.ADXWordTaskPanesCollectionItem()),
                action => { action(); return LanguageExt.Unit.Default; }, () => runOnce, value => { runOnce = value; return LanguageExt.Unit.Default; },
                none, none, () => { starts++; return LanguageExt.Unit.Default; },
                null, PerfectIt.Shared.RibbonFunctions.TypeOfRibbonFunction.SummaryOfErrors);
            Assert.Equal(1, starts);
        }
    }
}
