/*
 * Holds one int in an immutable wrapper that converts implicitly to and from int and defines
 * equality and hashing on that int alone. Its single named value, -999999, is declared as int, so
 * code gets an instance by assigning an int.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// <p class="label">Constant members</p>
    /// <table class="clsSummary">
    /// <thead>
    /// <tr><th>Name</th><th>Value</th><th>Description</th></tr>
    /// </thead>
    /// <tbody>
    /// <tr>
    /// <td><p class="code" xml:space="preserve">wdShapeSizeRelativeNone</p></td>
    /// <td>
    ///     <p>-999999</p>
    /// </td>
    /// <td>
    ///     No measurement unit is specified.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdShapeSizeRelative : System.IEquatable<WdShapeSizeRelative>
    {
        public static readonly int wdShapeSizeRelativeNone = -999999;

        public static implicit operator int(WdShapeSizeRelative v)
        {
            // A null instance throws NullReferenceException here, since value is read without a
            // check.
            return v.value;
        }

        public static implicit operator WdShapeSizeRelative(int v)
        {
            return new WdShapeSizeRelative(v);
        }

        public static bool operator ==(WdShapeSizeRelative x, WdShapeSizeRelative y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdShapeSizeRelative x, WdShapeSizeRelative y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdShapeSizeRelative other)
        {
            // Two instances built from -999999 are equal even though they are different objects.
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            // Objects of any other type, including a boxed int, compare unequal.
            return obj is WdShapeSizeRelative objWdShapeSizeRelative && Equals(objWdShapeSizeRelative);
        }

        public override int GetHashCode()
        {
            return value;
        }

        private WdShapeSizeRelative(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
