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
    /// <td><p class="code" xml:space="preserve">wdMargin</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     Tab alignment is relative to margins.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdIndent</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     Tab alignment is relative to indents.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdAlignmentTabRelative : System.IEquatable<WdAlignmentTabRelative>
    {
        /// <summary>
        /// The two values, 0 and 1, select margins or indents as the reference for tab alignment.
        /// The fields are plain ints and are read at run time, not inlined into callers.
        /// </summary>
        public static readonly int wdMargin = 0;

        public static readonly int wdIndent = 1;

        /// <summary>
        /// Throws NullReferenceException on a null wrapper, because there is no null check.
        /// </summary>
        public static implicit operator int(WdAlignmentTabRelative v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int is wrapped, including numbers other than 0 and 1, and each call creates a new
        /// instance.
        /// </summary>
        public static implicit operator WdAlignmentTabRelative(int v)
        {
            return new WdAlignmentTabRelative(v);
        }

        /// <summary>
        /// Null is equal only to null. Any other comparison goes to Equals, which compares by
        /// value, not by reference.
        /// </summary>
        public static bool operator ==(WdAlignmentTabRelative x, WdAlignmentTabRelative y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdAlignmentTabRelative x, WdAlignmentTabRelative y)
        {
            return !(x == y);
        }

        public virtual bool Equals(WdAlignmentTabRelative other)
        {
            return other is object && value.Equals(other.value);
        }

        public override bool Equals(object obj)
        {
            return obj is WdAlignmentTabRelative objWdAlignmentTabRelative && Equals(objWdAlignmentTabRelative);
        }

        /// <summary>
        /// Returns the wrapped number, which matches the way Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdAlignmentTabRelative(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
