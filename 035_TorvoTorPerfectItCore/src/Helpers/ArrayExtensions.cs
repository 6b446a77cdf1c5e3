/*
 * Lazily enumerates one row of a two-dimensional array.
 */
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Core.Helpers
{
  public static class ArrayExtensions
  {
    public static IEnumerable<T> Slice<T>(this T[,] array, int row)
    {
      // A null array or a row past the last index yields an empty sequence.
      if (array != null && array.GetUpperBound(0) >= row)
      {
        for (var x = 0; x < array.GetLength(1); ++x)
        {
          yield return array[row, x];
        }
      }
    }
  }
}
