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
    /// <td><p class="code" xml:space="preserve">wdExportOptimizeForPrint</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     The optimized PDF or XPS file is smaller in size, and the quality of the content is optimized for print.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportOptimizeForOnScreen</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The optimized PDF or XPS file is smaller in size, but the quality of the content is optimized for on-screen view and might not be optimal for print.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdExportOptimizeFor : System.IEquatable<WdExportOptimizeFor>
    {
        /// <summary>
        /// The value 0 means optimise for print and 1 means optimise for on-screen viewing, so a
        /// default int of 0 selects print.
        /// </summary>
        public static readonly int wdExportOptimizeForPrint = 0;

        public static readonly int wdExportOptimizeForOnScreen = 1;

        /// <summary>
        /// Throws NullReferenceException if v is null.
        /// </summary>
        public static implicit operator int(WdExportOptimizeFor v)
        {
            return v.value;
        }

        /// <summary>
        /// There is no range check, and each call creates a new instance.
        /// </summary>
        public static implicit operator WdExportOptimizeFor(int v)
        {
            return new WdExportOptimizeFor(v);
        }

        /// <summary>
        /// Two nulls are equal. A null and a non-null are not. Otherwise the wrapped numbers are
        /// compared.
        /// </summary>
        public static bool operator ==(WdExportOptimizeFor x, WdExportOptimizeFor y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdExportOptimizeFor x, WdExportOptimizeFor y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null.
        /// </summary>
        public virtual bool Equals(WdExportOptimizeFor other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdExportOptimizeFor objWdExportOptimizeFor && Equals(objWdExportOptimizeFor);
        }

        /// <summary>
        /// Returns the value as the hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdExportOptimizeFor(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
