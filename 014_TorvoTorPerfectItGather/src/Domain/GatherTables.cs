/*
 * Collects table records in the order Next creates them and lays them out against a paragraph
 * count, leaving slot 0 empty so results index from 1. Callers start from OfParagraphCount, call
 * Next for each table and fill in the returned record.
 */
using TorvoTor.Utilities;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Domain
{
    public class GatherTables : IEnumerable<GatherTable>
    {
        private readonly int m_paragraphCount;
        private readonly List<GatherTable> m_tables;

        private GatherTables(IEnumerable<GatherTable> tables, int paragraphCount)
        {
            m_tables = tables.ToList();
            m_paragraphCount = paragraphCount;
        }

        public static GatherTables OfParagraphCount(int arrayLength) => new GatherTables(new List<GatherTable>(), arrayLength);

        /// <summary>
        /// Row 0 is a zero pair, then one pair per table, then zero pairs up to the paragraph
        /// count; a count of 5 with two tables gives six rows. More tables than the count makes
        /// Enumerable.Range throw.
        /// </summary>
        public int[,] LowerAndUpperBounds()
        {
            var returnedArray = m_tables.Select(x => x.LowerAndUpperBound()).ToArray();
            var length = m_paragraphCount - returnedArray.Length;
            return new List<int[]> { new int[2] }.Append(returnedArray)
                                                 .Append(Enumerable.Range(0, length).Select(x => new int[2]))
                                                 .To2DArray();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IEnumerator<GatherTable> GetEnumerator() => m_tables.GetEnumerator();

        public GatherTable Next()
        {
            var result = new GatherTable();
            m_tables.Add(result);
            return result;
        }

        /// <summary>
        /// Same layout as LowerAndUpperBounds: a default, each projected table, then defaults up to
        /// paragraphCount + 1 items in all.
        /// </summary>
        public IEnumerable<TResult> SelectOneBased<TResult>(System.Func<GatherTable, TResult> projection)
        {
            var newList = new List<TResult> { default };
            var list = this.Select(projection).ToList();
            var arrayLength = m_paragraphCount - list.Length();
            return newList.Append(this.Select(projection)).Append(Enumerable.Range(0, arrayLength).Select(x => default(TResult)));
        }
    }
}
