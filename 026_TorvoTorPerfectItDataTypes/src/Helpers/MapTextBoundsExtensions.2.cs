/*
 * Flattens maps from typed keys to text bounds into arrays indexed by each key's integer value,
 * and builds such maps one bound at a time. Each keyed overload projects its entries to (int,
 * TextBounds) pairs and passes them to the shared pair overload, which sizes and fills the array.
 */
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Sections;
// ReSharper disable UnusedMethodReturnValue.Global

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class MapTextBoundsExtensions
    {
        public static int[,] To2DArray(
            this Map<BookmarkKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<QuoteKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<FieldKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<SectionKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<ParagraphKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<HeaderKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        public static int[,] To2DArray(
            this Map<ReferenceKey, TextBounds> value)
        {
            return value.AsEnumerable().Map(a => (key: a.Item1.Value, value: a.Item2)).To2DArray();
        }

        /// <summary>
        /// Row i holds the start and end values for key i, and rows for keys that are not present
        /// stay {0, 0}. For keys 0 and 3 the result has four rows, and rows 1 and 2 are zero.
        /// </summary>
        public static int[,] To2DArray(
            this IEnumerable<(int key, TextBounds value)> value)
        {
            // Reuses the input when it is already an array, so the sequence is enumerated only
            // once for both Max and the fill.
            var enumerable = value as (int key, TextBounds value)[] ?? value.ToArray();
            // The size is the highest key plus one. An empty input gives a 0-by-2 array instead of
            // calling Max on no elements, which would throw.
            var maxCount = enumerable.Length == 0
                ? 0
                : enumerable.Max(a => a.key) + 1;
            var returnValue = new int[maxCount, 2];
            enumerable.Iter(a =>
            {
                var (key, bounds) = a;
                // A missing start or end is written as 0, the same as a position whose value is 0.
                returnValue[key, 0] = bounds.Start.Match(b => b.Value, 0);
                returnValue[key, 1] = bounds.End.Match(b => b.Value, 0);
            });
            return returnValue;
        }

        /// <summary>
        /// Uses the same sizing as the bounds overload: each key is an index, indexes with no key
        /// read false, and an empty input gives an empty array.
        /// </summary>
        public static bool[] To2DArray(
            this IEnumerable<(int key, bool value)> value)
        {
            var enumerable = value as (int key, bool value)[] ?? value.ToArray();
            var maxCount = enumerable.Length == 0
                ? 0
                : enumerable.Max(a => a.key) + 1;
            var returnValue = new bool[maxCount];
            enumerable.Iter(a =>
            {
                var (key, flag) = a;
                returnValue[key] = flag;
            });
            return returnValue;
        }

        /// <summary>
        /// Sets only the end of the key's bounds and keeps any start already stored, while a new
        /// key gets empty bounds holding just this end. With AddOrUpdateStartRange, start and end
        /// can arrive in either order.
        /// </summary>
        public static Map<T, TextBounds> AddOrUpdateEndRange<T>(
            this Map<T, TextBounds> map,
            T key,
            TextPosition end)
        {
            return map.AddOrUpdate(key, a => a.With(end: end), TextBounds.Empty.With(end: end));
        }

        /// <summary>
        /// Sets the start in the same way. The map is immutable, so the caller must keep the
        /// returned map.
        /// </summary>
        public static Map<T, TextBounds> AddOrUpdateStartRange<T>(
            this Map<T, TextBounds> map,
            T key,
            TextPosition start)
        {
            return map.AddOrUpdate(key, a => a.With(start), TextBounds.Empty.With(start: start));
        }
    }
}
