// Stand-in for NetDiff (DiffUtil.Diff/Order/OptimizeCaseDeletedFirst, DiffOption, DiffResult, DiffStatus), the members
// 025 and 040 call. The diffing itself is DiffPlex's: each item becomes a token (items equal by the comparer share one),
// DiffPlex diffs the token lists, and its blocks are read back as Equal/Deleted/Inserted results in sequence order.
using System;
using System.Collections.Generic;
using System.Linq;
using DiffPlex;

namespace NetDiff
{
    public enum DiffStatus
    {
        Equal,
        Inserted,
        Deleted,
        Modified,
    }

    public enum DiffOrderType
    {
        GreedyDeleteFirst,
        GreedyInsertFirst,
        LazyDeleteFirst,
        LazyInsertFirst,
    }

    public class DiffOption<T>
    {
        public IEqualityComparer<T> EqualityComparer { get; set; }

        /// <summary>Search limit of the original algorithm; DiffPlex needs none, so it is kept and not used.</summary>
        public int Limit { get; set; }
    }

    public class DiffResult<T>
    {
        public DiffResult(T obj1, T obj2, DiffStatus status)
        {
            Obj1 = obj1;
            Obj2 = obj2;
            Status = status;
        }

        public T Obj1 { get; }

        public T Obj2 { get; }

        public DiffStatus Status { get; }

        public override string ToString() => $"{Status}: {Obj1} {Obj2}";
    }

    public static class DiffUtil
    {
        private const char Separator = ',';

        public static IEnumerable<DiffResult<T>> Diff<T>(IEnumerable<T> seq1, IEnumerable<T> seq2, DiffOption<T> option = null)
        {
            var a = seq1.ToArray();
            var b = seq2.ToArray();
            var comparer = option?.EqualityComparer ?? EqualityComparer<T>.Default;

            // Items equal by the comparer get the same token (the comparer need not hash consistently, so compare one by one).
            var representatives = new List<T>();
            string Token(T item)
            {
                var index = representatives.FindIndex(r => comparer.Equals(r, item));
                if (index < 0)
                {
                    representatives.Add(item);
                    index = representatives.Count - 1;
                }
                return index.ToString();
            }

            var tokensA = string.Join(Separator.ToString(), a.Select(Token));
            var tokensB = string.Join(Separator.ToString(), b.Select(Token));
            var diff = Differ.Instance.CreateDiffs(tokensA, tokensB, false, false, new TokenChunker());

            var results = new List<DiffResult<T>>();
            int posA = 0, posB = 0;
            foreach (var block in diff.DiffBlocks.OrderBy(x => x.DeleteStartA))
            {
                while (posA < block.DeleteStartA)
                    results.Add(new DiffResult<T>(a[posA++], b[posB++], DiffStatus.Equal));
                for (var i = 0; i < block.DeleteCountA; i++)
                    results.Add(new DiffResult<T>(a[posA++], default(T), DiffStatus.Deleted));
                for (var i = 0; i < block.InsertCountB; i++)
                    results.Add(new DiffResult<T>(default(T), b[posB++], DiffStatus.Inserted));
            }
            while (posA < a.Length && posB < b.Length)
                results.Add(new DiffResult<T>(a[posA++], b[posB++], DiffStatus.Equal));
            return results;
        }

        /// <summary>Within each run of changes, puts the inserted items before the deleted ones (InsertFirst) or after them.</summary>
        public static IEnumerable<DiffResult<T>> Order<T>(IEnumerable<DiffResult<T>> results, DiffOrderType orderType)
        {
            var insertFirst = orderType == DiffOrderType.GreedyInsertFirst || orderType == DiffOrderType.LazyInsertFirst;
            var ordered = new List<DiffResult<T>>();
            var run = new List<DiffResult<T>>();
            void Flush()
            {
                var inserted = run.Where(x => x.Status == DiffStatus.Inserted);
                var others = run.Where(x => x.Status != DiffStatus.Inserted);
                ordered.AddRange(insertFirst ? inserted.Concat(others) : others.Concat(inserted));
                run.Clear();
            }

            foreach (var result in results)
            {
                if (result.Status == DiffStatus.Equal)
                {
                    Flush();
                    ordered.Add(result);
                }
                else
                {
                    run.Add(result);
                }
            }
            Flush();
            return ordered;
        }

        /// <summary>A deleted item followed (in the same run of changes) by an inserted one becomes one Modified result.</summary>
        public static IEnumerable<DiffResult<T>> OptimizeCaseDeletedFirst<T>(IEnumerable<DiffResult<T>> results)
        {
            var optimized = new List<DiffResult<T>>();
            var deleted = new Queue<int>();
            foreach (var result in results)
            {
                switch (result.Status)
                {
                    case DiffStatus.Deleted:
                        deleted.Enqueue(optimized.Count);
                        optimized.Add(result);
                        break;
                    case DiffStatus.Inserted when deleted.Count > 0:
                        var index = deleted.Dequeue();
                        optimized[index] = new DiffResult<T>(optimized[index].Obj1, result.Obj2, DiffStatus.Modified);
                        break;
                    case DiffStatus.Inserted:
                        optimized.Add(result);
                        break;
                    default:
                        deleted.Clear();
                        optimized.Add(result);
                        break;
                }
            }
            return optimized;
        }

        private class TokenChunker : IChunker
        {
            public IReadOnlyList<string> Chunk(string text) => text.Length == 0 ? new string[0] : text.Split(Separator);
        }
    }
}
