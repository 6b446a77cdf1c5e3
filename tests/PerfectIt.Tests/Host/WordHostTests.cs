/*
 * Drives the add-in's Word wrapper over an in-process WordHost.Application from end to end. A temp
 * text file is opened as a document, and its text and paragraphs are read back with Word's "\r"
 * paragraph marks. Two wildcard finds then replace text, and the saved file is checked line by
 * line. The temp file is deleted in finally even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using Wd = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Tests.Host
{
    public class WordHostTests
    {
        // The add-in's own wrapper over the Word stand-in: open a text file, read its text and paragraphs,
        // find a Word wildcard pattern and replace the hit; a range held further on moves with the edit.
        [Fact]
        public void WrapperOpensATextFileFindsAWildcardPatternAndReplacesIt()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, new[] { "We sent an e-mail.", "The e-mail  arrived." });
            try
            {
                var app = new Wd.Application(new WordHost.Application());
                var doc = app.Documents.Open(path);
                // Each written line comes back ending in "\r", so the whole range is the two
                // lines, each closed by a paragraph mark.
                Assert.Equal("We sent an e-mail.\rThe e-mail  arrived.\r", doc.Range().Text);
                Assert.Equal(new[] { "We sent an e-mail.\r", "The e-mail  arrived.\r" }, doc.Paragraphs.Select(p => p.Range.Text));

                // This range is taken before the edit. Replacing six characters with five shifts
                // its start back by one, yet it still reads the whole second paragraph.
                var later = doc.Paragraphs[2].Range;
                var rng = app.ActiveDocument.Content;
                rng.Find.ClearFormatting();
                // In Word wildcards "<" and ">" anchor the start and end of a word, and wdFindStop
                // ends the search at the range's end without wrapping.
                Assert.True(rng.Find.Execute(findText: "<e-mail>", MatchWildcards: true, Forward: true, Wrap: Wd.WdFindWrap.wdFindStop));
                // Execute moves rng onto the first hit: "We sent an " is 11 characters long, so
                // the first "e-mail" starts at 11.
                Assert.Equal(11, rng.Start);
                rng.Text = "email";
                Assert.Equal("The e-mail  arrived.\r", later.Text);

                // This new range over the shifted bounds limits the search to the second
                // paragraph. "[ ]{2,}" matches the run of two spaces there.
                var spaces = doc.Range(later.Start, later.End);
                Assert.True(spaces.Find.Execute(findText: "[ ]{2,}", MatchWildcards: true, Wrap: Wd.WdFindWrap.wdFindStop));
                spaces.Text = " ";
                doc.Save();
                // ReadAllLines drops the paragraph marks. The second "e-mail" stays because the
                // one Execute replaced only its first hit.
                Assert.Equal(new[] { "We sent an email.", "The e-mail arrived." }, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
