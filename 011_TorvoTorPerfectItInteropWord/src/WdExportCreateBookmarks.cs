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
    /// <td><p class="code" xml:space="preserve">wdExportCreateNoBookmarks</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     No PDF bookmarks are created in the resulting file.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportCreateHeadingBookmarks</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     PDF bookmarks are created based on the headings in the source document.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdExportCreateWordBookmarks</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     PDF bookmarks are created based on the bookmarks in the source document.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdExportCreateBookmarks : System.IEquatable<WdExportCreateBookmarks>
    {
        /// <summary>
        /// The value 0 creates no bookmarks, 1 creates them from headings, and 2 creates them from
        /// the document's own bookmarks. A default int of 0 therefore means no bookmarks.
        /// </summary>
        public static readonly int wdExportCreateNoBookmarks = 0;

        public static readonly int wdExportCreateHeadingBookmarks = 1;

        public static readonly int wdExportCreateWordBookmarks = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdExportCreateBookmarks v)
        {
            return v.value;
        }

        /// <summary>
        /// Numbers outside 0 to 2 are wrapped without complaint.
        /// </summary>
        public static implicit operator WdExportCreateBookmarks(int v)
        {
            return new WdExportCreateBookmarks(v);
        }

        /// <summary>
        /// The ReferenceEquals check handles two nulls and avoids calling a method on a null x.
        /// </summary>
        public static bool operator ==(WdExportCreateBookmarks x, WdExportCreateBookmarks y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdExportCreateBookmarks x, WdExportCreateBookmarks y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Two wrappers are equal when their numbers match, even if they are different instances.
        /// </summary>
        public virtual bool Equals(WdExportCreateBookmarks other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdExportCreateBookmarks objWdExportCreateBookmarks && Equals(objWdExportCreateBookmarks);
        }

        /// <summary>
        /// The hash is the value itself.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdExportCreateBookmarks(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
