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
    /// <td><p class="code" xml:space="preserve">wdExportAllDocument</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Content exported is the entire document.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportSelection</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Content exported is the current selection.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportCurrentPage</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Content exported is the current page.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportFromTo</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Content exported is the defined range.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdExportRange : System.IEquatable<WdExportRange>
    {
        /// <summary>
        /// The value 0 exports the whole document. Only 3 names an explicit range, so it is the
        /// only value that depends on range bounds supplied elsewhere.
        /// </summary>
        public static readonly int wdExportAllDocument = 0;

        public static readonly int wdExportSelection = 1;

        public static readonly int wdExportCurrentPage = 2;

        public static readonly int wdExportFromTo = 3;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdExportRange v)
        {
            return v.value;
        }

        /// <summary>
        /// No range check is made against 0 to 3, and each call creates a new instance.
        /// </summary>
        public static implicit operator WdExportRange(int v)
        {
            return new WdExportRange(v);
        }

        /// <summary>
        /// Two nulls are equal, one null is never equal to a non-null, and otherwise the numbers
        /// are compared.
        /// </summary>
        public static bool operator ==(WdExportRange x, WdExportRange y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdExportRange x, WdExportRange y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null.
        /// </summary>
        public virtual bool Equals(WdExportRange other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdExportRange objWdExportRange && Equals(objWdExportRange);
        }

        /// <summary>
        /// The hash equals the wrapped number.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdExportRange(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
