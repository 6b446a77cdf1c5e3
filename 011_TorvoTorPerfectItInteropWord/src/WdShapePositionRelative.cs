/*
 * Wraps a single int in a reference type that converts implicitly to and from int and compares by
 * that int rather than by reference. The one named value, -999999, is a plain int field, so it
 * becomes an instance of this type only through the int conversion, which accepts any int.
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
    /// <td><p class="code" xml:space="preserve">wdShapePositionRelativeNone</p></td>
    /// <td>
    ///     <p>-999999</p>
    /// </td>
    /// <td>
    ///     Position is unspecified.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdShapePositionRelative : System.IEquatable<WdShapePositionRelative>
    {
        public static readonly int wdShapePositionRelativeNone = -999999;

        public static implicit operator int(WdShapePositionRelative v)
        {
            return v.value;
        }

        /// <summary>
        /// Each conversion allocates a new instance, so equality depends on comparing the wrapped
        /// value, not the object reference.
        /// </summary>
        public static implicit operator WdShapePositionRelative(int v)
        {
            return new WdShapePositionRelative(v);
        }

        public static bool operator ==(WdShapePositionRelative x, WdShapePositionRelative y)
        {
            // ReferenceEquals makes two nulls equal; otherwise a null x yields false without
            // calling Equals.
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdShapePositionRelative x, WdShapePositionRelative y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdShapePositionRelative other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdShapePositionRelative objWdShapePositionRelative && Equals(objWdShapePositionRelative);
        }

        public override int GetHashCode()
        {
            // Returning the wrapped int gives equal instances equal hashes, consistent with
            // Equals.
            return value;
        }

        private WdShapePositionRelative(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
