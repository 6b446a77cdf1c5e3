using System.Collections.Generic;
using System.Linq;

using Aspose.Words;
using Aspose.Words.Tables;

using TorvoTor.PerfectIt.Gather.Components;

using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Gather.Extensions
{

    public static class ParagraphExtensions
    {
        /// <summary>
        /// Extension method to determine if the paragraph is valid for our purpose. If the paragraph is part of a floating
        /// element (or a child of that) then we consider it invalid.
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public static bool IsValid(this Paragraph para)
        {
            bool retVal = true;

            // Only the paragraph's direct parent is checked here; a null parent matches no case
            // and leaves the paragraph valid.
            switch (para.ParentNode?.NodeType)
            {
                // A parent of Table or Row is left valid by the switch, but the shape and
                // header/footer checks below can still reject it.
                case NodeType.Table:
                case NodeType.Row:
                    break;

                case NodeType.Body:
                case NodeType.Cell:
                    // Paragraphs in the body or in a table cell are invalid when they sit inside a header/footer or a shape
                    if (para.GetAncestor(NodeType.HeaderFooter) != null)
                        retVal = false;
                    else if (para.GetAncestor(NodeType.Shape) != null)
                        retVal = false;
                    break;

                // Paragraphs placed directly in headers, footers, shapes, comments or footnotes
                // are never checked.
                case NodeType.HeaderFooter:
                case NodeType.Shape:
                case NodeType.Comment:
                case NodeType.Footnote:
                    retVal = false;
                    break;
            }

            // Paragraphs inside a shape are not valid.
            if (NodeExtensions.HasAncestor(para, NodeType.Shape))
                retVal = false;

            // Paragraphs whose story is a header or footer are not valid
            if (para.ParentStory is HeaderFooter)
                retVal = false;

            // The shape and header/footer checks after the switch override any valid result from
            // it, so nested cases are caught whatever the direct parent.
            return retVal;
        }

        /// <summary>
        /// Extension method for getting the ancestor node of a paragraph.
        /// </summary>
        /// <typeparam name="TNode">The type parameter of the parent node.</typeparam>
        /// <param name="paragraph">The instance to check.</param>
        /// <returns>The first ancestor of the specified type; otherwise, null.</returns>
        public static Option<TNode> GetAncestor<TNode>(this Paragraph paragraph) where TNode : Node
        {
            return Optional(paragraph.GetAncestor(typeof(TNode))as TNode);
        }

        /// <summary>
        /// Returns true if the paragraph is the end of a row
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public static bool IsEndOfRow(this Paragraph para)
        {
            // True only for the end-of-cell paragraph of the row's last cell; no enclosing cell
            // gives false.
            return para.IsEndOfCell ? GetAncestor<Cell>(para).Match(x => x.IsLastCell, () => false) : false;
        }

        /// <summary>
        /// Extension to return a count of the number of paragraphs
        /// </summary>
        /// <param name="paragraphStatuses"></param>
        /// <returns></returns>
        public static int CountParagraphs(this IEnumerable<bool> paragraphStatuses)
        {
            // Counts only the true entries, so an empty sequence gives zero.
            return paragraphStatuses.Count(x => x);
        }

        /// <summary>
        /// Extension to identify the paragraph node information
        /// </summary>
        /// <param name="para">Node to check</param>
        /// <returns>Paragraph node information</returns>
        public static ParagraphNodeInformation NodeInformation(this Paragraph para)
        {
            ParagraphNodeInformation retVal = new ParagraphNodeInformation { Text = string.Empty };
            // Only direct children are read, so text nested deeper than the paragraph's own
            // children is not collected.
            foreach (Node node in para.GetChildNodes(NodeType.Any, false))
            {
                switch (node.NodeType)
                {
                    case NodeType.Run:
                    case NodeType.SmartTag:
                    case NodeType.SpecialChar:
                        retVal.Text += TextHandler.NormalisedText(node);
                        break;

                    case NodeType.FieldStart:
                    case NodeType.FieldSeparator:
                    case NodeType.FieldEnd:
                        // Any start, separator or end marker marks the whole paragraph as being in
                        // a field.
                        retVal.InField = true;
                        break;

                    // Comment anchors are flagged the same way as footnotes.
                    case NodeType.Comment:
                    case NodeType.Footnote:
                        retVal.IsFootnote = true;
                        break;
                }
            }

            // Checks the same node kinds that supply the text, so one small-caps run marks the
            // whole paragraph.
            retVal.HasSmallCapsFont = para.GetChildNodes(NodeType.Any, false).Where(x => x is Run || x is Aspose.Words.Markup.SmartTag || x is SpecialChar).Any(x => TextHandler.IsSmallCaps(x));
            return retVal;
        }
    }
}
