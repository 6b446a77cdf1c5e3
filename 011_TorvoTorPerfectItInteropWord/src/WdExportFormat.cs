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
    /// <td><p class="code" xml:space="preserve">wdExportFormatPDF</p></td>
    /// <td>
    ///     <p>17</p>
    /// </td>
    /// <td>
    ///     Portable Document Format (.pdf)</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportFormatXPS</p></td>
    /// <td>
    ///     <p>18</p>
    /// </td>
    /// <td>
    ///     Open XML Paper Specification (.xps)</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdExportFormat : System.IEquatable<WdExportFormat>
    {
        /// <summary>
        /// The two formats are numbered 17 and 18, not 0 and 1. A wrapper created from 0 or 1
        /// therefore matches neither member.
        /// </summary>
        public static readonly int wdExportFormatPDF = 17;

        public static readonly int wdExportFormatXPS = 18;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdExportFormat v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is wrapped, including numbers that are not a known format.
        /// </summary>
        public static implicit operator WdExportFormat(int v)
        {
            return new WdExportFormat(v);
        }

        /// <summary>
        /// Null is equal only to null. Other operands are compared by value.
        /// </summary>
        public static bool operator ==(WdExportFormat x, WdExportFormat y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdExportFormat x, WdExportFormat y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdExportFormat other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdExportFormat objWdExportFormat && Equals(objWdExportFormat);
        }

        /// <summary>
        /// The hash is the wrapped number.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdExportFormat(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
