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
    /// <td><p class="code" xml:space="preserve">wdTightNone</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     The text will be wrapped normally, so there will be clear space around the entire bounding box of the Text Box.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTightAll</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The text will be wrapped right up against both sides of the shape (taking recesses into account). Note that the wrapping boundary will appear to behave just as <span class="verb">wdTightLastLineOnly</span> does, but the result will be that the wrapping algorithm will <i>pretend</i> that every line has many spaces at the end so that the text will wrap around the object.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTightFirstAndLastLines</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The text <i>dead zone</i> will be adjusted at the first and last line in each paragraph only, so the text will typically wrap against the right side of the shape, and jump out past the end of the longest line. This type leaves enough room for text to wrap 'in front of' only the first and last lines in a paragraph.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTightFirstLineOnly</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     The text <i>dead zone</i> will be adjusted at the first line only, so the text will typically wrap against the right side of the shape, and jump out past the end of the longest line. This type leaves enough room for text to wrap 'in front of' only the first line in a paragraph.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdTightLastLineOnly</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     The text <i>dead zone</i> will be adjusted at the last line only, so the text will typically wrap against the right side of the shape. Note however, that if the longest line happens to be the last line (or a short paragraph), then the text will move away from the shape (the wrapping boundary will wrap in order to give clearance for that long line). This type leaves enough room for text to wrap 'in front of' only the last line in a paragraph.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdTextboxTightWrap : System.IEquatable<WdTextboxTightWrap>
    {
        /// <summary>
        /// The five values run from 0 to 4. The value 0 means no tight wrapping, and each of 1 to 4
        /// picks which lines of a paragraph are tightened.
        /// </summary>
        public static readonly int wdTightNone = 0;

        public static readonly int wdTightAll = 1;

        public static readonly int wdTightFirstAndLastLines = 2;

        public static readonly int wdTightFirstLineOnly = 3;

        public static readonly int wdTightLastLineOnly = 4;

        /// <summary>
        /// Throws NullReferenceException if v is null.
        /// </summary>
        public static implicit operator int(WdTextboxTightWrap v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is accepted, and a new wrapper is created each time, so compare instances with
        /// == or Equals, never by reference.
        /// </summary>
        public static implicit operator WdTextboxTightWrap(int v)
        {
            return new WdTextboxTightWrap(v);
        }

        /// <summary>
        /// The ReferenceEquals check comes first, so two nulls are equal and the x.Equals call is
        /// only reached when x is not null.
        /// </summary>
        public static bool operator ==(WdTextboxTightWrap x, WdTextboxTightWrap y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdTextboxTightWrap x, WdTextboxTightWrap y)
        {
            return !(x == y);
        }

        /// <summary>
        /// The value comparison means that separate instances wrapping the same number are equal.
        /// </summary>
        public virtual bool Equals(WdTextboxTightWrap other)
        {
            return other is object && value.Equals(other.value);
        }

        /// <summary>
        /// Only another wrapper of this type can be equal. A boxed int with the same number is not.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is WdTextboxTightWrap objWdTextboxTightWrap && Equals(objWdTextboxTightWrap);
        }

        /// <summary>
        /// The hash is the wrapped value, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdTextboxTightWrap(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
