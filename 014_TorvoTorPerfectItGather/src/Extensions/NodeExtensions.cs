namespace TorvoTor.PerfectIt.Gather.Extensions
{
    using Aspose.Words;
    using Aspose.Words.Fields;
    using LanguageExt;
    using PerfectIt.Core.DataTypes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static TorvoTor.PerfectIt.Gather.Extensions.NodeCollectionExtensions;

    public static class NodeExtensions
    {
        public static bool IsFieldMarker(this Node node)
            => node is FieldEnd || node is FieldSeparator || node is FieldStart;

        /// <summary>
        /// True only when the node sits directly between two field markers, such as the code or
        /// result run of a simple field.
        /// </summary>
        public static bool InField(this Node node)
            => node.NextSibling is Node n
               && n.IsFieldMarker()
               && node.PreviousSibling is Node p
               && p.IsFieldMarker();

        /// <summary>
        /// Indexes come from position among the paragraphs selected by NodeIsParagraph and are
        /// assigned before reversing, so each paragraph keeps its forward one-based index.
        /// </summary>
        public static void ForEachParagraphReversed(this NodeCollection nodes, GatherData gatherData, Action<int, Paragraph> action)
            => nodes
                .GetParagraphs(gatherData)
                .Select((x, y) => (y + 1, x))
                .Reverse()
                .Iter(x => action(x.Item1, x.Item2));

        public static void ForEachParagraph(this NodeCollection nodes, GatherData gatherData, Action<int, Paragraph> action)
            => nodes
                .GetParagraphs(gatherData)
                .Iter((x, y) => action(x + 1, y));

        public static void ForEachParagraph(this NodeCollection nodes, GatherData gatherData, Action<Paragraph> action)
            => nodes
                .GetParagraphs(gatherData)
                .Iter(action);

        /// <summary>
        /// The nodes are paired with the flags by position, so the flags must follow the same order
        /// as the collection; extra items on either side are dropped.
        /// </summary>
        private static IEnumerable<Paragraph> GetParagraphs(this NodeCollection x, GatherData y)
            => x
                .AsEnumerable()
                .Zip(y.NodeIsParagraph, (f, s) => new {f = f as Paragraph, s})
                .Where(z => z.s)
                .Select(z => z.f);

        /// <summary>
        /// Returns the option representing the results of a search for the last node of the designated type
        /// in a composite node. The search operates depth first returning the last depth first item found.
        /// If a full container type is passed in as a branch type the result is the None
        /// of an option type.
        /// </summary>
        /// <typeparam name="TBranch">A composite type to use for searching inside of</typeparam>
        /// <typeparam name="TResult">The type node to return</typeparam>
        /// <param name="node">The parant composite node to search inside of</param>
        /// <returns>The last node found of type TResult or None</returns>
        public static LanguageExt.Option<TResult> LastInComposite<TBranch, TResult>(this CompositeNode node)
            where TBranch : CompositeNode
            where TResult : Node
        {
            var output = Option<TResult>.None;

            var children = node.GetChildNodes(NodeType.Any, false);

            foreach (Node child in children)
            {
                // A match is not searched inside, so a TResult nested in another TResult is never
                // returned.
                if (child is TResult t)
                {
                    output = Option<TResult>.Some(t);
                    continue;
                }

                // Non-matching children that are not TBranch are skipped without descending into
                // them.
                if (!(child is TBranch b))
                    continue;

                var inner = LastInComposite<TBranch, TResult>(b);
                // Keeps an earlier match when this branch has none, so a later empty branch cannot
                // clear it.
                if (inner.IsSome)
                    output = inner;
            }

            return output;
        }

        /// <summary>
        /// Returns the option representing the results of a search for the first node of the designated type
        /// in a composite node. The search operates depth first returning the first depth first item found.
        /// If a full container type is passed in as a branch type the result is the None
        /// of an option type.
        /// </summary>
        /// <typeparam name="TBranch">A composite type to use for searching inside of</typeparam>
        /// <typeparam name="TResult">The type node to return</typeparam>
        /// <param name="node">The parant composite node to search inside of</param>
        /// <returns>The first node found of type TResult or None</returns>
        public static LanguageExt.Option<TResult> FirstInComposite<TBranch, TResult>(this CompositeNode node)
            where TBranch : CompositeNode
            where TResult : Node
        {
            var output = Option<TResult>.None;

            var children = node.GetChildNodes(NodeType.Any, false);

            foreach (Node child in children)
            {
                if (child is TResult t)
                    return Option<TResult>.Some(t);

                if (!(child is TBranch b))
                    continue;

                output = FirstInComposite<TBranch, TResult>(b);
                if (output.IsSome)
                    return output;
            }

            return output;
        }

        /// <summary>
        /// Paragraphs inside footnotes or comments are invalid, which keeps them out of the
        /// enumerations above.
        /// </summary>
        public static bool IsValid(this Node node)
            => !node.HasAncestor(NodeType.Footnote) 
               && !node.HasAncestor(NodeType.Comment);

        public static bool HasAncestor(this Node node, NodeType type)
            => node.GetAncestor(type) != null;
    }
}
