/*
 * Extension and helper methods for rectangular (T[,]) and jagged arrays, built on LanguageExt
 * Option, Seq and Map. Bounds-tolerant reads (ElementAtOrDefault, Slice) underlie the search
 * methods, which return None when nothing matches, and the row helpers that convert between
 * rectangular and jagged forms. CombineRows splits several rectangular arrays into per-row tuples,
 * OrderBy sorts those tuples, and the tuple overloads of To2DArray rebuild them, so SortTogether
 * reorders parallel arrays by one shared key. The ElementAtOrError and SetElementAtOrError methods
 * work the other way: they rethrow index failures with the caller's expression, line and file in
 * the message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.Utilities
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// True when the cell is in range and non-null; for string elements its text must also pass
        /// IsNotEmpty. Out-of-range reads come back as default(T) via ElementAtOrDefault, so for
        /// reference types they count as missing.
        /// </summary>
        public static bool ElementIsNotNullOrEmpty<T>(
            this T[,] array,
            int row,
            int column) =>
            typeof(T) == typeof(string)
                ? array.ElementAtOrDefault(row, column) != null && array.ElementAtOrDefault(row, column).ToString().IsNotEmpty()
                : array.ElementAtOrDefault(row, column) != null;

        /// <summary>
        /// Finds index of the row in which the value was found in the given column.
        /// </summary>
        /// <param name="column">Index of the column with the value.</param>
        /// <param name="value">Value to match.</param>
        /// <typeparam name="T">Type of the elements in the array.</typeparam>
        /// <returns>Index of the row in which the value was found in the given column. Returns None if not found.</returns>
        public static Option<int> GetRowIndexOfValue<T>(
            this T[,] array,
            int column,
            T value)
        {
            // Cells are compared by their ToString text, not by Equals, and the first matching row
            // from the top wins; null or empty cells are rejected before ToString is called on
            // them.
            for (var rowCounter = 0; rowCounter <= array.GetUpperBound(0); rowCounter++)
            {
                if (ElementIsNotNullOrEmpty(array, rowCounter, column)
                    && array[rowCounter, column].ToString() == value.ToString())
                {
                    // The int converts implicitly to Some(rowCounter).
                    return rowCounter;
                }
            }

            return None;
        }

        public static Option<T> GetValueAtIndex<T>(
            this T[,] array,
            int row,
            int column)
        {
            // The element is wrapped in Some only when ElementIsNotNullOrEmpty accepts it, so null
            // cells, out-of-range indexes and (for strings) empty cells all give None.
            return array.ElementIsNotNullOrEmpty(row, column)
                ? array.ElementAtOrDefault(row, column)
                : None;
        }

        /// <summary>
        /// Get indices of value (if it exists) in a 2-dim array.
        /// </summary>
        /// <param name="array">2-dim array.</param>
        /// <param name="value">Value to find.</param>
        /// <typeparam name="T">Type of the value passed in, and the type of the array.</typeparam>
        /// <returns>Indexes of the element.</returns>
        public static Option<(int Row, int Column)> GetIndexCoordinatesOf2dArrayElement<T>(
            this T[,] array,
            T value)
        {
            if (array is null)
            {
                return None;
            }

            // The scan goes row by row, then column by column, and returns the first cell whose
            // Equals matches; e.g. for [["a","b"],["c","a"]] and "a" the result is (0, 0), not (1,
            // 1).
            return array.FindCoordinatesOfValue(value, array.GetLength(0), array.GetLength(1));
        }

        /// <summary>
        /// For example, given the array:
        /// ["a", "b"]
        /// ["c", "d"]
        /// ["e", "f"]
        /// and given columnIndex: 0, the method returns:
        /// ["a", "c", "e"]
        /// </summary>
        public static Option<Seq<T>> GetValuesForColumn<T>(
            this T[,] array,
            int columnIndex)
        {
            // A column index outside 0..columns-1 gives None rather than throwing.
            if (array is null
                || columnIndex < 0
                || columnIndex >= array.GetLength(1))
            {
                return None;
            }

            var ts = Seq<T>();
            // Cells are copied in row order and null cells are kept, so the Seq length equals the
            // row count.
            for (var rowIndex = 0; rowIndex < array.GetLength(0); rowIndex++)
            {
                ts = ts.Add(array[rowIndex, columnIndex]);
            }

            return ts;
        }

        /// <summary>
        /// Converts an XxY array to a map of Y columns of X length.
        /// </summary>
        public static Map<int, Seq<T>> Convert2DArrayColumnsToSeqs<T>(
            this T[,] array)
        {
            var map = LanguageExt.Prelude.Map<int, Seq<T>>();

            if (array is null)
            {
                return map;
            }

            // GetValuesForColumn only fails on a bad index, which this loop never produces, so
            // every column gets an entry; a 3x2 array yields keys 0 and 1, each holding three
            // values. IfSome runs the lambda at once, so the captured columnIndex still holds the
            // current value.
            for (var columnIndex = 0; columnIndex < array.GetLength(1); columnIndex++)
            {
                array
                    .GetValuesForColumn(columnIndex)
                    .IfSome(values =>
                    {
                        map = map.Add(columnIndex, values);
                    });
            }

            return map;
        }

        /// <summary>
        /// Private helper for GetIndexCoordinatesOf2dArrayElement: x walks rows and y walks
        /// columns, so the search is row-major and stops at the first hit.
        /// </summary>
        private static Option<(int Row, int Column)> FindCoordinatesOfValue<T>(
            this T[,] array,
            T value,
            int rowCount,
            int columnCount)
        {
            for (var x = 0; x < rowCount; x++)
            {
                for (var y = 0; y < columnCount; y++)
                {
                    if (array.GetCoordinatesIfMatch(x, y, value).IsSome)
                    {
                        return array.GetCoordinatesIfMatch(x, y, value);
                    }
                }
            }

            return None;
        }

        private static Option<(int Row, int Column)> GetCoordinatesIfMatch<T>(
            this T[,] array,
            int row,
            int column,
            T value)
        {
            // The null check keeps Equals from being called on a null cell; value is passed only
            // as the argument.
            return
                array.ElementAtOrDefault(row, column) != null &&
                    array.ElementAtOrDefault(row, column).Equals(value)
                    ? (row, column)
                    : None;
        }

        /// <summary>
        /// Lazy: nothing is read until the result is enumerated, and each row is itself a lazy
        /// Slice, so writes to the array made before enumeration are seen. A null array gives an
        /// empty sequence.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> ToJagged<T>(this T[,] array)
        {
            if (array == null)
            {
                yield break;
            }

            for (var i = 0; i <= array.GetUpperBound(0); i++)
            {
                yield return array.Slice(i);
            }
        }

        public static T[][] ToJaggedArray<T>(this T[,] array)
        {
            // Each lazy row is copied into its own array, so the jagged result is detached from
            // the source array.
            var jagged = array.ToJagged()
                .Map(a => a.ToArray())
                .ToArray();

            return jagged;
        }

        public static IEnumerable<T> Slice<T>(this T[,] array, int row)
        {
            // A row outside the first dimension's bounds yields nothing instead of throwing.
            if (array == null || array.GetUpperBound(0) < row || array.GetLowerBound(0) > row)
            {
                yield break;
            }

            for (var i = 0; i <= array.GetUpperBound(1); i++)
            {
                yield return array[row, i];
            }
        }

        /// <summary>
        /// Writes in place and returns the same array instance, which lets callers reassign it in a
        /// loop. A null array or value, or an out-of-range row, leaves the array untouched.
        /// </summary>
        public static T[,] UpdateRow<T>(this T[,] array, int row, T[] value)
        {
            if (array == null || value == null || array.GetUpperBound(0) < row || array.GetLowerBound(0) > row)
            {
                return array;
            }

            var cols = array.GetLength(1);
            // Only min(value.Length, column count) cells are written: with 3 columns, a 2-element
            // value fills columns 0 and 1 and leaves column 2 as it was, while a 4-element value
            // drops its last item.
            cols = value.Length < cols ? value.Length : cols;
            for (var i = 0; i < cols; i++)
            {
                array[row, i] = value[i];
            }

            return array;
        }

        /// <summary>
        /// Both the lower and upper bound of each dimension are checked, so any index outside them,
        /// negative ones included, yields default(T) instead of an exception.
        /// </summary>
        public static T ElementAtOrDefault<T>(this T[,] array, int row, int column)
        {
            if (array == null
                || array.GetUpperBound(0) < row
                || array.GetLowerBound(0) > row
                || array.GetUpperBound(1) < column
                || array.GetLowerBound(1) > column)
            {
                return default;
            }

            return array[row, column];
        }

        /// <summary>
        /// Returns a new array of the same shape and calls mapper once per cell in row-major order;
        /// a null source maps to null without calling mapper.
        /// </summary>
        public static TResult[,] Map<TSource, TResult>(
            this TSource[,] source,
            Func<TSource, TResult> mapper)
        {
            if (source == null)
            {
                return null;
            }

            var rows = source.GetLength(0);
            var cols = source.GetLength(1);
            var target = new TResult[rows, cols];
            for (var r = 0; r < rows; r++)
            {
                for (var c = 0; c < cols; c++)
                {
                    target[r, c] = mapper(source[r, c]);
                }
            }

            return target;
        }

        /// <summary>
        /// The row count comes from a alone. Where b has no such row (shorter or null), Slice
        /// yields nothing and the pair holds an empty array. Each yielded array is a fresh copy.
        /// </summary>
        public static IEnumerable<(T1[], T2[])> CombineRows<T1, T2>(T1[,] a, T2[,] b)
        {
            var rows = a?.GetLength(0) ?? 0;
            for (int i = 0; i < rows; i++)
            {
                yield return (a.Slice(i).ToArray(), b.Slice(i).ToArray());
            }
        }
        
        /// <summary>
        /// Same row pairing as the two-array form, over three arrays.
        /// </summary>
        public static IEnumerable<(T1[], T2[], T3[])> CombineRows<T1, T2, T3>(T1[,] a, T2[,] b, T3[,] c)
        {
            var rows = a?.GetLength(0) ?? 0;
            for (int i = 0; i < rows; i++)
            {
                yield return (a.Slice(i).ToArray(), b.Slice(i).ToArray(), c.Slice(i).ToArray());
            }
        }

        /// <summary>
        /// Same row pairing as the two-array form, over four arrays.
        /// </summary>
        public static IEnumerable<(T1[], T2[], T3[], T4[])> CombineRows<T1, T2, T3, T4>(T1[,] a, T2[,] b, T3[,] c, T4[,] d)
        {
            var rows = a?.GetLength(0) ?? 0;
            for (int i = 0; i < rows; i++)
            {
                yield return (a.Slice(i).ToArray(), b.Slice(i).ToArray(), c.Slice(i).ToArray(), d.Slice(i).ToArray());
            }
        }

        /// <summary>
        /// Rebuilds a rectangular array: the number of rows sets the height and the first non-null
        /// row sets the width. Null rows stay all default, and UpdateRow truncates longer rows and
        /// leaves shorter ones padded with defaults; e.g. [null, [1,2], [3]] gives a 3x2 int array
        /// {0,0},{1,2},{3,0}.
        /// </summary>
        public static T[,] To2DArray<T>(this IEnumerable<T[]> values)
        {
            if (values == null)
            {
                return new T[0, 0];
            }

            // An input that is already an array is used as is; any other input is buffered once so
            // it can be indexed and counted.
            var jagged = values as T[][] ?? values.ToArray();
            var rows = jagged.Length();
            var cols = GetColLengths(jagged);

            T[,] array = new T[rows, cols];
            for (int i = 0; i < rows; i++)
            {
                array = array.UpdateRow(i, jagged[i]);
            }

            return array;
        }

        /// <summary>
        /// Each tuple component becomes its own rectangular array, sized separately by
        /// GetColLengths, so A and B may differ in width.
        /// </summary>
        public static (T1[,] A, T2[,] B) To2DArray<T1, T2>(this IEnumerable<(T1[], T2[])> values)
        {
            if (values == null)
            {
                return (new T1[0, 0], new T2[0, 0]);
            }

            var jagged = values as (T1[] A, T2[] B)[] ?? values.ToArray();
            var rows = jagged.Length();
            (int colsa, int colsb) = GetColLengths(jagged);

            T1[,] arraya = new T1[rows, colsa];
            T2[,] arrayb = new T2[rows, colsb];
            for (int i = 0; i < rows; i++)
            {
                arraya = arraya.UpdateRow(i, jagged[i].A);
                arrayb = arrayb.UpdateRow(i, jagged[i].B);
            }

            return (arraya, arrayb);
        }

        /// <summary>
        /// Same rebuild as the two-array form, for three components.
        /// </summary>
        public static (T1[,] A, T2[,] B, T3[,] C) To2DArray<T1, T2, T3>(this IEnumerable<(T1[], T2[], T3[])> values)
        {
            if (values == null)
            {
                return (new T1[0, 0], new T2[0, 0], new T3[0, 0]);
            }

            var jagged = values as (T1[], T2[], T3[])[] ?? values.ToArray();
            var rows = jagged.Length();
            (int colsa, int colsb, int colsc) = GetColLengths(jagged);

            T1[,] arraya = new T1[rows, colsa];
            T2[,] arrayb = new T2[rows, colsb];
            T3[,] arrayc = new T3[rows, colsc];
            for (int i = 0; i < jagged.Length; i++)
            {
                arraya = arraya.UpdateRow(i, jagged[i].Item1);
                arrayb = arrayb.UpdateRow(i, jagged[i].Item2);
                arrayc = arrayc.UpdateRow(i, jagged[i].Item3);
            }

            return (arraya, arrayb, arrayc);
        }

        /// <summary>
        /// Same rebuild as the two-array form, for four components.
        /// </summary>
        public static (T1[,] A, T2[,] B, T3[,] C, T4[,] D) To2DArray<T1, T2, T3, T4>(
            this IEnumerable<(T1[], T2[], T3[], T4[])> values)
        {
            if (values == null)
            {
                return (new T1[0, 0], new T2[0, 0], new T3[0, 0], new T4[0, 0]);
            }

            var jagged = values as (T1[] A, T2[] B, T3[] C, T4[] D)[] ?? values.ToArray();
            var rows = jagged.Length();
            (int colsa, int colsb, int colsc, int colsd) = GetColLengths(jagged);

            T1[,] arraya = new T1[rows, colsa];
            T2[,] arrayb = new T2[rows, colsb];
            T3[,] arrayc = new T3[rows, colsc];
            T4[,] arrayd = new T4[rows, colsd];
            for (int i = 0; i < jagged.Length; i++)
            {
                arraya = arraya.UpdateRow(i, jagged[i].A);
                arrayb = arrayb.UpdateRow(i, jagged[i].B);
                arrayc = arrayc.UpdateRow(i, jagged[i].C);
                arrayd = arrayd.UpdateRow(i, jagged[i].D);
            }

            return (arraya, arrayb, arrayc, arrayd);
        }

        /// <summary>
        /// The width is taken from the first non-null row only; later rows are not measured.
        /// </summary>
        public static int GetColLengths<T>(T[][] values)
        {
            return values.FirstOrDefault(a => a != null)?.Length ?? 0;
        }

        /// <summary>
        /// If no tuple has a non-null component, FirstOrDefault returns the default tuple, whose
        /// arrays are null, and ?. turns that width into 0. Each component is searched separately,
        /// so A's width and B's width may come from different rows.
        /// </summary>
        public static (int, int) GetColLengths<T1, T2>((T1[] A, T2[] B)[] values)
        {
            return (values.FirstOrDefault(a => a.A != null).A?.Length ?? 0,
                values.FirstOrDefault(a => a.B != null).B?.Length ?? 0);
        }

        public static (int, int, int) GetColLengths<T1, T2, T3>((T1[] A, T2[] B, T3[] C)[] values)
        {
            return (values.FirstOrDefault(a => a.A != null).A?.Length ?? 0,
                values.FirstOrDefault(a => a.B != null).B?.Length ?? 0,
                values.FirstOrDefault(a => a.C != null).C?.Length ?? 0);
        }

        public static (int, int, int, int) GetColLengths<T1, T2, T3, T4>((T1[] A, T2[] B, T3[] C, T4[] D)[] values)
        {
            return (values.FirstOrDefault(a => a.A != null).A?.Length ?? 0,
                values.FirstOrDefault(a => a.B != null).B?.Length ?? 0,
                values.FirstOrDefault(a => a.C != null).C?.Length ?? 0,
                values.FirstOrDefault(a => a.D != null).D?.Length ?? 0);
        }

        /// <summary>
        /// Pairs row i of a with row i of b, sorts the pairs by keySelector using comparer, and
        /// rebuilds two new arrays, so the rows of both stay aligned. OrderBy is stable, so rows
        /// with equal keys keep their original order, and the input arrays are not modified.
        /// </summary>
        public static (T1[,], T2[,]) SortTogether<T1, T2, TKey>(T1[,] a, T2[,] b,
            Func<(T1[], T2[]), TKey> keySelector, IComparer<TKey> comparer)
        {
            return CombineRows(a, b).OrderBy(keySelector, comparer).To2DArray();
        }

        public static (T1[,], T2[,], T3[,]) SortTogether<T1, T2, T3, TKey>(T1[,] a, T2[,] b, T3[,] c,
            Func<(T1[], T2[], T3[]), TKey> keySelector, IComparer<TKey> comparer)
        {
            return CombineRows(a, b, c).OrderBy(keySelector, comparer).To2DArray();
        }

        public static (T1[,], T2[,], T3[,], T4[,]) SortTogether<T1, T2, T3, T4, TKey>(T1[,] a, T2[,] b, T3[,] c,
            T4[,] d,
            Func<(T1[], T2[], T3[], T4[]), TKey> keySelector, IComparer<TKey> comparer)
        {
            return CombineRows(a, b, c, d).OrderBy(keySelector, comparer).To2DArray();
        }

        /// <summary>
        /// Reads array[index]; any exception from the read is rethrown as
        /// ArgumentOutOfRangeException with the original as inner exception.
        /// CallerArgumentExpression fills memberName with the receiver's source text, so
        /// prices.ElementAtOrError(5) on a 3-element array reports "prices: Missing element at
        /// index [5] for array prices with length 3", followed by the calling line and file name.
        /// </summary>
        public static T ElementAtOrError<T>(this T[] array, int index,
            [CallerArgumentExpression("array")] string memberName = "",
            [CallerLineNumber] int lineNumber = 0,
            [CallerFilePath] string file = "")
        {
            try
            {
                return array[index];
            }
            catch (Exception e)
            {
                throw new ArgumentOutOfRangeException(
                    $"{memberName}: Missing element at index [{index}] for array {memberName} with length {array.Length} (specifically at line {lineNumber} in {Path.GetFileName(file)})",
                    e);
            }
        }

        /// <summary>
        /// Same as the one-dimensional form; the message gives both dimension lengths from
        /// GetLength(0) and GetLength(1).
        /// </summary>
        public static T ElementAtOrError<T>(this T[,] array, int row, int column,
            [CallerArgumentExpression("array")] string memberName = "",
            [CallerLineNumber] int lineNumber = 0,
            [CallerFilePath] string file = "")
        {
            try
            {
                return array[row, column];
            }
            catch (Exception e)
            {
                throw new ArgumentOutOfRangeException(
                    $"{memberName}: Missing element at row [{row}] column [{column}] for array 2Dim {memberName} with row length {array.GetLength(0)} column length {array.GetLength(1)} (specifically at line {lineNumber} in {Path.GetFileName(file)})",
                    e);
            }
        }

        /// <summary>
        /// Write counterpart of ElementAtOrError: the value is stored when the index is valid, and
        /// otherwise the same diagnostic exception is thrown.
        /// </summary>
        public static void SetElementAtOrError<T>(this T[] array, int index, T value,
            [CallerArgumentExpression("array")] string memberName = "",
            [CallerLineNumber] int lineNumber = 0,
            [CallerFilePath] string file = "")
        {
            try
            {
                array[index] = value;
            }
            catch (Exception e)
            {
                throw new ArgumentOutOfRangeException(
                    $"{memberName}: Missing element at index [{index}] for array {memberName} with length {array.Length} (specifically at line {lineNumber} in {Path.GetFileName(file)})",
                    e);
            }
        }

        /// <summary>
        /// Two-dimensional write, reporting both dimension lengths on failure.
        /// </summary>
        public static void SetElementAtOrError<T>(this T[,] array, int row, int column, T value,
            [CallerArgumentExpression("array")] string memberName = "",
            [CallerLineNumber] int lineNumber = 0,
            [CallerFilePath] string file = "")
        {
            try
            {
                array[row, column] = value;
            }
            catch (Exception e)
            {
                throw new ArgumentOutOfRangeException(
                    $"{memberName}: Missing element at row [{row}] column [{column}] for array 2Dim {memberName} with row length {array.GetLength(0)} column length {array.GetLength(1)} (specifically at line {lineNumber} in {Path.GetFileName(file)})",
                    e);
            }
        }
    }
}
