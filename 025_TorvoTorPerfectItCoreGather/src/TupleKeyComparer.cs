/*
 * Keys tuples by their string alone, so entries with the same string but different paragraph keys
 * count as equal.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Sections;

internal sealed class TupleKeyComparer : IEqualityComparer<(string, ParagraphKey)>
{
    public TupleKeyComparer(){}

    public bool Equals((string, ParagraphKey) x, (string, ParagraphKey) y)
    {
        return x.Item1 == y.Item1;
    }

    public int GetHashCode((string, ParagraphKey) x)
    {
        return x.Item1.GetHashCode();
    }
}
