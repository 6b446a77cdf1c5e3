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
    /// <td><p class="code" xml:space="preserve">wdExportDocumentContent</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Exports the document only.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportDocumentWithMarkup</p></td>
    /// <td>
    ///     <p>7</p>
    /// </td>
    /// <td>
    ///     Marked as deleted and the comments will show in the output file.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdExportItem : System.IEquatable<WdExportItem>
    {
        /// <summary>
        /// The two values are 0 and 7, with nothing defined between them. Treat the values as
        /// distinct codes, not as a contiguous range.
        /// </summary>
        public static readonly int wdExportDocumentContent = 0;

        public static readonly int wdExportDocumentWithMarkup = 7;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdExportItem v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is accepted, including the undefined numbers 1 to 6.
        /// </summary>
        public static implicit operator WdExportItem(int v)
        {
            return new WdExportItem(v);
        }

        /// <summary>
        /// Null is equal only to null. Otherwise the comparison is by value.
        /// </summary>
        public static bool operator ==(WdExportItem x, WdExportItem y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdExportItem x, WdExportItem y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdExportItem other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdExportItem objWdExportItem && Equals(objWdExportItem);
        }

        /// <summary>
        /// The hash is the wrapped number, so it is consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdExportItem(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
