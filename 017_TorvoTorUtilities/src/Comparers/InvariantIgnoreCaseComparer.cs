/*
 * Compares strings by invariant-culture rules ignoring case, so "abc" equals "ABC".
 */
using System.Collections.Generic;

namespace TorvoTor.Utilities.Comparers
{
  public class InvariantIgnoreCaseComparer : IComparer<string>
  {
    public int Compare(string x, string y)
    {
      return string.Compare(x, y, System.StringComparison.InvariantCultureIgnoreCase);
    }
  }
}
