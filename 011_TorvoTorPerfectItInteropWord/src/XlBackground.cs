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
    /// <td><p class="code" xml:space="preserve">xlBackgroundAutomatic</p></td>
    /// <td>
    ///     <p>-4105</p>
    /// </td>
    /// <td>
    ///     The background type of a chart with an image for its background.&#160; Specifies that the image preserves its color when this chart is resized.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlBackgroundOpaque</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     The background type of a chart with an image for its background.&#160; Specifies that the color of the image remains unchanged when this chart is resized.</td>
    /// </tr>
    /// <tr>
    /// <td><p>xlBackgroundTransparent</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The background type of a chart with an image for its background.&#160; Specifies that the image appears transparent when this chart is resized.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class XlBackground : System.IEquatable<XlBackground>
    {
        /// <summary>
        /// Automatic is a negative number while opaque is 3 and transparent is 2. A range or sign
        /// check over these values would therefore misclassify automatic, so compare against the
        /// named members instead.
        /// </summary>
        public static readonly int xlBackgroundAutomatic = -4105;

        public static readonly int xlBackgroundOpaque = 3;

        public static readonly int xlBackgroundTransparent = 2;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper. The value returned may be negative.
        /// </summary>
        public static implicit operator int(XlBackground v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is accepted without a check, and each call creates a new instance.
        /// </summary>
        public static implicit operator XlBackground(int v)
        {
            return new XlBackground(v);
        }

        /// <summary>
        /// Null is equal only to null. Non-null operands are compared by their wrapped number.
        /// </summary>
        public static bool operator ==(XlBackground x, XlBackground y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(XlBackground x, XlBackground y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Returns false for null.
        /// </summary>
        public virtual bool Equals(XlBackground other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is XlBackground objXlBackground && Equals(objXlBackground);
        }

        /// <summary>
        /// The hash is the value itself, so a negative value gives a negative hash, which is valid.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private XlBackground(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
