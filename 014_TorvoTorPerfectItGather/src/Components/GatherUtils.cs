using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TorvoTor.PerfectIt.Gather.Components
{
  public static class GatherUtils
  {
    public static bool IsWhiteOrTransparent(this Color colour)
    {
      // Any colour with zero alpha counts, whatever its RGB. Comparing ToArgb values matches by
      // colour value alone, so named White and an unnamed opaque white both match.
      return (colour.ToArgb() == Color.White.ToArgb()) || (colour.A == 0);
    }

    public static bool IsBlackOrAutomatic(this Color colour)
    {
      // Zero alpha is treated as automatic here as well, so a transparent colour passes both this
      // check and IsWhiteOrTransparent.
      return (colour.ToArgb() == Color.Black.ToArgb()) || (colour.A == 0);
    }

    /// <summary>
    /// Inserts an item into an array at the given index.
    /// </summary>
    /// <param name="array">Source items</param>
    /// <param name="item">Item to insert</param>
    /// <param name="index">Position to insert the item at</param>
    /// <returns>New array with the item inserted</returns>
    public static T[] InsertIntoArray<T>(this IEnumerable<T> array, T item, int index)
    {
      // Copies the source into a new list. An index equal to the count appends; an index outside 0
      // to count makes List.Insert throw ArgumentOutOfRangeException.
      var list = array.ToList();
      list.Insert(index, item);
      return list.ToArray();
    }
  }
}
