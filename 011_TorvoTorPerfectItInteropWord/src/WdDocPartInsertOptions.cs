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
    /// <td><p class="code" xml:space="preserve">wdInsertContent</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Inserts the building block at the active insertion point.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdInsertParagraph</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Inserts the building block in a new paragraph before the active insertion point.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdInsertPage</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Inserts the building block in a new page, before the page containing the active insertion point.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdDocPartInsertOptions : System.IEquatable<WdDocPartInsertOptions>
    {
        /// <summary>
        /// The value 0 inserts at the insertion point, 1 inserts in a new paragraph, and 2 inserts
        /// on a new page. Per the table, both 1 and 2 place the block before the insertion point,
        /// not after it.
        /// </summary>
        public static readonly int wdInsertContent = 0;

        public static readonly int wdInsertParagraph = 1;

        public static readonly int wdInsertPage = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdDocPartInsertOptions v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is accepted without validation.
        /// </summary>
        public static implicit operator WdDocPartInsertOptions(int v)
        {
            return new WdDocPartInsertOptions(v);
        }

        /// <summary>
        /// Two nulls are equal. Otherwise Equals compares the wrapped numbers.
        /// </summary>
        public static bool operator ==(WdDocPartInsertOptions x, WdDocPartInsertOptions y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdDocPartInsertOptions x, WdDocPartInsertOptions y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for a null argument.
        /// </summary>
        public virtual bool Equals(WdDocPartInsertOptions other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdDocPartInsertOptions objWdDocPartInsertOptions && Equals(objWdDocPartInsertOptions);
        }

        /// <summary>
        /// The hash is the wrapped number.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdDocPartInsertOptions(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
