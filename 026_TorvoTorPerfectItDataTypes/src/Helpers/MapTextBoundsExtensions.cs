/*
 * Flattens maps from the section key types to TextBounds into arrays indexed by each key's integer
 * value, and builds such maps one bound at a time. Each typed overload projects its keys to int
 * and passes the pairs to the shared tuple overload, so all of them produce the same layout. The
 * two AddOrUpdate helpers let a start and an end be recorded in separate calls, in either order.
 */
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    using LanguageExt;
    using System.Collections.Generic;
    using System.Linq;
    using static LanguageExt.Prelude;

    public static class MapTextBoundsExtensions
    {
        public static int[,] To2DArray(this Map<BookmarkKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(BookmarkKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<QuoteKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(QuoteKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<FieldKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(FieldKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<SectionKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(SectionKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<ParagraphKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(ParagraphKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<HeaderKey, TextBounds> value)
        {
            return value.AsEnumerable().Map<(HeaderKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(this Map<ReferenceKey, TextBounds> value)
        {
            return
                value.AsEnumerable()
                    .Map<(ReferenceKey, TextBounds), (int, TextBounds)>(a => (a.Item1.Value, a.Item2))
                    .To2DArray();
        }

        /// <summary>
        /// Rows are indexed by key value, with column 0 holding the start and column 1 the end, so
        /// a key's bounds are read back as result[key, 0] and result[key, 1].
        /// </summary>
        public static int[,] To2DArray(this IEnumerable<(int, TextBounds)> value)
        {
            var asArray = value as (int, TextBounds)[] ?? value.ToArray();
            // The size covers the largest key, not the entry count: keys 0 and 3 give a 4 by 2
            // array whose rows 1 and 2 stay zero, and empty input gives a 0 by 2 array.
            var size = asArray.Length == 0 ? 0 : asArray.Max(a => a.Item1) + 1;
            var result = new int[size, 2];

            // When a key appears twice, the later pair overwrites the earlier row.
            asArray.Iter(a =>
            {
                var (item1, item2) = a;

                // An unset start or end is written as 0, the same value a bound at position 0
                // would give.
                result[item1, 0] = item2.Start.Match(b => b.Value, 0);
                result[item1, 1] = item2.End.Match(b => b.Value, 0);
            });

            return result;
        }

        /// <summary>
        /// Uses the same indexing rule with one flag per key value, so gaps between keys read as
        /// false.
        /// </summary>
        public static bool[] To2DArray(this IEnumerable<(int, bool)> value)
        {
            var asArray = value as (int, bool)[] ?? value.ToArray();
            var size = asArray.Length == 0 ? 0 : asArray.Max(a => a.Item1) + 1;
            var result = new bool[size];

            asArray.Iter(a =>
            {
                var (item1, item2) = a;
                result[item1] = item2;
            });

            return result;
        }


        /// <summary>
        /// Sets only the start and keeps any end already stored for the key. An absent key gets an
        /// otherwise empty TextBounds. Map is immutable, so the caller must keep the returned map.
        /// </summary>
        public static Map<T, TextBounds> AddOrUpdateStartRange<T>(this Map<T, TextBounds> map, T key, TextPosition start)
        {
            return map.AddOrUpdate(
                key,
                a => a.With(Start: Some(start)),
                TextBounds.Empty.With(Start: Some(start)));
        }

        public static Map<T, TextBounds> AddOrUpdateEndRange<T>(this Map<T, TextBounds> map, T key, TextPosition end)
        {
            return map.AddOrUpdate(
                key,
                a => a.With(End: Some(end)),
                TextBounds.Empty.With(End: Some(end)));
        }
    }
}
