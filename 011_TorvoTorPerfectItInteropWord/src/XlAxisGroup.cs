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
    /// <td><p class="code" xml:space="preserve">xlPrimary</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Returns the primary axis group (for example, the primary value axis).</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlSecondary</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Returns the secondary axis group (for example, the secondary value axis).</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class XlAxisGroup : System.IEquatable<XlAxisGroup>
    {
        /// <summary>
        /// The primary group is 1 and the secondary group is 2, and neither member is 0. A default
        /// int therefore matches neither group.
        /// </summary>
        public static readonly int xlPrimary = 1;

        public static readonly int xlSecondary = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlAxisGroup v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is wrapped, including 0.
        /// </summary>
        public static implicit operator XlAxisGroup(int v)
        {
            return new XlAxisGroup(v);
        }

        /// <summary>
        /// Two nulls are equal. Otherwise the comparison is by value.
        /// </summary>
        public static bool operator ==(XlAxisGroup x, XlAxisGroup y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(XlAxisGroup x, XlAxisGroup y)
        {
            return !(x == y);
        }

        public virtual bool Equals(XlAxisGroup other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is XlAxisGroup objXlAxisGroup && Equals(objXlAxisGroup);
        }

        /// <summary>
        /// The hash equals the wrapped number.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private XlAxisGroup(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
