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
    /// <td><p class="code" xml:space="preserve">wdCellColorByAuthor</p></td>
    /// <td>
    ///     <p>-1</p>
    /// </td>
    /// <td>
    ///     The color of the author's shading.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorNoHighlight</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Not highlighted.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorPink</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Pink.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightBlue</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     Light blue.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightYellow</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     Light yellow.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightPurple</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     Light purple.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightOrange</p></td>
    /// <td>
    ///     <p>5</p>
    /// </td>
    /// <td>
    ///     Light orange.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightGreen</p></td>
    /// <td>
    ///     <p>6</p>
    /// </td>
    /// <td>
    ///     Light green.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdCellColorLightGray</p></td>
    /// <td>
    ///     <p>7</p>
    /// </td>
    /// <td>
    ///     Light gray.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdCellColor : System.IEquatable<WdCellColor>
    {
        /// <summary>
        /// The numbering starts at -1, not 0: -1 is by author, 0 is no highlight, and 1 to 7 are
        /// the named colours. Code that treats values of 0 or below as invalid would therefore
        /// reject two valid members.
        /// </summary>
        public static readonly int wdCellColorByAuthor = -1;

        public static readonly int wdCellColorNoHighlight = 0;

        public static readonly int wdCellColorPink = 1;

        public static readonly int wdCellColorLightBlue = 2;

        public static readonly int wdCellColorLightYellow = 3;

        public static readonly int wdCellColorLightPurple = 4;

        public static readonly int wdCellColorLightOrange = 5;

        public static readonly int wdCellColorLightGreen = 6;

        public static readonly int wdCellColorLightGray = 7;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper. The number returned can be negative.
        /// </summary>
        public static implicit operator int(WdCellColor v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is wrapped unchecked, so numbers below -1 or above 7 pass through silently.
        /// </summary>
        public static implicit operator WdCellColor(int v)
        {
            return new WdCellColor(v);
        }

        /// <summary>
        /// Null is equal only to null. Non-null operands are compared by their wrapped number.
        /// </summary>
        public static bool operator ==(WdCellColor x, WdCellColor y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdCellColor x, WdCellColor y)
        {
            return !(x == y);
        }

        /// <summary>
        /// A null argument gives false, never an exception.
        /// </summary>
        public virtual bool Equals(WdCellColor other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdCellColor objWdCellColor && Equals(objWdCellColor);
        }

        /// <summary>
        /// A negative value gives a negative hash, which is valid for hashing.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdCellColor(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
