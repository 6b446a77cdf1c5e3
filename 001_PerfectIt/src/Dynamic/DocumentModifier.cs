/*
 * Extension methods that insert or delete a Word paragraph at a given index. Each acts only when
 * the index is below the paragraph count, and each returns the same document so calls can be
 * chained.
 */
namespace PerfectIt.Dynamic
{
    using Word = TorvoTor.PerfectIt.Interop.Word;

    static class DocumentModifier
    {
        public static Word.Document InsertParagraphSafe(this Word.Document document, int index, string text)
        {
            if (document.Paragraphs.Count > index)
            {
                object style = "Normal";
                var rag = document.Paragraphs[index].Range;
                // The range is collapsed before the paragraph mark is added, so the new paragraph
                // opens at this index and the rewrite below lands on it.
                rag.Collapse();
                rag.InsertParagraphAfter();
                document.Paragraphs[index].Range.Text = text + "\r";
                document.Paragraphs[index].Range.PredefinedStyle = style;
            }

            return document;
        }

        public static Word.Document RemoveParagraphSafe(this Word.Document document, int index)
        {
            if (document.Paragraphs.Count > index)
            {
                var rag = document.Paragraphs[index].Range;
                rag.Delete();
                rag.Collapse();
            }

            return document;
        }
    }
}
