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
    /// <td><p class="code" xml:space="preserve">xlSizeIsWidth</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The bubbles size specifies the bubble's width.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlSizeIsArea</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The bubbles size specifies the bubble's area.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class XlSizeRepresents : System.IEquatable<XlSizeRepresents>
    {
        /// <summary>
        /// Width is 2 and area is 1, the reverse of the declaration order, and neither member is 0.
        /// A wrapper created from 0 therefore matches neither.
        /// </summary>
        public static readonly int xlSizeIsWidth = 2;

        public static readonly int xlSizeIsArea = 1;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(XlSizeRepresents v)
        {
            return v.value;
        }

        /// <summary>
        /// There is no check that the number is 1 or 2.
        /// </summary>
        public static implicit operator XlSizeRepresents(int v)
        {
            return new XlSizeRepresents(v);
        }

        /// <summary>
        /// Null equals only null. Otherwise the wrapped numbers are compared.
        /// </summary>
        public static bool operator ==(XlSizeRepresents x, XlSizeRepresents y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(XlSizeRepresents x, XlSizeRepresents y)
        {
            return !(x == y);
        }

        public virtual bool Equals(XlSizeRepresents other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is XlSizeRepresents objXlSizeRepresents && Equals(objXlSizeRepresents);
        }

        /// <summary>
        /// The value is used directly as the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private XlSizeRepresents(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
