/*
 * Equality comparer that compares two objects by their Id members, looked up at run time.
 */
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Styles.Comparers
{
  public class UniqueIdComparer<T> : IEqualityComparer<T>
  {
    public bool Equals(T x, T y) => ((dynamic) x)?.Id == ((dynamic) y)?.Id;

    public int GetHashCode(T obj) => ((dynamic) obj)?.Id.GetHashCode();
  }
}
