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
    /// <td><p class="code" xml:space="preserve">wdFrenchBoth</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     The speller shall use both sets of rules in all French language Dictionaries.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdFrenchPreReform</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The speller shall use only the pre-reform rules.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdFrenchPostReform</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The speller shall only use post-reform rules.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdFrenchSpeller : System.IEquatable<WdFrenchSpeller>
    {
        /// <summary>
        /// The value 0 applies both rule sets, while 1 and 2 restrict the speller to the pre-reform
        /// or the post-reform rules. A default int of 0 therefore means both.
        /// </summary>
        public static readonly int wdFrenchBoth = 0;

        public static readonly int wdFrenchPreReform = 1;

        public static readonly int wdFrenchPostReform = 2;

        /// <summary>
        /// Throws NullReferenceException if v is null.
        /// </summary>
        public static implicit operator int(WdFrenchSpeller v)
        {
            return v.value;
        }

        /// <summary>
        /// Every int is wrapped, so numbers outside 0 to 2 are not rejected.
        /// </summary>
        public static implicit operator WdFrenchSpeller(int v)
        {
            return new WdFrenchSpeller(v);
        }

        /// <summary>
        /// Null equals only null. Non-null operands are compared by value.
        /// </summary>
        public static bool operator ==(WdFrenchSpeller x, WdFrenchSpeller y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdFrenchSpeller x, WdFrenchSpeller y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Separate instances with the same number compare equal.
        /// </summary>
        public virtual bool Equals(WdFrenchSpeller other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdFrenchSpeller objWdFrenchSpeller && Equals(objWdFrenchSpeller);
        }

        /// <summary>
        /// The hash is the value, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdFrenchSpeller(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
