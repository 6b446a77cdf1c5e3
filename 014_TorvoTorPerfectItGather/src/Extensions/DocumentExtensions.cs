/*
 * Strips hidden text, footnotes, content-control wrappers and tracked revisions from an
 * Aspose.Words document. Each step changes the document in place and returns it for chaining, and
 * RemoveRevisions also reports a change count.
 */
using Aspose.Words;
using Aspose.Words.Markup;
using Aspose.Words.Tables;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Extensions
{
    public static class DocumentExtensions
    {
        public static Document RemoveHiddenText(this Document document)
        {
            document.GetChildNodes(NodeType.Run, true)
                    .Cast<Run>()
                    .Where(x => x.Font.Hidden)
                    .Iter(x => x.Remove());

            // Reverse buffers the list first, and working from the end folds chains correctly:
            // with A and B hidden before C, B absorbs C, then A absorbs the merged B.
            document.GetChildNodes(NodeType.Paragraph, true)
                    .Cast<Paragraph>()
                    .Reverse()
                    .Where(x => x.ParagraphBreakFont.Hidden)
                    .Iter(x => MergeNextParagraph(x));

            return document;
        }

        public static Document RemoveFootnotes(this Document document)
        {
            // The inner lookup is not deep, so only footnotes that are direct children of a
            // paragraph are removed.
            document.GetChildNodes(NodeType.Paragraph, true)
                    .Cast<Paragraph>()
                    .SelectMany(x => x.GetChildNodes(NodeType.Any, false))
                    .Where(x => x.NodeType == NodeType.Footnote)
                    .Iter(x => x.Remove());

            return document;
        }

        public static Document RemoveStructuredDocumentTags(this Document document)
        {
            // RemoveSelfOnly drops the tag but leaves its content in place.
            document.GetChildNodes(NodeType.StructuredDocumentTag, true).Cast<StructuredDocumentTag>().Iter(x => x.RemoveSelfOnly());
            return document;
        }

        /// <summary>
        /// Counts the revisions present before any are resolved, plus one per hidden run left
        /// afterwards; 3 revisions and 2 such runs give 5.
        /// </summary>
        public static (Document, int) RemoveRevisions(this Document document)
        {
            int revisions = document.Revisions.Count;
            document = document.UpdateHiddenRowsAndNecessaryBookmarks();
            foreach (Run run in document.GetChildNodes(NodeType.Run, true))
            {
                if (run.Font.Hidden)
                {
                    run.Remove();
                    revisions++;
                }
            }
            return (document, revisions);
        }

        private static Document UpdateHiddenRowsAndNecessaryBookmarks(this Document document)
        {
            var deletedRevisions = document.Revisions.Where(revision => revision.RevisionType == RevisionType.Deletion)
                                                     .Where(x => x.ParentNode.NodeType == NodeType.Row)
                                                     .ToList();

            // Cells of rows with a deleted revision are emptied and given one blank paragraph;
            // rejecting those revisions then keeps the emptied rows.
            deletedRevisions.Select(x => x.ParentNode)
                            .Cast<Row>()
                            .SelectMany(x => x.GetChildNodes(NodeType.Cell, false).Filter<Cell>())
                            .Iter(x =>
                            {
                                x.RemoveAllChildren();
                                x.AppendChild(new Paragraph(document));
                            });

            deletedRevisions.Iter(x => x.Reject());
            document.AcceptAllRevisions();
            return document;
        }

        /// <summary>
        /// Does nothing when the next sibling is not a paragraph; otherwise deep-copies its
        /// children onto this paragraph and removes it.
        /// </summary>
        internal static void MergeNextParagraph(Paragraph paragraph)
        {
            var nextSibling = paragraph.NextSibling as Paragraph;
            nextSibling?.GetChildNodes(NodeType.Any, false)
                        .Iter(x => paragraph.AppendChild(x.Clone(true)));
            nextSibling?.Remove();
        }
    }
}
