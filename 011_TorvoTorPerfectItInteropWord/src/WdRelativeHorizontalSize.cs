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
    /// <td><p class="code" xml:space="preserve">wdRelativeHorizontalSizeMargin</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the left and right margins.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeHorizontalSizePage</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the left and right edges of the page.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeHorizontalSizeLeftMarginArea</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the left margin.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeHorizontalSizeRightMarginArea</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the right margin.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeHorizontalSizeInnerMarginArea</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     Horizontal position is relative to the area between the margins on the left or inside edge of a page for double-sided pages. The inside edge is on the left for odd pages and on the right for even pages. On single sided pages, this option is the same as <span class="verb">wdRelativeHorizontalSizeleftMarginArea</span>.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeHorizontalSizeOuterMarginArea</p></td>
    /// <td>
    ///     <p>5</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the area between the margins on the right or outside edge of a page for double-sided pages. The outside edge is on the right for odd pages and on the left for even pages. On single sided pages, this option is equivalent to <span class="verb">wdRelativeHorizontalSizeRightMarginArea</span>.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdRelativeHorizontalSize : System.IEquatable<WdRelativeHorizontalSize>
    {
        /// <summary>
        /// The six values run from 0 to 5 and measure width against the margins, the page, one
        /// margin area, or the inner or outer area. Per the table, the inner and outer values match
        /// the left and right values on single-sided pages, but their numbers are still different,
        /// so an equality check never treats them as the same.
        /// </summary>
        public static readonly int wdRelativeHorizontalSizeMargin = 0;

        public static readonly int wdRelativeHorizontalSizePage = 1;

        public static readonly int wdRelativeHorizontalSizeLeftMarginArea = 2;

        public static readonly int wdRelativeHorizontalSizeRightMarginArea = 3;

        public static readonly int wdRelativeHorizontalSizeInnerMarginArea = 4;

        public static readonly int wdRelativeHorizontalSizeOuterMarginArea = 5;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdRelativeHorizontalSize v)
        {
            return v.value;
        }

        /// <summary>
        /// The number is not checked against the range 0 to 5.
        /// </summary>
        public static implicit operator WdRelativeHorizontalSize(int v)
        {
            return new WdRelativeHorizontalSize(v);
        }

        /// <summary>
        /// Both operands null gives true. Exactly one null gives false. Otherwise the wrapped
        /// numbers are compared.
        /// </summary>
        public static bool operator ==(WdRelativeHorizontalSize x, WdRelativeHorizontalSize y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdRelativeHorizontalSize x, WdRelativeHorizontalSize y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null, then compares the wrapped numbers.
        /// </summary>
        public virtual bool Equals(WdRelativeHorizontalSize other)
        {
            return other is object && value.Equals(other.value);
        }

        /// <summary>
        /// A plain int argument is never equal, even with the same number.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is WdRelativeHorizontalSize objWdRelativeHorizontalSize && Equals(objWdRelativeHorizontalSize);
        }

        /// <summary>
        /// Using the value as the hash keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdRelativeHorizontalSize(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
