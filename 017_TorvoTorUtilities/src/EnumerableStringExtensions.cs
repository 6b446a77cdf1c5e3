/*
 * Reports whether any string in a sequence starts with, ends with or contains a value, with null
 * elements counting as no match.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.Utilities
{
  public static class EnumerableStringExtensions
  {
    /// <summary>
    /// StartsWith and EndsWith here compare culture-sensitively, while Contains compares ordinally.
    /// </summary>
    public static bool AnyStartWith(this IEnumerable<string> list, string value) => list.Any(a => a?.StartsWith(value) ?? false);
    public static bool AnyEndWith(this IEnumerable<string> list, string value) => list.Any(a => a?.EndsWith(value) ?? false);
    public static bool AnyContain(this IEnumerable<string> list, string value) => list.Any(a => a?.Contains(value) ?? false);
  }
}
