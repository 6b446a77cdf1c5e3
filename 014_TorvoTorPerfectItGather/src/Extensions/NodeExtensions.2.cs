/*
 * Node helpers for gathering: detecting nodes framed by field markers, walking a node collection
 * alongside per-node paragraph flags from GatherData with optional 1-based numbering, finding the
 * first or last node of a type in a tree, and excluding nodes inside footnotes or comments.
 */
using Aspose.Words;
using Aspose.Words.Fields;
using TorvoTor.PerfectIt.Core.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Extensions
{
    public static class NodeExtensions
    {
        public static bool IsFieldMarker(this Node node) =>
            node is FieldEnd || node is FieldSeparator || node is FieldStart;

        /// <summary>
        /// The result is true only when both neighbours are field start, separator or end markers,
        /// as for a run between FieldStart and FieldSeparator; a missing neighbour on either side
        /// gives false.
        /// </summary>
        public static bool InField(this Node node)
        {
            var nextSibling = node.NextSibling;
            if (nextSibling?.IsFieldMarker() ?? false)
            {
                var previousSibling = node.PreviousSibling;
                if (previousSibling == null)
                    return false;
                return previousSibling.IsFieldMarker();
            }
            return false; ;
        }

        public static void ForEachParagraphReversed(this NodeCollection nodes, GatherData gatherData, Action<int, Paragraph> action)
        {
            // Numbers are taken before reversing, so the last kept paragraph still receives the
            // highest number.
            nodes.ParagraphEnumerable(gatherData).Select((x, y) => (y + 1, x)).Reverse().Iter(x => action(x.Item1, x.Item2));
        }

        public static void ForEachParagraph(this NodeCollection nodes, GatherData gatherData, Action<int, Paragraph> action)
        {
            nodes.ParagraphEnumerable(gatherData).Iter((x, y) => action(x + 1, y));
        }

        public static void ForEachParagraph(this NodeCollection nodes, GatherData gatherData, Action<Paragraph> action)
        {
            nodes.ParagraphEnumerable(gatherData).Iter(action);
        }

        private static IEnumerable<Paragraph> ParagraphEnumerable(this NodeCollection nodes, GatherData gatherData)
        {
            // Each node is paired with the flag at the same position, and a flagged node that is
            // not a Paragraph comes through as null because of the as cast.
            return nodes.AsEnumerable()
                    .Zip(gatherData.NodeIsParagraph, (x, y) => new { Node = x as Paragraph, IsParagraph = y })
                    .Where(x => x.IsParagraph)
                    .Select(x => x.Node);
        }

        public static LanguageExt.Option<TResult> LastInComposite<TBranch, TResult>(this CompositeNode node)
            where TBranch : CompositeNode
            where TResult : Node
        {
            LanguageExt.Option<TResult> result = LanguageExt.Option<TResult>.None;

            // Later matches overwrite earlier ones, and a branch's result replaces the current one
            // only if it found something, so the answer is the last match in document order. A
            // child that is a TResult is not searched even if it is also a TBranch.
            foreach (var child in node.GetChildNodes(NodeType.Any, false))
            {
                if (child is TResult validNode)
                {
                    result = validNode;
                }
                else if (child is TBranch compositeNode)
                {
                    var found = compositeNode.LastInComposite<TBranch, TResult>();
                    if (found.IsSome)
                        result = found;
                }
            }

            return result;
        }

        public static LanguageExt.Option<TResult> FirstInComposite<TBranch, TResult>(this CompositeNode node)
            where TBranch : CompositeNode
            where TResult : Node
        {
            // The search is depth-first in child order and returns at the first match, descending
            // only into TBranch children.
            foreach (var child in node.GetChildNodes(NodeType.Any, false))
            {
                if (child is TResult validNode)
                {
                    return validNode;
                }
                else if (child is TBranch compositeNode)
                {
                    var found = compositeNode.FirstInComposite<TBranch, TResult>();
                    if (found.IsSome)
                        return found;
                }
            }

            return LanguageExt.Option<TResult>.None;
        }

        public static bool IsValid(this Node node)
        {
            // Paragraphs inside footnotes or comments count as invalid and are skipped by
            // GatherDocument iteration.
            return !node.HasAncestor(NodeType.Footnote) && !node.HasAncestor(NodeType.Comment);
        }

        public static bool HasAncestor(this Node node, NodeType type)
        {
            return node.GetAncestor(type) != null;
        }
    }
}
