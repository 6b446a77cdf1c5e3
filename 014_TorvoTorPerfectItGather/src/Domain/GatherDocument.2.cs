/*
 * Snapshots every paragraph of an Aspose.Words document, including ones nested in footnotes and
 * comments, and iterates only over those outside footnotes and comments. That check is recomputed
 * from the nodes on each call, so iteration reflects where each listed paragraph sits at that
 * moment.
 */
using Aspose.Words;
using TorvoTor.PerfectIt.Gather.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Domain
{
    public class GatherDocument : IEnumerable<Paragraph>
    {
        private readonly List<Paragraph> m_paragraphs;

        public GatherDocument(Document document)
        {
            m_paragraphs = document.GetChildNodes(NodeType.Paragraph, true)
                                   .Cast<Paragraph>().ToList();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<Paragraph> GetEnumerator() => m_paragraphs.GetEnumerator();

        public Paragraph this[int index] => m_paragraphs[index];

        /// <summary>
        /// The array has one flag per listed paragraph in list order, followed by a final false, so
        /// it is one longer than the list.
        /// </summary>
        public bool[] AreParagraphsValid()
        {
            IEnumerable<bool> concat = m_paragraphs.Select(x => x.IsValid()).Concat(new[] { false });
            return concat.ToArray();
        }

        private IEnumerable<Paragraph> ParagraphEnumerable()
        {
            return m_paragraphs.Zip(AreParagraphsValid(), (x, y) => new { Value = x, Valid = y }).Where(x => x.Valid).Select(x => x.Value);
        }

        public void ForEachParagraph(Action<int, Paragraph> action)
        {
            // Numbers count only valid paragraphs and start at 1, so paragraphs skipped in
            // footnotes or comments do not use up a number.
            ParagraphEnumerable().Iter((x, y) => action(x + 1, y));
        }

        public void ForEachParagraph(Action<Paragraph> action)
        {
            ParagraphEnumerable().Iter(action);
        }	

        public void ForEachParagraphReversed(Action<int, Paragraph> action)
        {
            // Numbers are assigned before reversing, so three valid paragraphs are visited as 3,
            // 2, 1, carrying the same numbers the forward overload gives.
            ParagraphEnumerable().Select((x, y) => (y + 1, x)).Reverse().Iter(x => action(x.Item1, x.Item2));
        }

        public void Insert(int index, Paragraph para)
        {
            // This changes only this list, not the Aspose document, and the index counts all
            // listed paragraphs, valid or not.
            m_paragraphs.Insert(index, para);
        }
    }
}
