/*
 * Holds a document's paragraphs in a list taken once at construction and walks only those outside
 * footnotes and comments. Validity is rechecked on every walk, and callback numbers count valid
 * paragraphs only, starting at 1.
 */
namespace TorvoTor.PerfectIt.Gather.Domain
{
    using Aspose.Words;
    using Extensions;
    using PerfectIt.Core.DataTypes;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using ValueTuple = System.ValueTuple<Aspose.Words.Paragraph, bool>;
    using Range = System.ValueTuple<int, Aspose.Words.Paragraph>;

    public class GatherDocument : IEnumerable<Paragraph>
    {
        private readonly List<Paragraph> paragraphs;

        /// <summary>
        /// The lookup is deep, so paragraphs in tables, footnotes and comments are all taken; after
        /// this, only Insert changes the list.
        /// </summary>
        public GatherDocument(Document document) => paragraphs
            = document.GetChildNodes(NodeType.Paragraph, true)
                .Cast<Paragraph>()
                .ToList();

        public IEnumerator<Paragraph> GetEnumerator() => paragraphs.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public Paragraph this[int index] => paragraphs[index];

        /// <summary>
        /// One flag per paragraph plus a trailing false, so the array has Count + 1 entries.
        /// </summary>
        public bool[] AreParagraphsValid()
            => paragraphs
                .Select(x => x.IsValid())
                .Concat(new[] {false})
                .ToArray();

        /// <summary>
        /// Zip stops at the shorter sequence, which drops the trailing false flag.
        /// </summary>
        private IEnumerable<Paragraph> ParagraphsInValidRanges()
            => paragraphs
                .Zip(AreParagraphsValid(), (x, y) => (x, y))
                .Where(x => x.Item2)
                .Select(x => x.Item1);

        public void ForEachParagraph(Action<int, Paragraph> action)
            => ParagraphsInValidRanges().Iter((x, y) => action(x + 1, y));

        public void ForEachParagraph(Action<Paragraph> action)
            => ParagraphsInValidRanges().Iter(action);

        /// <summary>
        /// Numbers are assigned before Reverse, so three valid paragraphs arrive as 3, 2, 1,
        /// matching the forward numbering.
        /// </summary>
        public void ForEachParagraphReversed(Action<int, Paragraph> action)
            => ParagraphsInValidRanges()
                .Select((x, y) => (y + 1, x))
                .Reverse()
                .Iter(x => action(x.Item1, x.Item2));

        public void Insert(int index, Paragraph para) => paragraphs.Insert(index, para);
    }
}
