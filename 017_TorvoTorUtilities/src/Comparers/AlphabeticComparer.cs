/*
 * Orders strings so that those starting with a letter, English or foreign, come before all others,
 * then compares ordinally with optional case folding.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.Utilities.Comparers
{
  public class AlphabeticComparer : IComparer<string>
  {
    private readonly bool isCaseSensitive;
    public AlphabeticComparer(bool caseSensitive) => this.isCaseSensitive = caseSensitive;

    public int Compare(string x, string y)
    {
      // A null or empty string yields the default char, which is not a letter, so it sorts with
      // the non-letter group.
      var xChar = x?.FirstOrDefault() ?? new char();
      var yChar = y?.FirstOrDefault() ?? new char();

      if (xChar.IsLetter() && !yChar.IsLetter()) return -1;
      if (!xChar.IsLetter() && yChar.IsLetter()) return 1;

      if (this.isCaseSensitive)
      {
        // Non-letter strings compare with swapped arguments and so sort in descending ordinal
        // order, e.g. "9" before "1".
        return xChar.IsLetter() ? string.Compare(x, y, System.StringComparison.Ordinal) : string.Compare(y, x, System.StringComparison.Ordinal);
      }

      return xChar.IsLetter() ? string.Compare(x, y, System.StringComparison.OrdinalIgnoreCase) : string.Compare(y, x, System.StringComparison.OrdinalIgnoreCase);
    }
  }
}
