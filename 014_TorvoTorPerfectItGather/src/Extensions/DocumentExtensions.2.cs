/*
 * Strips content from an Aspose.Words document before gathering: hidden text, footnotes that are
 * direct children of paragraphs, and content-control wrappers, and it also resolves tracked
 * revisions. The public removers change the document in place and return it for chaining.
 * RemoveRevisions instead returns the document together with a count of the revisions and hidden
 * runs it removed.
 */
namespace TorvoTor.PerfectIt.Gather.Extensions
{
    using Aspose.Words;
    using Aspose.Words.Markup;
    using Aspose.Words.Tables;
    using System.Collections.Generic;
    using System.Linq;
    using ValueTuple = System.ValueTuple<Aspose.Words.Document, int>;
    using System;

    public static class DocumentExtensions
    {
        public static Document RemoveHiddenText(this Document document)
        {
            document
                .GetChildNodes(NodeType.Run, true)
                .Cast<Run>()
                .Where(x => x.Font.Hidden)
                .Iter(x => x.Remove());

            // Paragraphs whose own mark is hidden are joined to the next one. Reverse buffers the
            // list and works from the end, so a chain collapses: if the marks of A and B are
            // hidden, B absorbs C first, then A absorbs the joined B+C.
            document
                .GetChildNodes(NodeType.Paragraph, true)
                .Cast<Paragraph>()
                .Reverse()
                .Where(x => x.ParagraphBreakFont.Hidden)
                .Iter(MergeWithNextParagraph);

            return document;
        }

        internal static void MergeWithNextParagraph(Paragraph x)
        {
            // Nothing happens when the next sibling is not a paragraph, such as a table or no
            // sibling at all; otherwise deep copies of its children are appended and the original
            // is removed.
            if (x.NextSibling is Paragraph copyFrom)
            {
                copyFrom
                    .Iter(y => x.AppendChild(y.Clone(true)));

                copyFrom.Remove();
            }
        }

        public static Document RemoveFootnotes(this Document document)
        {
            document
                .GetChildNodes(NodeType.Paragraph, true)
                .Cast<Paragraph>()
                .SelectMany(x => x.GetChildNodes(NodeType.Any, false))
                .Where(x => x.NodeType == NodeType.Footnote)
                .Iter(x => x.Remove());

            return document;
        }

        public static Document RemoveStructuredDocumentTags(this Document document)
        {
            document
                .GetChildNodes(NodeType.StructuredDocumentTag, true)
                .Cast<StructuredDocumentTag>()
                .Iter(x => x.RemoveSelfOnly());

            return document;
        }

        public static ValueTuple RemoveRevisions(this Document document)
        {
            // This is read before anything is accepted, and each hidden run removed below adds
            // one, so 4 revisions and 2 hidden runs give 6.
            var acceptedRevisions = document.Revisions.Count;
            document = document.TransferCellProperties();

            foreach (var hiddenRun in document
                .GetChildNodes(NodeType.Run, true)
                .Cast<Run>())
            {
                if (!hiddenRun.Font.Hidden)
                    continue;

                hiddenRun.Remove();
                acceptedRevisions++;
            }

            return (document, acceptedRevisions);
        }

        private static Document TransferCellProperties(this Document x)
        {
            // Deletion revisions whose parent is a row are listed up front, so rejecting them does
            // not disturb the enumeration.
            var removedCells = x.Revisions
                .Where(r => r.RevisionType == RevisionType.Deletion)
                .Where(r => r.ParentNode.NodeType == NodeType.Row)
                .ToList();

            removedCells
                .Select(y => y.ParentNode)
                .Cast<Row>()
                .SelectMany(y => y.GetChildNodes(NodeType.Cell, false).Filter<Cell>())
                .Iter(
                    y =>
                    {
                        // Each cell of a deleted row is emptied down to a single new empty
                        // paragraph.
                        y.RemoveAllChildren();
                        y.AppendChild(new Paragraph(x));
                    });

            // Rejecting these before AcceptAllRevisions keeps the emptied rows in the table
            // instead of deleting them.
            removedCells
                .Iter(y => y.Reject());

            x.AcceptAllRevisions();

            return x;
        }
    }
}
