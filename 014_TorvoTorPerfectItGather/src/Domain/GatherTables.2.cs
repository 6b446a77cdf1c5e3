/*
 * Keeps a growing list of tables found while gathering, each with row and column bounds, and
 * projects that list into sequences where table n sits at position n. Tables are added through
 * Next and filled in by the caller afterward. Because the list holds the same objects, later
 * changes show up in every projection. The length fixed at creation pads projections with zero or
 * default entries up to that size.
 */
namespace TorvoTor.PerfectIt.Gather.Domain
{
    using Extensions;
    using TorvoTor.Utilities;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    public class GatherTable
    {
        public int LowerBound { get; set; }
        public int UpperBound { get; set; }
        public int HighestRow { get; set; }
        public int HighestColumn { get; set; }
        public int[] LowerAndUpperBound() => new [] { LowerBound, UpperBound };
    }
    
    public class GatherTables : IEnumerable<GatherTable>
    {
        private readonly int arrayLength;
        private readonly List<GatherTable> items;

        private GatherTables(IEnumerable<GatherTable> items, int arrayLength)
        {
            this.items = items.ToList();
            this.arrayLength = arrayLength;
        }

        public static GatherTables OfParagraphCount(int arrayLength)
            => new GatherTables(new List<GatherTable>(), arrayLength);

        public int[,] LowerAndUpperBounds()
        {
            var itemsArray = items
                .Select(x => x.LowerAndUpperBound())
                .ToArray();

            // This is the padding after the tables: with a length of 5 and two tables it is 3,
            // giving row 0 as zeros, rows 1–2 as tables and rows 3–5 as zeros. More tables than
            // the length makes Enumerable.Range throw.
            var count = arrayLength - itemsArray.Length;

            var zeroStart = new List<int[]> { new int[2]};

            return zeroStart
                .Append(itemsArray)
                .Append(Enumerable.Range(0, count).Select(x => new int[2]))
                .To2DArray();
        }

        public IEnumerator<GatherTable> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// The new table is registered before the caller sets its bounds, so its position in
        /// projections is fixed by the order of Next calls.
        /// </summary>
        public GatherTable Next()
        {
            var item = new GatherTable();
            items.Add(item);
            return item;
        }

        public IEnumerable<TResult> SelectOneBased<TResult>(Func<GatherTable, TResult> projection)
        {
            // Entry 0 is the default so that table n sits at position n, and defaults pad the
            // sequence to arrayLength + 1 entries.
            var zeroStart = new List<TResult> { default(TResult) };

            var itemsArray = this
                .Select(projection)
                .ToList();

            var count = arrayLength - itemsArray.Length();

            return zeroStart
                .Append(
                    this.Select(projection)
                )
                .Append(
                    Enumerable.Range(0, count).Select(x => default(TResult))
                );
        }
    }
}
