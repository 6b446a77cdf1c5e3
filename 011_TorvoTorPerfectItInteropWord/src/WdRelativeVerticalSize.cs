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
    /// <td><p class="code" xml:space="preserve">wdRelativeVerticalSizeMargin</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the top and bottom margins.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeVerticalSizePage</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the top and bottom edges of the page.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeVerticalSizeTopMarginArea</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the top margin.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeVerticalSizeBottomMarginArea</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the bottom margin.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeVerticalSizeInnerMarginArea</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     Vertical position is relative to the area between the margins on the inside edge of a page for double-sided pages. The inside edge is on the left for odd pages and on the right for even pages. On a single-sided page, this option is the same as <span class="verb">wdRelativeVerticalSizeTopMarginArea</span>.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdRelativeVerticalSizeOuterMarginArea</p></td>
    /// <td>
    ///     <p>5</p>
    /// </td>
    /// <td>
    ///     Size is measured relative to the area between the margins on the outside edge of a page for double-sided pages. The outside edge is on the right for odd pages and on the left for even pages. On a single-sided page, this option is equivalent to <span class="verb">wdRelativeVerticalSizeBottomMarginArea</span>.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdRelativeVerticalSize : System.IEquatable<WdRelativeVerticalSize>
    {
        /// <summary>
        /// This type mirrors WdRelativeHorizontalSize, with values 0 to 5 measuring height. The two
        /// types are separate wrappers, so a horizontal value cannot be passed where a vertical one
        /// is expected, even though their numbers overlap.
        /// </summary>
        public static readonly int wdRelativeVerticalSizeMargin = 0;

        public static readonly int wdRelativeVerticalSizePage = 1;

        public static readonly int wdRelativeVerticalSizeTopMarginArea = 2;

        public static readonly int wdRelativeVerticalSizeBottomMarginArea = 3;

        public static readonly int wdRelativeVerticalSizeInnerMarginArea = 4;

        public static readonly int wdRelativeVerticalSizeOuterMarginArea = 5;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper.
        /// </summary>
        public static implicit operator int(WdRelativeVerticalSize v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is accepted, so numbers outside 0 to 5 pass through unchecked.
        /// </summary>
        public static implicit operator WdRelativeVerticalSize(int v)
        {
            return new WdRelativeVerticalSize(v);
        }

        /// <summary>
        /// Null is equal only to null. Non-null operands are compared by their wrapped number.
        /// </summary>
        public static bool operator ==(WdRelativeVerticalSize x, WdRelativeVerticalSize y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdRelativeVerticalSize x, WdRelativeVerticalSize y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null.
        /// </summary>
        public virtual bool Equals(WdRelativeVerticalSize other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdRelativeVerticalSize objWdRelativeVerticalSize && Equals(objWdRelativeVerticalSize);
        }

        /// <summary>
        /// The hash is the wrapped number itself.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdRelativeVerticalSize(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
